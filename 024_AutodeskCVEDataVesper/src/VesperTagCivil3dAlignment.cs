using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents a civil design alignment element.</summary>
    public class VesperTagCivil3DAlignment : VesperElement
    {
        /// <summary>Gets the type of the element.</summary>
        public override VesperElementType ElementType
        {
            get
            {
                // This alignment can be neither read individually nor selected.
                return VesperElementType.TagCivil3DAlignment;
            }
        }

        /// <summary>Gets the element version.</summary>
        public override int ElementVersion
        {
            get
            {
                return 1;
            }
        }

        /// <summary>Gets the AllowIndividualReading flag, which indicates whether the element can be read in individually..</summary>
        public override bool AllowIndividualReading
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets the AllowSelection flag, which indicates whether the element can provide an id and/or name to be used in a selector control.</summary>
        public override bool AllowSelection
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the handle.</summary>
        public string Handle { get; set; }

        /// <summary>Gets or sets the name of the layer.</summary>
        public string LayerName { get; set; }

        /// <summary>Gets or sets the name of the site.</summary>
        public string SiteName { get; set; }

        /// <summary>Gets or sets the site handle.</summary>
        public string SiteHandle { get; set; }

        /// <summary>Gets or sets the number of entities.</summary>
        public int NumberOfEntities { get; set; }

        /// <summary>Gets or sets the type of the alignment.</summary>
        public int AlignmentType { get; set; }

        /// <summary>Gets or sets a value indicating whether this instance is an offset alignment.</summary>
        public bool IsOffsetAlignment { get; set; }

        /// <summary>Gets or sets a value indicating whether to use design speed.</summary>
        public bool UseDesignSpeed { get; set; }

        /// <summary>Gets or sets the start station.</summary>
        public double StartStation { get; set; }

        /// <summary>Gets or sets the end station.</summary>
        public double EndStation { get; set; }

        /// <summary>Gets or sets the length.</summary>
        public double Length { get; set; }

        /// <summary>Gets or sets the tangent interval.</summary>
        public double TangentInterval { get; set; }

        /// <summary>Gets or sets the curve interval.</summary>
        public double CurveInterval { get; set; }

        /// <summary>Gets or sets the spiral Interval.</summary>
        public double SpiralInterval { get; set; }

        /// <summary>Gets the design speeds.</summary>
        public IList<VesperAlignmentDesignSpeedData> DesignSpeeds { get { return _designSpeeds; } }

        /// <summary>
        /// Read only. Read adds design speeds to this list.
        /// </summary>
        private readonly List<VesperAlignmentDesignSpeedData> _designSpeeds = new List<VesperAlignmentDesignSpeedData>();

        /// <summary>Initializes a new instance of the <see cref="VesperTagCivil3DAlignment"/> class.</summary>
        public VesperTagCivil3DAlignment()
        {
            this.Initialize();
        }

        /// <summary>Initializes a new instance of the <see cref="VesperTagCivil3DAlignment"/> class.</summary>
        public VesperTagCivil3DAlignment(string name, string description, string handle, string layerName, string siteName, string siteHandle, int numberOfEntities, int alignmentType, bool isOffsetAlignment, bool useDesignSpeed, double startStation, double endStation, double length, double tangentInterval, double curveInterval, double spiralInterval)
        {
            this.Initialize();

            this.Name = name;
            this.Description = description;
            this.Handle = handle;
            this.LayerName = layerName;
            this.SiteName = siteName;
            this.SiteHandle = siteHandle;
            this.NumberOfEntities = numberOfEntities;
            this.AlignmentType = alignmentType;
            this.IsOffsetAlignment = isOffsetAlignment;
            this.UseDesignSpeed = useDesignSpeed;
            this.StartStation = startStation;
            this.EndStation = endStation;
            this.Length = length;
            this.TangentInterval = tangentInterval;
            this.CurveInterval = curveInterval;
            this.SpiralInterval = spiralInterval;
        }

        /// <summary>
        /// The strings start empty, and the entity count and alignment type start at -1 until set
        /// or read. The station and interval values are not reset here.
        /// </summary>
        private void Initialize()
        {
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Handle = string.Empty;
            this.LayerName = string.Empty;
            this.SiteName = string.Empty;
            this.SiteHandle = string.Empty;
            this.NumberOfEntities = -1;
            this.AlignmentType = -1;
        }

        /// <summary>Reads the element from the stream provided with doubles.</summary>
        /// <param name="br">The stream reader.</param>
        public override void Read(BinaryReader br)
        {
            this.Read(br, true);
        }

        /// <summary>Reads the specified binary reader.</summary>
        /// <param name="br">The br.</param>
        /// <param name="doublePrecision">if set to <c>true</c> [double precision].</param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                // Reading starts at FilePosition, the chunk start stored by Write.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);

                // The strings are read in the same order Write emits them: name, description,
                // handle, layer, site name, site handle.
                this.Name = VesperFormat.ReadBinString(br);
                this.Description = VesperFormat.ReadBinString(br);
                this.Handle = VesperFormat.ReadBinString(br);
                this.LayerName = VesperFormat.ReadBinString(br);
                this.SiteName = VesperFormat.ReadBinString(br);
                this.SiteHandle = VesperFormat.ReadBinString(br);
                this.NumberOfEntities = br.ReadInt32();
                this.AlignmentType = br.ReadInt32();
                this.IsOffsetAlignment = br.ReadBoolean();
                this.UseDesignSpeed = br.ReadBoolean();
                this._designSpeeds.Clear();

                // The precision flag must match the one used for writing. Otherwise the value
                // widths differ and every later field is misread.
                if (doublePrecision == true)
                {
                    this.StartStation = br.ReadDouble();
                    this.EndStation = br.ReadDouble();
                    this.Length = br.ReadDouble();
                    this.TangentInterval = br.ReadDouble();
                    this.CurveInterval = br.ReadDouble();
                    this.SpiralInterval = br.ReadDouble();

                    int numberOfDesignSpeeds = br.ReadInt32();
                    for (int cnt = 0; cnt < numberOfDesignSpeeds; cnt++)
                    {
                        // C# evaluates arguments left to right, so the stream order is Int64 speed
                        // number, station, value, then comment.
                        this._designSpeeds.Add(new VesperAlignmentDesignSpeedData(br.ReadInt64(), br.ReadDouble(), br.ReadDouble(), VesperFormat.ReadBinString(br)));
                    }
                }
                else
                {
                    // Single values are widened to double. Digits lost when they were written do
                    // not come back.
                    this.StartStation = br.ReadSingle();
                    this.EndStation = br.ReadSingle();
                    this.Length = br.ReadSingle();
                    this.TangentInterval = br.ReadSingle();
                    this.CurveInterval = br.ReadSingle();
                    this.SpiralInterval = br.ReadSingle();

                    int numberOfDesignSpeeds = br.ReadInt32();
                    for (int cnt = 0; cnt < numberOfDesignSpeeds; cnt++)
                    {
                        // The same record layout as in double precision, except station and value
                        // are 4-byte floats.
                        this._designSpeeds.Add(new VesperAlignmentDesignSpeedData(br.ReadInt64(), br.ReadSingle(), br.ReadSingle(), VesperFormat.ReadBinString(br)));
                    }
                }

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    // Child elements come after the design speeds, as in Write.
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped as a FileIO VesperException, and IsRead is left unset.
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsRead = true;
        }

        /// <summary>Writes the element to the specified binary writer.</summary>
        /// <param name="bw">The BinaryWriter.</param>
        public override void Write(BinaryWriter bw)
        {
            this.Write(bw, true);
        }

        /// <summary>Writes the specified binary writer.</summary>
        /// <param name="bw">The binary writer.</param>
        /// <param name="doublePrecision">if set to <c>true</c> [double precision].</param>
        /// <exception cref="VesperException">ExceptionWritingElement.</exception>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            long chunkPos = -1;

            try
            {
                chunkPos = VesperFormat.WriteChunkHead(bw, doublePrecision);

                VesperFormat.WriteBinString(bw, this.Name);
                VesperFormat.WriteBinString(bw, this.Description);
                VesperFormat.WriteBinString(bw, this.Handle);
                VesperFormat.WriteBinString(bw, this.LayerName);
                VesperFormat.WriteBinString(bw, this.SiteName);
                VesperFormat.WriteBinString(bw, this.SiteHandle);
                // The integers and flags are written the same way in both precisions. Only the
                // floating values change width.
                bw.Write(this.NumberOfEntities);
                bw.Write(this.AlignmentType);
                bw.Write(this.IsOffsetAlignment);
                bw.Write(this.UseDesignSpeed);

                if (doublePrecision == true)
                {
                    bw.Write(this.StartStation);
                    bw.Write(this.EndStation);
                    bw.Write(this.Length);
                    bw.Write(this.TangentInterval);
                    bw.Write(this.CurveInterval);
                    bw.Write(this.SpiralInterval);
                }
                else
                {
                    // Casting to float keeps about 7 significant digits. For example, a station of
                    // 1234567.89 is stored as 1234567.875.
                    bw.Write((float)this.StartStation);
                    bw.Write((float)this.EndStation);
                    bw.Write((float)this.Length);
                    bw.Write((float)this.TangentInterval);
                    bw.Write((float)this.CurveInterval);
                    bw.Write((float)this.SpiralInterval);
                }

                // The count is written as an Int32 before the records, because Read uses it to
                // know how many follow.
                bw.Write(this._designSpeeds.Count);
                foreach (VesperAlignmentDesignSpeedData designSpeed in this._designSpeeds)
                {
                    // Read takes this back with ReadInt64, so the written width must stay 8 bytes.
                    bw.Write(designSpeed.SpeedNumber);
                    if (doublePrecision == true)
                    {
                        bw.Write(designSpeed.Station);
                        bw.Write(designSpeed.Value);
                    }
                    else
                    {
                        bw.Write((float)designSpeed.Station);
                        bw.Write((float)designSpeed.Value);
                    }

                    VesperFormat.WriteBinString(bw, designSpeed.Comment);
                }

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Write(bw, doublePrecision);
                }

                // Called after the children so the chunk length covers the whole chunk.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkPos);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsWritten = true;
            // FilePosition is set only after a full write, so a later Read seeks to this chunk.
            this.FilePosition = chunkPos;
        }

        /// <summary>Clears the element, indicating whether to initialize and/or remove elements.</summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        /// <param name="removeElements">if set to <c>true</c> [remove elements].</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);

            if (initialize)
            {
                this.Initialize();
            }
        }

        /// <summary>Gets the entire element as a string, including derived classes and all child elements.</summary>
        /// <returns>The entire element as a string, including derived classes and all child elements.</returns>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            // No format provider is passed here, so numbers are formatted with the current
            // culture.
            sb.AppendFormat("Name : {0}\n", this.Name);
            sb.AppendFormat("Description : {0}\n", this.Description);
            sb.AppendFormat("Handle : {0}\n", this.Handle);
            sb.AppendFormat("LayerName : {0}\n", this.LayerName);
            sb.AppendFormat("SiteName : {0}\n", this.SiteName);
            sb.AppendFormat("SiteHandle : {0}\n", this.SiteHandle);
            sb.AppendFormat("NumberOfEntities : {0}\n", this.NumberOfEntities);
            sb.AppendFormat("AlignmentType : {0}\n", this.AlignmentType);
            sb.AppendFormat("IsOffsetAlignment : {0}\n", this.IsOffsetAlignment);
            sb.AppendFormat("UseDesignSpeed : {0}\n", this.UseDesignSpeed);
            sb.AppendFormat("StartStation : {0}\n", this.StartStation);
            sb.AppendFormat("EndStation : {0}\n", this.EndStation);
            sb.AppendFormat("Length : {0}\n", this.Length);
            sb.AppendFormat("TangentInterval : {0}\n", this.TangentInterval);
            sb.AppendFormat("CurveInterval : {0}\n", this.CurveInterval);
            sb.AppendFormat("SpiralInterval : {0}\n", this.SpiralInterval);
            sb.AppendFormat("# of Design Speeds : {0}\n", this._designSpeeds.Count);

            for (int i = 0; i < this._designSpeeds.Count; i++)
            {
                // The comment is quoted so that empty or space-padded comments remain visible in
                // the dump.
                sb.AppendFormat("DS {0}, {1}, {2}, {3}, '{4}'\n",
                    i, this._designSpeeds[i].SpeedNumber, this._designSpeeds[i].Station, this._designSpeeds[i].Value, this._designSpeeds[i].Comment);
            }

            return sb.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents an Civil3D point group element.</summary>
    public class VesperCivil3DPointGroup : VesperElement
    {
        /// <summary>Gets the type of the element.</summary>
        public override VesperElementType ElementType
        {
            // Fixed type tag for this element; each element class reports its own.
            get
            {
                return VesperElementType.Civil3DPointGroup;
            }
        }

        /// <summary>Gets the element version.</summary>
        public override int ElementVersion
        {
            get
            {
                // Format version of this element's chunk layout. Read and Write below follow this
                // layout.
                return 1;
            }
        }

        /// <summary>Gets the AllowIndividualReading flag, which indicates whether the element can be read in individually..</summary>
        public override bool AllowIndividualReading
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets the AllowSelection flag, which indicates whether the element can provide an id and/or name to be used in a selector control.</summary>
        public override bool AllowSelection
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the point group description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the point group handle.</summary>
        public string Handle { get; set; }

        /// <summary>Gets the list of points.</summary>
        public IList<VesperCivil3DPoint> Points { get { return _points; } }

        /// <summary>
        /// Read only, so the list instance is never replaced. Callers edit it in place through
        /// Points.
        /// </summary>
        private readonly List<VesperCivil3DPoint> _points = new List<VesperCivil3DPoint>();

        /// <summary>Initializes a new instance of the <see cref="VesperCivil3DPointGroup"/> class.</summary>
        public VesperCivil3DPointGroup()
        {
            Initialize();
        }

        /// <summary>Initializes a new instance of the <see cref="VesperCivil3DPointGroup"/> class.</summary>
        public VesperCivil3DPointGroup(string name, string description, string handle)
        {
            Initialize();
            this.Name = name;
            this.Description = description;
            this.Handle = handle;
        }

        /// <summary>
        /// Strings start empty rather than null, so Write and AsString have a value to use on a
        /// fresh instance.
        /// </summary>
        private void Initialize()
        {
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Handle = string.Empty;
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
                // Read jumps to FilePosition rather than reading where the stream is. FilePosition
                // must hold the chunk start, which Write stores after a successful write.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);
                // The chunk length is read only to move past it. Its value is not checked here.
                VesperFormat.ReadChunkLength(br, doublePrecision);

                // The order is Name, Handle, Description, which differs from the property order.
                // It must match the order in Write or the strings swap.
                this.Name = VesperFormat.ReadBinString(br);
                this.Handle = VesperFormat.ReadBinString(br);
                this.Description = VesperFormat.ReadBinString(br);

                int numberOfPoints = br.ReadInt32();
                // Points are added to the list already held, not replacing it. The count comes
                // first as an Int32, as written by Write.
                VesperFormat.Read(br, this._points, numberOfPoints, doublePrecision);

                // Child elements follow this element's own data in the same order Write puts them
                // out, so they must be read after the points.
                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a short or corrupt stream, is rethrown as a FileIO
                // VesperException with the original as inner exception. IsRead stays unchanged.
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
            // Stays -1 only if WriteChunkHead throws. In that case the exception leaves
            // FilePosition untouched.
            long chunkPos = -1;

            try
            {
                chunkPos = VesperFormat.WriteChunkHead(bw, doublePrecision);

                VesperFormat.WriteBinString(bw, this.Name);
                VesperFormat.WriteBinString(bw, this.Handle);
                VesperFormat.WriteBinString(bw, this.Description);
                // The point count is written as an Int32 ahead of the points, because Read needs
                // it to know how many to read.
                bw.Write(this._points.Count);
                VesperFormat.Write(bw, this._points, doublePrecision);

                for (int i = 0; i < this.Elements.Count; i++)
                {
                    this.Elements[i].Write(bw, doublePrecision);
                }

                // Called last, after the children, with the head position, so the recorded chunk
                // length covers everything written after the head.
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkPos);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            // The flags and position are set only when the whole chunk was written, so a later
            // Read seeks to a complete chunk.
            this.IsWritten = true;
            this.FilePosition = chunkPos;
        }

        /// <summary>Clears the element, indicating whether to initialize and/or remove elements.</summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        /// <param name="removeElements">if set to <c>true</c> [remove elements].</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            // Points are cleared whatever the flags are. Only the strings depend on initialize.
            this._points.Clear();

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

            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", this.Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Handle : {0}\n", this.Handle);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Description : {0}\n", this.Description);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Number of Points : {0}\n", this._points.Count);

            for (int i = 0; i < this._points.Count; i++)
            {
                // Each point is expected to expose at least four Point entries, indexed 0 to 3.
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}, {4}, [{5}], [{6}], {7}\n",
                    i,
                    this._points[i].Point[0],
                    this._points[i].Point[1],
                    this._points[i].Point[2],
                    this._points[i].Point[3],
                    this._points[i].Name,
                    this._points[i].RawDescription,
                    this._points[i].Number);
            }

            return sb.ToString();
        }
    }
}

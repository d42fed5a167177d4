using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Stores tag data for XML elements.
    /// </summary>
    public class VesperTagXmlElementInfo : VesperElement
    {
        /// <summary>
        /// Gets the ElementType.
        /// </summary>
        public override VesperElementType ElementType
        {
            // Type code that identifies this record's chunk in the scene file.
            get { return VesperElementType.TagXmlElementInfo; }
        }

        /// <summary>
        /// Gets the ElementVersion.
        /// </summary>
        public override int ElementVersion
        {
            // Layout version; bump it whenever the layout changes.
            get { return 1; }
        }

        /// <summary>
        /// Gets a value indicating whether the AllowIndividualReading.
        /// </summary>
        public override bool AllowIndividualReading
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the AllowSelection.
        /// </summary>
        public override bool AllowSelection
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description
        { get; set; }

        /// <summary>
        /// Gets or sets the ContextCode.
        /// </summary>
        public string ContextCode
        { get; set; }

        /// <summary>
        /// Gets or sets the LastModified.
        /// </summary>
        public string LastModified
        { get; set; }

        /// <summary>
        /// Gets or sets the XmlElementType.
        /// </summary>
        public int XmlElementType
        { get; set; }

        /// <summary>
        /// Gets or sets the WireColorRed.
        /// </summary>
        public int WireColorRed
        { get; set; }

        /// <summary>
        /// Gets or sets the WireColorGreen.
        /// </summary>
        public int WireColorGreen
        { get; set; }

        /// <summary>
        /// Gets or sets the WireColorBlue.
        /// </summary>
        public int WireColorBlue
        { get; set; }

        /// <summary>
        /// Gets or sets the FeatureNames.
        /// </summary>
        public string[] FeatureNames
        { get; set; }

        /// <summary>
        /// Gets or sets the FeatureCodes.
        /// </summary>
        public string[] FeatureCodes
        { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagXmlElementInfo"/> class.
        /// </summary>
        public VesperTagXmlElementInfo()
        {
            Initialize();
        }

        /// <summary>
        /// The feature arrays are not reset here, so they keep their previous contents after an
        /// initializing Clear.
        /// </summary>
        private void Initialize()
        {
            Name = String.Empty;
            Description = String.Empty;
            ContextCode = String.Empty;
            LastModified = String.Empty;
            // -1 marks an element type that has not been set.
            XmlElementType = -1;
            WireColorRed = 0;
            WireColorGreen = 0;
            WireColorBlue = 0;
        }

        /// <summary>
        /// Reads element from the binary stream.
        /// </summary>
        /// <param name="br">The binary input stream.</param>
        public override void Read(BinaryReader br)
        {
            Read(br, true);
        }

        /// <summary>
        /// Reads element from the binary stream.
        /// </summary>
        /// <param name="br">The binary input stream.</param>
        /// <param name="doublePrecision">The doublePrecision value.</param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                // Seeks to the stored chunk start, so FilePosition must be valid.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);
                Name = VesperFormat.ReadBinString(br);
                Description = VesperFormat.ReadBinString(br);
                ContextCode = VesperFormat.ReadBinString(br);
                LastModified = VesperFormat.ReadBinString(br);
                // The element type and the colours are 32-bit ints read in a fixed order after the
                // four strings.
                XmlElementType = br.ReadInt32();
                WireColorRed = br.ReadInt32();
                WireColorGreen = br.ReadInt32();
                WireColorBlue = br.ReadInt32();
                // A count of zero leaves FeatureNames and FeatureCodes as they were, possibly
                // null.
                int nFeatureCount = br.ReadInt32();
                if (nFeatureCount != 0)
                {
                    // Both arrays are sized from the same count, so they always match in length
                    // after a read.
                    FeatureNames = new String[nFeatureCount];
                    FeatureCodes = new String[nFeatureCount];
                    for (int i = 0; i < nFeatureCount; i++)
                    {
                        // Names and codes are stored interleaved as pairs, name first.
                        FeatureNames[i] = VesperFormat.ReadBinString(br);
                        FeatureCodes[i] = VesperFormat.ReadBinString(br);
                    }
                }
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Read(br, doublePrecision);
            }
            catch (Exception ex)
            {
                throw new VesperException(String.Format(CultureInfo.InvariantCulture,
                    Localizer.Get("ExceptionReadingElement"), ElementType),
                    ex, VesperExceptionReason.FileIO);
            }
            IsRead = true;
        }

        /// <summary>
        /// Writes element to the binary stream.
        /// </summary>
        /// <param name="bw">The binary output stream.</param>
        public override void Write(BinaryWriter bw)
        {
            Write(bw, true);
        }

        /// <summary>
        /// Writes element to the binary stream.
        /// </summary>
        /// <param name="bw">The binary output stream.</param>
        /// <param name="doublePrecision">The doublePrecision value.</param>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            Int64 lastPosition = -1;
            try
            {
                lastPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
                VesperFormat.WriteBinString(bw, Name);
                VesperFormat.WriteBinString(bw, Description);
                VesperFormat.WriteBinString(bw, ContextCode);
                VesperFormat.WriteBinString(bw, LastModified);
                bw.Write(XmlElementType);
                bw.Write(WireColorRed);
                bw.Write(WireColorGreen);
                bw.Write(WireColorBlue);
                // A zero count is written when either array is null, so the reader always finds a
                // count.
                if (FeatureNames != null && FeatureCodes != null)
                {
                    // Arrays of unequal length are written as zero features rather than as a
                    // partial list.
                    if (FeatureNames.Length == FeatureCodes.Length)
                    {
                        int nFeatureCount = FeatureNames.Length;
                        // The count is followed by pairs of name and code, the same interleaving
                        // Read expects.
                        bw.Write(nFeatureCount);
                        for (int i = 0; i < nFeatureCount; i++)
                        {
                            VesperFormat.WriteBinString(bw, FeatureNames[i]);
                            VesperFormat.WriteBinString(bw, FeatureCodes[i]);
                        }
                    }
                    else
                    {
                        int n = 0;
                        bw.Write(n);
                    }
                }
                else
                {
                    int n = 0;
                    bw.Write(n);
                }
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);
                // Patches the chunk length once the body and all children are written.
                VesperFormat.WriteChunkLength(bw, doublePrecision, lastPosition);
            }
            catch (Exception ex)
            {
                throw new VesperException(String.Format(CultureInfo.InvariantCulture,
                    Localizer.Get("ExceptionWritingElement"), ElementType),
                    ex, VesperExceptionReason.FileIO);
            }
            IsWritten = true;
            FilePosition = lastPosition;
        }

        /// <summary>
        /// Clears data and elements.
        /// </summary>
        /// <param name="initialize">Specifies whether the members of the element are initialized, too.</param>
        /// <param name="removeElements">Specifies whether elements contained in the element are removed, too.</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);
            if (initialize)
                Initialize();
        }

        /// <summary>
        /// Returns dump text.
        /// </summary>
        /// <returns></returns>
        public override string AsString()
        {
            StringBuilder sb = new ();
            sb.Append(base.AsString());
            sb.AppendFormat("Name : {0}\n", Name);
            sb.AppendFormat("Description : {0}\n", Description);
            sb.AppendFormat("ContextCode : {0}\n", ContextCode);
            sb.AppendFormat("Last Modified : {0}\n", LastModified);
            sb.AppendFormat("XmlElementType : {0}\n", XmlElementType);
            sb.AppendFormat("Wire R : {0}\n", WireColorRed);
            sb.AppendFormat("Wire G : {0}\n", WireColorGreen);
            sb.AppendFormat("Wire B : {0}\n", WireColorBlue);
            // Features are listed only when both arrays exist and have equal length, the same
            // condition Write uses.
            if (FeatureNames != null && FeatureCodes != null && 
                FeatureNames.Length == FeatureCodes.Length)
            {
                for (int i = 0; i < FeatureNames.Length; i++)
                    sb.AppendFormat("Feature : {0} = {1}\n", FeatureNames[i], FeatureCodes[i]);
            }
            return sb.ToString();
        }
    }
}

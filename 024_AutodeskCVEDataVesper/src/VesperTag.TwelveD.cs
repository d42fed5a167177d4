using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Stores tag data for 12D.
    /// </summary>
    public class VesperTagTwelveDElementInfo : VesperElement
    {
        /// <summary>
        /// Gets the ElementType.
        /// </summary>
        public override VesperElementType ElementType
        {
            // Type code that identifies this record's chunk in the scene file.
            get { return VesperElementType.TagTwelveDElementInfo; }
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
        /// Gets or sets the TwelveDElementType.
        /// </summary>
        public string TwelveDElementType
        { get; set; }

        /// <summary>
        /// Gets or sets the ModelName.
        /// </summary>
        public string ModelName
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
        /// Gets or sets the LastModified.
        /// </summary>
        public string LastModified
        { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagTwelveDElementInfo"/> class.
        /// </summary>
        public VesperTagTwelveDElementInfo()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagTwelveDElementInfo"/> class.
        /// </summary>
        /// <param name="name">The name value.</param>
        /// <param name="elementType">The elementType value.</param>
        /// <param name="modelName">The modelName value.</param>
        /// <param name="r">The r value.</param>
        /// <param name="g">The g value.</param>
        /// <param name="b">The b value.</param>
        /// <param name="lastModified">The lastModified value.</param>
        public VesperTagTwelveDElementInfo(
            string name, string elementType, string modelName, int r, int g, int b, string lastModified)
        {
            Initialize();
            Name = name;
            TwelveDElementType = elementType;
            ModelName = modelName;
            WireColorRed = r;
            WireColorGreen = g;
            WireColorBlue = b;
            LastModified = lastModified;
        }

        /// <summary>
        /// Empty strings and a black colour are the defaults.
        /// </summary>
        private void Initialize()
        {
            Name = String.Empty;
            TwelveDElementType = String.Empty;
            ModelName = String.Empty;
            WireColorRed = 0;
            WireColorGreen = 0;
            WireColorBlue = 0;
            LastModified = String.Empty;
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
                TwelveDElementType = VesperFormat.ReadBinString(br);
                ModelName = VesperFormat.ReadBinString(br);
                // The field order is name, type, model, last-modified, then RGB; it must match
                // Write exactly.
                LastModified = VesperFormat.ReadBinString(br);
                // Each colour component is a 32-bit int, with no range check.
                WireColorRed = br.ReadInt32();
                WireColorGreen = br.ReadInt32();
                WireColorBlue = br.ReadInt32();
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
                // Remember the head so the chunk length can be patched after the body.
                lastPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
                VesperFormat.WriteBinString(bw, Name);
                VesperFormat.WriteBinString(bw, TwelveDElementType);
                VesperFormat.WriteBinString(bw, ModelName);
                VesperFormat.WriteBinString(bw, LastModified);
                // Colours are written as ints, so the layout does not depend on precision.
                bw.Write(WireColorRed);
                bw.Write(WireColorGreen);
                bw.Write(WireColorBlue);
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);
                // Runs after the children are written so the stored length covers them.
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
            sb.AppendFormat("12D Element Type : {0}\n", TwelveDElementType);
            sb.AppendFormat("Model Name : {0}\n", ModelName);
            sb.AppendFormat("Last Modified : {0}\n", LastModified);
            sb.AppendFormat("Wire R : {0}\n", WireColorRed);
            sb.AppendFormat("Wire G : {0}\n", WireColorGreen);
            sb.AppendFormat("Wire B : {0}\n", WireColorBlue);
            return sb.ToString();
        }
    }
}

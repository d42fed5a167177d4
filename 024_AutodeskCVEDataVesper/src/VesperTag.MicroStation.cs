using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Stores edge reference strings.
    /// </summary>
    public class VesperTagMxEdgeReferences : VesperElement
    {
        /// <summary>
        /// Gets the ElementType.
        /// </summary>
        public override VesperElementType ElementType
        {
            // Type code that identifies this record's chunk in the scene file.
            get { return VesperElementType.TagMxEdgeReferences; }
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
        /// Gets the References.
        /// </summary>
        public IList<String> References
        {
            get { return _references; }
        }
        /// <summary>
        /// Readonly so the list is cleared and filled in place, never replaced.
        /// </summary>
        private readonly List<String> _references = (new List<String>());

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagMxEdgeReferences"/> class.
        /// </summary>
        public VesperTagMxEdgeReferences()
        {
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
                // Seeks to the chunk start, so FilePosition must be set before Read is called.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);
                // A count of zero or less reads no strings; nothing here checks the count for
                // size.
                int nCount = br.ReadInt32();
                for (int i = 0; i < nCount; i++)
                {
                    String sRef = VesperFormat.ReadBinString(br);
                    // References are appended without clearing the list first, so Clear should be
                    // called before reading again.
                    _references.Add(sRef);
                }
                // Child elements follow the reference strings in the stream.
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
                // A count followed by one length-prefixed string each; this layout does not depend
                // on precision.
                bw.Write(_references.Count);
                foreach (String sRef in _references)
                    VesperFormat.WriteBinString(bw, sRef);
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);
                // Patches the chunk length after the body and all children are written.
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
            // References are emptied on every clear, whatever the flags say, before the base
            // clears its own state.
            _references.Clear();
            base.Clear(initialize, removeElements);
        }

        /// <summary>
        /// Returns dump text.
        /// </summary>
        /// <returns></returns>
        public override string AsString()
        {
            StringBuilder sb = new ();
            sb.Append(base.AsString());
            for (int i = 0; i < _references.Count; i++)
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}\n", i, _references[i]);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Stores tag data for MicroStation.
    /// </summary>
    public class VesperTagMxElementInfo : VesperElement
    {
        /// <summary>
        /// Gets the ElementType.
        /// </summary>
        public override VesperElementType ElementType
        {
            // Type code that identifies this record's chunk in the scene file.
            get { return VesperElementType.TagMxElementInfo; }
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
        /// Gets or sets the SubReference.
        /// </summary>
        public string SubReference
        { get; set; }

        /// <summary>
        /// Gets or sets the MxElementType.
        /// </summary>
        public string MxElementType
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
        /// Initializes a new instance of the <see cref="VesperTagMxElementInfo"/> class.
        /// </summary>
        public VesperTagMxElementInfo()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTagMxElementInfo"/> class.
        /// </summary>
        /// <param name="name">The name value.</param>
        /// <param name="subReference">The subReference value.</param>
        /// <param name="elementType">The elementType value.</param>
        /// <param name="modelName">The modelName value.</param>
        /// <param name="r">The r value.</param>
        /// <param name="g">The g value.</param>
        /// <param name="b">The b value.</param>
        /// <param name="lastModified">The lastModified value.</param>
        public VesperTagMxElementInfo(string name, string subReference, string elementType, string modelName,
            int r, int g, int b, string lastModified)
        {
            Initialize();
            Name = name;
            SubReference = subReference;
            MxElementType = elementType;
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
            SubReference = String.Empty;
            MxElementType = String.Empty;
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
                // Seeks to the stored chunk start, which must already be known.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                VesperFormat.ReadChunkLength(br, doublePrecision);
                Name = VesperFormat.ReadBinString(br);
                SubReference = VesperFormat.ReadBinString(br);
                MxElementType = VesperFormat.ReadBinString(br);
                ModelName = VesperFormat.ReadBinString(br);
                // LastModified is stored before the colour integers, which is not the order used
                // by the constructor; Read and Write must keep the same order.
                LastModified = VesperFormat.ReadBinString(br);
                // Colour components are full 32-bit ints; nothing here limits them to 0 through
                // 255.
                WireColorRed = br.ReadInt32();
                WireColorGreen = br.ReadInt32();
                WireColorBlue = br.ReadInt32();
                // Child elements follow the colour values.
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
                // Remember the head so the chunk length can be patched at the end.
                lastPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
                VesperFormat.WriteBinString(bw, Name);
                VesperFormat.WriteBinString(bw, SubReference);
                VesperFormat.WriteBinString(bw, MxElementType);
                VesperFormat.WriteBinString(bw, ModelName);
                VesperFormat.WriteBinString(bw, LastModified);
                // Colours are written as ints whatever the precision, so this record contains no
                // precision-dependent fields.
                bw.Write(WireColorRed);
                bw.Write(WireColorGreen);
                bw.Write(WireColorBlue);
                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);
                // Must come after the children so the length includes them.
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
            // Formatted with the current culture.
            sb.AppendFormat("Name : {0}\n", Name);
            sb.AppendFormat("SubRef : {0}\n", SubReference);
            sb.AppendFormat("Element Type : {0}\n", MxElementType);
            sb.AppendFormat("Model Name : {0}\n", ModelName);
            sb.AppendFormat("Last Modified : {0}\n", LastModified);
            sb.AppendFormat("Wire R : {0}\n", WireColorRed);
            sb.AppendFormat("Wire G : {0}\n", WireColorGreen);
            sb.AppendFormat("Wire B : {0}\n", WireColorBlue);
            return sb.ToString();
        }
    }
}

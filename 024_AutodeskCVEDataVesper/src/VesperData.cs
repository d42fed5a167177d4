/*
 * Saves and loads a whole Vesper scene through a seekable stream. Write puts out the header with a
 * zero placeholder for the index offset. It then lets each top-level element write its chunk,
 * which nests the children and records each chunk's start in FilePosition, and appends the index
 * before seeking back to patch the placeholder. Read checks the magic string and reads the header,
 * jumps to the index, and rebuilds the element tree through ReadIndexEntry and CreateElement. Only
 * then does it have each top-level element seek to its own chunk. Both sides walk the tree
 * depth-first, parent before children, so entry order and child counts must agree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// A Vesper scene file: a header, the chunks of the top-level elements (each with its child
    /// elements nested inside), then an index giving every element's type name, version, child
    /// count and chunk position. Reading walks the index, makes the elements it names and reads
    /// each from its position; an element type this library does not know is skipped.
    /// </summary>
    public class VesperData
    {
        /// <summary>The first string of every Vesper file.</summary>
        public const string FileMagic = "VESPER";

        /// <summary>
        /// Top-level elements in file order; Read clears it first, so a loaded scene replaces
        /// whatever was held here.
        /// </summary>
        private readonly List<VesperElement> _elements = new List<VesperElement>();

        /// <summary>Raised after each element's index entry has been written.</summary>
        public event EventHandler<VesperWriteIndexEventArgs> IndexWritten;

        /// <summary>Raised after each top-level element has been written.</summary>
        public event EventHandler<VesperWriteEventArgs> ElementWritten;

        /// <summary>Raised for each index entry read.</summary>
        public event EventHandler<VesperReadIndexEventArgs> IndexRead;

        /// <summary>Raised after each top-level element has been read.</summary>
        public event EventHandler<VesperReadEventArgs> ElementRead;

        /// <summary>The file version.</summary>
        public int Version { get; set; }

        /// <summary>True when coordinates and chunk lengths are stored as 8-byte values.</summary>
        public bool DoublePrecision { get; set; }

        /// <summary>The top-level elements.</summary>
        public IList<VesperElement> Elements
        {
            // Returns the live list, not a copy, so elements added through it are what Write puts
            // out.
            get { return _elements; }
        }

        /// <summary>
        /// Defaults to version 1 with 8-byte reals.
        /// </summary>
        public VesperData()
            : this(1, true)
        {
        }

        public VesperData(int version, bool doublePrecision)
        {
            Version = version;
            DoublePrecision = doublePrecision;
        }

        /// <summary>Writes the scene to a file, replacing it.</summary>
        public void Write(string fileName)
        {
            // FileMode.Create replaces any existing file; the using block closes the stream even
            // when the write throws.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                Write(fs);
            }
        }

        /// <summary>Writes the scene to a seekable stream.</summary>
        public void Write(Stream stream)
        {
            // The writer is not disposed, because disposing a BinaryWriter closes its stream, and
            // here the stream is the caller's.
            BinaryWriter bw = new BinaryWriter(stream);
            try
            {
                // Header layout: magic string, Int32 version, one-byte Boolean precision flag,
                // then an Int64 index offset.
                VesperFormat.WriteBinString(bw, FileMagic);
                bw.Write(Version);
                bw.Write(DoublePrecision);
                // Remembered so the offset can be patched once the index position is known, which
                // requires a stream that supports seeking.
                long indexPositionField = stream.Position;
                // Eight-byte placeholder, overwritten after the index has been written.
                bw.Write(0L);

                for (int i = 0; i < _elements.Count; i++)
                {
                    // Each element writes its chunk, with its children inside, and sets its
                    // FilePosition; the index below needs those positions, so it must come after
                    // this loop.
                    _elements[i].Write(bw, DoublePrecision);
                    ElementWritten?.Invoke(this, new VesperWriteEventArgs(_elements[i], _elements[i].FilePosition));
                }

                // The index starts right after the last chunk.
                long indexPosition = stream.Position;
                // Only the top-level count is stored; each entry carries its own child count,
                // telling the reader how many entries belong beneath it. Example: top-level A with
                // one child A1, plus B, gives count 2 and entries A, A1, B.
                bw.Write(_elements.Count);
                for (int i = 0; i < _elements.Count; i++)
                {
                    WriteIndexEntry(bw, _elements[i]);
                }

                // Patch the placeholder, then go back to the end so the stream is left after the
                // index rather than inside the header.
                stream.Seek(indexPositionField, SeekOrigin.Begin);
                bw.Write(indexPosition);
                stream.Seek(0, SeekOrigin.End);
                // Pushes any buffered bytes to the stream before control returns to the caller.
                bw.Flush();
            }
            catch (VesperException)
            {
                // Element errors already arrive as VesperException with their own message and
                // reason, so they pass through unwrapped.
                throw;
            }
            catch (Exception ex)
            {
                // Any other error, such as a failed seek or write, is wrapped with reason FileIO
                // and kept as the inner exception.
                throw new VesperException(ex.Message, ex, VesperExceptionReason.FileIO);
            }
        }

        /// <summary>
        /// Writes one entry (type name as text, Int32 element version, Int32 child count, Int64
        /// chunk position), then recurses so the children's entries follow their parent, the order
        /// ReadIndexEntry expects.
        /// </summary>
        private void WriteIndexEntry(BinaryWriter bw, VesperElement element)
        {
            VesperFormat.WriteBinString(bw, element.ElementType.ToString());
            bw.Write(element.ElementVersion);
            bw.Write(element.Elements.Count);
            bw.Write(element.FilePosition);
            IndexWritten?.Invoke(this, new VesperWriteIndexEventArgs(element, element.FilePosition));

            for (int i = 0; i < element.Elements.Count; i++)
            {
                WriteIndexEntry(bw, element.Elements[i]);
            }
        }

        /// <summary>Reads a scene file, replacing the current elements.</summary>
        public void Read(string fileName)
        {
            // Opens read-only; the file must already exist.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                Read(fs);
            }
        }

        /// <summary>Reads a scene from a seekable stream, replacing the current elements.</summary>
        public void Read(Stream stream)
        {
            // Cleared before any check, so a file rejected below leaves the scene empty.
            _elements.Clear();
            BinaryReader br = new BinaryReader(stream);

            string magic;
            try
            {
                // Any failure reading the first string is reported as an invalid file rather than
                // an I/O error.
                magic = VesperFormat.ReadBinString(br);
            }
            catch (Exception ex)
            {
                throw new VesperException(Localizer.Get("ExceptionInvalidFile"), ex, VesperExceptionReason.InvalidFile);
            }

            // Ordinal, case-sensitive comparison with the magic string.
            if (magic != FileMagic)
            {
                throw new VesperException(Localizer.Get("ExceptionInvalidFile"), VesperExceptionReason.InvalidFile);
            }

            try
            {
                // The file's header overwrites Version and DoublePrecision; the flag then decides
                // how every element reads its reals and chunk lengths.
                Version = br.ReadInt32();
                DoublePrecision = br.ReadBoolean();
                long indexPosition = br.ReadInt64();

                // Jump straight to the index; the chunks are only visited after the whole tree
                // exists.
                stream.Seek(indexPosition, SeekOrigin.Begin);
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    _elements.Add(ReadIndexEntry(br));
                }
            }
            catch (Exception ex)
            {
                throw new VesperException(ex.Message, ex, VesperExceptionReason.FileIO);
            }

            // each element reads its own children from their positions
            for (int i = 0; i < _elements.Count; i++)
            {
                // By now each element holds its children and their positions, so it can read the
                // whole subtree; errors here are outside the try above and are not rewrapped.
                _elements[i].Read(br, DoublePrecision);
                ElementRead?.Invoke(this, new VesperReadEventArgs(_elements[i], _elements[i].FilePosition));
            }
        }

        /// <summary>
        /// Reads one entry, then as many further entries as its child count, attaching them as
        /// children; returns an element with FilePosition set but no data read yet.
        /// </summary>
        private VesperElement ReadIndexEntry(BinaryReader br)
        {
            string typeName = VesperFormat.ReadBinString(br);
            int version = br.ReadInt32();
            int childCount = br.ReadInt32();
            long filePosition = br.ReadInt64();
            IndexRead?.Invoke(this, new VesperReadIndexEventArgs(typeName, version, childCount, filePosition));

            VesperElementType type;
            // Case-sensitive parse of the stored name; Enum.TryParse also accepts a numeric
            // string, so "3" would give Points3D.
            if (!Enum.TryParse(typeName, false, out type))
            {
                // An unknown name still gets an element, and the loop below still reads its
                // children's entries, so the index stays aligned for the entries after it.
                type = VesperElementType.Undefined;
            }

            VesperElement element = CreateElement(type);
            element.FilePosition = filePosition;

            for (int i = 0; i < childCount; i++)
            {
                element.AddElement(ReadIndexEntry(br));
            }

            return element;
        }

        /// <summary>Makes an empty element of the given type; an unknown type gives a placeholder.</summary>
        public static VesperElement CreateElement(VesperElementType type)
        {
            // The type decides which class parses the chunk, so a member added to
            // VesperElementType needs a case here too, or it reads as a placeholder.
            switch (type)
            {
                case VesperElementType.InfoCivil3DSource: return new VesperInfoCivil3DSource();
                case VesperElementType.InfoSceneShift: return new VesperInfoSceneShift();
                case VesperElementType.Points3D: return new VesperPoints3D();
                case VesperElementType.Shape: return new VesperShape();
                case VesperElementType.TriangleMesh: return new VesperTriangleMesh();
                case VesperElementType.Alignment: return new VesperAlignment();
                case VesperElementType.Civil3DPointGroup: return new VesperCivil3DPointGroup();
                case VesperElementType.Civil3DPipeNetwork: return new VesperCivil3DPipeNetwork();
                case VesperElementType.ContainerCivil3DSite: return new VesperContainerCivil3DSite();
                case VesperElementType.TagCivil3DAlignment: return new VesperTagCivil3DAlignment();
                case VesperElementType.TagCivil3DProfile: return new VesperTagCivil3DProfile();
                case VesperElementType.TagCivil3DSurface: return new VesperTagCivil3DSurface();
                case VesperElementType.TagCivil3DLandFeatureLine: return new VesperTagCivil3DLandFeatureLine();
                case VesperElementType.TagCivil3DCorridorBaseLine: return new VesperTagCivil3DCorridorBaseLine();
                case VesperElementType.TagCivil3DCorridorRegion: return new VesperTagCivil3DCorridorRegion();
                case VesperElementType.TagCivil3DCorridorFeatureLine: return new VesperTagCivil3DCorridorFeatureLine();
                case VesperElementType.TagCivil3DCorridorSurface: return new VesperTagCivil3DCorridorSurface();
                case VesperElementType.TagCivil3DCorridorSurfaceFaceData: return new VesperTagCivil3DCorridorSurfaceFaceData();
                case VesperElementType.TagCivil3DCorridorSurfaceFaceStatus: return new VesperTagCivil3DCorridorSurfaceFaceStatus();
                case VesperElementType.TagCivil3DCorridorSurfaceVertexPointCodes: return new VesperTagCivil3DCorridorSurfacePointCodes();
                case VesperElementType.TagCivil3DCorridorSurfaceVertexStationsOffsetsElevations: return new VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations();
                case VesperElementType.TagMxEdgeReferences: return new VesperTagMxEdgeReferences();
                case VesperElementType.TagMxElementInfo: return new VesperTagMxElementInfo();
                case VesperElementType.TagTwelveDElementInfo: return new VesperTagTwelveDElementInfo();
                case VesperElementType.TagXmlElementInfo: return new VesperTagXmlElementInfo();
                default: return new VesperUndefinedElement();
            }
        }
    }
}

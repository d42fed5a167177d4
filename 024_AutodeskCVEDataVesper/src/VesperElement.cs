using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Base of every element in a Vesper file. An element writes one chunk (length, its own data,
    /// then its child elements nested inside) and remembers where the chunk starts, so it can later
    /// be read again on its own by seeking to <see cref="FilePosition"/>.
    /// </summary>
    public abstract class VesperElement
    {
        private readonly List<VesperElement> _elements = new List<VesperElement>();

        /// <summary>The kind of element; the file index stores it by name.</summary>
        public abstract VesperElementType ElementType { get; }

        /// <summary>The version of the element's data layout.</summary>
        public abstract int ElementVersion { get; }

        /// <summary>True when the element can be read on its own from its file position.</summary>
        public abstract bool AllowIndividualReading { get; }

        /// <summary>True when the element can offer an id or name to a selector.</summary>
        public abstract bool AllowSelection { get; }

        /// <summary>The child elements, written inside this element's chunk.</summary>
        public IList<VesperElement> Elements
        {
            get { return _elements; }
        }

        /// <summary>The stream offset of this element's chunk head; -1 before it is written or indexed.</summary>
        public long FilePosition { get; set; }

        /// <summary>True once the element has been read without error.</summary>
        public bool IsRead { get; set; }

        /// <summary>True once the element has been written without error.</summary>
        public bool IsWritten { get; set; }

        protected VesperElement()
        {
            FilePosition = -1;
        }

        /// <summary>Adds a child element.</summary>
        public void AddElement(VesperElement element)
        {
            _elements.Add(element);
        }

        public abstract void Read(BinaryReader br);

        public abstract void Read(BinaryReader br, bool doublePrecision);

        public abstract void Write(BinaryWriter bw);

        public abstract void Write(BinaryWriter bw, bool doublePrecision);

        /// <summary>
        /// Reads this element's chunk from <see cref="FilePosition"/>: the chunk length, the element's own
        /// data (<paramref name="readData"/>), then the children; marks the element read.
        /// </summary>
        protected void ReadChunk(BinaryReader br, bool doublePrecision, Action readData)
        {
            try
            {
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

                VesperFormat.ReadChunkLength(br, doublePrecision);

                readData();

                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Read(br, doublePrecision);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsRead = true;
        }

        /// <summary>
        /// Writes this element's chunk: the chunk head, the element's own data (<paramref name="writeData"/>),
        /// the children, then the real chunk length; marks the element written at the chunk's position.
        /// </summary>
        protected void WriteChunk(BinaryWriter bw, bool doublePrecision, Action writeData)
        {
            long filePosition = -1;
            try
            {
                filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

                writeData();

                for (int i = 0; i < Elements.Count; i++)
                    Elements[i].Write(bw, doublePrecision);

                VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsWritten = true;
            FilePosition = filePosition;
        }

        /// <summary>Reads a double, stored as a 4-byte float when the file is not double precision.</summary>
        protected static double ReadReal(BinaryReader br, bool doublePrecision)
        {
            return doublePrecision ? br.ReadDouble() : br.ReadSingle();
        }

        /// <summary>Writes a double, as a 4-byte float when the file is not double precision.</summary>
        protected static void WriteReal(BinaryWriter bw, bool doublePrecision, double value)
        {
            if (doublePrecision)
                bw.Write(value);
            else
                bw.Write((float)value);
        }

        /// <summary>
        /// Resets the read and written state. With <paramref name="removeElements"/> the children are
        /// dropped; otherwise each child is cleared the same way and kept.
        /// </summary>
        public virtual void Clear(bool initialize, bool removeElements)
        {
            IsRead = false;
            IsWritten = false;

            if (removeElements)
            {
                _elements.Clear();
            }
            else
            {
                for (int i = 0; i < _elements.Count; i++)
                {
                    _elements[i].Clear(initialize, false);
                }
            }
        }

        /// <summary>Clears the element, its data and its children.</summary>
        public void Clear()
        {
            Clear(true, true);
        }

        /// <summary>The element's common state as text; derived classes append their data.</summary>
        public virtual string AsString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(CultureInfo.CurrentCulture, "Element Type : {0}\n", ElementType);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Element Version : {0}\n", ElementVersion);
            sb.AppendFormat(CultureInfo.CurrentCulture, "File Position : {0}\n", FilePosition);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Child Elements : {0}\n", _elements.Count);
            return sb.ToString();
        }
    }
}

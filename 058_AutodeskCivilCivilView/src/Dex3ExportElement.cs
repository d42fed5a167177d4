/*
 * Shared base for exported corridor model elements. It holds the identity and bookkeeping fields
 * every element carries and writes them in a compact binary form. Subclasses override Write and
 * Read, call WriteElementData and ReadElementData inside them, and extend AsString for a text
 * dump.
 */
using System;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    /// <summary>
    /// This class is the base class for all of the DEX model elements.  It supports the Dex3IDisplayNode interface
    /// for display in the Winform Treeview.
    /// </summary>
    public abstract class Dex3ExportElement : Dex3IDisplayNode
	{
        /// <summary>
        /// Subclasses set this flag; outside code reads it through IsNodeParent.
        /// </summary>
        protected bool elementIsNodeParent = false;
        public bool IsNodeParent => elementIsNodeParent;

        public bool IsSelected { get; set; }

        public bool IsExported { get; set; }

        public string ErrorCondition { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Handle { get; set; }

        public string LayerName { get; set; }

        public float ExtractionTimeMs { get; set; }

        public long ExportId { get; set; }

        /// <summary>
        /// Subclasses override this. AsString prints it, and Dex3ExportSubAssembly writes its name
        /// at the head of its record.
        /// </summary>
        public virtual Dex3ExportElementType ElementType => Dex3ExportElementType.Undefined;


        /// <summary>
        /// Standard Constructor.
        /// </summary>
        protected Dex3ExportElement()
        {
        }

        /// <summary>
        /// A lot of element types simply have a constructor that sets 4 common attributes - name, handle, description and layername
        /// this constructor is for that need.
        /// </summary>
        protected Dex3ExportElement(string name, string handle, string description, string layerName)
        {
            Name = name;
            Handle = handle;
            Description = description;
            LayerName = layerName;
        }

        /// <summary>
        /// Writes a string as an Int32 character count, the characters, and one zero byte. "AB"
        /// becomes 2, 'A', 'B', 0, while null and empty both write 0 then the zero byte, so both
        /// read back as an empty string. The count is in characters, not bytes, so the reader must
        /// use the same encoding as the writer.
        /// </summary>
        public static void WriteBinString(BinaryWriter bw, string text)
        {
            if (text == null || text.Length <= 0)
            {
                int zero = 0;
                bw.Write(zero);
            }
            else
            {
                bw.Write(text.Length);
                bw.Write(text.ToCharArray());
            }
            byte zeroByte = 0;
            bw.Write(zeroByte);
        }

        /// <summary>
        /// Field order here must match ReadElementData exactly, since nothing in the stream marks
        /// where a field ends.
        /// </summary>
        public void WriteElementData(BinaryWriter bw)
        {
            WriteBinString(bw, ErrorCondition);
            WriteBinString(bw, Name);
            WriteBinString(bw, Description);
            WriteBinString(bw, Handle);
            WriteBinString(bw, LayerName);
            bw.Write(ExportId);
            bw.Write(ExtractionTimeMs);
        }

        /// <summary>
        /// Mirrors WriteBinString: reads the count, reads that many characters only when it is
        /// positive, then consumes the trailing zero byte.
        /// </summary>
        public static string ReadBinString(BinaryReader br)
        {
            string text = string.Empty;
            int n = br.ReadInt32();
            if (n > 0)
            {
                text = new string(br.ReadChars(n));
            }
            br.ReadByte();
            return text;
        }

        public void ReadElementData(BinaryReader br)
        {
            ErrorCondition = ReadBinString(br);
            Name = ReadBinString(br);
            Description = ReadBinString(br);
            Handle = ReadBinString(br);
            LayerName = ReadBinString(br);
            ExportId = br.ReadInt64();
            ExtractionTimeMs = br.ReadSingle();
        }

        /// <summary>
        /// Elements that are serialized must override Write and Read; the base versions throw.
        /// </summary>
        public virtual void Write(BinaryWriter bw)
        {
            throw new Exception("NOT IMPLEMENTED");
        }

        public virtual void Read(BinaryReader br)
        {
            throw new Exception("NOT IMPLEMENTED");
        }

        public virtual string AsString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("ElementType     : {0}\n", ElementType);
            sb.AppendFormat("Export ID       : {0}\n", ExportId);
            sb.AppendFormat("IsNodeParent    : {0}\n", elementIsNodeParent);
            sb.AppendFormat("IsSelected      : {0}\n", IsSelected);
            sb.AppendFormat("IsExported      : {0}\n", IsExported);
            sb.AppendFormat("Error Condition : {0}\n", ErrorCondition);
            sb.AppendFormat("Name            : {0}\n", Name);
            sb.AppendFormat("Description     : {0}\n", Description);
            sb.AppendFormat("Handle          : {0}\n", Handle);
            sb.AppendFormat("LayerName       : {0}\n", LayerName);
            // The time is stored in milliseconds and printed in seconds, so 2500 shows as 2.5.
            sb.AppendFormat("Extraction Time : {0} (sec)\n", ExtractionTimeMs / 1000f);
            sb.Append("-----------------\n\n");
            return sb.ToString();
        }
    }
}

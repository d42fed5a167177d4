/*
 * Serializes an assembly element as its element type name, the shared element data, then the code
 * set style name, and reads the same three parts back in that order; AsString appends the style
 * name to the base text.
 */
using System;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportAssembly : Dex3ExportElement
    {
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DAssembly;

        public String CodeSetStyleName { get; set; }

        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);
            WriteBinString(bw, CodeSetStyleName);
        }

        public override void Read(BinaryReader br)
        {
            // The type name is read and dropped, since the type is fixed by this class.
            ReadBinString(br);
            ReadElementData(br);
            CodeSetStyleName = ReadBinString(br);
        }

        public override string AsString()
        {
            StringBuilder b = new StringBuilder();

            b.Append(base.AsString());

            b.AppendFormat("CodeSet Style Name : {0}\n", CodeSetStyleName);

            return b.ToString();
        }
    }
}

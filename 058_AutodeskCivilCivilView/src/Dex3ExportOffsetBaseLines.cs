/*
 * Holds a list of offset baseline names and a mixed list of base baselines, and writes and reads
 * them as binary. Write puts a type tag in front of each list item, taken from the item's element
 * type. Read uses that tag to choose which of three classes to construct before reading the item,
 * so the two switches must stay in step. Names and items are each written as a count followed by
 * the values, and a null names array is written as count 0.
 */
using System.IO;
using System.Collections.Generic;


namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportOffsetBaseLines : Dex3ExportElement
    {
        readonly List<Dex3ExportBaseBaseLine> baseBaseLines = [];
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DOffsetBaseLines;

        /// <summary>
        /// Null and empty arrays both serialize as count 0, and Read leaves the property null for
        /// 0, so an empty array comes back as null.
        /// </summary>
        public string[] OffsetBaselineNames { get; set; }

        public List<Dex3ExportBaseBaseLine> BaseBaseLines => baseBaseLines;


        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);
            if (OffsetBaselineNames == null)
            {
                int count = 0;
                bw.Write(count);
            }
            else
            {
                bw.Write(OffsetBaselineNames.Length);
                for (int i = 0; i < OffsetBaselineNames.Length; i++)
                {
                    WriteBinString(bw, OffsetBaselineNames[i]);
                }
            }
            // The count covers the whole list, and each item is preceded by a tag that lets Read
            // rebuild the right subclass.
            bw.Write(baseBaseLines.Count);
            for (int i = 0; i < baseBaseLines.Count; i++)
            {
                // Each case writes the enum member name as the tag; these strings must equal the
                // literals Read switches on.
                switch (baseBaseLines[i].ElementType)
                {
                    case Dex3ExportElementType.C3DOffsetBaseLine:
                        Dex3ExportOffsetBaseLine offsetBaseline = baseBaseLines[i] as Dex3ExportOffsetBaseLine;
                        WriteBinString(bw, offsetBaseline.ElementType.ToString());
                        offsetBaseline.Write(bw);
                        break;

                    case Dex3ExportElementType.C3DHardcodedOffsetBaseLine:
                        Dex3ExportHardcodedOffsetBaseLine hardcodedOffsetBaseline = baseBaseLines[i] as Dex3ExportHardcodedOffsetBaseLine;
                        WriteBinString(bw, hardcodedOffsetBaseline.ElementType.ToString());
                        hardcodedOffsetBaseline.Write(bw);
                        break;

                    case Dex3ExportElementType.C3DBaseBaseLine:
                        WriteBinString(bw, baseBaseLines[i].ElementType.ToString());
                        baseBaseLines[i].Write(bw);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors Write: discards the leading type tag, then reads the element data, the names and
        /// each tagged item.
        /// </summary>
        public override void Read(BinaryReader br)
        {
            ReadBinString(br);
            ReadElementData(br);

            int offsetBaselineNameCount = br.ReadInt32();
            // A count of zero or less leaves OffsetBaselineNames as it was, which is null on a
            // fresh instance.
            if (offsetBaselineNameCount > 0)
            {
                OffsetBaselineNames = new string[offsetBaselineNameCount];
                for (int i = 0; i < offsetBaselineNameCount; i++)
                {
                    OffsetBaselineNames[i] = ReadBinString(br);
                }
            }

            int baseBaseLineCount = br.ReadInt32();
            for (int i = 0; i < baseBaseLineCount; i++)
            {
                // The per-item tag decides the concrete type; a tag matching none of the cases
                // adds no item for that iteration.
                string elementType = ReadBinString(br);

                switch (elementType)
                {
                    case "C3DOffsetBaseLine":
                        Dex3ExportOffsetBaseLine offsetBaseline = new Dex3ExportOffsetBaseLine();
                        offsetBaseline.Read(br);
                        baseBaseLines.Add(offsetBaseline);
                        break;
                    case "C3DHardcodedOffsetBaseLine":
                        Dex3ExportHardcodedOffsetBaseLine hardcodedOffsetBaseline = new Dex3ExportHardcodedOffsetBaseLine();
                        hardcodedOffsetBaseline.Read(br);
                        baseBaseLines.Add(hardcodedOffsetBaseline);
                        break;
                    case "C3DBaseBaseLine":
                        Dex3ExportBaseBaseLine baseBaseline = new Dex3ExportBaseBaseLine();
                        baseBaseline.Read(br);
                        baseBaseLines.Add(baseBaseline);
                        break;
                }
            }
        }

        /// <summary>
        /// Prints the item count and, when present, each name with its index; the items themselves
        /// are not printed.
        /// </summary>
        public override string AsString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(base.AsString());

            sb.AppendFormat("Offset Baselines Count      : {0}\n", baseBaseLines.Count);
            if (OffsetBaselineNames != null)
            {
                sb.AppendFormat("Offset Baseline Names Count : {0}\n", OffsetBaselineNames.Length);
                sb.AppendFormat("\n--- Offset Baseline Names ---\n");
                for (int i = 0; i < OffsetBaselineNames.Length; i++)
                {
                    sb.AppendFormat("[{0}] : {1}\n", i, OffsetBaselineNames[i]);
                }
            }
            else
            {
                sb.Append("Offset Baseline Names Count : NULL\n");
            }
            return sb.ToString();
        }

    }
}

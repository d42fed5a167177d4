/*
 * Represents a roadway shape as a list of code strings and a list of roadway links, stored after
 * the shared element data. Write puts the type name and element data first, then a 32-bit count
 * with the codes, then a count followed by each link's full record. Read walks the same order and
 * builds a new link for each entry. AsString reports both counts but lists only the codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportRoadwayShape : Dex3ExportElement
    {
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DRoadwayShape;

        public int Index { get; set; }

        private readonly List<Dex3ExportRoadwayLink> roadwayLinks = new List<Dex3ExportRoadwayLink>();
        private readonly List<String> roadwayCodes = new List<String>();

        public List<Dex3ExportRoadwayLink> RoadwayLinks => roadwayLinks;

        public List<String> RoadwayCodes => roadwayCodes;

        public override void Write(BinaryWriter bw)
        {
            // Each nested link writes its own type name and element data too, so a shape's record
            // contains complete link records.
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);

            bw.Write(roadwayCodes.Count);
            for (Int32 i = 0; i < roadwayCodes.Count; i++)
            {
                WriteBinString(bw, roadwayCodes[i]);
            }

            bw.Write(roadwayLinks.Count);
            for (Int32 i = 0; i < roadwayLinks.Count; i++)
            {
                roadwayLinks[i].Write(bw);
            }
        }

        public override void Read(BinaryReader br)
        {
            // The leading type name is read and dropped, since the type is fixed by this class.
            ReadBinString(br);
            ReadElementData(br);

            Int32 roadwayCodesCount = br.ReadInt32();
            for (Int32 i = 0; i < roadwayCodesCount; i++)
            {
                roadwayCodes.Add(ReadBinString(br));
            }

            Int32 roadwayLinksCount = br.ReadInt32();
            for (Int32 i=0; i<roadwayLinksCount; i++)
            {
                // The link's Read consumes the link's own type name and data, so the stream stays
                // aligned for the next link.
                Dex3ExportRoadwayLink roadwayLink = new Dex3ExportRoadwayLink();
                roadwayLink.Read(br);
                roadwayLinks.Add(roadwayLink);
            }
        }


        /// <summary>
        /// Counts of codes and links are shown, but only the codes are listed.
        /// </summary>
        public override string AsString()
        {
            StringBuilder b = new StringBuilder();

            b.Append(base.AsString());

            b.AppendFormat("Index                  : {0}\n", Index);
            b.AppendFormat("Roadway Codes Count    : {0}\n", roadwayCodes.Count);
            b.AppendFormat("Roadway Links Count    : {0}\n", roadwayLinks.Count);

            b.Append("\n--- Roadway Codes ---\n");
            for (Int32 i = 0; i < roadwayCodes.Count; i++)
            {
                b.AppendFormat("[{0}] : {1}\n", i, roadwayCodes[i]);
            }

            return b.ToString();
        }
    }
}

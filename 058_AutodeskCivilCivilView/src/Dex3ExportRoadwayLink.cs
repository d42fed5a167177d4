/*
 * Holds one roadway link: an Int64 index, a list of code strings and an ordered list of roadway
 * points, on top of the shared element data. Write emits the type name, the element data and the
 * index, then a 32-bit count before the codes and another before the points, with each point
 * writing its own fields. Read consumes exactly that sequence, so the two must change together.
 * AsString produces a numbered text dump of codes and points.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportRoadwayLink : Dex3ExportElement
    {
        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DRoadwayLink;

        /// <summary>
        /// Both lists are created once and exposed by reference, so callers fill them directly.
        /// Read appends to them rather than replacing them.
        /// </summary>
        private readonly List<Dex3ExportRoadwayPoint> roadwayPoints = new List<Dex3ExportRoadwayPoint>();
        private readonly List<String> roadwayCodes = new List<String>();

        public List<Dex3ExportRoadwayPoint> RoadwayPoints => roadwayPoints;

        public List<String> RoadwayCodes => roadwayCodes;

        public Int64 Index { get; set; }

        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, ElementType.ToString());
            WriteElementData(bw);

            bw.Write(Index);

            // The count is written as a 32-bit int, matching ReadInt32 in Read. With codes "A" and
            // "B" this is 2 followed by the two strings.
            bw.Write(roadwayCodes.Count);
            for (int i = 0; i < roadwayCodes.Count; i++)
            {
                WriteBinString(bw, roadwayCodes[i]);
            }

            bw.Write(roadwayPoints.Count);
            for (int i = 0; i < roadwayPoints.Count; i++)
            {
                roadwayPoints[i].Write(bw);
            }
        }

        public override void Read(BinaryReader br)
        {
            ReadBinString(br);
            ReadElementData(br);

            Index = br.ReadInt64();

            Int32 roadwayCodesCount = br.ReadInt32();
            for (Int32 i = 0; i < roadwayCodesCount; i++)
            {
                roadwayCodes.Add(ReadBinString(br));
            }

            Int32 roadwayPointsCount = br.ReadInt32();
            for (Int32 i = 0; i < roadwayPointsCount; i++)
            {
                // Each point is constructed and filled from the stream in turn, so points come
                // back in their written order.
                Dex3ExportRoadwayPoint point = new Dex3ExportRoadwayPoint();
                point.Read(br);
                roadwayPoints.Add(point);
            }
        }

        public override string AsString()
        {
            StringBuilder b = new StringBuilder();

            b.Append(base.AsString());

            b.AppendFormat("Index                : {0}\n", Index);
            b.AppendFormat("Roadway Points Count : {0}\n", roadwayPoints.Count);
            b.AppendFormat("Roadway Codes Count  : {0}\n", roadwayCodes.Count);

            b.Append("\n--- Roadway Codes ---\n");
            for (Int32 i = 0; i < roadwayCodes.Count; i++)
            {
                b.AppendFormat("[{0}] : {1}\n", i, roadwayCodes[i]);
            }

            b.AppendFormat("\n--- Roadway Points ---\n");
            for (Int32 i = 0; i < roadwayPoints.Count; i++)
            {
                b.AppendFormat("[{0}]\n", i);
                b.Append( roadwayPoints[i].AsString() );
            }

            return b.ToString();
        }
    }
}

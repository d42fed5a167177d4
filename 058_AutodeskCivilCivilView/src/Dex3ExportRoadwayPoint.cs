/*
 * Stores one point of a roadway link as an index, a loop flag, three doubles in station, offset,
 * elevation order and a list of codes, and writes or reads them as a fixed sequence in a binary
 * stream. It has no type tag or element data of its own and uses the static string helpers of
 * Dex3ExportElement, so a reader must already know that a point comes next, as the link's Read
 * does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportRoadwayPoint
    {
        /// <summary>
        /// Fixed at three entries. The array reference cannot change, but its entries can be set
        /// through the property.
        /// </summary>
        private readonly Double[] stationOffsetElevation = new Double[3];
        private readonly List<String> roadwayCodes = new List<String>();
        public Double[] StationOffsetElevation => stationOffsetElevation;

        public List<String> RoadwayCodes => roadwayCodes;

        public Int64 Index { get; set; }

        public bool IsLoopPoint { get; set; }

        /// <summary>
        /// Layout is an 8-byte index, a 1-byte flag, 24 bytes of doubles, a 4-byte code count, then
        /// the codes, so a point with no codes takes 37 bytes.
        /// </summary>
        public void Write(BinaryWriter bw)
        {
            bw.Write(Index);
            bw.Write(IsLoopPoint);

            for (Int32 i = 0; i < 3; i++)
            {
                bw.Write(stationOffsetElevation[i]);
            }

            bw.Write(roadwayCodes.Count);
            for (int i = 0; i < roadwayCodes.Count; i++)
            {
                Dex3ExportElement.WriteBinString(bw, roadwayCodes[i]);
            }
        }

        public void Read(BinaryReader br)
        {
            Index = br.ReadInt64();
            IsLoopPoint = br.ReadBoolean();

            for (Int32 i = 0; i < 3; i++)
            {
                stationOffsetElevation[i] = br.ReadDouble();
            }

            Int32 roadwayCodesCount = br.ReadInt32();
            for (Int32 i = 0; i < roadwayCodesCount; i++)
            {
                roadwayCodes.Add(Dex3ExportElement.ReadBinString(br));
            }
        }

        /// <summary>
        /// Lines are indented by three spaces so they nest under the link's numbered entries.
        /// </summary>
        public string AsString()
        {
            StringBuilder b = new StringBuilder();

            b.AppendFormat("   Index / Codes : {0} / {1}\n", Index, roadwayCodes.Count);
            b.AppendFormat("   S,O,E,IsLoop  : {0}, {1}, {2}, {3}\n", stationOffsetElevation[0], stationOffsetElevation[1], stationOffsetElevation[2], IsLoopPoint);

            for (Int32 i = 0; i < roadwayCodes.Count; i++)
            {
                b.AppendFormat( "   [{0}] : {1}\n", i, roadwayCodes[i]);
            }

            return b.ToString();
        }

    }
}

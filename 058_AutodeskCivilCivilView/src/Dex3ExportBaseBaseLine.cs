/*
 * Stores a baseline's type, alignment and profile names, its station range, a sorted station array
 * and a list of 3D points. It writes these to a binary stream, reads them back in the same order,
 * and reports a text summary. The summary gives two lengths: EndStation minus StartStation, and
 * GetAccurateLength, which sums the straight segments between consecutive points.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportBaseBaseLine : Dex3ExportElement
    {
        private readonly List<Vec3D> xyz = new List<Vec3D>();

        public override Dex3ExportElementType ElementType => Dex3ExportElementType.C3DBaseBaseLine;

        public int UniqueId { get; set; }

        public string TypeName { get; set; }

        public string AlignmentName { get; set; }

        public string ProfileName { get; set; }

        public double StartStation { get; set; }

        public double EndStation { get; set; }

        public double[] SortedStations { get; set; }

        public List<Vec3D> Xyz {
            get {
                return this.xyz;
            }
        }

        /// <summary>
        /// Sums the distances between consecutive points. For example, (0,0,0), (3,4,0), (3,4,12)
        /// give 5 + 12 = 17. With fewer than two points the result is 0.
        /// </summary>
        public double GetAccurateLength()
        {
            double accurateLength = 0;
            for (int i = 0; i < xyz.Count - 1; i++)
            {
                Vec3D vector = new Vec3D(xyz[i].X - xyz[i + 1].X, xyz[i].Y - xyz[i + 1].Y, xyz[i].Z - xyz[i + 1].Z);
                accurateLength += vector.GetLength();
            }

            return accurateLength;
        }

        /// <summary>
        /// SortedStations must be non-null here, because its Length is written as the count that
        /// precedes the station values.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            WriteBinString(bw, this.ElementType.ToString());
            base.WriteElementData(bw);
            WriteBinString(bw, TypeName);
            WriteBinString(bw, AlignmentName);
            WriteBinString(bw, ProfileName);
            bw.Write(StartStation);
            bw.Write(EndStation);
            bw.Write(UniqueId);
            bw.Write(SortedStations.Length);
            for (int j = 0; j < SortedStations.Length; j++)
            {
                bw.Write(SortedStations[j]);
            }
            bw.Write(xyz.Count);
            for (int j = 0; j < xyz.Count; j++)
            {
                bw.Write(xyz[j].X);
                bw.Write(xyz[j].Y);
                bw.Write(xyz[j].Z);
            }
        }

        public override void Read(BinaryReader br)
        {
            // The element type name written first is read and discarded.
            ReadBinString(br);
            base.ReadElementData(br);
            this.TypeName = ReadBinString(br);
            this.AlignmentName = ReadBinString(br);
            this.ProfileName = ReadBinString(br);
            this.StartStation = br.ReadDouble();
            this.EndStation = br.ReadDouble();
            this.UniqueId = br.ReadInt32();
            int sortedStationsCount = br.ReadInt32();
            // A count of 0 gives an empty SortedStations array, so it can be written again.
            if (sortedStationsCount >= 0)
            {
                this.SortedStations = new double[sortedStationsCount];
                for (int i = 0; i < sortedStationsCount; i++)
                {
                    this.SortedStations[i] = br.ReadDouble();
                }
            }
            // A negative station count skips the station block and leaves SortedStations as it
            // was. Reading then continues with the point count.
            int xyzCount = br.ReadInt32();
            for (int i = 0; i < xyzCount; i++)
            {
                // This local array shadows the xyz field. Each triple becomes a new Vec3D appended
                // to the field's list, so points accumulate if Read runs twice.
                double[] xyz = new double[3];
                xyz[0] = br.ReadDouble();
                xyz[1] = br.ReadDouble();
                xyz[2] = br.ReadDouble();
                this.xyz.Add(new Vec3D(xyz));
            }
        }

        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            sb.AppendFormat("Baseline Type         : {0}\n", TypeName);
            sb.AppendFormat("Start/End Stations    : {0}, {1}\n", StartStation, EndStation);
            sb.AppendFormat("Alignment Name        : {0}\n", AlignmentName);
            sb.AppendFormat("Profile Name          : {0}\n", ProfileName);
            sb.AppendFormat("Unique ID (ours)      : {0}\n", UniqueId);
            // A plain station difference. It can differ from the accurate length, which follows
            // the 3D points.
            sb.AppendFormat("Length (end-Start)    : {0}\n", EndStation - StartStation);
            sb.AppendFormat("Length (accurate)     : {0}\n", GetAccurateLength());

            // The point dump sits inside this branch, so a null SortedStations hides the XYZ list
            // as well as the stations.
            if (SortedStations != null)
            {
                sb.AppendFormat("Sorted Stations Count : {0}\n", SortedStations.Length);
                sb.AppendFormat("\n--- Sorted Stations ---\n");
                for (int i = 0; i < SortedStations.Length; i++)
                {
                    sb.AppendFormat("[{0}] : {1}\n", i, SortedStations[i]);
                }
                sb.AppendFormat("\n--- SOE to XYZ ---\n");
                for (int i = 0; i < xyz.Count; i++)
                {
                    sb.AppendFormat("[{0}] : {1}, {2}, {3}\n", i, xyz[i].X, xyz[i].Y, xyz[i].Z);
                }
            }
            else
            {
                sb.Append("Sorted Stations Count : NULL\n");
            }

            return sb.ToString();
        }
    }
}

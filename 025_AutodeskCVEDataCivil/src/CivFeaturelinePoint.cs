using System.IO;
using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// Featureline point
    /// </summary>
    public class CivFeaturelinePoint
    {
        /// <summary>
        /// Coordinate
        /// </summary>
        public Vec3D Coordinate { get; set; }

        /// <summary>
        /// True if featureline point is a break point in the featureline
        /// </summary>
        public bool IsBreak { get; set; }

        /// <summary>
        /// Station, maybe zero if featureline is non-horizontal
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CivFeaturelinePoint()
        {
            // Defaults are a zero coordinate, not a break, and station zero.
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isBreak">True when featureline point is a break point, false if a vertex</param>
        /// <param name="station">Station</param>
        /// <param name="coordinate">Coordinates</param>
        public CivFeaturelinePoint(bool isBreak, double station, Vec3D coordinate)
        {
            // Initialize runs first so the argument values below are not overwritten by defaults.
            Initialize();
            IsBreak = isBreak;
            Station = station;
            Coordinate = coordinate;
        }

        /// <summary>
        /// Initialize data
        /// </summary>
        private void Initialize()
        {
            Coordinate = Vec3D.Zero;
            IsBreak = false;
            Station = 0;
        }

        /// <summary>
        /// Reads a serialized item from an open binary reader
        /// </summary>
        /// <param name="br">Open binary reader</param>
        public void Read(BinaryReader br)
        {
            // Layout is the break flag, then the station as a double, then the coordinate; Write
            // must keep this order.
            IsBreak = br.ReadBoolean();
            Station = br.ReadDouble();
            Coordinate = IoHelper.ReadVec3D(br);
        }

        /// <summary>
        /// Writes this source data to an open binary writer
        /// </summary>
        /// <param name="bw">Open binary writer</param>
        public void Write(BinaryWriter bw)
        {
            bw.Write(IsBreak);
            bw.Write(Station);
            IoHelper.Write(bw, Coordinate);
        }
    }
}

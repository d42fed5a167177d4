// Stand-in for the civil layer: a point of a corridor feature line.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class FeatureLinePoint
    {
        internal FeatureLinePoint(double station, Point3d xyz, bool isBreak)
        {
            Station = station;
            XYZ = xyz;
            IsBreak = isBreak;
        }

        public double Station { get; }

        /// <summary>The offset of the point from the baseline.</summary>
        public double Offset { get; set; }

        public Point3d XYZ { get; }

        public bool IsBreak { get; }
    }
}

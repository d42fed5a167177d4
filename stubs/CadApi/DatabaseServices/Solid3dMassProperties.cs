// Stand-in for the host CAD program's API: volume and centroid of a solid.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct Solid3dMassProperties
    {
        internal Solid3dMassProperties(double volume, Point3d centroid)
        {
            Volume = volume;
            Centroid = centroid;
        }

        public double Volume { get; }
        public Point3d Centroid { get; }
    }
}

// Stand-in for the civil layer: a corner of a TIN surface triangle.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurfaceVertex
    {
        internal TinSurfaceVertex(Point3d location)
        {
            Location = location;
        }

        public Point3d Location { get; }
    }
}

// Stand-in for the civil layer: one outline of a surface boundary.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceBoundary
    {
        public Point3dCollection Vertices { get; } = new Point3dCollection();
    }
}

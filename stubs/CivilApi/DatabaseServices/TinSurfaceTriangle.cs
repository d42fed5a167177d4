// Stand-in for the civil layer: a triangle of a TIN surface.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurfaceTriangle
    {
        internal TinSurfaceTriangle(Point3d a, Point3d b, Point3d c)
        {
            Vertex1 = new TinSurfaceVertex(a);
            Vertex2 = new TinSurfaceVertex(b);
            Vertex3 = new TinSurfaceVertex(c);
        }

        public TinSurfaceVertex Vertex1 { get; }
        public TinSurfaceVertex Vertex2 { get; }
        public TinSurfaceVertex Vertex3 { get; }
    }
}

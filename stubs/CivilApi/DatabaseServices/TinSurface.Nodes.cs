// Stand-in for the civil layer: a TIN surface built point by point, its triangles and solids.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurface
    {
        /// <summary>Adds a point and triangulates the surface again.</summary>
        public void AddVertex(Point3d location) => SetPoints(points.Concat(new[] { location }));

        public TinSurfaceTriangleCollection Triangles => GetTriangles(false);
    }
}

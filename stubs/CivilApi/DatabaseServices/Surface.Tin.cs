// Stand-in for the civil layer: a surface's triangles rebuilt from a set of points.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface
    {
        /// <summary>Replaces the triangles with the Delaunay triangulation of the points.</summary>
        protected void Retriangulate(IEnumerable<Point3d> points)
        {
            corners.Clear();
            foreach (var t in DelaunayTriangulation.Triangulate(points))
                AddTriangle(t[0], t[1], t[2]);
        }
    }
}

// Stand-in for the host CAD program's API: a 2D vertex with the bulge of the segment that leaves it.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BulgeVertex
    {
        public BulgeVertex() { }

        public BulgeVertex(Point2d vertex, double bulge)
        {
            Vertex = vertex;
            Bulge = bulge;
        }

        public Point2d Vertex { get; set; }
        public double Bulge { get; set; }
    }
}

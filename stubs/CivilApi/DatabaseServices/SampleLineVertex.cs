// Stand-in for the civil layer: a vertex of a sample line.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SampleLineVertex
    {
        public SampleLineVertex(Point3d location)
        {
            Location = location;
        }

        public Point3d Location { get; }

        /// <summary>A plan vertex of a sample line, at elevation 0.</summary>
        public static explicit operator SampleLineVertex(Point2d vertex) => new SampleLineVertex(new Point3d(vertex.X, vertex.Y, 0));
    }
}

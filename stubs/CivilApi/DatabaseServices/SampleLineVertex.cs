// Stand-in for the civil layer: a vertex of a sample line.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SampleLineVertex
    {
        private readonly System.Action<Point3d> moved;

        private Point3d location;

        public SampleLineVertex(Point3d location)
        {
            this.location = location;
        }

        internal SampleLineVertex(Point3d location, SampleLineVertexSideType side, System.Action<Point3d> moved)
        {
            this.location = location;
            Side = side;
            this.moved = moved;
        }

        /// <summary>Where the vertex is; moving a vertex read from a sample line moves the line's vertex.</summary>
        public Point3d Location
        {
            get => location;
            set
            {
                location = value;
                moved?.Invoke(value);
            }
        }

        public SampleLineVertexSideType Side { get; }

        /// <summary>A plan vertex of a sample line, at elevation 0.</summary>
        public static explicit operator SampleLineVertex(Point2d vertex) => new SampleLineVertex(new Point3d(vertex.X, vertex.Y, 0));
    }
}

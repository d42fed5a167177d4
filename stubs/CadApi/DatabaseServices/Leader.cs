// Stand-in for the host CAD program's API: a leader, a line of straight legs from its first vertex to its last.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Leader : Curve
    {
        [DrawingField]
        private List<Point3d> vertices = new List<Point3d>();

        public Leader() { }

        public int NumVertices => vertices.Count;

        public bool AppendVertex(Point3d vertex)
        {
            vertices.Add(vertex);
            return true;
        }

        public Point3d VertexAt(int index) => vertices[index];

        /// <summary>Parameter i is vertex i.</summary>
        public override double EndParam => vertices.Count == 0 ? 0 : vertices.Count - 1;

        public override Point3d GetPointAtParameter(double value) => PolylineSegments.PointAt(vertices, new double[0], false, value);

        /// <summary>One line a leg, with this leader's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            for (int i = 1; i < vertices.Count; i++)
            {
                var line = new Line(vertices[i - 1], vertices[i]);
                line.SetPropertiesFrom(this);
                entitySet.Add(line);
            }
        }

        protected internal override IEnumerable<LineSegment3d> IntersectionSegments()
        {
            for (int i = 1; i < vertices.Count; i++)
                yield return new LineSegment3d(vertices[i - 1], vertices[i]);
        }

        protected override void AfterClone()
        {
            vertices = new List<Point3d>(vertices);
        }
    }
}

// Stand-in for the host CAD program's API: a 2D polyline (the older heavyweight kind), its vertices with bulges.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline2d : Curve
    {
        [DrawingField]
        private List<Point3d> vertices = new List<Point3d>();
        [DrawingField]
        private List<double> bulges = new List<double>();

        public Polyline2d() { }

        public Polyline2d(Point3dCollection vertices, DoubleCollection bulges, bool closed)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                this.vertices.Add(vertices[i]);
                this.bulges.Add(bulges != null && i < bulges.Count ? bulges[i] : 0.0);
            }
            Closed = closed;
        }

        public new bool Closed { get; set; }

        internal IList<Point3d> Vertices => vertices;

        internal IList<double> Bulges => bulges;

        /// <summary>Parameter i is vertex i; segments between vertices are straight or arcs by their bulge.</summary>
        public override double EndParam => vertices.Count == 0 ? 0 : (Closed ? vertices.Count : vertices.Count - 1);

        public override Point3d GetPointAtParameter(double value)
            => PolylineSegments.PointAt(vertices, bulges, Closed, value);

        /// <summary>Moves every vertex; a mirroring transform turns the arcs the other way.</summary>
        public override void TransformBy(Matrix3d transform)
        {
            bool mirror = TransformMath.Mirrors(transform);
            for (int i = 0; i < vertices.Count; i++)
            {
                vertices[i] = vertices[i].TransformBy(transform);
                if (mirror)
                    bulges[i] = -bulges[i];
            }
        }

        protected override void AfterClone()
        {
            vertices = new List<Point3d>(vertices);
            bulges = new List<double>(bulges);
        }
    }
}

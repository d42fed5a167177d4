// Stand-in for the host CAD program's API: a bounded planar area, made from closed curves.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Holds a region as points sampled along one closed curve, so Area, taken from X and Y alone,
    /// only approximates curved or tilted boundaries that AutoCAD measures exactly; open curves are
    /// skipped here rather than joined into loops as AutoCAD does.
    /// </summary>
    public class Region : Entity
    {
        [DrawingField]
        private List<Point3d> boundary = new List<Point3d>();

        public Region() { }

        internal IList<Point3d> Boundary => boundary;

        /// <summary>One region for each closed curve in the collection, its boundary sampled along the curve.</summary>
        public static DBObjectCollection CreateFromCurves(DBObjectCollection curveSegments)
        {
            var result = new DBObjectCollection();
            foreach (var c in curveSegments.OfType<Curve>())
            {
                if (!c.Closed)
                    continue;
                var region = new Region();
                int n = c is Line ? 1 : 256;
                for (int i = 0; i < n; i++)
                    region.boundary.Add(c.GetPointAtParameter(c.StartParam + (c.EndParam - c.StartParam) * i / n));
                if (c is Polyline pl)
                {
                    region.boundary.Clear();
                    for (int i = 0; i < 64 * pl.NumberOfVertices; i++)
                        region.boundary.Add(pl.GetPointAtParameter(pl.EndParam * i / (64.0 * pl.NumberOfVertices)));
                }
                result.Add(region);
            }
            return result;
        }

        public double Area
        {
            get
            {
                double a = 0;
                for (int i = 0; i < boundary.Count; i++)
                {
                    var p = boundary[i];
                    var q = boundary[(i + 1) % boundary.Count];
                    a += p.X * q.Y - q.X * p.Y;
                }
                return System.Math.Abs(a) / 2;
            }
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (boundary.Count == 0)
                    return base.GeometricExtents;
                var ext = new Extents3d(boundary[0], boundary[0]);
                foreach (var p in boundary)
                    ext.AddPoint(p);
                return ext;
            }
        }

        public override void TransformBy(Matrix3d transform) => boundary = boundary.Select(p => p.TransformBy(transform)).ToList();

        protected override void AfterClone() => boundary = new List<Point3d>(boundary);
    }
}

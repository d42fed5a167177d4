// Stand-in for the host CAD program's API: a 3D solid, kept as a closed boundary of triangles.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Models the solid as a triangle mesh rather than the exact surfaces AutoCAD uses, so area,
    /// volume, centroid, interference and slicing are exact only for the flat-faced boundary given
    /// to SetBoundary; a transform moves the vertices and keeps the triangle indices.
    /// </summary>
    public class Solid3d : Entity
    {
        [DrawingField]
        private List<Point3d> vertices = new List<Point3d>();
        [DrawingField]
        private List<int> triangles = new List<int>();

        public Solid3d() { }

        internal IList<Point3d> BoundaryVertices => vertices;

        internal IList<int> BoundaryTriangles => triangles;

        /// <summary>Sets the boundary: faces of three or more vertex indices, fanned into triangles.</summary>
        internal void SetBoundary(IEnumerable<Point3d> points, IEnumerable<int[]> faces)
        {
            vertices = points.ToList();
            triangles = new List<int>();
            foreach (var f in faces)
                for (int k = 1; k + 1 < f.Length; k++)
                    triangles.AddRange(new[] { f[0], f[k], f[k + 1] });
        }

        private IEnumerable<Point3d[]> Triangles()
        {
            for (int i = 0; i + 2 < triangles.Count; i += 3)
                yield return new[] { vertices[triangles[i]], vertices[triangles[i + 1]], vertices[triangles[i + 2]] };
        }

        public double Area => Triangles().Sum(t => (t[1] - t[0]).CrossProduct(t[2] - t[0]).Length / 2);

        /// <summary>Signed tetrahedra from the origin over the boundary give volume and centroid.</summary>
        public Solid3dMassProperties MassProperties
        {
            get
            {
                // Only volume and centroid come back, where AutoCAD also gives moments of inertia,
                // principal axes and radii of gyration; a mesh of zero volume gets the origin as
                // its centroid.
                double v = 0, x = 0, y = 0, z = 0;
                foreach (var t in Triangles())
                {
                    double dv = t[0].GetAsVector().DotProduct(t[1].GetAsVector().CrossProduct(t[2].GetAsVector())) / 6.0;
                    v += dv;
                    x += dv * (t[0].X + t[1].X + t[2].X) / 4;
                    y += dv * (t[0].Y + t[1].Y + t[2].Y) / 4;
                    z += dv * (t[0].Z + t[1].Z + t[2].Z) / 4;
                }
                var c = v == 0 ? Point3d.Origin : new Point3d(x / v, y / v, z / v);
                return new Solid3dMassProperties(Math.Abs(v), c);
            }
        }

        /// <summary>True when the boxes overlap and a vertex of either lies inside the other (or the other's centroid inside it).</summary>
        public bool CheckInterference(Solid3d otherSolid)
        {
            var a = GeometricExtents;
            var b = otherSolid.GeometricExtents;
            if (a.MinPoint.X > b.MaxPoint.X || b.MinPoint.X > a.MaxPoint.X || a.MinPoint.Y > b.MaxPoint.Y
                || b.MinPoint.Y > a.MaxPoint.Y || a.MinPoint.Z > b.MaxPoint.Z || b.MinPoint.Z > a.MaxPoint.Z)
                return false;
            // Unlike AutoCAD's exact test, solids whose boxes overlap but with no vertex or
            // centroid of either inside the other count as apart here.
            return otherSolid.vertices.Any(Contains) || vertices.Any(otherSolid.Contains)
                || Contains(otherSolid.MassProperties.Centroid) || otherSolid.Contains(MassProperties.Centroid);
        }

        /// <summary>Point in solid by the parity of boundary crossings of a ray along a skew direction.</summary>
        internal bool Contains(Point3d p)
        {
            var dir = new Vector3d(0.5773, 0.5774, 0.5775);
            int hits = 0;
            foreach (var t in Triangles())
            {
                var e1 = t[1] - t[0];
                var e2 = t[2] - t[0];
                var h = dir.CrossProduct(e2);
                double det = e1.DotProduct(h);
                if (Math.Abs(det) < 1e-12)
                    continue;
                var s = p - t[0];
                double u = s.DotProduct(h) / det;
                if (u < 0 || u > 1)
                    continue;
                var q = s.CrossProduct(e1);
                double w = dir.DotProduct(q) / det;
                if (w < 0 || u + w > 1)
                    continue;
                if (e2.DotProduct(q) / det > 1e-12)
                    hits++;
            }
            return hits % 2 == 1;
        }

        /// <summary>
        /// Cuts the solid with a plane: this solid keeps the side the normal points away from and,
        /// when asked, the other side is returned as a new solid. The cut faces are closed with the
        /// section polygon, ordered round its centre (exact for convex solids).
        /// </summary>
        public Solid3d Slice(Plane plane, bool getNegHalfToo)
        {
            var n = plane.Normal;
            var o = plane.PointOnPlane;
            var keep = Clip(t => -(t - o).DotProduct(n), out var capA);
            var other = Clip(t => (t - o).DotProduct(n), out var capB);
            if (keep.Count == 0 || other.Count == 0)
                return null;
            SetFromTriangles(keep, capA, -n);
            if (!getNegHalfToo)
                return null;
            var result = new Solid3d();
            result.SetPropertiesFrom(this);
            result.SetFromTriangles(other, capB, n);
            return result;
        }

        private List<Point3d[]> Clip(Func<Point3d, double> side, out List<Point3d> cut)
        {
            var result = new List<Point3d[]>();
            cut = new List<Point3d>();
            foreach (var t in Triangles())
            {
                var poly = new List<Point3d>();
                for (int i = 0; i < 3; i++)
                {
                    var a = t[i];
                    var b = t[(i + 1) % 3];
                    double da = side(a), db = side(b);
                    if (da >= 0)
                        poly.Add(a);
                    if (da >= 0 != db >= 0)
                    {
                        var x = a + (b - a) * (da / (da - db));
                        poly.Add(x);
                        cut.Add(x);
                    }
                }
                for (int k = 1; k + 1 < poly.Count; k++)
                    result.Add(new[] { poly[0], poly[k], poly[k + 1] });
            }
            return result;
        }

        private void SetFromTriangles(List<Point3d[]> tris, List<Point3d> cut, Vector3d capNormal)
        {
            var all = new List<Point3d[]>(tris);
            if (cut.Count >= 3)
            {
                var c = new Point3d(cut.Average(p => p.X), cut.Average(p => p.Y), cut.Average(p => p.Z));
                var plane = new Plane(c, capNormal);
                var ordered = cut.OrderBy(p => Math.Atan2((p - c).DotProduct(plane.VAxis), (p - c).DotProduct(plane.UAxis))).ToList();
                for (int i = 0; i < ordered.Count; i++)
                    all.Add(new[] { c, ordered[i], ordered[(i + 1) % ordered.Count] });
            }
            var pts = all.SelectMany(t => t).ToList();
            SetBoundary(pts, Enumerable.Range(0, all.Count).Select(i => new[] { 3 * i, 3 * i + 1, 3 * i + 2 }));
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (vertices.Count == 0)
                    return base.GeometricExtents;
                var ext = new Extents3d(vertices[0], vertices[0]);
                foreach (var v in vertices)
                    ext.AddPoint(v);
                return ext;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            vertices = vertices.Select(v => v.TransformBy(transform)).ToList();
        }

        protected override void AfterClone()
        {
            vertices = new List<Point3d>(vertices);
            triangles = new List<int>(triangles);
        }
    }
}

// Stand-in for the visual-programming host's geometry library: a closed solid, held as a triangle/quad boundary mesh.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Solid : Geometry
    {
        internal Solid(IList<Point> vertices, IList<IndexGroup> faces)
        {
            MeshVertices = vertices.ToList();
            MeshFaces = faces.ToList();
        }

        internal List<Point> MeshVertices { get; }

        internal List<IndexGroup> MeshFaces { get; }

        private IEnumerable<Point[]> Triangles()
        {
            foreach (var f in MeshFaces)
            {
                var idx = f.Indices;
                for (int k = 1; k + 1 < idx.Length; k++)
                    yield return new[] { MeshVertices[(int)idx[0]], MeshVertices[(int)idx[k]], MeshVertices[(int)idx[k + 1]] };
            }
        }

        /// <summary>Signed tetrahedra from the origin summed over the boundary (divergence theorem).</summary>
        public virtual double Volume
            => Math.Abs(Triangles().Sum(t => t[0].AsVector().Dot(t[1].AsVector().Cross(t[2].AsVector())) / 6.0));

        public virtual double Area
            => Triangles().Sum(t => Vector.ByTwoPoints(t[0], t[1]).Cross(Vector.ByTwoPoints(t[0], t[2])).Length / 2);

        public Point Centroid()
        {
            double v = 0, x = 0, y = 0, z = 0;
            foreach (var t in Triangles())
            {
                double dv = t[0].AsVector().Dot(t[1].AsVector().Cross(t[2].AsVector())) / 6.0;
                v += dv;
                x += dv * (t[0].X + t[1].X + t[2].X) / 4;
                y += dv * (t[0].Y + t[1].Y + t[2].Y) / 4;
                z += dv * (t[0].Z + t[1].Z + t[2].Z) / 4;
            }
            return v == 0 ? Point.Origin() : Point.ByCoordinates(x / v, y / v, z / v);
        }

        /// <summary>A solid of revolution: the profile points (radius, height) in a frame, turned about its Z axis.</summary>
        internal static Solid Revolve(CoordinateSystem cs, IList<KeyValuePair<double, double>> profile)
        {
            // Each ring has 48 fixed segments, so a revolved solid here is faceted rather than the
            // library's exact surface of revolution, and its Volume, Area and Centroid come out
            // slightly off the exact values.
            const int seg = 48;
            var vertices = new List<Point>();
            var faces = new List<IndexGroup>();
            var ring = new List<int>();
            foreach (var rz in profile)
            {
                if (rz.Key == 0)
                {
                    ring.Add(-vertices.Count - 1);
                    vertices.Add(Point.ByCartesianCoordinates(cs, 0, 0, rz.Value));
                    continue;
                }
                ring.Add(vertices.Count);
                for (int i = 0; i < seg; i++)
                {
                    double a = 2 * Math.PI * i / seg;
                    vertices.Add(Point.ByCartesianCoordinates(cs, rz.Key * Math.Cos(a), rz.Key * Math.Sin(a), rz.Value));
                }
            }
            uint At(int r, int i) => ring[r] < 0 ? (uint)(-ring[r] - 1) : (uint)(ring[r] + (i % seg));
            for (int r = 0; r + 1 < ring.Count; r++)
            {
                for (int i = 0; i < seg; i++)
                {
                    if (ring[r] < 0)
                        faces.Add(IndexGroup.ByIndices(At(r, i), At(r + 1, i + 1), At(r + 1, i)));
                    else if (ring[r + 1] < 0)
                        faces.Add(IndexGroup.ByIndices(At(r, i), At(r, i + 1), At(r + 1, i)));
                    else
                        faces.Add(IndexGroup.ByIndices(At(r, i), At(r, i + 1), At(r + 1, i + 1), At(r + 1, i)));
                }
            }
            return new Solid(vertices, faces);
        }

        internal override Geometry TransformedBy(CoordinateSystem cs) => new Solid(MeshVertices.Select(cs.Apply).ToList(), MeshFaces);

        internal override IEnumerable<Point> SamplePoints() => MeshVertices;
    }
}

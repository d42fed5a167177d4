// Stand-in for the civil layer: the Delaunay triangulation that builds a TIN surface from its points.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    internal static class DelaunayTriangulation
    {
        /// <summary>
        /// The triangles (three corners each, counter-clockwise in plan) of the points' Delaunay
        /// triangulation in plan (Bowyer-Watson). Of points at the same plan place the last is kept.
        /// </summary>
        public static List<Point3d[]> Triangulate(IEnumerable<Point3d> points)
        {
            var pts = new List<Point3d>();
            foreach (var p in points)
            {
                int at = pts.FindIndex(q => Math.Abs(q.X - p.X) < 1e-9 && Math.Abs(q.Y - p.Y) < 1e-9);
                if (at < 0)
                    pts.Add(p);
                else
                    pts[at] = p;
            }
            var result = new List<Point3d[]>();
            int n = pts.Count;
            if (n < 3)
                return result;

            double minX = pts.Min(p => p.X), maxX = pts.Max(p => p.X), minY = pts.Min(p => p.Y), maxY = pts.Max(p => p.Y);
            double d = Math.Max(Math.Max(maxX - minX, maxY - minY), 1.0);
            double midX = (minX + maxX) / 2, midY = (minY + maxY) / 2;
            pts.Add(new Point3d(midX - 20 * d, midY - d, 0));
            pts.Add(new Point3d(midX + 20 * d, midY - d, 0));
            pts.Add(new Point3d(midX, midY + 20 * d, 0));

            var triangles = new List<int[]> { new[] { n, n + 1, n + 2 } };
            for (int i = 0; i < n; i++)
            {
                var bad = triangles.Where(t => InCircumcircle(pts[t[0]], pts[t[1]], pts[t[2]], pts[i])).ToList();
                var edges = new List<int[]>();
                foreach (var t in bad)
                {
                    for (int e = 0; e < 3; e++)
                    {
                        int a = t[e], b = t[(e + 1) % 3];
                        bool shared = bad.Any(o => !ReferenceEquals(o, t) && o.Contains(a) && o.Contains(b));
                        if (!shared)
                            edges.Add(new[] { a, b });
                    }
                }
                triangles.RemoveAll(t => bad.Contains(t));
                foreach (var e in edges)
                {
                    if (Math.Abs(Cross(pts[e[0]], pts[e[1]], pts[i])) < 1e-12)
                        continue;
                    triangles.Add(Cross(pts[e[0]], pts[e[1]], pts[i]) > 0 ? new[] { e[0], e[1], i } : new[] { e[1], e[0], i });
                }
            }

            foreach (var t in triangles)
                if (t.All(v => v < n))
                    result.Add(new[] { pts[t[0]], pts[t[1]], pts[t[2]] });
            return result;
        }

        private static double Cross(Point3d a, Point3d b, Point3d c) => (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);

        /// <summary>Whether d lies inside the circle through a, b, c (a counter-clockwise triangle).</summary>
        private static bool InCircumcircle(Point3d a, Point3d b, Point3d c, Point3d d)
        {
            double ax = a.X - d.X, ay = a.Y - d.Y, bx = b.X - d.X, by = b.Y - d.Y, cx = c.X - d.X, cy = c.Y - d.Y;
            double det = (ax * ax + ay * ay) * (bx * cy - cx * by)
                       - (bx * bx + by * by) * (ax * cy - cx * ay)
                       + (cx * cx + cy * cy) * (ax * by - bx * ay);
            return det > 1e-12;
        }
    }
}

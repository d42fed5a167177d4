// Stand-in for the host CAD program's API: plan intersections of entities made of straight pieces.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Intersects the straight pieces of two entities in plan (XY). An extended operand of one
    /// piece (a line) counts as the infinite line through it.
    /// </summary>
    internal static class EntityIntersection
    {
        /// <summary>
        /// Only straight pieces are intersected here, so polyline bulges count as chords and
        /// entities that give no pieces add no points, whereas AutoCAD intersects arcs, circles and
        /// other curves exactly; the graphic system markers passed to IntersectWith are not used.
        /// </summary>
        public static void Find(Entity first, Entity second, Intersect type, Point3dCollection points)
        {
            var a = first.IntersectionSegments().ToList();
            var b = second.IntersectionSegments().ToList();
            bool extendA = (type == Intersect.ExtendThis || type == Intersect.ExtendBoth) && a.Count == 1;
            bool extendB = (type == Intersect.ExtendArgument || type == Intersect.ExtendBoth) && b.Count == 1;
            foreach (var s in a)
            {
                foreach (var t in b)
                {
                    if (TryIntersect(s, t, extendA, extendB, out Point3d p) && !points.Cast<Point3d>().Any(q => q.DistanceTo(p) < 1e-9))
                        points.Add(p);
                }
            }
        }

        private static bool TryIntersect(LineSegment3d s, LineSegment3d t, bool extendS, bool extendT, out Point3d point)
        {
            point = Point3d.Origin;
            double dx1 = s.EndPoint.X - s.StartPoint.X, dy1 = s.EndPoint.Y - s.StartPoint.Y;
            double dx2 = t.EndPoint.X - t.StartPoint.X, dy2 = t.EndPoint.Y - t.StartPoint.Y;
            double det = dx1 * dy2 - dy1 * dx2;
            if (Math.Abs(det) < 1e-12)
                return false;
            double ex = t.StartPoint.X - s.StartPoint.X, ey = t.StartPoint.Y - s.StartPoint.Y;
            double u = (ex * dy2 - ey * dx2) / det;
            double v = (ex * dy1 - ey * dx1) / det;
            const double tol = 1e-9;
            if (!extendS && (u < -tol || u > 1 + tol))
                return false;
            if (!extendT && (v < -tol || v > 1 + tol))
                return false;
            double z = s.StartPoint.Z + u * (s.EndPoint.Z - s.StartPoint.Z);
            point = new Point3d(s.StartPoint.X + u * dx1, s.StartPoint.Y + u * dy1, z);
            return true;
        }

        /// <summary>The straight pieces of the host's own line-like entities.</summary>
        public static IEnumerable<LineSegment3d> SegmentsOf(Entity entity)
        {
            switch (entity)
            {
                case Line line:
                    yield return new LineSegment3d(line.StartPoint, line.EndPoint);
                    break;
                case Polyline polyline:
                    int count = polyline.Closed ? polyline.NumberOfVertices : polyline.NumberOfVertices - 1;
                    for (int i = 0; i < count; i++)
                        yield return new LineSegment3d(polyline.GetPoint3dAt(i), polyline.GetPoint3dAt((i + 1) % polyline.NumberOfVertices));
                    break;
                case Polyline3d polyline3d:
                    for (int i = 0; i < (int)polyline3d.EndParam; i++)
                        yield return new LineSegment3d(polyline3d.GetPointAtParameter(i), polyline3d.GetPointAtParameter(i + 1));
                    break;
            }
        }
    }
}

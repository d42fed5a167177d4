/*
 * Stands in for a ground surface in the preview, as a polyline of points kept in absolute
 * coordinates. Every query sorts the points by offset first, through Vertices. getPointOnOffset
 * and sampleSection interpolate along the polyline with ElevationAt, and getDaylightPoint casts a
 * ray from a point and keeps the nearest crossing. Results go back out as Points built from
 * coordinates minus Point.Origin, the same way SurfacePoints returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.SubassemblyComposer.GeomMath;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Surface of the preview: a polyline through (offset, elevation) pairs in absolute
    /// coordinates. Made while a workflow runs, it is listed in the running geometry so the preview
    /// can draw it.
    /// </summary>
    public class PreviewSurfaceTarget : SurfaceTarget
    {
        /// <summary>
        /// Kept in the order given, not sorted; points with equal offsets are allowed.
        /// </summary>
        private readonly List<GeomPoint> _points = new List<GeomPoint>();

        public PreviewSurfaceTarget(string name, bool isValid, params double[] offsetElevationPairs)
        {
            Name = name;
            IsValid = isValid;
            if (offsetElevationPairs != null)
            {
                // Reads the values two at a time, so a trailing odd value is dropped: (0, 10, 5,
                // 12, 7) gives the points (0, 10) and (5, 12).
                for (int i = 0; i + 1 < offsetElevationPairs.Length; i += 2)
                {
                    _points.Add(new GeomPoint(offsetElevationPairs[i], offsetElevationPairs[i + 1]));
                }
            }
            // Registers under its name in the running host's surfaceTargets, replacing any target
            // already there under that name; nothing is registered without a host, its geometry or
            // a name.
            var host = WorkflowHost.RunningWorkflowHost;
            if (host != null && host.SubassemblyGeometry != null && name != null)
                host.SubassemblyGeometry.surfaceTargets[name] = this;
        }

        /// <summary>
        /// A copy of a surface from points relative to the subassembly origin (as SurfacePoints
        /// gives them); such a copy is not listed in the running geometry.
        /// </summary>
        public PreviewSurfaceTarget(string name, List<Point> surfacePoints)
        {
            Name = name;
            IsValid = true;
            // Goes through the setter, so a null list leaves a surface with no points, and every
            // query on it returns null.
            SurfacePoints = surfacePoints;
        }

        /// <summary>
        /// The surface's points in the order given, relative to the subassembly origin (so their
        /// Offset and Elevation are the absolute values). Setting replaces them.
        /// </summary>
        public List<Point> SurfacePoints
        {
            // Each point is built from the stored X and Y minus Point.Origin; the setter stores
            // each point's Offset and Elevation as they read.
            get { return _points.Select(p => new Point(p.X - Point.Origin.Offset, p.Y - Point.Origin.Elevation)).ToList(); }
            set
            {
                _points.Clear();
                if (value != null)
                    _points.AddRange(value.Select(p => new GeomPoint(p.Offset, p.Elevation)));
            }
        }

        /// <summary>
        /// The surface vertices sorted by offset.
        /// </summary>
        private List<GeomPoint> Vertices
        {
            // Sorted anew on every call. OrderBy is stable, so two points at one offset keep their
            // given order, which makes a vertical step.
            get { return _points.OrderBy(p => p.X).ToList(); }
        }

        private static double? ElevationAt(List<GeomPoint> vertices, double offset)
        {
            // The first segment whose range holds the offset, within 1e-9, answers, so at a shared
            // vertex the earlier segment wins. With (0, 10) and (10, 20), offset 4 gives 10 + 4 ×
            // 10 / 10 = 14. A zero-width step returns its first point's elevation. With fewer than
            // two vertices, or past either end, the result is null.
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                var a = vertices[i];
                var b = vertices[i + 1];
                if (offset >= a.X - 1e-9 && offset <= b.X + 1e-9)
                {
                    if (b.X - a.X < 1e-12)
                        return a.Y;
                    return a.Y + (offset - a.X) * (b.Y - a.Y) / (b.X - a.X);
                }
            }
            return null;
        }

        public override Point getPointOnOffset(double offset)
        {
            var elevation = ElevationAt(Vertices, offset);
            if (elevation == null)
                return null;
            return new Point(offset - Point.Origin.Offset, elevation.Value - Point.Origin.Elevation);
        }

        public override Point getDaylightPoint(Point fromPoint, double slope, bool isTowardRight)
        {
            var vertices = Vertices;
            if (vertices.Count < 2)
                return null;
            // The ray's second point lies one unit of run in the chosen direction and slope units
            // up, so the slope is rise per unit run. Toward the left from (0, 0), slope -0.5
            // passes through (-1, -0.5).
            double direction = isTowardRight ? 1 : -1;
            var start = new GeomPoint(fromPoint.Offset, fromPoint.Elevation);
            var ray = new GeomLine(start, new GeomPoint(start.X + direction, start.Y + slope));

            GeomPoint nearest = null;
            double nearestDistance = double.MaxValue;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                var segment = new GeomLine(vertices[i], vertices[i + 1]);
                var crossing = segment.IntersectionWithLine(ray);
                // A crossing that comes back Empty, or that falls off the segment, is skipped.
                if (crossing == GeomPoint.Empty || !segment.IsPointInSegment(crossing))
                    continue;
                // Drops crossings behind the start in the chosen direction; the tolerance keeps a
                // crossing at the start point itself.
                if ((crossing.X - start.X) * direction < -1e-9)
                    continue;
                // All kept crossings lie on the ray, so the smallest straight distance is the
                // first one met along it.
                double distance = start.Distance(crossing);
                if (distance < nearestDistance)
                {
                    nearestDistance = distance;
                    nearest = crossing;
                }
            }
            if (nearest == null)
                return null;
            return new Point(nearest.X - Point.Origin.Offset, nearest.Y - Point.Origin.Elevation);
        }

        public override bool hasDaylightPoint(Point fromPoint, double slope, bool isTowardRight)
        {
            return getDaylightPoint(fromPoint, slope, isTowardRight) != null;
        }

        /// <summary>
        /// Offsets may come in either order. The strip is clipped to interpolated elevations at
        /// both ends, and it is null when either end lies outside the surface.
        /// </summary>
        public override List<Link> sampleSection(double offset1, double offset2)
        {
            var vertices = Vertices;
            double from = Math.Min(offset1, offset2);
            double to = Math.Max(offset1, offset2);
            var startElevation = ElevationAt(vertices, from);
            var endElevation = ElevationAt(vertices, to);
            if (startElevation == null || endElevation == null)
                return null;

            var section = new List<GeomPoint> { new GeomPoint(from, startElevation.Value) };
            // Only vertices strictly inside take part, so a vertex exactly at an end is not
            // doubled. With vertices at 0, 5 and 10, and offsets 2 and 8, the points are 2, 5 and
            // 8, which give two links.
            section.AddRange(vertices.Where(v => v.X > from && v.X < to));
            section.Add(new GeomPoint(to, endElevation.Value));
            // Reversed so the links run from offset1 toward offset2.
            if (offset1 > offset2)
                section.Reverse();

            var links = new List<Link>();
            for (int i = 0; i + 1 < section.Count; i++)
            {
                var a = new Point(section[i].X - Point.Origin.Offset, section[i].Y - Point.Origin.Elevation);
                var b = new Point(section[i + 1].X - Point.Origin.Offset, section[i + 1].Y - Point.Origin.Elevation);
                links.Add(new Link(a, b));
            }
            return links;
        }
    }
}

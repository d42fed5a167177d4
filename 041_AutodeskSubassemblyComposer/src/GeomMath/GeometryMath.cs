using System;
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using SCM;

namespace Autodesk.SubassemblyComposer.GeomMath
{
    /// <summary>
    /// Rotations, mirroring, point-in-polygon and the cant and axis-of-rotation point moves.
    /// Angles are in radians.
    /// </summary>
    public static class GeometryMath
    {
        /// <summary>
        /// The point at the given distance from the centre in the given direction.
        /// </summary>
        public static GeomPoint RotatePoint(GeomPoint centerPt, double radius, double angle)
        {
            return new GeomPoint(centerPt.X + radius * Math.Cos(angle), centerPt.Y + radius * Math.Sin(angle));
        }

        /// <summary>
        /// The point turned counter-clockwise about the centre by the angle.
        /// </summary>
        public static GeomPoint RotatePoint(GeomPoint point, GeomPoint centerPt, double angle)
        {
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            double dx = point.X - centerPt.X;
            double dy = point.Y - centerPt.Y;
            return new GeomPoint(centerPt.X + dx * cos - dy * sin, centerPt.Y + dx * sin + dy * cos);
        }

        /// <summary>
        /// Mirrors a direction across the Y axis (left side of the assembly): θ becomes π − θ,
        /// kept within 0..2π.
        /// </summary>
        public static double AngleMirrorByY(double angle)
        {
            double mirrored = Math.PI - angle;
            while (mirrored < 0)
                mirrored += 2 * Math.PI;
            while (mirrored >= 2 * Math.PI)
                mirrored -= 2 * Math.PI;
            return mirrored;
        }

        /// <summary>
        /// Whether the point lies inside the polygon (ray casting). A point on an edge counts as
        /// inside only when onBorder is true.
        /// </summary>
        public static bool pointInPolygon(WorkflowEngine.Point point, List<WorkflowEngine.Point> polygon, bool onBorder)
        {
            if (polygon == null || polygon.Count < 3)
                return false;

            for (int i = 0; i < polygon.Count; i++)
            {
                var a = polygon[i];
                var b = polygon[(i + 1) % polygon.Count];
                var segment = new GeomLine(a.X, a.Y, b.X, b.Y);
                var p = new GeomPoint(point.X, point.Y);
                if (segment.IsPointInSegment(p) && p.Distance(segment.ProjectionPoint(p)) < 1e-6)
                    return onBorder;
            }

            bool inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                var pi = polygon[i];
                var pj = polygon[j];
                if ((pi.Y > point.Y) != (pj.Y > point.Y) &&
                    point.X < (pj.X - pi.X) * (point.Y - pi.Y) / (pj.Y - pi.Y) + pi.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// Cants the points of the links: the line between the rails is turned so that the left
        /// rail moves up by leftRailDeltaElevation and the right rail by rightRailDeltaElevation
        /// relative to each other, about the pivot (left rail, right rail, or midway between them
        /// for the centre line). pivotType is the pivot's enum name or its display text. Returns
        /// the moved copies of the named link points, keyed by point name; run tells whether the
        /// turn was made (both rails known and apart).
        /// </summary>
        public static Dictionary<string, WorkflowEngine.Point> getCantPoints(List<Link> links, Dictionary<string, WorkflowEngine.Point> points,
            string pivotType, WorkflowEngine.Point railPointA, double leftRailDeltaElevation,
            WorkflowEngine.Point railPointB, double rightRailDeltaElevation, ref bool run)
        {
            var result = new Dictionary<string, WorkflowEngine.Point>();
            run = false;
            if (railPointA == null || railPointB == null || links == null)
                return result;

            double width = railPointB.X - railPointA.X;
            if (width.EqualsWithPrecision(0))
                return result;

            double before = Math.Atan2(railPointB.Y - railPointA.Y, width);
            double after = Math.Atan2(railPointB.Y + rightRailDeltaElevation - (railPointA.Y + leftRailDeltaElevation), width);
            double angle = after - before;

            GeomPoint pivot;
            string pivot_ = pivotType ?? string.Empty;
            if (pivot_ == CantPivotType.LeftRail.ToString() || pivot_.IndexOf("Left", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                pivot = new GeomPoint(railPointA.X, railPointA.Y + leftRailDeltaElevation);
            }
            else if (pivot_ == CantPivotType.RightRail.ToString() || pivot_.IndexOf("Right", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                pivot = new GeomPoint(railPointB.X, railPointB.Y + rightRailDeltaElevation);
            }
            else
            {
                pivot = new GeomPoint((railPointA.X + railPointB.X) / 2,
                    (railPointA.Y + leftRailDeltaElevation + railPointB.Y + rightRailDeltaElevation) / 2);
            }
            // The pivot is the rail's canted position; the turn is made about the point's original
            // place, then shifted by the pivot's own rise.
            var pivotOriginal = new GeomPoint(pivot.X, pivot_.IndexOf("Left", StringComparison.OrdinalIgnoreCase) >= 0 ? railPointA.Y
                : pivot_.IndexOf("Right", StringComparison.OrdinalIgnoreCase) >= 0 ? railPointB.Y : (railPointA.Y + railPointB.Y) / 2);
            double rise = pivot.Y - pivotOriginal.Y;

            foreach (var link in links)
            {
                if (link == null)
                    continue;
                foreach (var linkPoint in link.Points)
                {
                    string name = linkPoint.GeometryId;
                    if (string.IsNullOrEmpty(name) || result.ContainsKey(name))
                        continue;
                    var source = points != null && points.ContainsKey(name) ? points[name] : linkPoint;
                    var turned = RotatePoint(new GeomPoint(source.X, source.Y), pivotOriginal, angle);
                    var moved = new WorkflowEngine.Point(turned.X, turned.Y + rise) { GeometryId = name };
                    result[name] = moved;
                }
            }
            run = true;
            return result;
        }

        /// <summary>
        /// Superelevation about the axis of rotation: along each link taken (with configAOR only
        /// the links marked ApplyAOR, else all), every point after the first is set at the
        /// superelevation slope from the point before it, away from the axis; towardcrown means the
        /// caller already flipped the slope. Links are walked in order, so a link starting where an
        /// earlier one ended starts from its moved point. Returns the new positions by point name.
        /// calcMethod 1 is the assembly run, 2 the layout run; both use the same walk.
        /// </summary>
        public static Dictionary<string, WorkflowEngine.Point> getAORPoints(List<Link> links, int calcMethod, bool configAOR, double superslope, bool towardcrown)
        {
            var result = new Dictionary<string, WorkflowEngine.Point>();
            if (links == null)
                return result;

            foreach (var link in links)
            {
                if (link == null || link.IsAuxiliary || link.Points.Count < 2)
                    continue;
                if (configAOR && !link.ApplyAOR)
                    continue;

                WorkflowEngine.Point previousOriginal = link.Points[0];
                WorkflowEngine.Point previousMoved = !string.IsNullOrEmpty(previousOriginal.GeometryId) && result.ContainsKey(previousOriginal.GeometryId)
                    ? result[previousOriginal.GeometryId]
                    : new WorkflowEngine.Point(previousOriginal.X, previousOriginal.Y) { GeometryId = previousOriginal.GeometryId };
                for (int i = 1; i < link.Points.Count; i++)
                {
                    var current = link.Points[i];
                    double run = Math.Abs(current.X - previousOriginal.X);
                    var moved = new WorkflowEngine.Point(current.X, previousMoved.Y + superslope * run) { GeometryId = current.GeometryId };
                    if (!string.IsNullOrEmpty(current.GeometryId))
                        result[current.GeometryId] = moved;
                    previousOriginal = current;
                    previousMoved = moved;
                }
            }
            return result;
        }
    }
}

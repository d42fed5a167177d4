/*
 * Static 2D geometry helpers over Point and Link objects. They cover intersections of a ray with a
 * segment or polyline and of two segments or lines, sampled arc or parabola curves that round a
 * corner, and direction angles and their normalisation. They also build polar and interpolated
 * points and offset chains of links. GetAngle supplies directions in [0, 2*PI) that the rounding
 * and offset code turn back into points with PolarPoint, while tolerant comparisons go through
 * FuzzyEqual and DefaultDoubleTolerance. The offset path runs from GetOffsetLinks through
 * GetOffsetLink for each link and then TrimOrExtend, which calls the ray intersection with the
 * second line extended. No mutable static state is kept, but OffsetLinks, TrimOrExtend and the
 * rounding methods change objects they are given.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public static class GeometryUtility
    {
        /// <summary>
        /// Absolute tolerance for the two-argument FuzzyEqual and the point comparison built on it;
        /// two values closer than 0.000001 count as equal.
        /// </summary>
        public static readonly double DefaultDoubleTolerance = 0.000001;

        /// <summary>
        /// Get the intersect point of a beeline and a line segment. The line segment will be extended if it is needed.
        /// </summary>
        /// <param name="line1StartPt"></param>
        /// <param name="line1Slope"></param>
        /// <param name="line1TowardRight"></param>
        /// <param name="line2StartPt"></param>
        /// <param name="line2EndPt"></param>
        /// <returns>Intersect point or null if no intersection region exists.</returns>
        public static Point GetIntersectPoint(Point line1StartPt, double line1Slope, bool line1TowardRight,
                                              Point line2StartPt, Point line2EndPt, bool extendLine2 = false)
        {
            // Treats line1 as a ray from line1StartPt and line2 as a segment, or as an infinite
            // line when extendLine2 is true, and the hit must lie in the ray's direction of
            // travel. An infinite slope makes the ray vertical, pointing up for positive and down
            // for negative infinity, and line1TowardRight is then ignored.
            double x;
            double y;
            if (double.IsInfinity(line1Slope))
            {
                // Line1 is vertical
                if (FuzzyEqual(line2StartPt.X, line2EndPt.X))
                {
                    // Line2 is vertical too
                    return null;
                }
                else
                {
                    // Get intersection point
                    double k2 = (line2EndPt.Y - line2StartPt.Y) / (line2EndPt.X - line2StartPt.X);
                    double b2 = line2StartPt.Y - k2 * line2StartPt.X;
                    x = line1StartPt.X;
                    // Example: a ray from (3,0) with positive infinite slope against the segment
                    // (0,0)-(6,6) gives k2 = 1 and b2 = 0. The hit is (3,3), which is above the
                    // start and inside the segment's X range.
                    y = x * k2 + b2;

                    // Rejects a hit behind the vertical ray: below the start for an upward ray,
                    // above it for a downward one.
                    if ((double.IsPositiveInfinity(line1Slope) && y < line1StartPt.Y) ||
                        (double.IsNegativeInfinity(line1Slope) && y > line1StartPt.Y))
                    {
                        return null;
                    }

                    if (!extendLine2)
                    {
                        if (x > Math.Max(line2EndPt.X, line2StartPt.X) || x < Math.Min(line2EndPt.X, line2StartPt.X))
                        {
                            return null;
                        }
                    }
                }
            }
            else
            {
                // The slope is taken relative to the travel direction, so a leftward ray negates
                // it. Example: start (0,0), slope 1, toward left gives the line y = -x, which
                // meets the vertical segment (-5,-10)-(-5,10) at (-5,5).
                if (!line1TowardRight)
                {
                    line1Slope = -line1Slope;
                }

                double k1 = line1Slope;
                double b1 = line1StartPt.Y - k1 * line1StartPt.X;
                // A vertical segment has a single X, so containment is checked on its Y range
                // instead.
                if (line2StartPt.X == line2EndPt.X)
                {
                    // Line2 is vertical
                    x = line2StartPt.X;
                    y = k1 * x + b1;
                    if (!extendLine2 &&
                        (y > Math.Max(line2EndPt.Y, line2StartPt.Y) || y < Math.Min(line2EndPt.Y, line2StartPt.Y)))
                    {
                        return null;
                    }
                }
                else
                {
                    double k2 = (line2EndPt.Y - line2StartPt.Y) / (line2EndPt.X - line2StartPt.X);
                    double b2 = line2StartPt.Y - k2 * line2StartPt.X;
                    // Parallel and coincident lines both have equal slopes and both give null.
                    if (k1 == k2)
                    {
                        // The lines are parallel
                        return null;
                    }

                    // Solves k1*x + b1 = k2*x + b2 for x.
                    x = (b2 - b1) / (k1 - k2);
                    y = k1 * x + b1;
                }

                // Discards hits behind the ray's start, judged on X alone.
                if ((line1TowardRight && x < line1StartPt.X) || (!line1TowardRight && x > line1StartPt.X))
                {
                    return null;
                }
                if (!extendLine2)
                {
                    // For a non-vertical segment only the X range is checked; Y follows because
                    // the point lies on the segment's line.
                    if (x > Math.Max(line2EndPt.X, line2StartPt.X) || x < Math.Min(line2EndPt.X, line2StartPt.X))
                    {
                        return null;
                    }
                }
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Get the intersect point of a beeline and a polyline. The polyline will not be extended if it is needed.
        /// </summary>
        /// <param name="line1StartPt"></param>
        /// <param name="line1Slope"></param>
        /// <param name="line1TowardRight"></param>
        /// <param name="line2Points"></param>
        /// <returns>Intersect point or null if no intersection region exists.</returns>
        public static Point GetIntersectPoint(Point line1StartPt, double line1Slope, bool line1TowardRight,
                                              Point[] line2Points)
        {
            // At least one segment is needed, and the segments are never extended.
            if (line2Points.Length < 2)
            {
                return null;
            }

            Point ret = null;
            // Returns the first segment hit in array order, which need not be the hit nearest
            // line1StartPt; null if no segment is hit.
            for (int i = 0; i < (line2Points.Length - 1); ++i)
            {
                ret = GetIntersectPoint(
                    line1StartPt, line1Slope, line1TowardRight,
                    line2Points[i], line2Points[i + 1]);
                if (ret != null)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the insection of two line segment. Only Single insection will be returned.
        /// </summary>
        /// <param name="line1StartPt"></param>
        /// <param name="line1EndPt"></param>
        /// <param name="line2StartPt"></param>
        /// <param name="line2EndPt"></param>
        /// <param name="extendLines">
        /// If true, the given lines will be extended, and the insection region might not
        /// be on the given line segments. Null will be returned if parallel.
        /// If false, the intersect point must be on the line segments. Null will be
        /// returned if parallel or incident.
        /// </param>
        /// <returns>
        /// Intersect point or null for no intersection or the lines are incident.
        /// </returns>
        public static Point GetIntersectPoint(Point line1StartPt, Point line1EndPt, Point line2StartPt, Point line2EndPt, bool extendLines = true)
        {
            // Writes each line as A*X + B*Y = C with A = y2 - y1, B = x1 - x2 and C = x1*y2 -
            // x2*y1, then solves the pair by Cramer's rule.
            Point result = null;
            // General equation 1 A1*X + B1*Y = C1
            double a1 = line1EndPt.Y - line1StartPt.Y;
            double b1 = line1StartPt.X - line1EndPt.X;
            double c1 = line1StartPt.X * line1EndPt.Y - line1EndPt.X * line1StartPt.Y;
            // General equation 2 A2*X + B2*Y = C2
            double a2 = line2EndPt.Y - line2StartPt.Y;
            double b2 = line2StartPt.X - line2EndPt.X;
            double c2 = line2StartPt.X * line2EndPt.Y - line2EndPt.X * line2StartPt.Y;

            double det = a1 * b2 - a2 * b1;
            // A zero determinant, tested exactly, means the lines are parallel or collinear.
            // Collinearity is then tested by putting line2StartPt into line1's equation, also with
            // exact equality.
            if (det == 0)
            {
                if (a1 * line2StartPt.X + b1 * line2StartPt.Y == c1)
                {
                    // line2StartPt is on line1
                    if (extendLines)
                    {
                        // With extension every point of the shared line qualifies, and
                        // line2StartPt is the one returned.
                        return line2StartPt;
                    }

                    double max1 = 0.0, min1 = 0.0, max2 = 0.0, min2 = 0.0;
                    // Ranges are compared on X, or on Y when line1 is vertical, since then every X
                    // value matches.
                    if (line1StartPt.X != line1EndPt.X)
                    {
                        max1 = line1StartPt.X > line1EndPt.X ? line1StartPt.X : line1EndPt.X;
                        min1 = line1StartPt.X > line1EndPt.X ? line1EndPt.X : line1StartPt.X;

                        max2 = line2StartPt.X > line2EndPt.X ? line2StartPt.X : line2EndPt.X;
                        min2 = line2StartPt.X > line2EndPt.X ? line2EndPt.X : line2StartPt.X;
                    }
                    else
                    {
                        max1 = line1StartPt.Y > line1EndPt.Y ? line1StartPt.Y : line1EndPt.Y;
                        min1 = line1StartPt.Y > line1EndPt.Y ? line1EndPt.Y : line1StartPt.Y;

                        max2 = line2StartPt.Y > line2EndPt.Y ? line2StartPt.Y : line2EndPt.Y;
                        min2 = line2StartPt.Y > line2EndPt.Y ? line2EndPt.Y : line2StartPt.Y;
                    }

                    if (min2 < max1 || max2 > min1)
                    {
                        return null;
                    }

                    if (max2 >= max1 && max2 <= min1)
                    {
                        return line2StartPt;
                    }
                    if (min2 >= max1 && min2 <= min1)
                    {
                        return line2EndPt;
                    }
                    if (max2 <= max1 && min1 <= min2)
                    {
                        return line1StartPt;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Worked example: (0,0)-(2,2) gives A1 = 2, B1 = -2, C1 = 0, and (0,2)-(2,0) gives
                // A2 = -2, B2 = -2, C2 = -4. Then det = -8, X = -8 / -8 = 1 and Y = -8 / -8 = 1.
                result = new Point((c1 * b2 - c2 * b1) / det, (a1 * c2 - a2 * c1) / det);
                if (extendLines)
                {
                    return result;
                }

                // verify if the insect point is on line1 and line2
                bool oK1 = false, oK2 = false;
                // Each containment test uses (r - s) * (r - e) <= 0, which holds only when r lies
                // between s and e inclusive. Y is used instead of X for a vertical segment, whose
                // X range is a single value.
                if (line1StartPt.X != line1EndPt.X)
                {
                    if ((result.X - line1StartPt.X) * (result.X - line1EndPt.X) <= 0)
                    {
                        oK1 = true;
                    }
                }
                else
                {
                    if ((result.Y - line1StartPt.Y) * (result.Y - line1EndPt.Y) <= 0)
                    {
                        oK1 = true;
                    }
                }
                if (line2StartPt.X != line2EndPt.X)
                {
                    if ((result.X - line2StartPt.X) * (result.X - line2EndPt.X) <= 0)
                    {
                        oK2 = true;
                    }
                }
                else
                {
                    if ((result.Y - line2StartPt.Y) * (result.Y - line2EndPt.Y) <= 0)
                    {
                        oK2 = true;
                    }
                }

                // The point is returned only when it lies on both segments.
                if ((oK1 & oK2))
                {
                    return result;
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// Outcome of the rounding methods. InvalidParam means a nonpositive roundParam or fewer
        /// than two samples, and Failed means the corner geometry cannot be rounded. AdaptToPoint1
        /// or AdaptToPoint2 means the requested size was shrunk to fit the edge toward that point;
        /// otherwise Succeed.
        /// </summary>
        public enum RoundResult
        {
            Failed,
            InvalidParam,
            AdaptToPoint1,
            AdaptToPoint2,
            Succeed,
        }

        /// <summary>
        /// Get the list of curve points representing a piece of arc which can be use for rounding.
        /// this method will treat the edges of this virtual rounding area as lines
        /// </summary>
        /// <param name="cornerPt"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="roundByLenth"></param>
        /// <param name="roundParam"></param>
        /// <param name="sampleCount"></param>
        /// <param name="curveRet"></param>
        /// <returns>
        /// Round result.
        /// </returns>
        public static RoundResult GetRoundingArc(Point cornerPt, Point pt1, Point pt2, bool roundByLenth,
                                                 double roundParam, int sampleCount, ref List<Point> curveRet)
        {
            // Verify input
            if (cornerPt == null || pt1 == null || pt2 == null || curveRet == null)
            {
                // Fits a circular arc tangent to the edges cornerPt-pt1 and cornerPt-pt2 and
                // writes sampleCount points along it into curveRet, which is cleared first.
                // roundParam is the radius, or the arc length when roundByLenth is true. Null
                // arguments throw, while bad sizes are reported through the return value.
                throw new ArgumentNullException();
            }

            if (roundParam <= 0 || sampleCount < 2)
            {
                return RoundResult.InvalidParam;
            }

            // Get angles between corner and pts
            double angle1 = GetAngle(cornerPt, pt1);
            double angle2 = GetAngle(cornerPt, pt2);
            // Angle between 2 pts
            double deltaAngle = Math.Abs(angle1 - angle2);
            // deltaAngle is the interior angle between the two edges, folded into [0, PI].
            if (deltaAngle > Math.PI)
            {
                deltaAngle = 2 * Math.PI - deltaAngle;
            }

            // outSecYaw is how far the path turns at the corner and equals the arc's sweep. A
            // value of 0 means the edges are in line and PI means they fold back onto each other;
            // neither can be rounded.
            double outSecYaw = Math.PI - deltaAngle;

            if (outSecYaw == 0 || outSecYaw == Math.PI)
            {
                return RoundResult.Failed;
            }
            else
            {
                // Length of round area's edge
                double actEdge = roundByLenth ? roundParam / outSecYaw : roundParam;
                // actEdge is the arc radius. In length mode it is roundParam divided by the sweep,
                // because arc length = radius * sweep.
                double dist1 = GetDist(cornerPt, pt1);
                double dist2 = GetDist(cornerPt, pt2);
                // Length of corner and pts
                double cPt1Len = dist1 * Math.Tan(deltaAngle / 2);
                // A tangent point lies radius / tan(deltaAngle/2) from the corner, so dist *
                // tan(deltaAngle/2) is the largest radius that keeps it on that edge.
                double cPt2Len = dist2 * Math.Tan(deltaAngle / 2);

                // We've got a problem. actEdge is too big
                RoundResult retRet = RoundResult.Succeed;
                // When both edges are too short the second clamp is applied last, so AdaptToPoint2
                // is reported even if the first clamp also applied.
                if (actEdge > cPt1Len)
                {
                    actEdge = cPt1Len;
                    retRet = RoundResult.AdaptToPoint1;
                }
                if (actEdge > cPt2Len)
                {
                    actEdge = cPt2Len;
                    retRet = RoundResult.AdaptToPoint2;
                }
                // Radii under 0.001 are treated as degenerate.
                if (actEdge < 0.001)
                {
                    return RoundResult.Failed;
                }

                // Length from edge's corner pt to projection point on original vertex
                double projectLen = actEdge / Math.Tan(deltaAngle / 2);
                // Projection point on original edge
                var projPt1 = PolarPoint(cornerPt, angle1, projectLen);
                // projPt1 and projPt2 are the tangent points on each edge.
                var projPt2 = PolarPoint(cornerPt, angle2, projectLen);

                // Locate the arc's center
                double oppoEdgeLen = actEdge / Math.Sin(deltaAngle / 2);
                // The arc centre lies on the angle bisector at radius / sin(deltaAngle/2) from the
                // corner. A plain average points the wrong way when the directions straddle angle
                // 0, so PI is subtracted and the result brought back into [0, 2*PI). For example,
                // 0.1 and 6.0 average to 3.05, which becomes -0.09 and then about 6.19, midway
                // between 6.0 and 0.1 + 2*PI.
                double angleBisector = (angle1 + angle2) / 2;
                if (Math.Abs(angle1 - angle2) > Math.PI)
                {
                    angleBisector -= Math.PI;
                }
                if (angleBisector < 0)
                {
                    angleBisector += 2 * Math.PI;
                }
                Point centerPt = PolarPoint(cornerPt, angleBisector, oppoEdgeLen);

                // Arc and Angle Bisector's sweep angle
                double sweepAngle = GetAngle(centerPt, projPt1);
                double endAngle = GetAngle(centerPt, projPt2);
                // isPos picks the sweep direction. It is +1 if turning counterclockwise from
                // projPt1 by outSecYaw reaches projPt2 within 0.1 rad, otherwise -1.
                double isPos = FuzzyEqual(outSecYaw, FixAngle(endAngle - sweepAngle), 0.1) ? 1 : -1;

                // Worked example: corner (0,0), pt1 (10,0), pt2 (0,10), radius 2. The sweep is
                // PI/2, the tangent points are (2,0) and (0,2) and the centre is (2,2). The start
                // angle is 3*PI/2, and FixAngle(PI - 3*PI/2) = 3*PI/2 differs from PI/2, so isPos
                // = -1. The samples then run clockwise from (2,0) to (0,2), with the first and
                // last on the tangent points.
                double step = outSecYaw / (sampleCount - 1);
                // Points around center pt
                curveRet.Clear();
                for (int i = 0; i < sampleCount; ++i)
                {
                    // Coordinate of points
                    Point curveCur = PolarPoint(centerPt, sweepAngle + (i * step * isPos), actEdge);
                    curveRet.Add(curveCur);
                }

                return retRet;
            }
        }

        /// <summary>
        /// Get the list of curve points representing a piece of parabola which can be use for rounding.
        /// Value of X axis is used for calculating the parabola
        /// </summary>
        /// <param name="cornerPt"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="roundByLenth"></param>
        /// <param name="roundParam"></param>
        /// <param name="sampleCount"></param>
        /// <param name="curveRet"></param>
        /// <returns>
        /// Round result
        /// </returns>
        public static RoundResult GetRoundingParabola(Point cornerPt, Point pt1, Point pt2, bool roundByLenth,
                                                      double roundParam, int sampleCount, ref List<Point> curveRet)
        {
            // Verify input
            if (cornerPt == null || pt1 == null || pt2 == null || curveRet == null)
            {
                // Builds a quadratic Bézier curve with cornerPt as its control point and its two
                // ends on the edges, then appends sampleCount points to curveRet without clearing
                // it first. roundParam is the curve's horizontal span, or, when roundByLenth is
                // false, a factor applied to the slope change |k1 - k2|.
                throw new ArgumentNullException();
            }

            if (roundParam <= 0 || sampleCount < 2)
            {
                return RoundResult.InvalidParam;
            }

            // Pts distributed unilaterally to corner
            if ((pt1.X - cornerPt.X) * (pt2.X - cornerPt.X) >= 0)
            {
                // pt1 and pt2 must lie on opposite sides of the corner in X. A point level with
                // the corner in X also fails, which keeps the slope divisions below from dividing
                // by zero.
                return RoundResult.Failed;
            }

            double k1 = (cornerPt.Y - pt1.Y) / (cornerPt.X - pt1.X);
            double k2 = (pt2.Y - cornerPt.Y) / (pt2.X - cornerPt.X);
            // k1 is the slope of the incoming edge pt1-cornerPt and k2 that of the outgoing edge
            // cornerPt-pt2.
            double roundXLength = roundByLenth ? roundParam : Math.Abs(k1 - k2) * roundParam;

            // Adjusting
            RoundResult ret = RoundResult.Succeed;
            // Each end of the curve sits half of roundXLength from the corner in X, so the span is
            // capped at twice each edge's X extent to keep the ends on the edges. When both caps
            // apply, AdaptToPoint2 is reported.
            if (roundXLength > Math.Abs(cornerPt.X - pt1.X) * 2)
            {
                roundXLength = Math.Abs(cornerPt.X - pt1.X) * 2;
                ret = RoundResult.AdaptToPoint1;
            }
            if (roundXLength > Math.Abs(pt2.X - cornerPt.X) * 2)
            {
                roundXLength = Math.Abs(pt2.X - cornerPt.X) * 2;
                ret = RoundResult.AdaptToPoint2;
            }

            // 1: pt2 is on the right side of cornerPt
            // -1 : pt2 is on the left side of cornerPt
            double sign = pt1.X < pt2.X ? 1 : -1;
            // cPt1 steps back along the incoming edge and cPt3 forward along the outgoing edge by
            // half the span; sign makes this hold whichever way the edges run.
            Point cPt1 = new Point(cornerPt.X - 0.5 * sign * roundXLength, cornerPt.Y - 0.5 * sign * roundXLength * k1);
            Point cPt3 = new Point(cornerPt.X + 0.5 * sign * roundXLength, cornerPt.Y + 0.5 * sign * roundXLength * k2);

            double sampleInterval = 1.0 / (sampleCount - 1.0);
            double t = 0;
            // The t test stops a sample past t = 1 if accumulated rounding pushes t beyond it,
            // while FuzzyEqual still admits the final t = 1 sample.
            for (int i = 0; i < sampleCount && (t < 1 || FuzzyEqual(t, 1)); ++i)
            {
                // Quadratic Bézier (P0 - 2*P1 + P2)*t^2 + 2*(P1 - P0)*t + P0, with P0 = cPt1, P1 =
                // cornerPt and P2 = cPt3. Example: corner (0,0), pt1 (-10,-5), pt2 (10,-5),
                // roundParam 4 not by length gives k1 = 0.5, k2 = -0.5, span 4 and ends (-2,-1)
                // and (2,-1). At t = 0.5 the point is (0,-0.5).
                Point tmpPt = new Point();
                // Get parabola pts
                tmpPt.X = (cPt3.X - 2 * cornerPt.X + cPt1.X) * t * t + 2 * (cornerPt.X - cPt1.X) * t + cPt1.X;
                tmpPt.Y = (cPt3.Y - 2 * cornerPt.Y + cPt1.Y) * t * t + 2 * (cornerPt.Y - cPt1.Y) * t + cPt1.Y;
                curveRet.Add(tmpPt);

                t += sampleInterval;
            }

            return ret;
        }

        /// <summary>
        /// Return the angle (faced to east) of ptTo to itFrom.
        /// For example, GetAngle(new Point(0, 0), new Point(10, 0)) will return 0.
        /// GetAngle(new Point(10, 10), new Point(10, 20)) will return PI/2
        /// </summary>
        /// <param name="ptFrom"></param>
        /// <param name="ptTo"></param>
        /// <returns></returns>
        public static double GetAngle(Point ptFrom, Point ptTo)
        {
            // Returns the direction from ptFrom to ptTo in [0, 2*PI), counterclockwise from the +X
            // axis; identical points return 0.
            if (ptFrom == null || ptTo == null)
            {
                throw new ArgumentNullException();
            }
            // The vertical case is handled first so the Atan argument never divides by zero.
            if (ptFrom.X == ptTo.X)
            {
                if (ptFrom.Y < ptTo.Y)
                {
                    return Math.PI / 2;
                }
                else if (ptFrom.Y > ptTo.Y)
                {
                    return 3 * Math.PI / 2;
                }
                else
                {
                    return 0;
                }
            }

            // Atan yields (-PI/2, PI/2). Rightward directions are moved into [0, 2*PI), and
            // leftward ones get PI added, landing in (PI/2, 3*PI/2). Example: (0,0) to (-1,-1)
            // gives Atan(1) + PI = 5*PI/4.
            double angle = Math.Atan((ptTo.Y - ptFrom.Y) / (ptTo.X - ptFrom.X));
            if (ptFrom.X < ptTo.X)
            {
                if (angle < 0)
                {
                    angle = angle + 2 * Math.PI;
                }
                return angle;
            }
            else
            {
                angle = angle + Math.PI;
                return angle;
            }
        }

        public static double FixAngle(double angle)
        {
            // Normalises any angle into [0, 2*PI). The cast removes whole turns toward zero and
            // the loops correct what remains, so 7 becomes about 0.717 and -1 becomes about 5.283.
            int modTime = (int)(angle / (2 * Math.PI));
            double fixedAngle = angle - 2 * Math.PI * modTime;
            while (fixedAngle < 0)
            {
                fixedAngle += 2 * Math.PI;
            }
            while (fixedAngle >= 2 * Math.PI)
            {
                fixedAngle -= 2 * Math.PI;
            }

            return fixedAngle;
        }

        public static double GetDist(Point pt1, Point pt2)
        {
            if (pt1 == null || pt2 == null)
            {
                throw new ArgumentNullException();
            }

            // "dy * dy + dx * dx"
            double deltaX = pt1.X - pt2.X;
            double deltaY = pt1.Y - pt2.Y;
            return Math.Sqrt(deltaY * deltaY + deltaX * deltaX);
        }

        public static void OffsetLinks(ref List<Link> links, double depth)
        {
            // Moves every point of every link down by depth, so Y decreases for a positive depth,
            // changing the Point objects in place. offsetPts keeps a point that appears in more
            // than one link, as judged by List.Contains, from being moved twice. Null or empty
            // input does nothing.
            if (links == null || links.Count == 0)
            {
                return;
            }
            var offsetPts = new List<Point>();

            foreach (var link in links)
            {
                foreach (var pt in link.Points)
                {
                    if (!offsetPts.Contains(pt))
                    {
                        pt.Y -= depth;
                        offsetPts.Add(pt);
                    }
                }
            }
        }

        private static List<Link> GetOffsetLinks(List<Link> links, double depth)
        {
            // Builds offset copies of the links with GetOffsetLink, then trims or extends each
            // copy against its neighbours. With leftStart false it fits against the vertical
            // through the original first start point, or against the previous copy. With leftStart
            // true it fits against the next copy, or for the last copy the vertical through the
            // original last end point. A depth within tolerance of zero returns the input list
            // itself.
            if (links == null)
            {
                throw new ArgumentNullException("links");
            }
            if (FuzzyEqual(depth, 0))
            {
                return links;
            }

            List<Link> retList = new List<Link>(links.Count);
            foreach (Link link in links)
            {
                retList.Add(GetOffsetLink(link, depth));
            }

            for (int i = 0; i < retList.Count; ++i)
            {
                Link retLink = retList[i];
                if (i == 0)
                {
                    Point linePt1 = links[0].StartPoint;
                    // The second point only fixes the vertical direction; the 1000 offset is no
                    // length limit, because TrimOrExtend intersects with the line extended.
                    Point linePt2 = new Point(linePt1.X, linePt1.Y - 1000);
                    TrimOrExtend(ref retLink, false, linePt1, linePt2);

                    // A single link is bounded by verticals at both of its original ends.
                    if (retList.Count == 1)
                    {
                        linePt1 = links[0].EndPoint;
                        linePt2 = new Point(linePt1.X, linePt1.Y - 1000);
                        TrimOrExtend(ref retLink, true, linePt1, linePt2);
                    }
                    else
                    {
                        TrimOrExtend(ref retLink, true, retList[i + 1].StartPoint, retList[i + 1].EndPoint);
                    }
                }
                else if (i == (retList.Count - 1))
                {
                    Point linePt1 = links[links.Count - 1].EndPoint;
                    Point linePt2 = new Point(linePt1.X, linePt1.Y - 1000);
                    TrimOrExtend(ref retLink, true, linePt1, linePt2);
                    TrimOrExtend(ref retLink, false, retList[i - 1].StartPoint, retList[i - 1].EndPoint);
                }
                else
                {
                    TrimOrExtend(ref retLink, true, retList[i + 1].StartPoint, retList[i + 1].EndPoint);
                    TrimOrExtend(ref retLink, false, retList[i - 1].StartPoint, retList[i - 1].EndPoint);
                }
            }

            return retList;
        }

        private static Link GetOffsetLink(Link link, double depth)
        {
            // Only Points[0] and Points[1] are read, so a link needs at least two points. A
            // vertical link is moved straight down by depth.
            if (FuzzyEqual(link.Points[0].X, link.Points[1].X))
            {
                var offsetPt1 = new Point(link.Points[0].X, link.Points[0].Y - depth);
                var offsetPt2 = new Point(link.Points[1].X, link.Points[1].Y - depth);
                return new Link(offsetPt1, offsetPt2);
            }

            bool leftToRight = link.Points[0].X < link.Points[1].X;
            Point pt1, pt2;
            if (leftToRight)
            {
                pt1 = link.Points[0];
                pt2 = link.Points[1];
            }
            else
            {
                pt1 = link.Points[1];
                pt2 = link.Points[0];
            }
            // The offset runs perpendicular to the left-to-right direction, turned clockwise for a
            // positive depth and counterclockwise for a negative one. Example: (0,0)-(10,0) with
            // depth 2 gives faceTo = -PI/2 and the link (0,-2)-(10,-2).
            var faceTo = GetAngle(pt1, pt2) - Math.Sign(depth) * Math.PI / 2;
            var offsetStartPt = PolarPoint(pt1, faceTo, Math.Abs(depth));
            var offsetEndPt = PolarPoint(pt2, faceTo, Math.Abs(depth));
            // Restores the original point order on the offset ends.
            if (leftToRight)
            {
                return new Link(offsetStartPt, offsetEndPt);
            }
            else
            {
                return new Link(offsetEndPt, offsetStartPt);
            }
        }

        private static int TrimOrExtend(ref Link link, bool leftStart, Point linePt1, Point linePt2)
        {
            // Moves one end of link onto the infinite line through linePt1 and linePt2 and reports
            // which end. It returns 2 when the hit lies past the end point and the end is
            // extended, 1 when leftStart is true and the end is moved back to the hit, and -1 when
            // the start is replaced. It returns -2 when only the backward ray from the end point
            // hits and the start is replaced, and 0 when neither ray hits and the link is
            // unchanged.
            double slope = Point.SlopeBetween(link.StartPoint, link.EndPoint);
            bool println1TowartRight = link.StartPoint.X < link.EndPoint.X;
            var inserectPt = GetIntersectPoint(link.StartPoint, slope, println1TowartRight, linePt1, linePt2, true);
            // Nothing is hit ahead of the start, so a second ray is cast from the end point in the
            // opposite travel direction.
            if (inserectPt == null)
            {
                inserectPt = GetIntersectPoint(link.EndPoint, -slope, !println1TowartRight, linePt1, linePt2, true);
                if (inserectPt != null)
                {
                    link.Points[0] = inserectPt;
                    return -2;
                }
                return 0;
            }

            // Find intsect pt, whether need extend
            if ((println1TowartRight && inserectPt.X > link.EndPoint.X) ||
                (!println1TowartRight && inserectPt.X < link.EndPoint.X))
            {
                link.Points[link.Points.Count - 1] = inserectPt;
                return 2;
            }
            if (leftStart)
            {
                link.Points[link.Points.Count - 1] = inserectPt;
                return 1;
            }
            link.Points[0] = inserectPt;
            return -1;
        }

        public static Point PolarPoint(Point center, double angle, double radius)
        {
            // Verify input
            if (center == null)
            {
                throw new ArgumentNullException();
            }

            // The radius sign is dropped, so a negative radius still points along angle; a zero
            // radius returns a new Point at the centre.
            radius = Math.Abs(radius);
            if (radius == 0)
            {
                return new Point(center.X, center.Y);
            }
            return new Point(center.X + radius * Math.Cos(angle), center.Y + radius * Math.Sin(angle));
        }

        public static Point InterpolatePoint(Point source, Point dest, double para)
        {
            // Linear interpolation without clamping: para 0 gives source, 1 gives dest, and values
            // outside [0,1] extrapolate. For example, 0.25 between (0,0) and (8,4) gives (2,1).
            double delta = (1 - para);
            return new Point(delta * source.X + para * dest.X, delta * source.Y + para * dest.Y);
        }

        /// <summary>
        /// Verify if 2 values are equal
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <param name="tol">The difference smaller than tol will be considered as equal</param>
        /// <returns></returns>
        public static bool FuzzyEqual(double d1, double d2, double tol)
        {
            // Strict comparison, so a difference exactly equal to tol does not count as equal.
            return (Math.Abs(d1 - d2) < tol);
        }

        /// <summary>
        /// Verify if 2 values are equal
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <returns></returns>
        public static bool FuzzyEqual(double d1, double d2)
        {
            return FuzzyEqual(d1, d2, DefaultDoubleTolerance);
        }

        public static bool FuzzyEqual(Point pt1, Point pt2)
        {
            if (pt1 == null || pt2 == null)
            {
                throw new ArgumentNullException();
            }

            // Both coordinates must agree within DefaultDoubleTolerance.
            return FuzzyEqual(pt1.X, pt2.X) && FuzzyEqual(pt1.Y, pt2.Y);
        }
    }
}

using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using SCM;

namespace Autodesk.SubassemblyComposer.GeomMath
{
    /// <summary>
    /// Geometry functions.
    /// </summary>
    public static class GeometryFactory
    {
        /// <summary>
        /// Direction - east to west or toward y axis
        /// </summary>
        public const int SIDE_RIGHT = 1;
        /// <summary>
        /// SIDE_LEFT makes the link intersection walk both point lists from their far ends.
        /// </summary>
        public const int SIDE_LEFT = -1;
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Add an Arc Link to a Link object.
        /// </summary>
        /// <param name="centerPt"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="endAngle"></param>
        /// <param name="noIncrements"></param>
        /// <returns> Returns arc link created</returns>
        /// <remarks>Returns null if number of Increment is less than 2</remarks>
        /// -----------------------------------------------------------------------------
        private static Link AddArc(GeomPoint centerPt, double radius, double startAngle, double endAngle, int noIncrements)
        {
            // Fewer than two increments yields no arc; otherwise the link gets noIncrements + 1
            // points, both ends included.
            if(noIncrements < 2) { return null; }

            Link arc = new();
            // The sweep is normalised into 0..2π, so the arc always runs counter-clockwise from
            // startAngle; e.g. start 3π/2, end π/2 gives a sweep of π.
            double angle = AdjustAngel(endAngle - startAngle) / noIncrements;
            for(int counter = 0; counter <= noIncrements; counter++)
            {
                double theta = startAngle + angle * counter;
                GeomPoint pt = GeometryMath.RotatePoint(centerPt, radius, theta);
                arc.Points.Add(new Point(pt.X, pt.Y));
            }

            return arc;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Add an Arc Link to a Link object.
        /// </summary>
        /// <param name="centerPoint"></param>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="noIncrements"></param>
        /// <returns> Returns arc link created</returns>
        /// <remarks>Returns null if number of Increment is less than 2</remarks>
        /// -----------------------------------------------------------------------------
        public static Link AddArcGeneral(Point centerPoint, Point startPoint, Point endPoint, int noIncrements)
        {
            GeomPoint centerPt = new(centerPoint.X, centerPoint.Y);
            GeomPoint startPt = new(startPoint.X, startPoint.Y);
            GeomPoint endPt = new(endPoint.X, endPoint.Y);

            //No arc if start, end and center points are the same.
            if(startPt.EqualsWithPrecision(endPt) && startPt.EqualsWithPrecision(centerPt))
            {
                return null;
            }

            // A zero-length arc with distinct centre is left to the radius check in the
            // point-based overload.
            return AddArc(centerPt, startPt, endPt, noIncrements);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Add arc by 3 Points - startPoint, endPoint and arcPoint
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="arcPoint"></param>
        /// <param name="noIncrements"></param>
        /// <returns></returns>
        /// <remarks>
        ///  there would be two arcs possible. This function will create
        ///  arc in such a way that arcPoint lies between start point 
        ///  and end point on the arc. 
        /// </remarks>
        /// -----------------------------------------------------------------------------
        public static Link AddArc3Points(Point startPoint, Point endPoint, Point arcPoint, int noIncrements)
        {
            GeomPoint arcPt = new(arcPoint.X, arcPoint.Y);
            GeomPoint startPt = new(startPoint.X, startPoint.Y);
            GeomPoint endPt = new(endPoint.X, endPoint.Y);

            //No arc if start, end and arc points are the same.
            if(startPt.EqualsWithPrecision(endPt) && startPt.EqualsWithPrecision(arcPt))
                return null;

            GeomPoint centerPoint;
            // When start and end coincide the arc is a full circle, and the centre is taken
            // halfway to the arc point, making that point diametrically opposite.
            if(startPt.EqualsWithPrecision(endPt))
            {
                var line1 = new GeomLine(startPt, arcPt);
                centerPoint = line1.MidPoint;
            }
            else
            {
                var line1 = new GeomLine(startPt, arcPt);
                var line2 = new GeomLine(arcPt, endPt);
                var line1Mid = line1.GetMidperpendicular();
                var line2Mid = line2.GetMidperpendicular();

                // The circle centre is where the perpendicular bisectors of the two chords meet.
                centerPoint = line1Mid.IntersectionWithLine(line2Mid);
            }

            Link arc1 = AddArc(centerPoint, startPt, endPt, noIncrements);
            // Both sweep directions are built; the one crossed by a ray from the centre toward the
            // arc point is the arc that passes through that point.
            Link arc2 = AddArc(centerPoint, endPt, startPt, noIncrements);
            Point pt = new(centerPoint.X, centerPoint.Y);
            double targetAngle = centerPoint.AngleTo(arcPt);

            var prop = LinkIntersection(arc1, pt, targetAngle, false, false);
            var prop2 = LinkIntersection(arc2, pt, targetAngle, false, false);
            if(prop.Count > 0) return arc1;
            if(prop2.Count > 0) return arc2;

            //Should not be here  
            return null;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Add an Arc Link to a Link object.
        /// </summary>
        /// <param name="centerPt"></param>
        /// <param name="startPt"></param>
        /// <param name="endPt"></param>
        /// <param name="noIncrements"></param>
        /// <returns></returns>
        /// -----------------------------------------------------------------------------
        private static Link AddArc(GeomPoint centerPt, GeomPoint startPt, GeomPoint endPt, int noIncrements)
        {
            double startRadius = centerPt.Distance(startPt);
            double endRadius = centerPt.Distance(endPt);

            // Start and end must lie at the same distance from the centre, otherwise no arc is
            // returned.
            if(startRadius == double.NaN || endRadius == double.NaN || !startRadius.EqualsWithPrecision(endRadius)) return null;

            double startAngle = centerPt.AngleTo(startPt);
            double endAngle = centerPt.AngleTo(endPt);
            // Identical start and end points become a full 2π turn instead of a zero sweep.
            if(startPt.EqualsWithPrecision(endPt))
                endAngle += 2 * Math.PI;

            double radius = startRadius;
            return AddArc(centerPt, radius, startAngle, endAngle, noIncrements);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        ///     Calculate the list of intersection points between two Link objects.
        /// </summary>
        /// <param name="link1">First Link</param>
        /// <param name="link2">Second Link</param>
        /// <param name="extendLink1">
        ///     True: include the last segment of link1 if extending
        ///     False: do not include the last segment of link1
        /// </param>
        /// <param name="extendLink2">
        ///     True: include the last segment of link2 if extending
        ///     False: do not include the last segment of link2
        /// </param>
        /// <returns>A list of intersection points</returns>
        /// -----------------------------------------------------------------------------
        public static List<Point> LinkIntersection(Link link1, Link link2, bool extendLink1, bool extendLink2, int side = SIDE_RIGHT)
        {
            var prop = new List<Point>();
            // Null links, links with fewer than two points, or the same link twice give an empty
            // list.
            if(link1 is null || link1.Points.Count < 2 ||
                link2 is null || link2.Points.Count < 2 ||
                link1 == link2)
                return prop;

            var list = new List<GeomPoint>();
            GeomPoint currentInter = GeomPoint.Empty;
            bool lastSegment1 = false;
            bool lastSegment2 = false;

            var points1 = link1.Points.ToList();
            var points2 = link2.Points.ToList();

            if(side == SIDE_LEFT)
            {
                points1.Reverse();
                points2.Reverse();
            }

            for(int i = 0; i < points1.Count - 1; i++)
            {
                var pt11 = GetPoint(points1[i]);
                var pt12 = GetPoint(points1[i + 1]);
                var segment1 = new GeomLine(pt11, pt12);

                for(int j = 0; j < points2.Count - 1; j++)
                {
                    var pt21 = GetPoint(points2[j]);
                    var pt22 = GetPoint(points2[j + 1]);
                    var segment2 = new GeomLine(pt21, pt22);

                    // Only the final segment of each link may be extended; inner segments must
                    // contain the intersection themselves.
                    lastSegment1 = i == points1.Count - 2 ? extendLink1 : false;
                    lastSegment2 = j == points2.Count - 2 ? extendLink2 : false;
                    currentInter = SegmentIntersection(segment1, segment2, lastSegment1, lastSegment2);
                    // Points within 0.00001 of one already found, such as a crossing at a shared
                    // vertex of two segments, are kept once.
                    if(currentInter != GeomPoint.Empty && !Contains(list, currentInter))
                        list.Add(currentInter);
                }
            }

            //Set Point object.
            foreach(var gpt in list)
            {
                prop.Add(GetPoint(gpt));
            }

            return prop;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Get the intersection list of a Core link and a ray.
        /// </summary>
        /// <param name="link1">First Link</param>
        /// <param name="point">Point on the ray</param>
        /// <param name="angle">Angle of the ray, formed by all points from point to a far end </param>
        /// <param name="extendLink1">
        ///     True: include the link1 with the last segment extended
        ///     False: do not include the link1 with the last segment extended
        /// </param>
        /// <param name="extendSlope">
        ///     True: include the ray with far end extended
        ///     False: do not include the ray with far end extended
        /// </param>
        /// <returns>The intersection list and the intersection point should be the first item in the list</returns>
        /// -----------------------------------------------------------------------------
        public static List<Point> LinkIntersection(Link link1, Point point, double angle, bool extendLink1, bool extendSlope)
        {
            // A ray is modelled as a segment of length Ray_Length from the given point in the
            // given direction.
            var ptTo = GeometryMath.RotatePoint(GetPoint(point), Ray_Length, angle);
            var link2 = new Link(point, GetPoint(ptTo));
            return LinkIntersection(link1, link2, extendLink1, extendSlope);
        }

        /// -----------------------------------------------------------------------------
        /// <summary> 
        ///     Calculates the list of intersections between two rays.
        /// </summary>
        /// <param name="point1">Point on the first of the two rays</param>
        /// <param name="angle1">Angle to the far end of the first of the that forms the first ray</param>
        /// <param name="point2">Point on the second ray</param>
        /// <param name="angle2">Angle of the far end of the second of the that forms the second ray</param>
        /// <param name="extendSlope1">
        ///     True: includes the first ray extended through its far end.
        ///     False: stops at the end of the first ray.
        /// </param>
        /// <param name="extendSlope2">
        ///     True: includes the second ray extended through its far end.
        ///     False: stops at the end of the second ray.
        /// </param>
        /// <remarks>Returns an empty list if there is no intersection
        ///     between the two rays</remarks>
        /// -----------------------------------------------------------------------------
        public static List<Point> LinkIntersection(Point point1, double angle1, Point point2, double angle2,
            bool extendSlope1, bool extendSlope2)
        {
            var ptTo1 = GeometryMath.RotatePoint(GetPoint(point1), Ray_Length, angle1);
            var link1 = new Link(point1, GetPoint(ptTo1));

            var ptTo2 = GeometryMath.RotatePoint(GetPoint(point2), Ray_Length, angle2);
            var link2 = new Link(point2, GetPoint(ptTo2));

            return LinkIntersection(link1, link2, extendSlope1, extendSlope2);
        }

        private static GeomPoint SegmentIntersection(GeomLine segment1, GeomLine segment2, bool extendLink1, bool extendLink2)
        {
            GeomPoint intersection = segment1.IntersectionWithLine(segment2);
            bool onSegment1 = segment1.IsPointInSegment(intersection);
            bool onSegment2 = segment2.IsPointInSegment(intersection);

            // An intersection is kept when it lies on each segment or that segment's extension is
            // allowed.
            if(onSegment1 && onSegment2) // If both ends are not extended, intersection needs to be inside both segments
            {
                return intersection;
            }
            else if(!onSegment1 && onSegment2 && extendLink1)
            {
                return intersection;
            }
            else if(!onSegment2 && onSegment1 && extendLink2)
            {
                return intersection;
            }
            else if(!onSegment1 && !onSegment2 && extendLink1 && extendLink2)
            {
                return intersection;
            }

            return GeomPoint.Empty;
        }

        private static bool Contains(List<GeomPoint> intersectionList, GeomPoint pt)
        {
            foreach(var item in intersectionList)
            {
                if(item.Distance(pt) < 0.00001)
                    return true;
            }

            return false;
        }

        public static GeomPoint GetPoint(Point point)
        {
            return new GeomPoint(point.X, point.Y);
        }

        public static Point GetPoint(GeomPoint point)
        {
            return new Point(point.X, point.Y);
        }

        public static Point GetNearestIntersection(Point fromPoint, List<Point> intersectionPoints)
        {
            // Returns null when the list is empty.
            Point prop = null;
            var p0 = GetPoint(fromPoint);
            double min = double.MaxValue;
            foreach(var eachItem in intersectionPoints)
            {
                double d = p0.Distance(GetPoint(eachItem));
                if(d < min)
                {
                    min = d;
                    prop = eachItem;
                }
            }
            return prop;
        }

        public static Link AddParabolaGeneral(Point point1, Point point2, double midOrdinate, int tessellation)
        {
            var p1 = GetPoint(point1);
            var p2 = GetPoint(point2);
            // Coincident end points or a mid-ordinate below 0.00001 give no parabola; a negative
            // mid-ordinate is rejected too.
            if(p1.Distance(p2).Abs() < 0.00001 || midOrdinate < 0.00001)
                return null;

            var link = new Link();
            var parabola = new GeomParabola(p1, p2, midOrdinate);
            var points = parabola.GetPoints(tessellation);
            foreach(var item in points)
            {
                link.Points.Add(GetPoint(item));
            }

            return link;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Adds a point to model using its given X offset and 
        /// slope between a given from point and reference point
        /// </summary>
        /// <param name="geoFromPt"></param>
        /// <param name="geoRefPt"></param>
        /// <param name="angle"></param>
        /// <param name="offsetX"></param>
        /// <param name="reverse"></param>
        /// -----------------------------------------------------------------------------
        public static Point AddPointByAngleOffset(GeomPoint geoFromPt, GeomPoint geoRefPt, double angle, double offsetX, bool reverse)
        {
            // Vertical directions are replaced by 0 degrees, since a vertical line has no single Y
            // for an X offset.
            if(angle.EqualsWithPrecision(90) || angle.EqualsWithPrecision(270))
                angle = 0;

            var pt = GeometryMath.RotatePoint(geoRefPt, geoFromPt, angle.ToRadians());
            double pointAngle = geoFromPt.AngleTo(pt);
            pointAngle = AdjustAngel(pointAngle);
            double cosValue = Math.Cos(pointAngle);

            // The X offset always follows the direction's horizontal sense; its own sign is
            // discarded, and a vertical direction gives zero offset.
            int sign = cosValue > 0 ? 1 : -1;
            if(cosValue.EqualsWithPrecision(0))
                sign = 0;

            offsetX = Math.Abs(offsetX) * sign;

            GeomLine line = new(geoFromPt, pt);

            double x = geoFromPt.X + offsetX;
            double y = line.GetY(x);
            double centreOffsetY = geoRefPt.Y - geoFromPt.Y;

            if(pointAngle.EqualsWithPrecision(Math.PI / 2))
            {
                y = geoFromPt.Y + centreOffsetY;
            }
            else if(pointAngle.EqualsWithPrecision(Math.PI * 3 / 2))
            {
                y = geoFromPt.Y - centreOffsetY;
            }

            var geoPt = new GeomPoint(x, y);
            if(reverse)
            {
                // Reversing rotates the result half a turn about the from point, mirroring it
                // through that point.
                geoPt = GeometryMath.RotatePoint(geoPt, geoFromPt, Math.PI);
            }

            return GetPoint(geoPt);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Adds a point to model using its given Y offset and 
        /// slope between a given from point and reference point
        /// </summary>
        /// <remarks>While adding a point to above of reference point offset
        /// should be positive. If adding a point below to point offset should be negative</remarks>
        /// -----------------------------------------------------------------------------
        public static Point AddPointByAngleElevation(GeomPoint geoFromPt, GeomPoint geoRefPt, double angle, double offsetY, bool reverse)
        {
            // Horizontal directions become 90 degrees, since a horizontal line has no single X for
            // a Y offset.
            if(angle.EqualsWithPrecision(0) || angle.EqualsWithPrecision(180))
                angle = 90;

            var pt = GeometryMath.RotatePoint(geoRefPt, geoFromPt, angle.ToRadians());
            double pointAngle = geoFromPt.AngleTo(pt);
            pointAngle = AdjustAngel(pointAngle);
            double sinValue = Math.Sin(pointAngle);

            int sign = sinValue > 0 ? 1 : -1;
            if(sinValue.EqualsWithPrecision(0))
                sign = 0;

            // Unlike the X variant, the offset keeps its own sign and is flipped when the
            // direction points downward.
            offsetY *= sign;

            GeomLine line = new(geoFromPt, pt);

            double y = geoFromPt.Y + offsetY;
            double x = line.GetX(y);
            double centreOffsetX = geoRefPt.X - geoFromPt.X;

            if(pointAngle.EqualsWithPrecision(0))
            {
                x = geoFromPt.X + centreOffsetX;
            }
            else if(pointAngle.EqualsWithPrecision(Math.PI))
            {
                x = geoFromPt.X - centreOffsetX;
            }

            var geoPt = new GeomPoint(x, y);
            if(reverse)
            {
                geoPt = GeometryMath.RotatePoint(geoPt, geoFromPt, Math.PI);
            }

            return GetPoint(geoPt);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Adds a point to model using its given distance and supporting line 
        /// between a given from point and reference point 
        /// </summary>
        /// -----------------------------------------------------------------------------
        public static Point AddPointByAngleDistance(GeomPoint geoFromPt, GeomPoint geoRefPt, double angle, double radius, bool reverse)
        {
            // With no reference point, a point 10 units along +X is used, so the angle is measured
            // from the X axis.
            if(geoRefPt == GeomPoint.Empty)
                geoRefPt = new GeomPoint(geoFromPt.X + 10, geoFromPt.Y);

            var pt = GeometryMath.RotatePoint(geoRefPt, geoFromPt, angle.ToRadians());
            double pointAngle = geoFromPt.AngleTo(pt);

            var geoPt = GeometryMath.RotatePoint(geoFromPt, radius, pointAngle);
            if(reverse)
            {
                geoPt = GeometryMath.RotatePoint(geoPt, geoFromPt, Math.PI);
            }

            return GetPoint(geoPt);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        ///     ensure angle is between >=0 and < 360
        /// </summary>
        /// -----------------------------------------------------------------------------
        public static double AdjustAngel_Degree(double angle)
        {
            // Values within 0.00001 below 360 wrap to near zero, so 359.999995 becomes about
            // -0.000005.
            while(angle >= 360 - 0.00001)
                angle -= 360;
            while(angle < 0)
                angle += 360;
            return angle;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        ///  ensure angle is between >=0 and <= 2*Pi
        /// </summary>
        /// -----------------------------------------------------------------------------
        public static double AdjustAngel(double angle)
        {
            // Exactly 2π is left unchanged, so a full-turn sweep survives for closed arcs.
            while(angle > 2 * Math.PI)
                angle -= 2 * Math.PI;
            while(angle < 0)
                angle += 2 * Math.PI;
            return angle;
        }

        /// <summary>
        /// Length of the segment standing in for a ray; crossings farther than this are missed
        /// unless the ray is extended.
        /// </summary>
        private static double Ray_Length = 1000000;
    }
}

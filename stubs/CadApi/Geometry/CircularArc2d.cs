// Stand-in for the host CAD program's API: a 2D circular arc or circle.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// The parameter is the angle in radians from the reference vector, measured in the arc's
    /// own direction (clockwise for a clockwise arc); it runs from StartAngle to EndAngle. Arcs
    /// built from points or a bulge take the start point's direction as reference, so they run
    /// from 0 to their sweep.
    /// </summary>
    public class CircularArc2d : Curve2d
    {
        public CircularArc2d(Point2d center, double radius)
            : this(center, radius, 0, 2 * Math.PI, Vector2d.XAxis, false)
        {
        }

        public CircularArc2d(Point2d center, double radius, double startAngle, double endAngle, Vector2d referenceVector, bool isClockWise)
        {
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
            ReferenceVector = referenceVector.GetNormal();
            IsClockWise = isClockWise;
        }

        /// <summary>The arc from the start through the middle point to the end point.</summary>
        public CircularArc2d(Point2d startPoint, Point2d point, Point2d endPoint)
        {
            double ax = startPoint.X, ay = startPoint.Y, bx = point.X, by = point.Y, cx = endPoint.X, cy = endPoint.Y;
            double d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
            if (Math.Abs(d) < 1e-300) throw new ArgumentException("The points are collinear.");
            double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
            Center = new Point2d((a2 * (by - cy) + b2 * (cy - ay) + c2 * (ay - by)) / d,
                                 (a2 * (cx - bx) + b2 * (ax - cx) + c2 * (bx - ax)) / d);
            Radius = Center.GetDistanceTo(startPoint);
            IsClockWise = (point - startPoint).X * (endPoint - point).Y - (point - startPoint).Y * (endPoint - point).X < 0;
            ReferenceVector = (startPoint - Center).GetNormal();
            StartAngle = 0;
            double sweep = DirectedAngle(endPoint);
            EndAngle = sweep <= 0 ? 2 * Math.PI : sweep;
        }

        /// <summary>
        /// The arc from start to end with the given bulge: tan(sweep/4), which is also the arc's
        /// height over the chord divided by half the chord; positive bulges run counterclockwise.
        /// </summary>
        public CircularArc2d(Point2d startPoint, Point2d endPoint, double bulge, bool bulgeFlag)
        {
            if (bulge == 0) throw new ArgumentException("A zero bulge gives a line, not an arc.", nameof(bulge));
            double sweep = 4 * Math.Atan(bulge);
            Vector2d chord = endPoint - startPoint;
            double c = chord.Length;
            Point2d mid = startPoint + chord * 0.5;
            Vector2d left = chord.GetNormal().GetPerpendicularVector();
            double offset = c / (2 * Math.Tan(sweep / 2));
            Center = mid + left * offset;
            Radius = Center.GetDistanceTo(startPoint);
            IsClockWise = sweep < 0;
            ReferenceVector = (startPoint - Center).GetNormal();
            StartAngle = 0;
            EndAngle = Math.Abs(sweep);
        }

        public Point2d Center { get; }
        public double Radius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
        public Vector2d ReferenceVector { get; }
        public bool IsClockWise { get; }
        public bool IsClosed() { return EndAngle - StartAngle >= 2 * Math.PI - 1e-12; }

        private double DirectedAngle(Point2d p)
        {
            double a = (p - Center).Angle - ReferenceVector.Angle;
            if (IsClockWise) a = -a;
            a %= 2 * Math.PI;
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public override double StartParameter { get { return StartAngle; } }
        public override double EndParameter { get { return EndAngle; } }

        public override Point2d EvaluatePoint(double parameter)
        {
            double a = ReferenceVector.Angle + (IsClockWise ? -parameter : parameter);
            return new Point2d(Center.X + Radius * Math.Cos(a), Center.Y + Radius * Math.Sin(a));
        }

        public override double GetLength(double fromParameter, double toParameter)
        {
            return Radius * Math.Abs(toParameter - fromParameter);
        }
    }
}

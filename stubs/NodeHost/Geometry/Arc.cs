// Stand-in for the visual-programming host's geometry library: a circular arc (angles in degrees, counterclockwise about its normal).
using System;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class Arc : Curve
    {
        private readonly Vector xDir;
        private readonly Vector yDir;

        internal Arc(Point center, double radius, Vector normal, Vector referenceX, double startAngle, double sweepAngle)
        {
            CenterPoint = center;
            Radius = radius;
            Normal = normal.Normalized();
            xDir = referenceX.Subtract(Normal.Scale(referenceX.Dot(Normal))).Normalized();
            yDir = Normal.Cross(xDir);
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
        }

        /// <summary>An arc whose angles are measured from the X axis of the plane through the centre with the given normal.</summary>
        internal static Arc InPlane(Point center, double radius, Vector normal, double startAngle, double sweepAngle)
            => new Arc(center, radius, normal, Plane.ByOriginNormal(center, normal).XAxis, startAngle, sweepAngle);

        public Point CenterPoint { get; }
        public double Radius { get; }
        public override Vector Normal { get; }
        public double StartAngle { get; }
        public double SweepAngle { get; }
        public double EndAngle => StartAngle + SweepAngle;

        public override double Length => Radius * Math.Abs(SweepAngle) * Math.PI / 180.0;

        public override bool IsClosed => false;

        public override bool IsPlanar => true;

        public static Arc ByThreePoints(Point firstPoint, Point secondPoint, Point thirdPoint)
        {
            var a = Vector.ByTwoPoints(firstPoint, secondPoint);
            var b = Vector.ByTwoPoints(firstPoint, thirdPoint);
            var n = a.Cross(b);
            if (n.Length < 1e-12)
                throw new ArgumentException("The three points of an arc lie on one line.");
            // Circumcentre of the triangle: p1 + ((|a|²b − |b|²a) × (a × b)) / (2|a × b|²).
            var num = b.Scale(a.Dot(a)).Subtract(a.Scale(b.Dot(b))).Cross(n);
            var center = firstPoint.Add(num.Scale(1.0 / (2 * n.Dot(n))));
            var r = center.DistanceTo(firstPoint);
            var normal = n.Normalized();
            var x = Vector.ByTwoPoints(center, firstPoint).Normalized();
            double sweep = AngleAbout(x, Vector.ByTwoPoints(center, thirdPoint), normal);
            return Rebase(center, r, normal, x, sweep);
        }

        /// <summary>
        /// The arc about the centre from the start point to the direction of the end point, counterclockwise
        /// seen from above its plane (the plane's normal is taken upward; a start and end opposite each other
        /// in the XY plane give the half circle counterclockwise about the Z axis).
        /// </summary>
        public static Arc ByCenterPointStartPointEndPoint(Point centerPoint, Point startPoint, Point endPoint)
        {
            var s = Vector.ByTwoPoints(centerPoint, startPoint);
            var e = Vector.ByTwoPoints(centerPoint, endPoint);
            var n = s.Cross(e);
            if (n.Length < 1e-12)
                n = Vector.ZAxis();
            n = n.Normalized();
            if (n.Z < -1e-12 || Math.Abs(n.Z) <= 1e-12 && (n.Y < -1e-12 || Math.Abs(n.Y) <= 1e-12 && n.X < 0))
                n = n.Reverse();
            return Rebase(centerPoint, s.Length, n, s.Normalized(), AngleAbout(s, e, n));
        }

        public static Arc ByCenterPointStartPointSweepAngle(Point centerPoint, Point startPoint, double sweepAngle, Vector normal)
        {
            var s = Vector.ByTwoPoints(centerPoint, startPoint);
            return Rebase(centerPoint, s.Length, normal.Normalized(), s.Normalized(), sweepAngle);
        }

        public static Arc ByCenterPointRadiusAngle(Point center, double radius, double startAngle, double endAngle, Vector normal)
            => InPlane(center, radius, normal, startAngle, endAngle - startAngle);

        /// <summary>The arc that leaves the start point along the tangent and ends at the end point.</summary>
        public static Arc ByStartPointEndPointStartTangent(Point startPoint, Point endPoint, Vector startTangent)
        {
            var chord = Vector.ByTwoPoints(startPoint, endPoint);
            var n = startTangent.Cross(chord);
            if (n.Length < 1e-12)
                throw new ArgumentException("The tangent points along the chord.");
            n = n.Normalized();
            var toCenter = n.Cross(startTangent).Normalized();
            // The centre lies on the line from the start towards toCenter, equally far from both ends.
            double r = chord.Dot(chord) / (2 * chord.Dot(toCenter));
            var center = startPoint.Add(toCenter.Scale(r));
            var x = Vector.ByTwoPoints(center, startPoint).Normalized();
            return Rebase(center, Math.Abs(r), n, x, AngleAbout(x, Vector.ByTwoPoints(center, endPoint), n));
        }

        /// <summary>Keeps the plane's own X axis as the angle reference and starts the arc at the direction given.</summary>
        private static Arc Rebase(Point center, double radius, Vector normal, Vector startDir, double sweep)
        {
            var refX = Plane.ByOriginNormal(center, normal).XAxis;
            double start = AngleAbout(refX, startDir, normal);
            return new Arc(center, radius, normal, refX, start, sweep);
        }

        /// <summary>Counterclockwise angle in degrees (0 to 360) from one direction to another about an axis.</summary>
        internal static double AngleAbout(Vector from, Vector to, Vector axis)
        {
            var f = from.Normalized();
            var t = to.Normalized();
            double a = Math.Atan2(f.Cross(t).Dot(axis), f.Dot(t)) * 180.0 / Math.PI;
            return a < 0 ? a + 360 : a;
        }

        internal override Point Evaluate(double t)
        {
            double a = (StartAngle + SweepAngle * t) * Math.PI / 180.0;
            return CenterPoint.Add(xDir.Scale(Radius * Math.Cos(a)).Add(yDir.Scale(Radius * Math.Sin(a))));
        }

        public override double SegmentLengthBetween(double startParam, double endParam) => Math.Abs(endParam - startParam) * Length;

        public override Curve Reverse() => new Arc(CenterPoint, Radius, Normal.Reverse(), xDir, -EndAngle, SweepAngle);

        public override Curve[] ApproximateWithArcAndLineSegments() => new Curve[] { this };

        internal override Geometry TransformedBy(CoordinateSystem cs)
        {
            var s = cs.Apply(StartPoint);
            var m = cs.Apply(Evaluate(0.5));
            var e = cs.Apply(EndPoint);
            if (Math.Abs(SweepAngle) < 359.999)
                return ByThreePoints(s, m, e);
            return new SampledCurve(t => cs.Apply(Evaluate(t)));
        }

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Arc(Normal = {0}, CenterPoint = {1}, Radius = {2:0.000}, StartAngle = {3:0.000}, SweepAngle = {4:0.000})",
                Normal, CenterPoint, Radius, StartAngle, SweepAngle);
    }
}

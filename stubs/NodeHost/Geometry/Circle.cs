// Stand-in for the visual-programming host's geometry library: a circle.
using System;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class Circle : Curve
    {
        private readonly Vector xDir;
        private readonly Vector yDir;

        internal Circle(Point center, double radius, Vector normal)
        {
            CenterPoint = center;
            Radius = radius;
            Normal = normal.Normalized();
            var plane = Plane.ByOriginNormal(center, Normal);
            xDir = plane.XAxis;
            yDir = plane.YAxis;
        }

        public Point CenterPoint { get; }
        public double Radius { get; }
        public override Vector Normal { get; }

        public override double Length => 2 * Math.PI * Radius;

        public override bool IsClosed => true;

        public override bool IsPlanar => true;

        public static Circle ByCenterPointRadius(Point centerPoint, double radius) => new Circle(centerPoint, radius, Vector.ZAxis());

        public static Circle ByCenterPointRadiusNormal(Point centerPoint, double radius, Vector normal) => new Circle(centerPoint, radius, normal);

        public static Circle ByThreePoints(Point p1, Point p2, Point p3)
        {
            var arc = Arc.ByThreePoints(p1, p2, p3);
            return new Circle(arc.CenterPoint, arc.Radius, arc.Normal);
        }

        internal override Point Evaluate(double t)
        {
            double a = 2 * Math.PI * t;
            return CenterPoint.Add(xDir.Scale(Radius * Math.Cos(a)).Add(yDir.Scale(Radius * Math.Sin(a))));
        }

        public override double SegmentLengthBetween(double startParam, double endParam) => Math.Abs(endParam - startParam) * Length;

        public override Curve[] ApproximateWithArcAndLineSegments()
            => new Curve[] { Arc.InPlane(CenterPoint, Radius, Normal, 0, 180), Arc.InPlane(CenterPoint, Radius, Normal, 180, 180) };

        /// <summary>
        /// A non-uniform scale still gives a circle here, with its radius taken from the point at
        /// parameter 0, whereas the library gives the stretched curve.
        /// </summary>
        internal override Geometry TransformedBy(CoordinateSystem cs)
        {
            var c = cs.Apply(CenterPoint);
            var r = c.DistanceTo(cs.Apply(Evaluate(0)));
            return new Circle(c, r, cs.ApplyToVector(Normal));
        }

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Circle(Normal = {0}, CenterPoint = {1}, Radius = {2:0.000})", Normal, CenterPoint, Radius);
    }
}

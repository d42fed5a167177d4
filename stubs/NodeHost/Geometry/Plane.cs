// Stand-in for the visual-programming host's geometry library: a plane.
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class Plane : Geometry
    {
        internal Plane(Point origin, Vector xAxis, Vector yAxis, Vector normal)
        {
            Origin = origin;
            XAxis = xAxis;
            YAxis = yAxis;
            Normal = normal;
        }

        public Point Origin { get; }
        public Vector Normal { get; }
        public Vector XAxis { get; }
        public Vector YAxis { get; }

        public static Plane XY() => new Plane(Point.Origin(), Vector.XAxis(), Vector.YAxis(), Vector.ZAxis());

        public static Plane YZ() => new Plane(Point.Origin(), Vector.YAxis(), Vector.ZAxis(), Vector.XAxis());

        public static Plane XZ() => new Plane(Point.Origin(), Vector.ZAxis(), Vector.XAxis(), Vector.YAxis().Reverse());

        /// <summary>A plane through a point; its X axis is the world X axis projected on it (or the world Y axis where X is the normal).</summary>
        public static Plane ByOriginNormal(Point origin, Vector normal)
        {
            var n = normal.Normalized();
            var reference = System.Math.Abs(n.X) > 0.999 ? Vector.YAxis() : Vector.XAxis();
            var x = reference.Subtract(n.Scale(reference.Dot(n))).Normalized();
            var y = n.Cross(x);
            return new Plane(origin, x, y, n);
        }

        public static Plane ByOriginXAxisYAxis(Point origin, Vector xAxis, Vector yAxis)
        {
            var x = xAxis.Normalized();
            var n = x.Cross(yAxis).Normalized();
            return new Plane(origin, x, n.Cross(x), n);
        }

        public static Plane ByOriginNormalXAxis(Point origin, Vector normal, Vector xAxis)
        {
            var n = normal.Normalized();
            var x = xAxis.Subtract(n.Scale(xAxis.Dot(n))).Normalized();
            return new Plane(origin, x, n.Cross(x), n);
        }

        public static Plane ByThreePoints(Point p1, Point p2, Point p3)
            => ByOriginXAxisYAxis(p1, Vector.ByTwoPoints(p1, p2), Vector.ByTwoPoints(p1, p3));

        public CoordinateSystem ToCoordinateSystem() => CoordinateSystem.ByOriginVectors(Origin, XAxis, YAxis, Normal);

        /// <summary>Signed distance of a point from the plane along its normal.</summary>
        internal double SignedDistance(Point p) => Vector.ByTwoPoints(Origin, p).Dot(Normal);

        internal override Geometry TransformedBy(CoordinateSystem cs)
        {
            var x = cs.ApplyToVector(XAxis);
            var y = cs.ApplyToVector(YAxis);
            return ByOriginXAxisYAxis(cs.Apply(Origin), x, y);
        }

        internal override IEnumerable<Point> SamplePoints()
        {
            yield return Origin;
        }

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Plane(Origin = {0}, Normal = {1}, XAxis = {2}, YAxis = {3})", Origin, Normal, XAxis, YAxis);
    }
}

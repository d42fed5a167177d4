// Stand-in for the visual-programming host's geometry library: an ellipse.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class Ellipse : Curve
    {
        internal Ellipse(Point center, Vector majorAxis, Vector minorAxis)
        {
            CenterPoint = center;
            MajorAxis = majorAxis;
            MinorAxis = minorAxis;
        }

        public Point CenterPoint { get; }

        /// <summary>Half-axis along the plane's X direction, as long as its radius.</summary>
        public Vector MajorAxis { get; }

        public Vector MinorAxis { get; }

        public override Vector Normal => MajorAxis.Cross(MinorAxis).Normalized();

        public override bool IsClosed => true;

        public override bool IsPlanar => true;

        public static Ellipse ByPlaneRadii(Plane plane, double xRadius, double yRadius)
            => new Ellipse(plane.Origin, plane.XAxis.Scale(xRadius), plane.YAxis.Scale(yRadius));

        public static Ellipse ByOriginRadii(Point origin, double xRadius, double yRadius)
            => ByPlaneRadii(Plane.ByOriginNormal(origin, Vector.ZAxis()), xRadius, yRadius);

        internal override Point Evaluate(double t)
        {
            double a = 2 * Math.PI * t;
            return CenterPoint.Add(MajorAxis.Scale(Math.Cos(a)).Add(MinorAxis.Scale(Math.Sin(a))));
        }

        internal override Geometry TransformedBy(CoordinateSystem cs)
            => new Ellipse(cs.Apply(CenterPoint), cs.ApplyToVector(MajorAxis), cs.ApplyToVector(MinorAxis));
    }
}

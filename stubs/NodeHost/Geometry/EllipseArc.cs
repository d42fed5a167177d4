// Stand-in for the visual-programming host's geometry library: an arc of an ellipse (angles in degrees).
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class EllipseArc : Curve
    {
        internal EllipseArc(Point center, Vector majorAxis, Vector minorAxis, double startAngle, double sweepAngle)
        {
            CenterPoint = center;
            MajorAxis = majorAxis;
            MinorAxis = minorAxis;
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
        }

        public Point CenterPoint { get; }
        public Vector MajorAxis { get; }
        public Vector MinorAxis { get; }
        public double StartAngle { get; }
        public double SweepAngle { get; }

        public Plane Plane => Plane.ByOriginXAxisYAxis(CenterPoint, MajorAxis, MinorAxis);

        public override Vector Normal => MajorAxis.Cross(MinorAxis).Normalized();

        public override bool IsPlanar => true;

        public static EllipseArc ByPlaneRadiiAngles(Plane plane, double xRadius, double yRadius, double startAngle, double sweepAngle)
            => new EllipseArc(plane.Origin, plane.XAxis.Scale(xRadius), plane.YAxis.Scale(yRadius), startAngle, sweepAngle);

        internal override Point Evaluate(double t)
        {
            double a = (StartAngle + SweepAngle * t) * Math.PI / 180.0;
            return CenterPoint.Add(MajorAxis.Scale(Math.Cos(a)).Add(MinorAxis.Scale(Math.Sin(a))));
        }

        internal override Geometry TransformedBy(CoordinateSystem cs)
            => new EllipseArc(cs.Apply(CenterPoint), cs.ApplyToVector(MajorAxis), cs.ApplyToVector(MinorAxis), StartAngle, SweepAngle);
    }
}

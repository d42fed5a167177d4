// Stand-in for the visual-programming host's geometry library: a helix about an axis.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class Helix : Curve
    {
        internal Helix(Point axisPoint, Vector axisDirection, Point startPoint, double pitch, double angleTurns)
        {
            AxisPoint = axisPoint;
            AxisDirection = axisDirection.Normalized();
            HelixStart = startPoint;
            Pitch = pitch;
            Angle = angleTurns;
        }

        public Point AxisPoint { get; }
        public Vector AxisDirection { get; }
        public double Pitch { get; }

        /// <summary>Total turning angle in degrees.</summary>
        public double Angle { get; }

        private Point HelixStart { get; }

        public double Radius
        {
            get
            {
                var v = Vector.ByTwoPoints(AxisPoint, HelixStart);
                return v.Subtract(AxisDirection.Scale(v.Dot(AxisDirection))).Length;
            }
        }

        public static Helix ByAxis(Point axisPoint, Vector axisDirection, Point startPoint, double pitch, double angleTurns)
            => new Helix(axisPoint, axisDirection, startPoint, pitch, angleTurns);

        internal override Point Evaluate(double t)
        {
            var v = Vector.ByTwoPoints(AxisPoint, HelixStart);
            var along = AxisDirection.Scale(v.Dot(AxisDirection));
            var radial = v.Subtract(along);
            var side = AxisDirection.Cross(radial);
            double a = Angle * t * Math.PI / 180.0;
            double rise = Pitch * Angle * t / 360.0;
            return AxisPoint.Add(along).Add(radial.Scale(Math.Cos(a))).Add(side.Scale(Math.Sin(a))).Add(AxisDirection.Scale(rise));
        }

        internal override Geometry TransformedBy(CoordinateSystem cs)
            => new Helix(cs.Apply(AxisPoint), cs.ApplyToVector(AxisDirection), cs.Apply(HelixStart), Pitch, Angle);
    }
}

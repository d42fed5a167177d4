// Stand-in for the host CAD program's API: a 3D circular arc or circle.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// The parameter is the angle in radians from the reference vector, counterclockwise about
    /// the normal; it runs from StartAngle to EndAngle.
    /// </summary>
    public class CircularArc3d : Curve3d
    {
        public CircularArc3d(Point3d center, Vector3d normal, double radius)
            : this(center, normal, Plane.UAxisFor(normal), radius, 0, 2 * Math.PI)
        {
        }

        public CircularArc3d(Point3d center, Vector3d normal, Vector3d referenceVector, double radius, double startAngle, double endAngle)
        {
            Center = center;
            Normal = normal.GetNormal();
            ReferenceVector = referenceVector.OrthoProjectTo(Normal).GetNormal();
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        /// <summary>The arc from the start through the middle point to the end point.</summary>
        public CircularArc3d(Point3d startPoint, Point3d point, Point3d endPoint)
        {
            Vector3d a = startPoint - endPoint, b = point - endPoint;
            Vector3d axb = a.CrossProduct(b);
            double d = 2 * axb.LengthSqrd;
            if (d < 1e-300) throw new ArgumentException("The points are collinear.");
            Vector3d offset = (b * a.LengthSqrd - a * b.LengthSqrd).CrossProduct(axb) / d;
            Center = endPoint + offset;
            Radius = offset.Length;
            // Normal chosen so the arc runs counterclockwise from the start through the middle point.
            Normal = (point - startPoint).CrossProduct(endPoint - point).GetNormal();
            ReferenceVector = (startPoint - Center).GetNormal();
            StartAngle = 0;
            double sweep = AngleOf(endPoint);
            EndAngle = sweep <= 0 ? 2 * Math.PI : sweep;
        }

        public Point3d Center { get; }
        public Vector3d Normal { get; }
        public Vector3d ReferenceVector { get; }
        public double Radius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }

        private double AngleOf(Point3d p)
        {
            Vector3d v = p - Center;
            Vector3d y = Normal.CrossProduct(ReferenceVector);
            double a = Math.Atan2(v.DotProduct(y), v.DotProduct(ReferenceVector));
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public override double StartParameter { get { return StartAngle; } }
        public override double EndParameter { get { return EndAngle; } }

        public override Point3d EvaluatePoint(double parameter)
        {
            Vector3d y = Normal.CrossProduct(ReferenceVector);
            return Center + ReferenceVector * (Radius * Math.Cos(parameter)) + y * (Radius * Math.Sin(parameter));
        }

        public override double GetLength(double fromParameter, double toParameter)
        {
            return Radius * Math.Abs(toParameter - fromParameter);
        }
    }
}

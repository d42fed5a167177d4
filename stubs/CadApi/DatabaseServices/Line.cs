// Stand-in for the host CAD program's API: a line entity.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Line : Curve
    {
        public Line() { }

        public Line(Point3d pointer1, Point3d pointer2)
        {
            StartPoint = pointer1;
            EndPoint = pointer2;
        }

        public override Point3d StartPoint { get; set; }
        public override Point3d EndPoint { get; set; }

        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Thickness { get; set; }

        public Vector3d Delta => EndPoint - StartPoint;

        public double Length => StartPoint.DistanceTo(EndPoint);

        /// <summary>Direction of the line in the XY plane, 0 to 2π counterclockwise from the X axis.</summary>
        public double Angle => new Vector2d(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y).Angle;

        /// <summary>A line's parameter is the distance from its start point.</summary>
        public override double EndParam => Length;

        public override Point3d GetPointAtParameter(double value)
            => Length == 0 ? StartPoint : StartPoint + Delta * (value / Length);

        public override Curve3d GetGeCurve() => new LineSegment3d(StartPoint, EndPoint);

        public override void TransformBy(Matrix3d transform)
        {
            StartPoint = StartPoint.TransformBy(transform);
            EndPoint = EndPoint.TransformBy(transform);
        }

        public override void ReverseCurve()
        {
            var s = StartPoint;
            StartPoint = EndPoint;
            EndPoint = s;
        }
    }
}

// Stand-in for the host CAD program's API: a 2D line segment.
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Parameter 0 is the start point and 1 the end point.</summary>
    public class LineSegment2d : LinearEntity2d
    {
        private readonly Point2d _end;

        public LineSegment2d(Point2d startPoint, Point2d endPoint) : base(startPoint, endPoint - startPoint)
        {
            _end = endPoint;
        }

        public override Point2d StartPoint { get { return PointOnLine; } }
        public override Point2d EndPoint { get { return _end; } }
        public double Length { get { return PointOnLine.GetDistanceTo(_end); } }
        public Point2d MidPoint { get { return PointOnLine + (_end - PointOnLine) * 0.5; } }

        public override double StartParameter { get { return 0; } }
        public override double EndParameter { get { return 1; } }

        public override Point2d EvaluatePoint(double parameter)
        {
            return PointOnLine + (_end - PointOnLine) * parameter;
        }

        public override double GetLength(double fromParameter, double toParameter)
        {
            return System.Math.Abs(toParameter - fromParameter) * Length;
        }

        public override double GetParameterOf(Point2d point)
        {
            Vector2d v = _end - PointOnLine;
            double l2 = v.LengthSqrd;
            if (l2 == 0) return 0;
            double t = (point - PointOnLine).DotProduct(v) / l2;
            return t < 0 ? 0 : t > 1 ? 1 : t;
        }
    }
}

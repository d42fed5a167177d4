// Stand-in for the host CAD program's API: an unbounded 2D line.
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Parameter t is the point PointOnLine + t * Direction.</summary>
    public class Line2d : LinearEntity2d
    {
        public Line2d(Point2d point, Vector2d direction) : base(point, direction)
        {
        }

        public Line2d(Point2d point1, Point2d point2) : base(point1, point2 - point1)
        {
        }

        public override double StartParameter { get { return double.NegativeInfinity; } }
        public override double EndParameter { get { return double.PositiveInfinity; } }

        public override Point2d EvaluatePoint(double parameter)
        {
            return PointOnLine + Direction * parameter;
        }

        public override double GetParameterOf(Point2d point)
        {
            return (point - PointOnLine).DotProduct(Direction);
        }
    }
}

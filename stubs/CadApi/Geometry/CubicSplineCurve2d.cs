// Stand-in for the host CAD program's API: a 2D cubic spline through fit points.
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public class CubicSplineCurve2d : SplineEntity2d
    {
        public CubicSplineCurve2d(Point2dCollection fitPoints, Tolerance fitTolerance)
            : base(3, fitPoints.Cast<Point2d>())
        {
        }

        public int NumFitPoints => ControlPoints.Count;

        public Point2d GetFitPointAt(int index) => ControlPoints[index];

        public override Point2d EvaluatePoint(double parameter)
            => new Point2d(SplineMath.ThroughPoints(ControlPoints.Select(p => new[] { p.X, p.Y }).ToList(), parameter));
    }
}

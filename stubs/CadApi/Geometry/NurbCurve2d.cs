// Stand-in for the host CAD program's API: a 2D B-spline curve by control points, keeping the fit points it was made through.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public class NurbCurve2d : SplineEntity2d
    {
        private readonly List<Point2d> fitPoints = new List<Point2d>();

        public NurbCurve2d(int degree, Point2dCollection controlPoints, bool isPeriodic)
            : base(degree, controlPoints.Cast<Point2d>())
        {
        }

        public NurbCurve2d(Point2dCollection fitPoints)
            : base(3, fitPoints.Cast<Point2d>())
        {
            this.fitPoints.AddRange(fitPoints.Cast<Point2d>());
        }

        public int NumFitPoints => fitPoints.Count;

        public Point2d GetFitPointAt(int index) => fitPoints[index];

        public override Point2d EvaluatePoint(double parameter)
            => fitPoints.Count > 1
                ? new Point2d(SplineMath.ThroughPoints(fitPoints.Select(p => new[] { p.X, p.Y }).ToList(), parameter))
                : base.EvaluatePoint(parameter);
    }
}

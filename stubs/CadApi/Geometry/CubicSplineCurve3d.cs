// Stand-in for the host CAD program's API: a cubic spline through fit points.
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public class CubicSplineCurve3d : SplineEntity3d
    {
        public CubicSplineCurve3d(Point3dCollection fitPoints, Tolerance fitTolerance)
            : base(3, fitPoints.Cast<Point3d>())
        {
        }

        public int NumberOfFitPoints => ControlPoints.Count;

        public Point3d FitPointAt(int index) => ControlPoints[index];

        public override Point3d EvaluatePoint(double parameter)
            => new Point3d(SplineMath.ThroughPoints(ControlPoints.Select(p => p.ToArray()).ToList(), parameter));
    }
}

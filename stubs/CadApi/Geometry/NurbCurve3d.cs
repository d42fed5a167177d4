// Stand-in for the host CAD program's API: a 3D B-spline curve by control points, keeping the fit points it was made through.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public class NurbCurve3d : SplineEntity3d
    {
        private readonly List<Point3d> fitPoints = new List<Point3d>();

        public NurbCurve3d(int degree, Point3dCollection controlPoints, bool isPeriodic)
            : base(degree, controlPoints.Cast<Point3d>())
        {
        }

        /// <summary>A curve through the fit points: they serve as its control points too.</summary>
        public NurbCurve3d(Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent, bool startTangentDefined, bool endTangentDefined)
            : base(3, fitPoints.Cast<Point3d>())
        {
            this.fitPoints.AddRange(fitPoints.Cast<Point3d>());
        }

        public int NumFitPoints => fitPoints.Count;

        public Point3d GetFitPointAt(int index) => fitPoints[index];

        public override Point3d EvaluatePoint(double parameter)
            => fitPoints.Count > 1
                ? new Point3d(SplineMath.ThroughPoints(fitPoints.Select(p => p.ToArray()).ToList(), parameter))
                : base.EvaluatePoint(parameter);
    }
}

// Stand-in for the host CAD program's API: the base of 2D spline curves (degree, control points), parameter 0 to 1.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract class SplineEntity2d : Curve2d
    {
        protected SplineEntity2d(int degree, IEnumerable<Point2d> controlPoints)
        {
            Degree = degree;
            ControlPoints = controlPoints.ToList();
        }

        internal List<Point2d> ControlPoints { get; }

        public int Degree { get; }

        public int NumControlPoints => ControlPoints.Count;

        public Point2d GetControlPointAt(int index) => ControlPoints[index];

        public bool IsClosed() => ControlPoints.Count > 1 && ControlPoints[0].IsEqualTo(ControlPoints[ControlPoints.Count - 1]);

        /// <summary>
        /// Fixed at 0 in this stub; AutoCAD takes a spline's parameter range from its knot vector.
        /// </summary>
        public override double StartParameter => 0;

        public override double EndParameter => 1;

        public override Point2d EvaluatePoint(double parameter)
            => new Point2d(SplineMath.BSpline(ControlPoints.Select(p => new[] { p.X, p.Y }).ToList(), Degree, parameter));
    }
}

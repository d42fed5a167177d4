// Stand-in for the host CAD program's API: the base of 3D spline curves (degree, control points), parameter 0 to 1.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract class SplineEntity3d : Curve3d
    {
        protected SplineEntity3d(int degree, IEnumerable<Point3d> controlPoints)
        {
            Degree = degree;
            ControlPoints = controlPoints.ToList();
        }

        internal List<Point3d> ControlPoints { get; }

        public int Degree { get; }

        public int NumberOfControlPoints => ControlPoints.Count;

        public Point3d ControlPointAt(int index) => ControlPoints[index];

        public bool IsClosed() => ControlPoints.Count > 1 && ControlPoints[0].IsEqualTo(ControlPoints[ControlPoints.Count - 1]);

        /// <summary>
        /// Fixed at 0 in this stub; AutoCAD takes a spline's parameter range from its knot vector.
        /// </summary>
        public override double StartParameter => 0;

        public override double EndParameter => 1;

        public override Point3d EvaluatePoint(double parameter)
            => new Point3d(SplineMath.BSpline(ControlPoints.Select(p => p.ToArray()).ToList(), Degree, parameter));
    }
}

// Stand-in for the host CAD program's API: a spline entity by control points (clamped B-spline, parameter 0 to 1).
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Spline : Curve
    {
        [DrawingField]
        private List<Point3d> controlPoints = new List<Point3d>();

        public Spline() { }

        /// <summary>
        /// Only degree, control points and closed are used; knots, weights, rational, periodic and
        /// both tolerances are ignored, unlike AutoCAD, which builds the curve from the given knots
        /// and weights.
        /// </summary>
        public Spline(int degree, bool rational, bool closed, bool periodic, Point3dCollection controlPoints, DoubleCollection knots, DoubleCollection weights, double controlPointTolerance, double knotTolerance)
        {
            Degree = degree;
            this.controlPoints.AddRange(controlPoints.Cast<Point3d>());
            if (closed && this.controlPoints.Count > 0)
                this.controlPoints.Add(this.controlPoints[0]);
        }

        public int Degree { get; set; } = 3;

        public int NumControlPoints => controlPoints.Count;

        public Point3d GetControlPointAt(int index) => controlPoints[index];

        public void SetControlPointAt(int index, Point3d point) => controlPoints[index] = point;

        public override bool Closed => controlPoints.Count > 1 && controlPoints[0].IsEqualTo(controlPoints[controlPoints.Count - 1]);

        public override Point3d GetPointAtParameter(double value)
            => controlPoints.Count == 0 ? Point3d.Origin : new NurbCurveOf(Degree, controlPoints).EvaluatePoint(value);

        public override Curve3d GetGeCurve() => new NurbCurveOf(Degree, controlPoints);

        public override void TransformBy(Matrix3d transform)
        {
            for (int i = 0; i < controlPoints.Count; i++)
                controlPoints[i] = controlPoints[i].TransformBy(transform);
        }

        protected override void AfterClone()
        {
            controlPoints = new List<Point3d>(controlPoints);
        }

        private sealed class NurbCurveOf : NurbCurve3d
        {
            internal NurbCurveOf(int degree, List<Point3d> points)
                : base(degree, new Point3dCollection(points.ToArray()), false)
            {
            }
        }
    }
}

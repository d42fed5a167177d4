// Stand-in for the visual-programming host's geometry library: a B-spline surface over a grid of control points.
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class NurbsSurface : Surface
    {
        private readonly Point[][] controlPoints;

        internal NurbsSurface(Point[][] controlPoints, int uDegree, int vDegree)
        {
            this.controlPoints = controlPoints;
            DegreeU = uDegree;
            DegreeV = vDegree;
        }

        public int DegreeU { get; }
        public int DegreeV { get; }

        public Point[][] ControlPoints() => controlPoints.Select(r => r.ToArray()).ToArray();

        public static NurbsSurface ByControlPoints(Point[][] controlVertices, int uDegree = 3, int vDegree = 3)
            => new NurbsSurface(controlVertices, uDegree, vDegree);

        /// <summary>Evaluates each row as a clamped B-spline in v, then the results as one in u.</summary>
        internal override Point Evaluate(double u, double v)
        {
            var column = controlPoints.Select(row => NurbsCurve.ByControlPoints(row, DegreeV).PointAtParameter(v)).ToList();
            return NurbsCurve.ByControlPoints(column, DegreeU).PointAtParameter(u);
        }

        internal override Geometry TransformedBy(CoordinateSystem cs)
            => new NurbsSurface(controlPoints.Select(r => r.Select(cs.Apply).ToArray()).ToArray(), DegreeU, DegreeV);
    }
}

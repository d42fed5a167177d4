// Stand-in for the host CAD program's API: a B-spline surface over a grid of control points (rows along U, each NumControlPointsInV long).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public class NurbSurface : Surface
    {
        public NurbSurface(int degreeInU, int degreeInV, int numControlPointsInU, int numControlPointsInV, Point3dCollection controlPoints)
        {
            DegreeInU = degreeInU;
            DegreeInV = degreeInV;
            NumControlPointsInU = numControlPointsInU;
            NumControlPointsInV = numControlPointsInV;
            ControlPoints = controlPoints;
        }

        public int DegreeInU { get; }
        public int DegreeInV { get; }
        public int NumControlPointsInU { get; }
        public int NumControlPointsInV { get; }
        public Point3dCollection ControlPoints { get; }

        public override Point3d EvaluatePoint(Point2d parameter)
        {
            var pts = ControlPoints.Cast<Point3d>().ToList();
            var column = new List<double[]>();
            for (int i = 0; i < NumControlPointsInU; i++)
            {
                var row = pts.Skip(i * NumControlPointsInV).Take(NumControlPointsInV).Select(p => p.ToArray()).ToList();
                column.Add(SplineMath.BSpline(row, DegreeInV, parameter.Y));
            }
            return new Point3d(SplineMath.BSpline(column, DegreeInU, parameter.X));
        }
    }
}

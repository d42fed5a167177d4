// Stand-in for the host CAD program's API: the base of 3D lines and line segments.
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Parameter t is the point PointOnLine + t * Direction (Direction is a unit vector for lines).</summary>
    public abstract class LinearEntity3d : Curve3d
    {
        protected LinearEntity3d(Point3d point, Vector3d direction)
        {
            PointOnLine = point;
            Direction = direction;
        }

        public Point3d PointOnLine { get; }
        public Vector3d Direction { get; }

        internal bool IsOnParameter(double t)
        {
            double tol = 1e-12;
            return t >= StartParameter - tol && t <= EndParameter + tol;
        }

        public override Point3d EvaluatePoint(double parameter)
        {
            return PointOnLine + Direction * parameter;
        }

        public override double GetParameterOf(Point3d point)
        {
            double l2 = Direction.LengthSqrd;
            if (l2 == 0) return 0;
            double t = (point - PointOnLine).DotProduct(Direction) / l2;
            return t < StartParameter ? StartParameter : t > EndParameter ? EndParameter : t;
        }

        public override double GetLength(double fromParameter, double toParameter)
        {
            return System.Math.Abs(toParameter - fromParameter) * Direction.Length;
        }
    }
}

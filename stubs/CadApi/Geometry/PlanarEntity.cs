// Stand-in for the host CAD program's API: the base of planar geometry.
namespace Autodesk.AutoCAD.Geometry
{
    public abstract class PlanarEntity : System.IDisposable
    {
        protected PlanarEntity(Point3d origin, Vector3d uAxis, Vector3d vAxis)
        {
            PointOnPlane = origin;
            UAxis = uAxis.GetNormal();
            VAxis = vAxis.GetNormal();
        }

        public Point3d PointOnPlane { get; }
        public Vector3d UAxis { get; }
        public Vector3d VAxis { get; }
        public Vector3d Normal { get { return UAxis.CrossProduct(VAxis).GetNormal(); } }

        public void Dispose()
        {
        }

        /// <summary>Where the line meets the plane: one point, or none when parallel or out of a segment's reach.</summary>
        public Point3d[] IntersectWith(LinearEntity3d line)
        {
            Vector3d n = Normal;
            double d = line.Direction.DotProduct(n);
            if (System.Math.Abs(d) <= Tolerance.Global.EqualVector) return new Point3d[0];
            double t = (PointOnPlane - line.PointOnLine).DotProduct(n) / d;
            if (!line.IsOnParameter(t)) return new Point3d[0];
            return new[] { line.PointOnLine + line.Direction * t };
        }
    }
}

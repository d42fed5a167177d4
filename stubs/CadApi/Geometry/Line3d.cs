// Stand-in for the host CAD program's API: an unbounded 3D line.
namespace Autodesk.AutoCAD.Geometry
{
    public class Line3d : LinearEntity3d
    {
        public Line3d(Point3d point, Vector3d direction) : base(point, direction.GetNormal())
        {
        }

        public Line3d(Point3d point1, Point3d point2) : base(point1, (point2 - point1).GetNormal())
        {
        }

        public override double StartParameter { get { return double.NegativeInfinity; } }
        public override double EndParameter { get { return double.PositiveInfinity; } }
    }
}

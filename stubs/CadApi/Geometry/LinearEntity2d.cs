// Stand-in for the host CAD program's API: the base of 2D lines and line segments.
namespace Autodesk.AutoCAD.Geometry
{
    public abstract class LinearEntity2d : Curve2d
    {
        protected LinearEntity2d(Point2d point, Vector2d direction)
        {
            PointOnLine = point;
            Direction = direction.GetNormal();
        }

        public Point2d PointOnLine { get; }
        public Vector2d Direction { get; }
    }
}

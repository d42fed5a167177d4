// Stand-in for the host CAD program's API: a 3D line segment.
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Parameter 0 is the start point and 1 the end point.</summary>
    public class LineSegment3d : LinearEntity3d
    {
        public LineSegment3d(Point3d startPoint, Point3d endPoint) : base(startPoint, endPoint - startPoint)
        {
        }

        public override double StartParameter { get { return 0; } }
        public override double EndParameter { get { return 1; } }
        public override Point3d StartPoint { get { return PointOnLine; } }
        public override Point3d EndPoint { get { return PointOnLine + Direction; } }
        public double Length { get { return Direction.Length; } }
        public Point3d MidPoint { get { return PointOnLine + Direction * 0.5; } }
    }
}

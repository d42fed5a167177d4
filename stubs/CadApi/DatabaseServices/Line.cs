// Stand-in for the host CAD program's API: a line entity.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Line : Entity
    {
        public Line() { }

        public Line(Point3d pointer1, Point3d pointer2)
        {
            StartPoint = pointer1;
            EndPoint = pointer2;
        }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }

        public Vector3d Delta => EndPoint - StartPoint;

        public double Length => StartPoint.DistanceTo(EndPoint);

        /// <summary>Direction of the line in the XY plane, 0 to 2π counterclockwise from the X axis.</summary>
        public double Angle => new Vector2d(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y).Angle;
    }
}

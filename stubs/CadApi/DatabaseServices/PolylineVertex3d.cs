// Stand-in for the host CAD program's API: a vertex of a 3D polyline (its own object in the database).
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class PolylineVertex3d : Entity
    {
        public PolylineVertex3d() { }

        public PolylineVertex3d(Point3d point)
        {
            Position = point;
        }

        public Point3d Position { get; set; }

        public override void TransformBy(Matrix3d transform) => Position = Position.TransformBy(transform);
    }
}

// Stand-in for the host CAD program's API: a point entity.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBPoint : Entity
    {
        public DBPoint() { }

        public DBPoint(Point3d position)
        {
            Position = position;
        }

        public Point3d Position { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Thickness { get; set; }
        public double EcsRotation { get; set; }

        public override Extents3d GeometricExtents => new Extents3d(Position, Position);

        /// <summary>
        /// Only the position moves; AutoCAD also transforms the normal.
        /// </summary>
        public override void TransformBy(Matrix3d transform) => Position = Position.TransformBy(transform);
    }
}

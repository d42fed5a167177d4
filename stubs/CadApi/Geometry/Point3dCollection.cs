// Stand-in for the host CAD program's API: a 3D point list.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public partial class Point3dCollection : GeometryCollection<Point3d>
    {
        public Point3dCollection()
        {
        }

        public Point3dCollection(int capacity) : base(capacity)
        {
        }

        public Point3dCollection(Point3d[] values) : base(values)
        {
        }

        public Point3dCollection(IEnumerable<Point3d> values) : base(values)
        {
        }
    }
}

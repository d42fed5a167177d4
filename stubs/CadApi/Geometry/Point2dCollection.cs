// Stand-in for the host CAD program's API: a 2D point list.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public class Point2dCollection : GeometryCollection<Point2d>
    {
        public Point2dCollection()
        {
        }

        public Point2dCollection(int capacity) : base(capacity)
        {
        }

        public Point2dCollection(Point2d[] values) : base(values)
        {
        }

        public Point2dCollection(IEnumerable<Point2d> values) : base(values)
        {
        }

        public new Point2dCollectionEnumerator GetEnumerator() => new Point2dCollectionEnumerator(this);
    }
}

// Stand-in for the host CAD program's API: a list of 2D curves (a hatch loop's edges).
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public class Curve2dCollection : GeometryCollection<Curve2d>
    {
        public Curve2dCollection()
        {
        }

        public Curve2dCollection(int capacity) : base(capacity)
        {
        }

        public Curve2dCollection(Curve2d[] values) : base(values)
        {
        }

        public Curve2dCollection(IEnumerable<Curve2d> values) : base(values)
        {
        }
    }
}

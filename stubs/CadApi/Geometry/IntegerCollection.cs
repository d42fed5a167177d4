// Stand-in for the host CAD program's API: a list of integers.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public class IntegerCollection : GeometryCollection<int>
    {
        public IntegerCollection()
        {
        }

        public IntegerCollection(int capacity) : base(capacity)
        {
        }

        public IntegerCollection(int[] values) : base(values)
        {
        }

        public IntegerCollection(IEnumerable<int> values) : base(values)
        {
        }
    }
}

// Stand-in for the host CAD program's API: a list of doubles.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public class DoubleCollection : GeometryCollection<double>
    {
        public DoubleCollection()
        {
        }

        public DoubleCollection(int capacity) : base(capacity)
        {
        }

        public DoubleCollection(double[] values) : base(values)
        {
        }

        public DoubleCollection(IEnumerable<double> values) : base(values)
        {
        }
    }
}

// Stand-in for the host CAD program's API: a list of integers (mesh face lists and the like).
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public class Int32Collection : List<int>
    {
        public Int32Collection() { }

        public Int32Collection(IEnumerable<int> values) : base(values) { }
    }
}

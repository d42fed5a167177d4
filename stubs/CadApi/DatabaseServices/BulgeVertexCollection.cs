// Stand-in for the host CAD program's API: the vertices of a polyline hatch loop.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BulgeVertexCollection : Collection<BulgeVertex>
    {
        public BulgeVertexCollection() { }

        public BulgeVertexCollection(IList<BulgeVertex> items) : base(new List<BulgeVertex>(items)) { }
    }
}

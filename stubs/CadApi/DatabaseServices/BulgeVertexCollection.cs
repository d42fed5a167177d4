// Stand-in for the host CAD program's API: the vertices of a polyline hatch loop.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BulgeVertexCollection : CollectionBase, IEnumerable<BulgeVertex>
    {
        public BulgeVertexCollection() { }

        public BulgeVertexCollection(IList<BulgeVertex> items)
        {
            foreach (var v in items)
                Add(v);
        }

        public BulgeVertex this[int index] => (BulgeVertex)List[index];

        public int Add(BulgeVertex vertex) => List.Add(vertex);

        public new IEnumerator<BulgeVertex> GetEnumerator()
        {
            foreach (BulgeVertex v in List)
                yield return v;
        }
    }
}

// Stand-in for the civil layer: the steps of a TIN surface's definition, in the order they apply.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceOperationCollection : IEnumerable<SurfaceOperation>
    {
        private readonly List<SurfaceOperation> operations;

        internal SurfaceOperationCollection(IEnumerable<SurfaceOperation> operations)
        {
            this.operations = new List<SurfaceOperation>(operations);
        }

        public int Count => operations.Count;

        public SurfaceOperation this[int index] => operations[index];

        public IEnumerator<SurfaceOperation> GetEnumerator() => operations.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

// Stand-in for the host CAD program's API: the dynamic properties of a block insert.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class DynamicBlockReferencePropertyCollection : IEnumerable<DynamicBlockReferenceProperty>
    {
        private readonly List<DynamicBlockReferenceProperty> items;

        internal DynamicBlockReferencePropertyCollection(List<DynamicBlockReferenceProperty> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public DynamicBlockReferenceProperty this[int index] => items[index];

        public void Add(DynamicBlockReferenceProperty property) => items.Add(property);

        public IEnumerator<DynamicBlockReferenceProperty> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

// Stand-in for the civil layer: the stage table of a storm-water control.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class StageStorageCollection : IEnumerable<StageStorageItem>
    {
        private readonly List<StageStorageItem> items;

        internal StageStorageCollection(List<StageStorageItem> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public StageStorageItem this[int index] => items[index];

        public IEnumerator<StageStorageItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

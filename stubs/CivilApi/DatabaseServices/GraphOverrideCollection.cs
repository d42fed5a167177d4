// Stand-in for the civil layer's API: the per-part overrides a section or profile view keeps for a network drawn in it.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class GraphOverrideCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        protected GraphOverrideCollection() { }

        public int Count => items.Count;

        public T this[int index] => items[index];

        internal void Add(T item) => items.Add(item);

        public abstract IEnumerator<T> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

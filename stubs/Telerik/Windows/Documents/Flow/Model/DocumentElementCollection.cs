// Stand-in for Telerik's flow documents: an ordered list of child elements.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class DocumentElementCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public int Count => items.Count;

        public T this[int index] => items[index];

        /// <summary>
        /// Unlike Telerik's collection, adding or inserting here sets no parent on the item.
        /// </summary>
        public virtual void Add(T item) => items.Add(item);

        public virtual void Insert(int index, T item) => items.Insert(index, item);

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

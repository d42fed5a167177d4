// Stand-in for the host CAD program's API: the list behind the geometry collections.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract class GeometryCollection<T> : IList<T>, IList
    {
        private readonly List<T> _items;

        protected GeometryCollection()
        {
            _items = new List<T>();
        }

        protected GeometryCollection(int capacity)
        {
            _items = new List<T>(capacity);
        }

        protected GeometryCollection(IEnumerable<T> items)
        {
            _items = new List<T>(items);
        }

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public int Count { get { return _items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        public int Add(T value)
        {
            _items.Add(value);
            return _items.Count - 1;
        }

        public void AddRange(IEnumerable<T> values) { _items.AddRange(values); }
        public void Clear() { _items.Clear(); }
        public bool Contains(T value) { return _items.Contains(value); }
        public int IndexOf(T value) { return _items.IndexOf(value); }
        public void Insert(int index, T value) { _items.Insert(index, value); }
        public void Remove(T value) { _items.Remove(value); }
        public void RemoveAt(int index) { _items.RemoveAt(index); }
        public void CopyTo(T[] array, int index) { _items.CopyTo(array, index); }
        public T[] ToArray() { return _items.ToArray(); }
        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }

        void ICollection<T>.Add(T item) { _items.Add(item); }
        bool ICollection<T>.Remove(T item) { return _items.Remove(item); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
        object IList.this[int index] { get { return _items[index]; } set { _items[index] = (T)value; } }
        int IList.Add(object value) { return Add((T)value); }
        bool IList.Contains(object value) { return value is T t && _items.Contains(t); }
        int IList.IndexOf(object value) { return value is T t ? _items.IndexOf(t) : -1; }
        void IList.Insert(int index, object value) { _items.Insert(index, (T)value); }
        void IList.Remove(object value) { if (value is T t) _items.Remove(t); }
        void ICollection.CopyTo(System.Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
    }
}

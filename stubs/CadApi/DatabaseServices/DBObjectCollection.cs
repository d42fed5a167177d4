// Stand-in for the host CAD program's API: a list of (usually not database-resident) objects.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBObjectCollection : DisposableWrapper, IList<DBObject>, IList
    {
        private readonly List<DBObject> items = new List<DBObject>();

        public DBObjectCollection() { }

        public DBObjectCollection(IEnumerable<DBObject> objects)
        {
            foreach (var o in objects)
                Add(o);
        }

        public int Add(DBObject obj)
        {
            items.Add(obj);
            return Count - 1;
        }

        void ICollection<DBObject>.Add(DBObject obj) => Add(obj);
        int IList.Add(object value) => Add((DBObject)value);

        public DBObject this[int index] { get => items[index]; set => items[index] = value; }
        object IList.this[int index] { get => items[index]; set => items[index] = (DBObject)value; }

        public int Count => items.Count;
        public bool IsReadOnly => false;
        bool IList.IsFixedSize => false;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => items;

        public void Clear() => items.Clear();
        public bool Contains(DBObject obj) => items.Contains(obj);
        bool IList.Contains(object value) => items.Contains(value as DBObject);
        public int IndexOf(DBObject obj) => items.IndexOf(obj);
        int IList.IndexOf(object value) => items.IndexOf(value as DBObject);
        public void Insert(int index, DBObject obj) => items.Insert(index, obj);
        void IList.Insert(int index, object value) => items.Insert(index, (DBObject)value);
        public bool Remove(DBObject obj) => items.Remove(obj);
        void IList.Remove(object value) => items.Remove(value as DBObject);
        public void RemoveAt(int index) => items.RemoveAt(index);
        public void CopyTo(DBObject[] array, int index) => items.CopyTo(array, index);
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public IEnumerator<DBObject> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

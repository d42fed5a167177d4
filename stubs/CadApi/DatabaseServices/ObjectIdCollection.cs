// Stand-in for the host CAD program's API: a list of object ids.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectIdCollection : Collection<ObjectId>, System.IDisposable
    {
        public ObjectIdCollection() { }

        public ObjectIdCollection(ObjectId[] ids)
        {
            foreach (var id in ids)
                Add(id);
        }

        public ObjectIdCollection(IEnumerable<ObjectId> ids)
        {
            foreach (var id in ids)
                Add(id);
        }

        public new int Add(ObjectId id)
        {
            base.Add(id);
            return Count - 1;
        }

        public void AddRange(IEnumerable<ObjectId> ids)
        {
            foreach (var id in ids)
                base.Add(id);
        }

        public void CopyTo(ObjectId[] array, int index) => base.CopyTo(array, index);

        /// <summary>
        /// Does nothing here; AutoCAD's collection wraps native memory that Dispose frees.
        /// </summary>
        public void Dispose() { }
    }
}

// Stand-in for the host CAD program's API: a list of (usually not database-resident) objects.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBObjectCollection : Collection<DBObject>, System.IDisposable
    {
        public DBObjectCollection() { }

        public DBObjectCollection(IEnumerable<DBObject> objects)
        {
            foreach (var o in objects)
                Add(o);
        }

        public new int Add(DBObject obj)
        {
            base.Add(obj);
            return Count - 1;
        }

        public void Dispose() { }
    }
}

// Stand-in for the civil layer's AEC database API: finds the objects of a drawing that refer to an object (hold its id in a property).
using System.Collections.Generic;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DBObjectRelationshipManager
    {
        private readonly Database database;

        public DBObjectRelationshipManager(Database database)
        {
            this.database = database;
        }

        /// <summary>
        /// The objects holding the id in a public ObjectId property: every object reachable from the
        /// block table records and the named-objects dictionary, through their extension
        /// dictionaries (where property sets hang).
        /// </summary>
        public List<DBObjectRelationship> GetReferencesToThisObject(DBObject obj) => GetReferencesToThisObject(obj.ObjectId);

        public List<DBObjectRelationship> GetReferencesToThisObject(ObjectId id)
        {
            var result = new List<DBObjectRelationship>();
            var seen = new HashSet<ObjectId>();
            var pending = new Stack<ObjectId>();
            pending.Push(database.NamedObjectsDictionaryId);
            var blockTable = (BlockTable)database.BlockTableId.GetObject(OpenMode.ForRead);
            foreach (ObjectId btrId in blockTable)
                pending.Push(btrId);
            while (pending.Count > 0)
            {
                var current = pending.Pop();
                if (current.IsNull || !seen.Add(current) || current.IsErased)
                    continue;
                var obj = current.GetObject(OpenMode.ForRead);
                foreach (var p in obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (p.PropertyType == typeof(ObjectId) && p.GetIndexParameters().Length == 0 && p.Name != "ObjectId" && p.Name != "Id"
                        && p.Name != "OwnerId" && p.Name != "ExtensionDictionary" && (ObjectId)p.GetValue(obj) == id)
                        result.Add(new DBObjectRelationship(current, p.Name));
                }
                if (!obj.ExtensionDictionary.IsNull)
                    pending.Push(obj.ExtensionDictionary);
                if (obj is BlockTableRecord btr)
                    foreach (ObjectId child in btr)
                        pending.Push(child);
                else if (obj is DBDictionary dict)
                    foreach (var entry in dict)
                        pending.Push(entry.Value);
            }
            return result;
        }
    }
}

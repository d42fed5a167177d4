// Stand-in for the host CAD program's API: a dictionary of objects by name (named objects, extension dictionaries).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        [DrawingField] internal List<string> keys = new List<string>();
        [DrawingField] internal List<ObjectId> values = new List<ObjectId>();

        public DBDictionary() { }

        public bool TreatElementsAsHard { get; set; }

        private int IndexOf(string key)
        {
            for (int i = 0; i < keys.Count; i++)
                if (string.Equals(keys[i], key, StringComparison.OrdinalIgnoreCase) && !values[i].IsErased)
                    return i;
            return -1;
        }

        public int Count => Entries().Count();

        public bool Contains(string entryName) => IndexOf(entryName) >= 0;

        public bool Contains(ObjectId id) => values.Contains(id) && !id.IsErased;

        public ObjectId GetAt(string entryName)
        {
            int i = IndexOf(entryName);
            if (i < 0)
                throw new Exception(ErrorStatus.KeyNotFound, entryName);
            return values[i];
        }

        public string NameAt(ObjectId id)
        {
            int i = values.IndexOf(id);
            if (i < 0)
                throw new Exception(ErrorStatus.KeyNotFound);
            return keys[i];
        }

        /// <summary>Adds the object (into the database when new) under the key, replacing an entry of the same key.</summary>
        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            if (newValue == null)
                throw new Exception(ErrorStatus.NullPointer);
            if (database == null)
                throw new Exception(ErrorStatus.NoDatabase);
            database.TransactionManager.TopTransaction?.Keep(this);
            ObjectId id = newValue.database == null ? database.AddObject(newValue, ObjectId) : newValue.ObjectId;
            newValue.ownerId = ObjectId;
            int i = IndexOf(searchKey);
            if (i >= 0)
            {
                var old = values[i];
                values[i] = id;
                keys[i] = searchKey;
                if (old != id && old.Database?.Find(old.OldId) is DBObject oldObj && !oldObj.IsErased)
                {
                    database.TransactionManager.TopTransaction?.Keep(oldObj);
                    oldObj.isErased = true;
                }
            }
            else
            {
                keys.Add(searchKey);
                values.Add(id);
            }
            return id;
        }

        public ObjectId Remove(string key)
        {
            int i = IndexOf(key);
            if (i < 0)
                throw new Exception(ErrorStatus.KeyNotFound, key);
            database?.TransactionManager.TopTransaction?.Keep(this);
            var id = values[i];
            keys.RemoveAt(i);
            values.RemoveAt(i);
            return id;
        }

        public void Remove(ObjectId id)
        {
            int i = values.IndexOf(id);
            if (i < 0)
                throw new Exception(ErrorStatus.KeyNotFound);
            database?.TransactionManager.TopTransaction?.Keep(this);
            keys.RemoveAt(i);
            values.RemoveAt(i);
        }

        public bool SetName(string oldName, string newName)
        {
            int i = IndexOf(oldName);
            if (i < 0 || IndexOf(newName) >= 0)
                return false;
            database?.TransactionManager.TopTransaction?.Keep(this);
            keys[i] = newName;
            return true;
        }

        private IEnumerable<DBDictionaryEntry> Entries()
        {
            for (int i = 0; i < keys.Count; i++)
                if (!values[i].IsErased)
                    yield return new DBDictionaryEntry(keys[i], values[i]);
        }

        public IEnumerator<DBDictionaryEntry> GetEnumerator() => Entries().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Gives the dictionary itself in this stub, so lookups and enumeration still skip erased
        /// entries, unlike the host, whose view includes them.
        /// </summary>
        public DBDictionary IncludingErased => this;

        protected override void AfterClone()
        {
            keys = new List<string>();
            values = new List<ObjectId>();
        }
    }
}

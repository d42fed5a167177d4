// Stand-in for the host CAD program's API: a named table of records (blocks, layers, linetypes, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        [DrawingField] internal List<ObjectId> entries = new List<ObjectId>();

        protected SymbolTable() { }

        /// <summary>Looks a record up by name (case-insensitive, erased records skipped); throws when none.</summary>
        public ObjectId this[string key]
        {
            get
            {
                var id = Lookup(key);
                if (id.IsNull)
                    throw new Exception(ErrorStatus.KeyNotFound, key);
                return id;
            }
        }

        internal ObjectId Lookup(string key)
        {
            foreach (var rec in Records(false))
                if (string.Equals(rec.Name, key, StringComparison.OrdinalIgnoreCase))
                    return rec.ObjectId;
            return ObjectId.Null;
        }

        internal IEnumerable<SymbolTableRecord> Records(bool includingErased)
        {
            if (database == null)
                yield break;
            foreach (var id in entries)
            {
                var rec = database.Find(id.OldId) as SymbolTableRecord;
                if (rec != null && (includingErased || !rec.IsErased))
                    yield return rec;
            }
        }

        public bool Has(string key) => !Lookup(key).IsNull;

        public bool Has(ObjectId id) => entries.Contains(id) && !id.IsErased;

        /// <summary>
        /// Unlike AutoCAD, which needs the table open for write before a record is added, this stub
        /// does not check how the table was opened.
        /// </summary>
        public ObjectId Add(SymbolTableRecord value)
        {
            if (value == null)
                throw new Exception(ErrorStatus.NullPointer);
            if (database == null)
                throw new Exception(ErrorStatus.NoDatabase);
            // A record may be added before it is named; it is found by the name it has when looked up.
            if (!string.IsNullOrEmpty(value.Name) && Has(value.Name))
                throw new Exception(ErrorStatus.DuplicateRecordName, value.Name);
            database.TransactionManager.TopTransaction?.Keep(this);
            var id = database.AddObject(value, ObjectId);
            entries.Add(id);
            return id;
        }

        /// <summary>
        /// Returns this same table, so enumerating it still skips erased records, unlike AutoCAD,
        /// where it includes them.
        /// </summary>
        public SymbolTable IncludingErased => this;

        public IEnumerator<ObjectId> GetEnumerator() => Records(false).Select(r => r.ObjectId).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected override void AfterClone()
        {
            entries = new List<ObjectId>();
        }
    }
}

// Stand-in for the civil layer's architectural object API: a named dictionary of records kept in the drawing's named objects dictionary.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class Dictionary : IDisposable
    {
        private readonly Database database;
        private readonly string dictionaryName;

        protected Dictionary(Database database, string dictionaryName)
        {
            this.database = database;
            this.dictionaryName = dictionaryName;
        }

        /// <summary>The dictionary under the named objects dictionary, made on first use.</summary>
        protected DBDictionary Open(bool forWrite)
        {
            var nod = (DBDictionary)database.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead);
            if (nod.Contains(dictionaryName))
                return (DBDictionary)nod.GetAt(dictionaryName).GetObject(forWrite ? OpenMode.ForWrite : OpenMode.ForRead);
            nod.UpgradeOpen();
            var dict = new DBDictionary();
            nod.SetAt(dictionaryName, dict);
            database.TransactionManager.TopTransaction?.AddNewlyCreatedDBObject(dict, true);
            return dict;
        }

        public bool Has(string name, Transaction transaction) => Open(false).Contains(name);

        public bool Has(ObjectId id) => Open(false).Contains(id);

        public ObjectId GetAt(string name) => Open(false).GetAt(name);

        public ObjectIdCollection Records
        {
            get
            {
                var ids = new ObjectIdCollection();
                foreach (var e in Open(false))
                    ids.Add(e.Value);
                return ids;
            }
        }

        /// <summary>Adds the record under the name, which becomes the record's own name.</summary>
        public void AddNewRecord(string name, DBObject record)
        {
            var nameProperty = record.GetType().GetProperty("Name", typeof(string));
            if (nameProperty != null && nameProperty.CanWrite)
                nameProperty.SetValue(record, name);
            Open(true).SetAt(name, record);
            database.TransactionManager.TopTransaction?.AddNewlyCreatedDBObject(record, true);
        }

        public void Dispose() { }
    }
}

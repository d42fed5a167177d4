using System;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.API.Data.Utils
{
    /// <summary>
    /// Runs storage calls inside a transaction of the working drawing and keeps values as JSON in
    /// Xrecords of the drawing's named object dictionary.
    /// </summary>
    public static class DatabaseUtils
    {
        private const int TextCode = 1;
        private const int ChunkSize = 250;

        public static T WithTransaction<T>(Func<T> action)
        {
            var tm = HostApplicationServices.WorkingDatabase.TransactionManager;
            using (var tr = tm.StartTransaction())
            {
                var result = action();
                tr.Commit();
                return result;
            }
        }

        public static void WithTransactionVoid(Action action)
        {
            WithTransaction(() => { action(); return true; });
        }

        public static void WithOpenCloseTransactionVoid(Action action)
        {
            var tm = HostApplicationServices.WorkingDatabase.TransactionManager;
            using (var tr = tm.StartOpenCloseTransaction())
            {
                action();
                tr.Commit();
            }
        }

        /// <summary>
        /// Replaces the entry under <paramref name="key"/> with the value's JSON, split into text
        /// items of at most 250 characters. Must run inside a transaction.
        /// </summary>
        public static void SaveDataToNod<T>(T data, string key) => SaveDataToNod(HostApplicationServices.WorkingDatabase, data, key);

        /// <summary>
        /// Keeps the analysis criteria in the given drawing, in a transaction of its own.
        /// </summary>
        public static void SaveAnalysisCriteriaToNod(Database db, AnalysisCriteria.AnalysisCriteria criteria)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                SaveDataToNod(db, criteria, StorageKeys.Instance.GetAnalysisCriteriaKey());
                tr.Commit();
            }
        }

        private static void SaveDataToNod<T>(Database db, T data, string key)
        {
            var tr = db.TransactionManager.TopTransaction ?? throw new NodException("No active transaction");
            var nod = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
            var json = JsonConvert.SerializeObject(data);
            var buffer = new ResultBuffer();
            for (int i = 0; i < json.Length; i += ChunkSize)
            {
                buffer.Add(new TypedValue(TextCode, json.Substring(i, Math.Min(ChunkSize, json.Length - i))));
            }

            if (nod.Contains(key))
            {
                var existing = (Xrecord)tr.GetObject(nod.GetAt(key), OpenMode.ForWrite);
                existing.Data = buffer;
                return;
            }
            var record = new Xrecord { Data = buffer };
            nod.SetAt(key, record);
            tr.AddNewlyCreatedDBObject(record, true);
        }

        /// <summary>
        /// Returns the value stored under <paramref name="key"/>, or default when there is none.
        /// Must run inside a transaction.
        /// </summary>
        public static T LoadDataFromNod<T>(string key)
        {
            var db = HostApplicationServices.WorkingDatabase;
            var tr = db.TransactionManager.TopTransaction ?? throw new NodException("No active transaction");
            var nod = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead);
            if (!nod.Contains(key))
            {
                return default;
            }
            var record = (Xrecord)tr.GetObject(nod.GetAt(key), OpenMode.ForRead);
            var json = new StringBuilder();
            foreach (var value in record.Data?.AsArray() ?? Array.Empty<TypedValue>())
            {
                json.Append((string)value.Value);
            }
            return json.Length == 0 ? default : JsonConvert.DeserializeObject<T>(json.ToString());
        }
    }
}

// Stand-in for the host CAD program's API: starts and tracks the transactions of a drawing database.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class TransactionManager : RXObject
    {
        private readonly List<Transaction> stack = new List<Transaction>();

        internal TransactionManager(Database database)
        {
            Database = database;
        }

        internal Database Database { get; }

        public Transaction TopTransaction => stack.Count == 0 ? null : stack[stack.Count - 1];

        public int NumberOfActiveTransactions => stack.Count;

        public Transaction StartTransaction()
        {
            // An open-close transaction is no outer transaction: what is done inside stays when it ends without commit.
            var tr = new Transaction(this, stack.LastOrDefault(t => !(t is OpenCloseTransaction)));
            stack.Add(tr);
            return tr;
        }

        /// <summary>Puts a transaction made outside the manager (an open-close transaction made on its own) on top.</summary>
        internal void Push(Transaction transaction) => stack.Add(transaction);

        public OpenCloseTransaction StartOpenCloseTransaction()
        {
            var tr = new OpenCloseTransaction(this, TopTransaction);
            stack.Add(tr);
            return tr;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            var tr = TopTransaction;
            if (tr == null)
                throw new Exception(ErrorStatus.NoActiveTransactions);
            return tr.GetObject(id, mode, openErased, forceOpenOnLockedLayer);
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            var tr = TopTransaction;
            if (tr == null)
                throw new Exception(ErrorStatus.NoActiveTransactions);
            tr.AddNewlyCreatedDBObject(obj, add);
        }

        public Transaction[] GetTopTransactions() => stack.ToArray();

        /// <summary>Transients shown by the host's graphics; the stand-in keeps no screen, only the count.</summary>
        public void QueueForGraphicsFlush() { }

        public void FlushGraphics() { }

        internal void End(Transaction tr)
        {
            stack.Remove(tr);
        }
    }
}

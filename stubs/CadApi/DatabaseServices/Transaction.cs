// Stand-in for the host CAD program's API: a unit of work on a drawing database (commit keeps, abort undoes).
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Transaction : RXObject
    {
        private readonly Transaction outer;
        private readonly Dictionary<DBObject, ObjectState> kept = new Dictionary<DBObject, ObjectState>();
        private readonly List<DBObject> created = new List<DBObject>();
        private bool ended;

        internal Transaction(TransactionManager manager, Transaction outer)
        {
            TransactionManager = manager;
            this.outer = outer;
        }

        public TransactionManager TransactionManager { get; }

        public bool IsEnded => ended;

        public virtual DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);

        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);

        /// <summary>
        /// The forceOpenOnLockedLayer argument is not passed on to the database here; in AutoCAD it
        /// lets an entity on a locked layer be opened for write.
        /// </summary>
        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (id.IsNull)
                throw new Exception(ErrorStatus.NullObjectId);
            var obj = id.Database.Open(id, mode, openErased);
            Keep(obj);
            return obj;
        }

        public virtual void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (obj == null)
                throw new Exception(ErrorStatus.NullPointer);
            if (!add)
            {
                created.Remove(obj);
                return;
            }
            if (obj.database == null)
                throw new Exception(ErrorStatus.NotInDatabase);
            if (!created.Contains(obj))
                created.Add(obj);
        }

        /// <summary>Saves an object's state the first time this transaction touches it.</summary>
        internal void Keep(DBObject obj)
        {
            if (obj == null || obj.database == null || kept.ContainsKey(obj) || created.Contains(obj))
                return;
            kept.Add(obj, ObjectState.Capture(obj));
        }

        /// <summary>Called by the database for every object added while this transaction is on top.</summary>
        internal void Added(DBObject obj)
        {
            if (!created.Contains(obj))
                created.Add(obj);
        }

        public virtual void Commit()
        {
            if (ended)
                throw new Exception(ErrorStatus.NoActiveTransactions);
            ended = true;
            if (outer != null)
            {
                foreach (var kv in kept)
                    if (!outer.kept.ContainsKey(kv.Key) && !outer.created.Contains(kv.Key))
                        outer.kept.Add(kv.Key, kv.Value);
                foreach (var obj in created)
                    outer.Added(obj);
            }
            foreach (var obj in kept.Keys)
            {
                // Only an object open for write was modified; one only read raises nothing.
                bool written = obj.openMode == OpenMode.ForWrite;
                obj.openMode = OpenMode.ForRead;
                if (written)
                    obj.database?.RaiseObjectModified(obj);
            }
            foreach (var obj in created)
                obj.openMode = OpenMode.ForRead;
            TransactionManager.End(this);
        }

        public virtual void Abort()
        {
            if (ended)
                return;
            ended = true;
            for (int i = created.Count - 1; i >= 0; i--)
                created[i].database?.Remove(created[i]);
            foreach (var state in kept.Values)
            {
                state.Restore();
                state.Target.openMode = OpenMode.ForRead;
            }
            TransactionManager.End(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (!ended)
                Abort();
            base.Dispose(disposing);
        }
    }
}

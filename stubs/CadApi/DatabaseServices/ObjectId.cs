// Stand-in for the host CAD program's API: the id of an object in a drawing database.
using System;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Serializable]
    public struct ObjectId : IEquatable<ObjectId>, IComparable<ObjectId>
    {
        [NonSerialized]
        private readonly Database database;
        private readonly long handle;

        internal ObjectId(Database database, long handle)
        {
            this.database = database;
            this.handle = handle;
        }

        /// <summary>The id of the object with this handle in the working database.</summary>
        public ObjectId(IntPtr oldId)
        {
            database = HostApplicationServices.WorkingDatabase;
            // The pointer is kept as the handle; in AutoCAD it points to the id's native record,
            // and Handle is a separate value.
            handle = oldId.ToInt64();
        }

        public static ObjectId Null => default(ObjectId);

        public Database Database => database;
        /// <summary>
        /// This is always the same database here; in AutoCAD it is the source drawing for objects
        /// brought in from an external reference.
        /// </summary>
        public Database OriginalDatabase => database;
        public Handle Handle => new Handle(handle);
        public IntPtr OldIdPtr => new IntPtr(handle);
        public long OldId => handle;

        public bool IsNull => database == null || handle == 0;
        public bool IsValid => !IsNull && database.Find(handle) != null;
        public bool IsResident => IsValid;
        public bool IsErased => database?.Find(handle)?.IsErased ?? false;
        public bool IsEffectivelyErased
        {
            get
            {
                var obj = database?.Find(handle);
                while (obj != null)
                {
                    if (obj.IsErased)
                        return true;
                    obj = obj.OwnerId.IsNull ? null : database.Find(obj.OwnerId.handle);
                }
                return false;
            }
        }
        public bool IsWellBehaved => IsValid && !IsErased;

        public RXClass ObjectClass
        {
            get
            {
                var obj = database?.Find(handle);
                return obj == null ? null : RXClass.GetClass(obj.GetType());
            }
        }

        /// <summary>Opens the object in the top transaction of its database, or directly when none is active.</summary>
        public DBObject GetObject(OpenMode mode) => GetObject(mode, false, false);

        public DBObject GetObject(OpenMode mode, bool openErased) => GetObject(mode, openErased, false);

        public DBObject GetObject(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (IsNull)
                throw new Exception(ErrorStatus.NullObjectId);
            var tr = database.TransactionManager.TopTransaction;
            if (tr != null)
                return tr.GetObject(this, mode, openErased, forceOpenOnLockedLayer);
            // With no transaction the object is opened directly, and forceOpenOnLockedLayer is
            // ignored; AutoCAD's GetObject throws when no transaction is active.
            return database.Open(this, mode, openErased);
        }

        public DBObject Open(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) => GetObject(mode, openErased, forceOpenOnLockedLayer);

        public bool Equals(ObjectId other) => ReferenceEquals(database, other.database) && handle == other.handle
            || IsNull && other.IsNull;

        public override bool Equals(object obj) => obj is ObjectId id && Equals(id);

        public override int GetHashCode() => IsNull ? 0 : handle.GetHashCode() ^ database.GetHashCode();

        public int CompareTo(ObjectId other) => handle.CompareTo(other.handle);

        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);

        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);

        public static bool operator <(ObjectId a, ObjectId b) => a.handle < b.handle;

        public static bool operator >(ObjectId a, ObjectId b) => a.handle > b.handle;

        public override string ToString() => "(" + handle + ")";
    }
}

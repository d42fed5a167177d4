// Stand-in for the host CAD program's API: an object kept in a drawing database.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class DBObject : Drawable
    {
        internal Database database;
        internal long handle;
        [DrawingField] internal ObjectId ownerId;
        [DrawingField] internal bool isErased;
        [DrawingField] internal List<TypedValue> xdata = new List<TypedValue>();
        [DrawingField] internal ObjectId extensionDictionary;
        internal OpenMode openMode = OpenMode.ForWrite;

        protected DBObject() { }

        public ObjectId ObjectId => database == null ? ObjectId.Null : new ObjectId(database, handle);
        public override ObjectId Id => ObjectId;
        public Database Database => database;
        public Handle Handle => new Handle(handle);
        public ObjectId OwnerId
        {
            get => ownerId;
            set => ownerId = value;
        }

        public bool IsNewObject => database == null;
        public override bool IsPersistent => database != null;
        public bool IsErased => isErased;
        /// <summary>
        /// Fixed to true in this stub, while the host gives false for an object that is not open.
        /// </summary>
        public bool IsReadEnabled => true;
        public bool IsWriteEnabled => openMode == OpenMode.ForWrite;
        public bool IsNotifyEnabled => openMode == OpenMode.ForNotify;
        public bool IsModified { get; internal set; }
        /// <summary>
        /// IsUndoing, IsAProxy and IsCancelling are fixed to false in this stub, while the host
        /// reports true during undo, for a proxy object and during a cancel.
        /// </summary>
        public bool IsUndoing => false;
        public bool IsTransactionResident => database?.TransactionManager.TopTransaction != null;
        public bool IsAProxy => false;
        public bool IsCancelling => false;

        public ObjectId ExtensionDictionary => extensionDictionary;

        public void CreateExtensionDictionary()
        {
            if (!extensionDictionary.IsNull)
                return;
            if (database == null)
                throw new Exception(ErrorStatus.NotInDatabase);
            var dict = new DBDictionary();
            extensionDictionary = database.AddObject(dict, ObjectId);
        }

        public void ReleaseExtensionDictionary()
        {
            if (extensionDictionary.IsNull)
                return;
            var dict = database?.Find(extensionDictionary.OldId) as DBDictionary;
            if (dict != null && dict.Count > 0)
                return;
            dict?.Erase();
            extensionDictionary = ObjectId.Null;
        }

        public void UpgradeOpen()
        {
            database?.TransactionManager.TopTransaction?.Keep(this);
            openMode = OpenMode.ForWrite;
        }

        public void DowngradeOpen()
        {
            openMode = OpenMode.ForRead;
        }

        public void UpgradeFromNotify() => openMode = OpenMode.ForWrite;

        public void DowngradeToNotify(bool wasWritten) => openMode = OpenMode.ForNotify;

        public void Erase() => Erase(true);

        public virtual void Erase(bool erasing)
        {
            if (erasing && isErased)
                throw new Exception(ErrorStatus.WasErased);
            database?.TransactionManager.TopTransaction?.Keep(this);
            isErased = erasing;
            if (database != null)
            {
                if (erasing)
                    database.RaiseObjectErased(this, true);
                else
                    database.RaiseObjectErased(this, false);
            }
        }

        /// <summary>
        /// Never throws in this stub, unlike the host, which throws when the object is not open for
        /// read.
        /// </summary>
        public void AssertReadEnabled() { }

        public void AssertWriteEnabled()
        {
            if (database != null && openMode != OpenMode.ForWrite)
                throw new Exception(ErrorStatus.NotOpenForWrite);
        }

        /// <summary>
        /// Never throws in this stub, unlike the host, which throws when the object is not open for
        /// notify.
        /// </summary>
        public void AssertNotifyEnabled() { }

        /// <summary>All extended data, grouped by application (each group starts with its 1001 name).</summary>
        public ResultBuffer XData
        {
            get => xdata.Count == 0 ? null : new ResultBuffer(xdata.ToArray());
            set
            {
                if (value == null)
                    return;
                // Setting extended data replaces the groups of the applications named, leaving the others.
                var groups = SplitGroups(value.AsArray());
                var current = SplitGroups(xdata.ToArray());
                foreach (var g in groups)
                {
                    int at = current.FindIndex(c => string.Equals(c.Key, g.Key, StringComparison.OrdinalIgnoreCase));
                    bool remove = g.Value.Count <= 1;
                    if (at >= 0)
                    {
                        if (remove)
                            current.RemoveAt(at);
                        else
                            current[at] = g;
                    }
                    else if (!remove)
                    {
                        current.Add(g);
                    }
                }
                xdata = current.SelectMany(c => c.Value).ToList();
            }
        }

        public ResultBuffer GetXDataForApplication(string applicationName)
        {
            var g = SplitGroups(xdata.ToArray()).FirstOrDefault(c => string.Equals(c.Key, applicationName, StringComparison.OrdinalIgnoreCase));
            return g.Value == null ? null : new ResultBuffer(g.Value.ToArray());
        }

        private static List<KeyValuePair<string, List<TypedValue>>> SplitGroups(TypedValue[] values)
        {
            var result = new List<KeyValuePair<string, List<TypedValue>>>();
            List<TypedValue> group = null;
            foreach (var v in values)
            {
                if (v.TypeCode == (short)DxfCode.ExtendedDataRegAppName)
                {
                    group = new List<TypedValue> { v };
                    result.Add(new KeyValuePair<string, List<TypedValue>>(Convert.ToString(v.Value), group));
                }
                else
                {
                    group?.Add(v);
                }
            }
            return result;
        }

        /// <summary>This object takes the other's id (and its place in owners' lists), the other takes this one's.</summary>
        public virtual void SwapIdWith(ObjectId otherId, bool swapXdata, bool swapExtDictionary)
        {
            if (database == null || otherId.Database != database)
                throw new Exception(ErrorStatus.WrongDatabase);
            var other = database.Find(otherId.OldId);
            if (other == null)
                throw new Exception(ErrorStatus.NullObjectId);
            var tr = database.TransactionManager.TopTransaction;
            tr?.Keep(this);
            tr?.Keep(other);
            database.SwapIds(this, other);
            if (!swapXdata)
            {
                var x = xdata;
                xdata = other.xdata;
                other.xdata = x;
            }
            if (!swapExtDictionary)
            {
                var d = extensionDictionary;
                extensionDictionary = other.extensionDictionary;
                other.extensionDictionary = d;
            }
        }

        /// <summary>The object's COM automation object; null, as this host has no COM server.</summary>
        public object AcadObject => ComObjects.Wrap(this);

        /// <summary>The id of the object a COM wrapper stands for.</summary>
        public static ObjectId FromAcadObject(object acadObject)
        {
            var property = acadObject?.GetType().GetProperty("ObjectId", typeof(ObjectId));
            return property == null ? ObjectId.Null : (ObjectId)property.GetValue(acadObject);
        }

        public override object Clone()
        {
            var copy = (DBObject)MemberwiseClone();
            // Lists and arrays of the copy are its own.
            foreach (var field in ObjectState.Fields(GetType()))
                field.SetValue(copy, ObjectState.CopyValue(field.GetValue(this)));
            copy.database = null;
            copy.handle = 0;
            copy.ownerId = ObjectId.Null;
            copy.isErased = false;
            copy.extensionDictionary = ObjectId.Null;
            copy.xdata = new List<TypedValue>(xdata);
            copy.openMode = OpenMode.ForWrite;
            copy.AfterClone();
            return copy;
        }

        /// <summary>Lets a container give its copy fresh collections.</summary>
        protected virtual void AfterClone() { }

        /// <summary>
        /// Only sets the open mode to read in this stub, while the host's Close ends the open,
        /// commits the changes and sends its close notifications.
        /// </summary>
        public void Close() => openMode = OpenMode.ForRead;

        /// <summary>
        /// Keeps every change in this stub, while the host's Cancel undoes the changes made since
        /// the object was opened.
        /// </summary>
        public void Cancel() => openMode = OpenMode.ForRead;

        protected override void Dispose(bool disposing)
        {
            if (database != null)
                openMode = OpenMode.ForRead;
            base.Dispose(disposing);
        }

        public event EventHandler Modified;
        public event ObjectErasedEventHandler Erased;
        public event ObjectClosedEventHandler ObjectClosed;

        internal void RaiseModified() => Modified?.Invoke(this, EventArgs.Empty);

        internal void RaiseErased(bool erased) => Erased?.Invoke(this, new ObjectErasedEventArgs(this, erased));
    }
}

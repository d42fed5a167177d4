// Stand-in for the host CAD program's API: the drawing database (objects by id, tables, header, file read/write).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class Database : RXObject
    {
        private readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        private long nextHandle = 1;

        public Database() : this(true, false) { }

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            if (buildDefaultDrawing)
                BuildDefaultDrawing();
        }

        public TransactionManager TransactionManager { get; }

        // Ids of the tables and dictionaries every drawing has; the drawing file keeps them as header values.
        public ObjectId BlockTableId { get; internal set; }
        public ObjectId LayerTableId { get; internal set; }
        public ObjectId LinetypeTableId { get; internal set; }
        public ObjectId TextStyleTableId { get; internal set; }
        public ObjectId RegAppTableId { get; internal set; }
        public ObjectId DimStyleTableId { get; internal set; }
        public ObjectId ViewportTableId { get; internal set; }
        public ObjectId ViewTableId { get; internal set; }
        public ObjectId UcsTableId { get; internal set; }
        public ObjectId NamedObjectsDictionaryId { get; internal set; }

        // Header variables.
        public ObjectId Clayer { get; set; }
        public ObjectId Celtype { get; set; }
        public ObjectId Textstyle { get; set; }
        public ObjectId Dimstyle { get; set; }
        public Colors.Color Cecolor { get; set; } = Colors.Color.FromColorIndex(Colors.ColorMethod.ByLayer, 256);
        public UnitsValue Insunits { get; set; } = UnitsValue.Meters;
        public double Ltscale { get; set; } = 1.0;
        public double Celtscale { get; set; } = 1.0;
        public bool TileMode { get; set; } = true;
        public int Lunits { get; set; } = 2;
        public int Luprec { get; set; } = 4;
        public int Aunits { get; set; }
        public int Auprec { get; set; }
        public double Angbase { get; set; }
        public bool Angdir { get; set; }
        public int Measurement { get; set; } = 1;
        public string ProjectName { get; set; } = string.Empty;
        public DateTime Tdcreate { get; set; } = DateTime.Now;
        public DateTime Tdupdate { get; set; } = DateTime.Now;

        public string Filename { get; internal set; } = string.Empty;
        public string OriginalFileName { get; internal set; } = string.Empty;
        public DwgVersion OriginalFileVersion { get; internal set; } = DwgVersion.Current;
        public DwgVersion LastSavedAsVersion { get; internal set; } = DwgVersion.Current;
        public bool IsPartiallyOpened => false;
        public bool Readonly { get; internal set; }

        public ObjectId CurrentSpaceId
        {
            get
            {
                var bt = Find(BlockTableId.OldId) as BlockTable;
                return bt == null ? ObjectId.Null : bt.Lookup(BlockTableRecord.ModelSpace);
            }
        }

        public event ObjectEventHandler ObjectAppended;
        public event ObjectEventHandler ObjectModified;
        public event ObjectEventHandler ObjectOpenedForModify;
        public event ObjectErasedEventHandler ObjectErased;
        public event ObjectEventHandler ObjectReappended;
        public event ObjectEventHandler ObjectUnappended;
        public event EventHandler<DatabaseIOEventArgs> BeginSave;
        public event EventHandler<DatabaseIOEventArgs> SaveComplete;
        public event EventHandler<DatabaseIOEventArgs> DatabaseToBeDestroyed;

        /// <summary>Every object the database holds, erased ones included, in handle order.</summary>
        internal IEnumerable<DBObject> Objects => objects.OrderBy(kv => kv.Key).Select(kv => kv.Value);

        internal long NextHandle
        {
            get => nextHandle;
            set => nextHandle = value;
        }

        internal DBObject Find(long handle)
        {
            objects.TryGetValue(handle, out var obj);
            return obj;
        }

        /// <summary>Gives a new object the next handle and keeps it; the top transaction undoes this on abort.</summary>
        internal ObjectId AddObject(DBObject obj, ObjectId ownerId)
        {
            if (obj.database != null)
                throw new Exception(ErrorStatus.InvalidInput, "Object is already in a database.");
            obj.database = this;
            obj.handle = nextHandle++;
            obj.ownerId = ownerId;
            obj.openMode = OpenMode.ForWrite;
            objects.Add(obj.handle, obj);
            TransactionManager.TopTransaction?.Added(obj);
            ObjectAppended?.Invoke(this, new ObjectEventArgs(obj));
            return obj.ObjectId;
        }

        /// <summary>Keeps an object read from a drawing file under its own handle.</summary>
        internal void AddRead(DBObject obj, long handle, ObjectId ownerId)
        {
            obj.database = this;
            obj.handle = handle;
            obj.ownerId = ownerId;
            obj.openMode = OpenMode.ForRead;
            objects[handle] = obj;
            if (handle >= nextHandle)
                nextHandle = handle + 1;
        }

        internal void Remove(DBObject obj)
        {
            if (obj.database != this)
                return;
            objects.Remove(obj.handle);
            ObjectUnappended?.Invoke(this, new ObjectEventArgs(obj));
            obj.database = null;
            obj.handle = 0;
        }

        internal DBObject Open(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.IsNull)
                throw new Exception(ErrorStatus.NullObjectId);
            if (id.Database != this)
                throw new Exception(ErrorStatus.WrongDatabase);
            var obj = Find(id.OldId);
            if (obj == null)
                throw new Exception(ErrorStatus.NotInDatabase);
            if (obj.isErased && !openErased)
                throw new Exception(ErrorStatus.WasErased);
            if (mode == OpenMode.ForWrite)
            {
                obj.openMode = OpenMode.ForWrite;
                obj.IsModified = true;
                ObjectOpenedForModify?.Invoke(this, new ObjectEventArgs(obj));
            }
            else if (obj.openMode != OpenMode.ForWrite || TransactionManager.TopTransaction == null)
            {
                obj.openMode = mode;
            }
            return obj;
        }

        internal void RaiseObjectModified(DBObject obj)
        {
            ObjectModified?.Invoke(this, new ObjectEventArgs(obj));
            obj.RaiseModified();
        }

        internal void RaiseObjectErased(DBObject obj, bool erased)
        {
            ObjectErased?.Invoke(this, new ObjectErasedEventArgs(obj, erased));
            obj.RaiseErased(erased);
        }

        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            if (Find(objHandle.Value) != null)
                return new ObjectId(this, objHandle.Value);
            if (createIfNotFound)
                return new ObjectId(this, objHandle.Value);
            throw new Exception(ErrorStatus.KeyNotFound);
        }

        public bool TryGetObjectId(Handle objHandle, out ObjectId id)
        {
            if (Find(objHandle.Value) != null)
            {
                id = new ObjectId(this, objHandle.Value);
                return true;
            }
            id = ObjectId.Null;
            return false;
        }

        /// <summary>An id for a handle read from a file, resolved when the object with that handle is kept.</summary>
        internal ObjectId IdOf(long handle) => handle == 0 ? ObjectId.Null : new ObjectId(this, handle);

        private void BuildDefaultDrawing()
        {
            var bt = new BlockTable();
            BlockTableId = AddObject(bt, ObjectId.Null);
            var ms = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };
            bt.Add(ms);
            var ps = new BlockTableRecord { Name = BlockTableRecord.PaperSpace };
            bt.Add(ps);

            var lt = new LayerTable();
            LayerTableId = AddObject(lt, ObjectId.Null);

            var ltt = new LinetypeTable();
            LinetypeTableId = AddObject(ltt, ObjectId.Null);
            ltt.Add(new LinetypeTableRecord { Name = "ByBlock" });
            ltt.Add(new LinetypeTableRecord { Name = "ByLayer" });
            var continuous = ltt.Add(new LinetypeTableRecord { Name = "Continuous", AsciiDescription = "Solid line" });
            Celtype = ltt.Lookup("ByLayer");

            var layer0 = new LayerTableRecord { Name = "0" };
            layer0.LinetypeObjectId = continuous;
            Clayer = lt.Add(layer0);

            var tst = new TextStyleTable();
            TextStyleTableId = AddObject(tst, ObjectId.Null);
            Textstyle = tst.Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt" });

            var rat = new RegAppTable();
            RegAppTableId = AddObject(rat, ObjectId.Null);
            rat.Add(new RegAppTableRecord { Name = "ACAD" });

            var dst = new DimStyleTable();
            DimStyleTableId = AddObject(dst, ObjectId.Null);
            Dimstyle = dst.Add(new DimStyleTableRecord { Name = "Standard" });

            ViewportTableId = AddObject(new ViewportTable(), ObjectId.Null);
            ViewTableId = AddObject(new ViewTable(), ObjectId.Null);
            UcsTableId = AddObject(new UcsTable(), ObjectId.Null);

            NamedObjectsDictionaryId = AddObject(new DBDictionary(), ObjectId.Null);

            foreach (var obj in objects.Values)
                obj.openMode = OpenMode.ForRead;
        }

        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
        {
            ReadFile(fileName);
        }

        public void ReadDwgFile(string fileName, FileShare fileSharing, bool allowCPConversion, string password)
        {
            ReadFile(fileName);
        }

        private void ReadFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new Exception(ErrorStatus.FileNotFound, "File not found: " + fileName);
            objects.Clear();
            nextHandle = 1;
            using (var reader = new StreamReader(fileName))
                DrawingFile.Read(this, reader);
            Filename = Path.GetFullPath(fileName);
            OriginalFileName = Filename;
        }

        public void CloseInput(bool closeFile) { }

        public void SaveAs(string fileName, DwgVersion version)
        {
            SaveAs(fileName, false, version, null);
        }

        public void SaveAs(string fileName, bool bBakAndRename, DwgVersion version, object security)
        {
            BeginSave?.Invoke(this, new DatabaseIOEventArgs(fileName));
            if (bBakAndRename && File.Exists(fileName))
                File.Copy(fileName, Path.ChangeExtension(fileName, ".bak"), true);
            Tdupdate = DateTime.Now;
            using (var writer = new StreamWriter(fileName))
                DrawingFile.Write(this, writer);
            Filename = Path.GetFullPath(fileName);
            LastSavedAsVersion = version;
            SaveComplete?.Invoke(this, new DatabaseIOEventArgs(fileName));
        }

        public void Save() => SaveAs(Filename, DwgVersion.Current);

        public void UpdateExt(bool bBestFit) { }

        protected override void Dispose(bool disposing)
        {
            DatabaseToBeDestroyed?.Invoke(this, new DatabaseIOEventArgs(Filename));
            base.Dispose(disposing);
        }
    }
}

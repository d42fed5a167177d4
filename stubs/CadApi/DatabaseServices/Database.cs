// Stand-in for the host CAD program's API: the drawing database (objects by id, tables, header, file read/write).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed partial class Database : RXObject
    {
        private readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        private long nextHandle = 1;

        public Database() : this(true, false) { }

        /// <summary>
        /// The noDocument argument is ignored in this stub; in AutoCAD it decides whether the new
        /// database is tied to the current document.
        /// </summary>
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
        public MeasurementValue Measurement { get; set; } = MeasurementValue.Metric;
        public string ProjectName { get; set; } = string.Empty;
        public DateTime Tdcreate { get; set; } = DateTime.Now;
        public DateTime Tdupdate { get; set; } = DateTime.Now;

        private DatabaseSummaryInfo summaryInfo = new DatabaseSummaryInfo();

        /// <summary>The drawing's summary; a copy is handed out and setting it replaces the summary.</summary>
        public DatabaseSummaryInfo SummaryInfo
        {
            get => summaryInfo.Copy();
            set => summaryInfo = value?.Copy() ?? new DatabaseSummaryInfo();
        }

        public bool PlotStyleMode { get; set; } = true;
        public bool MsLtScale { get; set; } = true;
        public double Elevation { get; set; }

        public string Filename { get; internal set; } = string.Empty;
        public string OriginalFileName { get; internal set; } = string.Empty;
        public DwgVersion OriginalFileVersion { get; internal set; } = DwgVersion.Current;
        public DwgVersion LastSavedAsVersion { get; internal set; } = DwgVersion.Current;
        /// <summary>
        /// Always false in this stub, since it never opens a drawing partially; in AutoCAD it is
        /// true for a drawing that was opened partially.
        /// </summary>
        public bool IsPartiallyOpened => false;
        public bool Readonly { get; internal set; }

        // Dictionaries the named-objects dictionary holds under the host's keys.
        public ObjectId LayoutDictionaryId => NamedDictionary("ACAD_LAYOUT");
        public ObjectId GroupDictionaryId => NamedDictionary("ACAD_GROUP");
        public ObjectId TableStyleDictionaryId => NamedDictionary("ACAD_TABLESTYLE");
        public ObjectId MLeaderStyleDictionaryId => NamedDictionary("ACAD_MLEADERSTYLE");
        public ObjectId MLStyleDictionaryId => NamedDictionary("ACAD_MLINESTYLE");
        public ObjectId PlotSettingsDictionaryId => NamedDictionary("ACAD_PLOTSETTINGS");
        public ObjectId PlotStyleNameDictionaryId => NamedDictionary("ACAD_PLOTSTYLENAME");
        public ObjectId MaterialDictionaryId => NamedDictionary("ACAD_MATERIAL");
        public ObjectId VisualStyleDictionaryId => NamedDictionary("ACAD_VISUALSTYLE");

        internal static readonly string[] NamedDictionaryKeys =
        {
            "ACAD_LAYOUT", "ACAD_GROUP", "ACAD_TABLESTYLE", "ACAD_MLEADERSTYLE", "ACAD_MLINESTYLE",
            "ACAD_PLOTSETTINGS", "ACAD_PLOTSTYLENAME", "ACAD_MATERIAL", "ACAD_VISUALSTYLE",
        };

        private ObjectId NamedDictionary(string key)
        {
            var nod = Find(NamedObjectsDictionaryId.OldId) as DBDictionary;
            return nod != null && nod.Contains(key) ? nod.GetAt(key) : ObjectId.Null;
        }

        /// <summary>Makes the dictionaries every drawing has under the named-objects dictionary.</summary>
        internal void EnsureNamedDictionaries()
        {
            var nod = Find(NamedObjectsDictionaryId.OldId) as DBDictionary;
            if (nod == null)
                return;
            foreach (var key in NamedDictionaryKeys)
            {
                if (nod.Contains(key))
                    continue;
                var id = AddObject(new DBDictionary(), nod.ObjectId);
                nod.keys.Add(key);
                nod.values.Add(id);
            }
            // Every drawing has a "Standard" table style and multileader style.
            AddStandardStyle("ACAD_TABLESTYLE", new TableStyle { Name = "Standard" });
            AddStandardStyle("ACAD_MLEADERSTYLE", new MLeaderStyle { Name = "Standard" });
        }

        private void AddStandardStyle(string dictionaryKey, DBObject style)
        {
            var dict = Find(NamedDictionary(dictionaryKey).OldId) as DBDictionary;
            if (dict == null || dict.Count > 0)
                return;
            var id = AddObject(style, dict.ObjectId);
            dict.keys.Add("Standard");
            dict.values.Add(id);
        }

        /// <summary>Corners of the model-space entities' extents; (1e20..-1e20) for an empty drawing, as the host gives.</summary>
        public Geometry.Point3d Extmin => ModelExtents()?.MinPoint ?? new Geometry.Point3d(1e20, 1e20, 1e20);

        public Geometry.Point3d Extmax => ModelExtents()?.MaxPoint ?? new Geometry.Point3d(-1e20, -1e20, -1e20);

        private Extents3d? ModelExtents()
        {
            var ms = Find(CurrentSpaceId.OldId) as BlockTableRecord;
            if (ms == null)
                return null;
            Extents3d? result = null;
            foreach (var e in ms.Entities())
            {
                var b = e.Bounds;
                if (b == null)
                    continue;
                if (result == null)
                {
                    result = b;
                }
                else
                {
                    var r = result.Value;
                    r.AddExtents(b.Value);
                    result = r;
                }
            }
            return result;
        }

        /// <summary>Copies entities (and the layers they name) into another database's model space.</summary>
        public void Wblock(Database outputDb, ObjectIdCollection outObjIds, Geometry.Point3d basePoint, DuplicateRecordCloning cloning)
        {
            // The basePoint argument is ignored in this stub; in AutoCAD it becomes the insertion
            // base point of the output drawing.
            var ms = outputDb.CurrentSpaceId;
            WblockCloneObjects(outObjIds, ms, new IdMapping(), cloning, false, outputDb);
        }

        public Database Wblock(ObjectIdCollection outObjIds, Geometry.Point3d basePoint)
        {
            var db = new Database(true, true);
            Wblock(db, outObjIds, basePoint, DuplicateRecordCloning.Ignore);
            return db;
        }

        /// <summary>
        /// The deferTranslation argument is ignored in this stub; in AutoCAD, passing true leaves
        /// id translation to a later call.
        /// </summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            WblockCloneObjects(identifiers, id, mapping, cloning, deferTranslation, id.Database);
        }

        public void DeepCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, bool deferXlation)
        {
            WblockCloneObjects(identifiers, id, mapping, DuplicateRecordCloning.Ignore, deferXlation, this);
        }

        /// <summary>Clones each object under the owner: entities into a block, records into a table, others into a dictionary.</summary>
        private void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId ownerId, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation, Database destination)
        {
            mapping.OriginalDatabase = this;
            mapping.DestinationDatabase = destination;
            mapping.DuplicateRecordCloning = cloning;
            var owner = destination.Find(ownerId.OldId);
            if (owner == null)
                throw new Exception(ErrorStatus.InvalidOwnerObject);
            foreach (var sourceId in identifiers)
            {
                var source = Find(sourceId.OldId);
                if (source == null || source.IsErased)
                    continue;
                ObjectId cloneId;
                switch (owner)
                {
                    case BlockTableRecord btr when source is Entity entity:
                        var copy = (Entity)entity.Clone();
                        if (destination != this)
                            CopyLayer(entity.Layer, destination);
                        cloneId = btr.AppendEntity(copy);
                        break;
                    case SymbolTable table when source is SymbolTableRecord record:
                        var existing = table.Lookup(record.Name);
                        if (!existing.IsNull && cloning != DuplicateRecordCloning.Replace)
                        {
                            mapping.Add(new IdPair(sourceId, existing, false, true, true));
                            continue;
                        }
                        var replaced = existing.IsNull ? null : destination.Find(existing.OldId);
                        if (replaced != null)
                            replaced.isErased = true;
                        cloneId = table.Add((SymbolTableRecord)record.Clone());
                        // A replacing clone takes the replaced record's id, so what referred to that record
                        // (a block's inserts) now refers to the clone; a replaced block's entities go with it.
                        if (replaced != null)
                        {
                            destination.SwapIds(replaced, destination.Find(cloneId.OldId));
                            cloneId = existing;
                            if (replaced is BlockTableRecord replacedBlock)
                                foreach (var e in replacedBlock.Entities().ToList())
                                    e.isErased = true;
                        }
                        // A block definition brings its entities along.
                        if (record is BlockTableRecord sourceBlock && destination.Find(cloneId.OldId) is BlockTableRecord targetBlock)
                        {
                            foreach (var e in sourceBlock.Entities().ToList())
                            {
                                if (destination != this)
                                    CopyLayer(e.Layer, destination);
                                targetBlock.AppendEntity((Entity)e.Clone());
                            }
                        }
                        break;
                    case DBDictionary dict:
                        var sourceDict = Find(source.OwnerId.OldId) as DBDictionary;
                        string key = sourceDict != null && sourceDict.values.Contains(sourceId) ? sourceDict.NameAt(sourceId) : source.Handle.ToString();
                        if (dict.Contains(key) && cloning != DuplicateRecordCloning.Replace)
                        {
                            mapping.Add(new IdPair(sourceId, dict.GetAt(key), false, true, true));
                            continue;
                        }
                        cloneId = dict.SetAt(key, (DBObject)source.Clone());
                        break;
                    default:
                        throw new Exception(ErrorStatus.InvalidOwnerObject);
                }
                mapping.Add(new IdPair(sourceId, cloneId, true, true, true));
            }
        }

        private void CopyLayer(string name, Database destination)
        {
            var target = destination.Find(destination.LayerTableId.OldId) as LayerTable;
            var source = Find(LayerTableId.OldId) as LayerTable;
            if (target == null || source == null || target.Has(name))
                return;
            var rec = Find(source.Lookup(name).OldId) as LayerTableRecord;
            var copy = rec != null ? (LayerTableRecord)rec.Clone() : new LayerTableRecord { Name = name };
            if (rec != null)
                copy.LinetypeObjectId = SymbolUtilityServices.GetLinetypeContinuousId(destination);
            target.Add(copy);
        }

        /// <summary>Leaves in the collection only the ids no other object refers to (by id, or by layer/linetype name).</summary>
        public void Purge(ObjectIdCollection ids)
        {
            var used = new HashSet<ObjectId>();
            var usedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var obj in objects.Values.ToList())
            {
                if (obj.IsErased)
                    continue;
                if (obj is Entity e)
                {
                    usedNames.Add(e.Layer);
                    usedNames.Add(e.Linetype);
                }
                // This stub decides whether an object is in use by reading its ObjectId-typed
                // properties by reflection and by matching entity layer and linetype names, not by
                // AutoCAD's own tracking of references.
                foreach (var p in obj.GetType().GetProperties())
                {
                    if (p.PropertyType != typeof(ObjectId) || p.GetIndexParameters().Length > 0 || p.Name == nameof(DBObject.ObjectId) || p.Name == nameof(DBObject.OwnerId) || p.Name == "BlockId")
                        continue;
                    try
                    {
                        used.Add((ObjectId)p.GetValue(obj));
                    }
                    catch (System.Reflection.TargetInvocationException)
                    {
                    }
                }
            }
            used.Add(Clayer);
            used.Add(Celtype);
            used.Add(Textstyle);
            used.Add(Dimstyle);
            for (int i = ids.Count - 1; i >= 0; i--)
            {
                var obj = Find(ids[i].OldId);
                bool inUse = used.Contains(ids[i])
                    || obj is SymbolTableRecord rec && (usedNames.Contains(rec.Name) || rec is BlockTableRecord btr && btr.IsLayout || rec.Name == "0"
                        || rec is LinetypeTableRecord && (rec.Name == "ByLayer" || rec.Name == "ByBlock" || rec.Name == "Continuous"));
                if (inUse)
                    ids.RemoveAt(i);
            }
        }

        /// <summary>The paper-space viewport entity; this host keeps none.</summary>
        public ObjectId PaperSpaceVportId => ObjectId.Null;

        /// <summary>Gives two objects of this database each other's ids (and handles).</summary>
        internal void SwapIds(DBObject a, DBObject b)
        {
            long ha = a.handle, hb = b.handle;
            objects[ha] = b;
            objects[hb] = a;
            a.handle = hb;
            b.handle = ha;
            var owner = a.ownerId;
            a.ownerId = b.ownerId;
            b.ownerId = owner;
        }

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
        public event DatabaseIOEventHandler BeginSave;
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

            var vpt = new ViewportTable();
            ViewportTableId = AddObject(vpt, ObjectId.Null);
            vpt.Add(new ViewportTableRecord { Name = "*Active" });
            ViewTableId = AddObject(new ViewTable(), ObjectId.Null);
            UcsTableId = AddObject(new UcsTable(), ObjectId.Null);

            NamedObjectsDictionaryId = AddObject(new DBDictionary(), ObjectId.Null);
            EnsureNamedDictionaries();
            LayoutManager.EnsureLayouts(this);

            foreach (var obj in objects.Values)
                obj.openMode = OpenMode.ForRead;
        }

        /// <summary>
        /// This stub ignores the open mode, code-page and password arguments. It reads a text file
        /// through DrawingFile, not a DWG file as AutoCAD does.
        /// </summary>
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

        /// <summary>
        /// Empty in this stub, because ReadFile loads every object and closes the stream at once;
        /// in AutoCAD, CloseInput loads the remaining objects and can close the file.
        /// </summary>
        public void CloseInput(bool closeFile) { }

        public void SaveAs(string fileName, DwgVersion version)
        {
            SaveAs(fileName, false, version, null);
        }

        /// <summary>
        /// The security argument is ignored in this stub, and the version is only recorded. AutoCAD
        /// writes a DWG file in the format of the given version.
        /// </summary>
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

        /// <summary>
        /// Empty in this stub, because Extmin and Extmax are worked out from model space on each
        /// read; in AutoCAD, UpdateExt recomputes the stored extents.
        /// </summary>
        public void UpdateExt(bool bBestFit) { }

        /// <summary>Whether changes are recorded for undo; this database keeps no undo history either way.</summary>
        public bool UndoRecording { get; private set; } = true;

        public void DisableUndoRecording(bool disable) => UndoRecording = !disable;

        /// <summary>Erases the model-space polylines without vertices and texts without text.</summary>
        public void EraseEmptyObjects(int flags)
        {
            foreach (var obj in objects.Values.ToList())
            {
                if (obj.isErased)
                    continue;
                if ((obj is Polyline pl && pl.NumberOfVertices == 0) || (obj is DBText t && string.IsNullOrEmpty(t.TextString)))
                    obj.Erase();
            }
        }

        /// <summary>Drops the erased objects named from the database for good.</summary>
        public void ReclaimMemoryFromErasedObjects(ObjectIdCollection erasedObjects)
        {
            foreach (ObjectId id in erasedObjects)
            {
                var obj = Find(id.OldId);
                if (obj != null && obj.isErased)
                    Remove(obj);
            }
        }

        protected override void Dispose(bool disposing)
        {
            DatabaseToBeDestroyed?.Invoke(this, new DatabaseIOEventArgs(Filename));
            base.Dispose(disposing);
        }
    }
}

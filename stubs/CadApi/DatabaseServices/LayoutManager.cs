// Stand-in for the host CAD program's API: the layouts of the working drawing and which one is current.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LayoutManager : RXObject
    {
        private static readonly ConditionalWeakTable<Database, LayoutManager> managers = new ConditionalWeakTable<Database, LayoutManager>();
        private readonly Database database;
        private string current = "Model";

        private LayoutManager(Database database)
        {
            this.database = database;
        }

        /// <summary>The layout manager of the working database.</summary>
        public static LayoutManager Current
        {
            get
            {
                var db = HostApplicationServices.WorkingDatabase;
                if (db == null)
                    throw new Exception(ErrorStatus.NoDatabase);
                return managers.GetValue(db, d => new LayoutManager(d));
            }
        }

        public event EventHandler LayoutSwitched;

        private DBDictionary Dictionary => database.Find(database.LayoutDictionaryId.OldId) as DBDictionary;

        public int LayoutCount => Dictionary?.Count ?? 0;

        public string CurrentLayout
        {
            get => current;
            set
            {
                if (GetLayoutId(value).IsNull)
                    throw new Exception(ErrorStatus.InvalidInput, "No layout named " + value);
                current = ((Layout)database.Find(GetLayoutId(value).OldId)).LayoutName;
                database.TileMode = current.Equals("Model", StringComparison.OrdinalIgnoreCase);
                LayoutSwitched?.Invoke(this, EventArgs.Empty);
            }
        }

        public ObjectId GetLayoutId(string name)
        {
            var dict = Dictionary;
            if (dict == null)
                return ObjectId.Null;
            foreach (var entry in dict)
                if (database.Find(entry.Value.OldId) is Layout layout && string.Equals(layout.LayoutName, name, StringComparison.OrdinalIgnoreCase))
                    return entry.Value;
            return ObjectId.Null;
        }

        public bool LayoutExists(string name) => !GetLayoutId(name).IsNull;

        public void RenameLayout(string oldName, string newName)
        {
            var id = GetLayoutId(oldName);
            if (id.IsNull)
                throw new Exception(ErrorStatus.InvalidInput, "No layout named " + oldName);
            if (!GetLayoutId(newName).IsNull)
                throw new Exception(ErrorStatus.DuplicateRecordName, newName);
            var layout = (Layout)database.Find(id.OldId);
            database.TransactionManager.TopTransaction?.Keep(layout);
            layout.LayoutName = newName;
            Dictionary.SetName(oldName, newName);
            if (string.Equals(current, oldName, StringComparison.OrdinalIgnoreCase))
                current = newName;
        }

        /// <summary>A new paper layout with its own block.</summary>
        public ObjectId CreateLayout(string newName)
        {
            if (!GetLayoutId(newName).IsNull)
                throw new Exception(ErrorStatus.DuplicateRecordName, newName);
            var bt = (BlockTable)database.Find(database.BlockTableId.OldId);
            int n = 0;
            while (bt.Has(BlockTableRecord.PaperSpace + n))
                n++;
            var btr = new BlockTableRecord { Name = BlockTableRecord.PaperSpace + n };
            var btrId = bt.Add(btr);
            var layout = new Layout { LayoutName = newName, BlockTableRecordId = btrId, TabOrder = LayoutCount };
            var id = Dictionary.SetAt(newName, layout);
            btr.LayoutId = id;
            return id;
        }

        /// <summary>
        /// Deleting the current layout leaves its name in CurrentLayout here, while AutoCAD makes
        /// another layout current instead.
        /// </summary>
        public void DeleteLayout(string name)
        {
            var id = GetLayoutId(name);
            if (id.IsNull || string.Equals(name, "Model", StringComparison.OrdinalIgnoreCase))
                throw new Exception(ErrorStatus.InvalidInput, name);
            var layout = (Layout)database.Find(id.OldId);
            Dictionary.Remove(id);
            layout.Erase();
            database.Find(layout.BlockTableRecordId.OldId)?.Erase();
        }

        /// <summary>The viewport clipped by an entity; this host keeps no clipped viewports.</summary>
        public ObjectId GetNonRectangularViewportIdFromClipId(ObjectId clipId) => ObjectId.Null;

        /// <summary>Makes the "Model" and "Layout1" layouts of a drawing that has none.</summary>
        internal static void EnsureLayouts(Database db)
        {
            var dict = db.Find(db.LayoutDictionaryId.OldId) as DBDictionary;
            var bt = db.Find(db.BlockTableId.OldId) as BlockTable;
            if (dict == null || bt == null || dict.Count > 0)
                return;
            Add(db, dict, bt, "Model", BlockTableRecord.ModelSpace, 0, true);
            Add(db, dict, bt, "Layout1", BlockTableRecord.PaperSpace, 1, false);
        }

        private static void Add(Database db, DBDictionary dict, BlockTable bt, string name, string blockName, int tab, bool model)
        {
            var btrId = bt.Lookup(blockName);
            if (btrId.IsNull)
                return;
            var layout = new Layout { LayoutName = name, BlockTableRecordId = btrId, TabOrder = tab, ModelType = model };
            var id = db.AddObject(layout, dict.ObjectId);
            dict.keys.Add(name);
            dict.values.Add(id);
            var btr = (BlockTableRecord)db.Find(btrId.OldId);
            btr.LayoutId = id;
            // A paper layout starts with its sheet's own viewport (number 1), as drawn on a letter sheet.
            if (!model)
            {
                var sheet = new Viewport { CenterPoint = new Geometry.Point3d(5.25, 4.0, 0), Width = 10.5, Height = 8.0, On = true };
                btr.entities.Add(db.AddObject(sheet, btrId));
            }
        }
    }
}

// Stand-in for the host CAD program's API: database members for the current annotation scale, the active viewport and xref drawings.
using System.IO;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class DatabaseViewExtensions
    {
        extension(Database database)
        {
            /// <summary>The current annotation scale (the current context of the annotation scales).</summary>
            public AnnotationScale Cannoscale
            {
                get => database.ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES").CurrentContext as AnnotationScale;
                set => database.ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES").CurrentContext = value;
            }

            /// <summary>The "*Active" viewport record of model space, made on first use.</summary>
            public ObjectId CurrentViewportTableRecordId
            {
                get
                {
                    var table = (ViewportTable)database.Find(database.ViewportTableId.OldId);
                    var id = table.Has("*Active") ? table["*Active"] : ObjectId.Null;
                    if (id.IsNull)
                    {
                        id = database.AddObject(new ViewportTableRecord { Name = "*Active" }, table.ObjectId);
                        table.entries.Add(id);
                    }
                    return id;
                }
            }
        }

        /// <summary>The drawing an xref block names, read into a new database; null for a plain block or a missing file.</summary>
        public static Database GetXrefDatabase(this BlockTableRecord block, bool includeUnresolved)
        {
            if (block.XrefStatus != XrefStatus.Resolved)
                return null;
            string path = block.PathName;
            if (!Path.IsPathRooted(path) && !string.IsNullOrEmpty(block.Database?.Filename))
                path = Path.Combine(Path.GetDirectoryName(block.Database.Filename), path);
            var db = new Database(false, true);
            db.ReadDwgFile(path, FileShare.Read, true, null);
            return db;
        }
    }
}

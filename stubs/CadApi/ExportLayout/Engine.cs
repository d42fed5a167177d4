// Stand-in for the host CAD program's API: the layout export engine (a paper layout to a new drawing's model space).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    public class Engine
    {
        private static readonly Engine instance = new Engine();

        private Engine() { }

        public static Engine Instance() => instance;

        /// <summary>A new database whose model space holds copies of the layout's entities (its viewports left out).</summary>
        public Database ExportLayout(ObjectId layoutId)
        {
            var source = layoutId.Database;
            var result = new Database(true, true);
            var ids = new ObjectIdCollection();
            using (var tr = source.TransactionManager.StartTransaction())
            {
                var layout = (Layout)tr.GetObject(layoutId, OpenMode.ForRead);
                var block = (BlockTableRecord)tr.GetObject(layout.BlockTableRecordId, OpenMode.ForRead);
                foreach (ObjectId id in block)
                {
                    if (!(tr.GetObject(id, OpenMode.ForRead) is Viewport))
                        ids.Add(id);
                }
                tr.Commit();
            }
            if (ids.Count > 0)
                source.Wblock(result, ids, Geometry.Point3d.Origin, DuplicateRecordCloning.Ignore);
            return result;
        }

        /// <summary>As ExportLayout; with TreatTextAsMText each single-line text is replaced by an MText of the same text, place and height.</summary>
        public Database ExportLayout(ObjectId layoutId, CustomObjectConversionSettings settings)
        {
            var result = ExportLayout(layoutId);
            if (settings == null || !settings.TreatTextAsMText)
                return result;
            using (var tr = result.TransactionManager.StartTransaction())
            {
                var modelSpace = (BlockTableRecord)tr.GetObject(result.CurrentSpaceId, OpenMode.ForWrite);
                foreach (ObjectId id in modelSpace)
                {
                    if (!(tr.GetObject(id, OpenMode.ForWrite) is DBText text))
                        continue;
                    var mtext = new MText { Contents = text.TextString, Location = text.Position, TextHeight = text.Height, Rotation = text.Rotation };
                    mtext.SetPropertiesFrom(text);
                    modelSpace.AppendEntity(mtext);
                    tr.AddNewlyCreatedDBObject(mtext, true);
                    text.Erase();
                }
                tr.Commit();
            }
            return result;
        }
    }
}

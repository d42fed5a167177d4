/*
 * Moves the active drawing's view onto an object and makes it the pickfirst selection, or selects
 * an object and runs the properties command on it. Both methods return at once, with nothing
 * changed, when no document is active or the id is null.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.Civil.IDDA
{
    /// <summary>Brings a drawing object into view and selects it.</summary>
    public static class ObjectNavigator
    {
        public static void ZoomToObject(ObjectId id)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null || id.IsNull)
                return;
            // The document is locked for the object read and the view change. The transaction only
            // reads, so committing it ends it without changing the drawing.
            using (doc.LockDocument())
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                if (tr.GetObject(id, OpenMode.ForRead) is Entity entity && entity.Bounds is Extents3d extents)
                {
                    var view = doc.Editor.GetCurrentView();
                    view.CenterPoint = new Autodesk.AutoCAD.Geometry.Point2d((extents.MinPoint.X + extents.MaxPoint.X) / 2, (extents.MinPoint.Y + extents.MaxPoint.Y) / 2);
                    // The view spans 1.5 times the extents, with each side at least 1 unit first.
                    // A 10 by 0.2 box gives a 15 by 1.5 view, so a flat or point-like object still
                    // gets a usable window.
                    view.Width = System.Math.Max(extents.MaxPoint.X - extents.MinPoint.X, 1.0) * 1.5;
                    view.Height = System.Math.Max(extents.MaxPoint.Y - extents.MinPoint.Y, 1.0) * 1.5;
                    doc.Editor.SetCurrentView(view);
                }
                tr.Commit();
            }
            // Selection is set outside the transaction, and also when the object has no bounds, so
            // the object is selected even when the view does not move.
            doc.Editor.SetImpliedSelection(new[] { id });
        }
    
        /// <summary>Selects the object and opens the host's properties window on it.</summary>
        public static void OpenObjectProperties(ObjectId id)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null || id.IsNull)
                return;
            doc.Editor.SetImpliedSelection(new[] { id });
            // The command is queued to run after this method returns and picks up the implied
            // selection set just above. The command is not echoed.
            doc.SendStringToExecute("_PROPERTIES\n", true, false, false);
        }
}
}

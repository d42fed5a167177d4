/*
 * Draws the balance window's traverse rows as transient graphics and erases them again.
 * UpdatePreview clears the previous set first, then adds a white polyline of the input stations, a
 * polyline for the angular balance when it is on, and one for the selected adjustment. Each side
 * shot becomes a separate line from its occupied point. Every drawable added goes into one list,
 * which ClearPreview walks to erase and dispose each before emptying it.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.Civil.UiCogo.ViewModel;

namespace Autodesk.Civil.UiCogo.TransientPreview
{
    /// <summary>
    /// Shows the traverse of the balance window in the drawing as transient graphics: the input
    /// stations, the angular balance when it is on, and the selected adjustment in its colour.
    /// Side shots are drawn as lines from their stations.
    /// </summary>
    public class AdjustPreview
    {
        /// <summary>
        /// Holds every drawable now on screen; only ClearPreview takes them off.
        /// </summary>
        private readonly List<Drawable> _drawables = new List<Drawable>();

        public void ClearPreview()
        {
            var transientManager = TransientManager.CurrentTransientManager;
            foreach (var drawable in _drawables)
            {
                transientManager.EraseTransient(drawable, new IntegerCollection());
                // Disposed right after erasing, since the list is emptied next and holds the only
                // reference this class keeps.
                drawable.Dispose();
            }
            _drawables.Clear();
        }

        public void UpdatePreview(BalanceViewModel balanceViewModel)
        {
            // Clearing first stops repeated updates from stacking old previews.
            ClearPreview();
            if (balanceViewModel == null)
            {
                return;
            }

            var traverseManager = balanceViewModel.CogoTraverseManager;
            // With no input rows nothing is drawn, even when an adjustment is selected.
            if (traverseManager.InputResults == null || !traverseManager.InputResults.Any())
            {
                return;
            }

            AddTraverse(traverseManager.InputResults, System.Drawing.Color.White);
            if (balanceViewModel.IsAngularBalance && traverseManager.AngularBalanceResults != null)
            {
                AddTraverse(traverseManager.AngularBalanceResults, balanceViewModel.AdjustOptionData.AngularColor.ToWinformColor());
            }

            var selected = balanceViewModel.SelectedCogoAdjustResults;
            if (selected != null)
            {
                AddTraverse(selected.AdjustedResults, selected.BackgroudColor.ToWinformColor());
            }
        }

        private void AddTraverse(IEnumerable<AdjustedResultViewModel> rows, System.Drawing.Color color)
        {
            var cadColor = Autodesk.AutoCAD.Colors.Color.FromColor(color);
            var traverse = new Polyline();
            int vertex = 0;
            // Stations become vertices in row order and side shots are skipped, so rows S1, side
            // shot, S2 give two vertices, S1 then S2.
            foreach (var row in rows.Where(i => !(i.IsSideShot)))
            {
                traverse.AddVertexAt(vertex++, row.LocationPoint2d, 0.0, 0.0, 0.0);
            }
            traverse.Color = cadColor;
            Add(traverse);

            foreach (var sideShot in rows.Where(i => i.IsSideShot))
            {
                var line = new Line(sideShot.OccupiedPoint2d.ToPoint3d(), sideShot.LocationPoint2d.ToPoint3d());
                line.Color = cadColor;
                Add(line);
            }
        }

        private void Add(Drawable drawable)
        {
            // EraseTransient in ClearPreview is also given an empty viewport collection.
            TransientManager.CurrentTransientManager.AddTransient(drawable, TransientDrawingMode.DirectShortTerm, 128, new IntegerCollection());
            _drawables.Add(drawable);
        }
    }
}

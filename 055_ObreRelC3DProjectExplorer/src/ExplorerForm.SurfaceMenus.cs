/*
 * Builds the surface list's context-menu items and carries out their edits on the selected rows of
 * lvSurfaces. Each factory method takes its label from the localized resources and wires one click
 * handler. Each handler first saves the names and object ids of the selected rows. It may show a
 * dialog seeded from the drawing's current values, then writes the change. Descriptions are
 * written through NetApi; style, factor and rebuild changes are written in a transaction of their
 * own under a document lock. Every handler that writes finishes with refreshSurfacesAfterEdit,
 * passing the saved names so the refilled list selects the same surfaces again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        #region Surfaces - Context Menu Items

        /// <summary>
        /// Each of these wrappers passes a localized label key and one handler to
        /// addSurfaceMenuItem. The caller's isEnabled flag sets Enabled, so an item can be added
        /// but greyed out.
        /// </summary>
        private ToolStripMenuItem addSurfaceMenuItem_Description(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            return addSurfaceMenuItem(Localizer.GetString("EXUI_Menu_Set_Description_Open"), myObjectIdList, isEnabled, click_SurfaceMenuItem_Description);
        }

        private ToolStripMenuItem addSurfaceMenuItem_SurfaceStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            return addSurfaceMenuItem(Localizer.GetString("EXUI_Menu_Set_Surface_Style_Open"), myObjectIdList, isEnabled, click_SurfaceMenuItem_SurfaceStyle);
        }

        private ToolStripMenuItem addSurfaceMenuItem_CutFactor(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            return addSurfaceMenuItem(Localizer.GetString("EXUI_Menu_Set_Cut_Factor_Open"), myObjectIdList, isEnabled, click_SurfaceMenuItem_CutFactor);
        }

        private ToolStripMenuItem addSurfaceMenuItem_FillFactor(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            return addSurfaceMenuItem(Localizer.GetString("EXUI_Menu_Set_Fill_Factor_Open"), myObjectIdList, isEnabled, click_SurfaceMenuItem_FillFactor);
        }

        private ToolStripMenuItem addSurfaceMenuItem_Raise(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            return addSurfaceMenuItem(Localizer.GetString("EXUI_Menu_Raise_or_Lower_Surface_Open"), myObjectIdList, isEnabled, click_SurfaceMenuItem_Raise);
        }

        private ToolStripMenuItem addSurfaceMenuItem_Rebuild(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            return addSurfaceMenuItem(Localizer.GetString("EXUI_Menu_Rebuild_Surfaces"), myObjectIdList, isEnabled, click_SurfaceMenuItem_Rebuild);
        }

        /// <summary>
        /// As with the other categories, the Tag keeps the ids from when the menu opened, while
        /// the click handlers read the live selection of lvSurfaces.
        /// </summary>
        private static ToolStripMenuItem addSurfaceMenuItem(string text, List<ObjectId> myObjectIdList, bool isEnabled, EventHandler onClick)
        {
            // The Tag holds the caller's list object itself, not a copy, so later changes to that
            // list show through the Tag.
            ToolStripMenuItem item = new ToolStripMenuItem
            {
                Text = text,
                Tag = myObjectIdList,
                Enabled = isEnabled
            };
            // One handler is subscribed per new item, so a click runs it once.
            item.Click += onClick;
            return item;
        }

        #endregion

        #region Surfaces - Context Menu Events

        private void click_SurfaceMenuItem_Description(object sender, EventArgs e)
        {
            // With nothing selected the handler returns before any dialog opens or any write is
            // made.
            if (lvSurfaces.SelectedItems.Count == 0) { return; }
            // The names are taken before the edit so the refresh can reselect the same rows; the
            // ids drive the read and write steps.
            string[] selectedNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSurfaces);
            List<ObjectId> surfaceIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSurfaces);

            // The dialog starts from the selected surfaces' descriptions and its text goes to
            // all of them.
            string description = NetApi.GetObjectDescriptions(surfaceIds);
            // The description is passed by ref: on OK it holds the edited text. Any other result
            // leaves every surface unchanged.
            if (showEditDescriptionForm(ref description, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description")) != DialogResult.OK) { return; }

            // The same text is written to every selected surface.
            NetApi.SetObjectDescriptions(surfaceIds, description);
            refreshSurfacesAfterEdit(selectedNames);
        }

        /// <summary>
        /// The style list is offered with the first selected surface's style chosen; the style
        /// picked is given to every selected surface that is not locked.
        /// </summary>
        private void click_SurfaceMenuItem_SurfaceStyle(object sender, EventArgs e)
        {
            // This guard also keeps surfaceIds[0] below from indexing an empty list.
            if (lvSurfaces.SelectedItems.Count == 0) { return; }
            string[] selectedNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSurfaces);
            List<ObjectId> surfaceIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSurfaces);
            // Both the read phase and the write phase work on the active document's database.
            Document doc = Application.DocumentManager.MdiActiveDocument;

            // The indexer assignment means a duplicate style id overwrites the earlier name
            // instead of throwing, as Add would.
            Dictionary<ObjectId, string> styles = new Dictionary<ObjectId, string>();
            ObjectId styleId = ObjectId.Null;
            // This transaction only reads, so it is disposed without Commit.
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (KeyValuePair<ObjectId, string> style in NetApi.GetSurfaceStylesList(tr, true))
                {
                    styles[style.Key] = style.Value;
                }
                // The picker starts on the first selected surface's style. If that id does not
                // open as a Surface, styleId stays ObjectId.Null.
                if (tr.GetObject(surfaceIds[0], OpenMode.ForRead) is Surface first)
                {
                    styleId = first.StyleId;
                }
            }

            // styleId is passed by ref and holds the chosen style only when the dialog returns OK.
            if (showEditObjectIdForm(Localizer.GetString("UICaption_SetStyle"), Localizer.GetString("EXUI_Surface_Style"), ref styleId, styles) != DialogResult.OK) { return; }

            // The document lock is held only for the write phase; the reads above ran without it.
            using (doc.LockDocument())
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in surfaceIds)
                {
                    // Surfaces are opened for read and upgraded only when unlocked, so a locked
                    // surface is never opened for write and keeps its style.
                    if (tr.GetObject(id, OpenMode.ForRead) is Surface surface && !surface.Lock)
                    {
                        surface.UpgradeOpen();
                        surface.StyleId = styleId;
                    }
                }
                // Without this Commit the style changes would be discarded when the transaction is
                // disposed.
                tr.Commit();
            }
            refreshSurfacesAfterEdit(selectedNames);
        }

        private void click_SurfaceMenuItem_CutFactor(object sender, EventArgs e)
        {
            // true selects the cut factor and false the fill factor; the shared method branches on
            // this flag at every read and write.
            editVolumeSurfaceFactor(true);
        }

        private void click_SurfaceMenuItem_FillFactor(object sender, EventArgs e)
        {
            editVolumeSurfaceFactor(false);
        }

        /// <summary>
        /// Cut or fill factor of the selected volume surfaces: the dialog starts from the first
        /// volume surface's factor and the value is written to each selected volume surface.
        /// </summary>
        private void editVolumeSurfaceFactor(bool isCutFactor)
        {
            if (lvSurfaces.SelectedItems.Count == 0) { return; }
            string[] selectedNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSurfaces);
            List<ObjectId> surfaceIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSurfaces);
            Document doc = Application.DocumentManager.MdiActiveDocument;

            // The 1.0 never reaches the dialog: either a volume surface overwrites it, or the
            // method returns at the !found check.
            double factor = 1.0;
            bool found = false;
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // The scan stops at the first TIN or grid volume surface in selection order. For
                // example, with a TIN surface, then a grid volume with cut 1.2, then a TIN volume
                // with cut 0.9, the dialog opens at 1.2.
                foreach (ObjectId id in surfaceIds)
                {
                    DBObject obj = tr.GetObject(id, OpenMode.ForRead);
                    if (obj is TinVolumeSurface tinVolume)
                    {
                        factor = isCutFactor ? tinVolume.CutFactor : tinVolume.FillFactor;
                        found = true;
                    }
                    else if (obj is GridVolumeSurface gridVolume)
                    {
                        factor = isCutFactor ? gridVolume.CutFactor : gridVolume.FillFactor;
                        found = true;
                    }
                    // The break keeps later volume surfaces from overwriting the seed value.
                    if (found) { break; }
                }
            }
            // If no selected surface is a volume surface, no dialog is shown and nothing is
            // written.
            if (!found) { return; }

            string prompt = Localizer.GetString(isCutFactor ? "EXUI_Edit_Cut_Factor" : "EXUI_Edit_Fill_Factor");
            // The dialog shows the factor with the explorer layout's world decimal places and
            // returns the edited value through ref.
            if (showEditDoubleForm(prompt, layoutStyle_explorerUI.WorldDecimalPlaces, ref factor, true) != DialogResult.OK) { return; }

            using (doc.LockDocument())
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // Surfaces that are not volume surfaces fall through both type tests and are left
                // unchanged. Every volume surface gets the one value entered.
                foreach (ObjectId id in surfaceIds)
                {
                    DBObject obj = tr.GetObject(id, OpenMode.ForRead);
                    if (obj is TinVolumeSurface tinVolume)
                    {
                        // The object was opened for read, so it must be upgraded before a property
                        // can be set.
                        tinVolume.UpgradeOpen();
                        if (isCutFactor) { tinVolume.CutFactor = factor; } else { tinVolume.FillFactor = factor; }
                    }
                    else if (obj is GridVolumeSurface gridVolume)
                    {
                        gridVolume.UpgradeOpen();
                        if (isCutFactor) { gridVolume.CutFactor = factor; } else { gridVolume.FillFactor = factor; }
                    }
                }
                tr.Commit();
            }
            refreshSurfacesAfterEdit(selectedNames);
        }

        /// <summary>
        /// Rebuilds the selected surfaces. A surface that refuses the rebuild is skipped, so the
        /// others are still rebuilt.
        /// </summary>
        private void click_SurfaceMenuItem_Rebuild(object sender, EventArgs e)
        {
            // With nothing selected, no lock or transaction is started.
            if (lvSurfaces.SelectedItems.Count == 0) { return; }
            string[] selectedNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSurfaces);
            List<ObjectId> surfaceIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvSurfaces);
            Document doc = Application.DocumentManager.MdiActiveDocument;

            using (doc.LockDocument())
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in surfaceIds)
                {
                    // Opened for write at once because Rebuild changes the surface.
                    if (tr.GetObject(id, OpenMode.ForWrite) is Surface surface)
                    {
                        try
                        {
                            surface.Rebuild();
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception)
                        {
                        }
                    }
                }
                // Commit runs even when some rebuilds threw, so the surfaces that did rebuild keep
                // the result.
                tr.Commit();
            }
            refreshSurfacesAfterEdit(selectedNames);
        }

        /// <summary>
        /// Refills the surface list keeping its filters and the selection, then brings dynamic
        /// object sets up to date.
        /// </summary>
        private void refreshSurfacesAfterEdit(string[] selectedNames)
        {
            // The list is refilled with the preference flags for TIN, grid, TIN volume and grid
            // volume surfaces. selectedNames marks the rows to select again.
            fillSurfaceListView(false, lvSurfaces, tCtrlSurfaces, ssSurfaces, selectedNames, lvSurfacesMenu,
                preferencesStyle.ShowTinSurfaces, preferencesStyle.ShowGridSurfaces,
                preferencesStyle.ShowTinVolumeSurfaces, preferencesStyle.ShowGridVolumeSurfaces,
                true, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        #endregion
    }
}

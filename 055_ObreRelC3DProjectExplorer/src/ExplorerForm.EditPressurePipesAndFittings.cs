/*
 * Edits pressure pipe and pressure fitting properties chosen in the explorer's list views, then
 * refreshes the cached rows those lists show. A double-click turns the clicked column's Tag into
 * an editable parameter, blocks positive-tag edits on objects referenced through a data shortcut,
 * and passes the one selected ObjectId to the matching edit method. Name and description edits
 * repeat their dialog until the setter accepts the text. Style, reference alignment and reference
 * surface edits write the choice to every valid id inside one document lock and transaction,
 * committed only on OK. After an OK, the cache update rebuilds the selected rows, pushes part
 * names into the cached pipes and run samples, and refreshes totals, the pressure view and stale
 * dynamic object sets.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Linq;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.GraphicsInterface;

using Autodesk.Aec;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;

using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

using Telerik.WinControls.UI;


using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns Cancel for an empty list or an unhandled parameter, otherwise the result of the
        /// last dialog shown. Name is handled only for exactly one id: with several ids the Name
        /// branch is skipped, no later branch matches, and Cancel comes back without any dialog.
        /// </summary>
        private DialogResult editPressurePipes(List<ObjectId> pipeIds, EditableParams.PressurePipeParams paramType)
        {
            var activeCDoc = CivilApplication.ActiveDocument;
            // Used to lock the document and start the transactions in the style and reference
            // branches.
            var activeADoc = Application.DocumentManager.MdiActiveDocument;

            // Any path that shows no dialog reports Cancel, so callers skip their cache refresh.
            var result = DialogResult.Cancel;

            if (pipeIds.Count == 0)
            {
                return result;
            }

            if (paramType == EditableParams.PressurePipeParams.Name)
            {
                if (pipeIds.Count == 1)
                {
                    var origString = NetApi.GetCivil3DObjectNameByObjectId(pipeIds[0]);

                    var validEntry = false;

                    // Reopens the dialog until SetObjectName returns true. A non-OK result leaves
                    // at once, and this method writes nothing.
                    while (validEntry == false)
                    {
                        result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Pipe_Name"),
                            ref origString, true);

                        if (result != DialogResult.OK)
                        {
                            return result;
                        }

                        // origString goes by ref, so whatever the dialog writes back is what is
                        // stored and what a retry shows. The pattern matches a non-empty string
                        // containing none of the listed characters, such as angle brackets, slash,
                        // backslash, plus, quotes, colon and semicolon.
                        validEntry = NetApi.SetObjectName(pipeIds[0], origString, "^[^<>/\\\\+\":;=|,*?']+$");
                    }

                    return result;
                }
            }

            if (paramType == EditableParams.PressurePipeParams.Description)
            {
                // One combined string is built for all ids, so a single dialog covers a
                // multi-selection.
                var origString = NetApi.GetObjectDescriptions(pipeIds);

                var validEntry = false;

                while (validEntry == false)
                {
                    result = showEditDescriptionForm(ref origString, true,
                        Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));

                    if (result != DialogResult.OK)
                    {
                        return result;
                    }

                    // The same text goes to every id. A false return shows the dialog again with
                    // the current text.
                    validEntry = NetApi.SetObjectDescriptions(pipeIds, origString);
                }

                return result;
            }

            if (paramType == EditableParams.PressurePipeParams.ObjectStyle)
            {
                // The lock covers the ForWrite opens below. The transaction commits only on OK, so
                // a cancelled dialog disposes it and nothing changes.
                using (var docLock = activeADoc.LockDocument())
                {
                    using (var tr = activeADoc.Database.TransactionManager.StartTransaction())
                    {
                        // Styles come as a positional list of id/name pairs. The dialog returns a
                        // position, which is mapped back into this list below.
                        var styles = NetApi.GetPressurePipeStylesList(tr, true);

                        var styleNames = new Dictionary<int, string>();

                        // Stays 0, the first style, if the first id is not a PressurePipe or its
                        // style is not in the list.
                        var selectedIndex = 0;

                        // Only the first id decides which style is preselected, so a mixed
                        // selection opens on pipe 0's style.
                        using (var pressurePipe = tr.GetObject(pipeIds[0], OpenMode.ForRead) as PressurePipe)
                        {
                            if (pressurePipe != null)
                            {
                                // Starting at -1 makes the first key 0, so the keys follow list
                                // order. For example, three styles get keys 0, 1 and 2, and a pipe
                                // using the second style sets selectedIndex to 1.
                                var ind = -1;

                                foreach (var style in styles)
                                {
                                    ind++;

                                    // The loop runs only inside the null check, so styleNames
                                    // stays empty when the first id is not a PressurePipe.
                                    styleNames.Add(ind, style.Value);

                                    if (style.Key == pressurePipe.StyleId)
                                    {
                                        selectedIndex = ind;
                                    }
                                }
                            }
                        }

                        result = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), 
                            Localizer.GetString("LAYS_Pipe_Style"),
                            ref selectedIndex, styleNames, true);

                        if (result == DialogResult.OK)
                        {
                            foreach (var pipeId in pipeIds)
                            {
                                // Invalid ids are skipped rather than failing the batch. Every
                                // valid id gets the same style.
                                if (NetApi.IsValidObjectId(pipeId))
                                {
                                    using (var pressurePipe = tr.GetObject(pipeId, OpenMode.ForWrite) as PressurePipe)
                                    {
                                        // Uses the position chosen in the dialog, which matches
                                        // list order as built above.
                                        pressurePipe.StyleId = styles[selectedIndex].Key;
                                    }
                                }
                            }

                            tr.Commit();
                        }
                    }
                }

                return result;
            }

            if (paramType == EditableParams.PressurePipeParams.ReferenceAlignment)
            {
                using (var docLock = activeADoc.LockDocument())
                {
                    using (var tr = activeADoc.Database.TransactionManager.StartTransaction())
                    {
                        var alignments = NetApi.GetAlignmentDictionary(tr, true);

                        // Stays ObjectId.Null when the first pipe has no valid reference
                        // alignment.
                        ObjectId selectedItem = ObjectId.Null;

                        // The first pipe's current alignment is preselected for the whole
                        // selection.
                        using (var pressurePipe = tr.GetObject(pipeIds[0], OpenMode.ForRead) as PressurePipe)
                        {
                            if (NetApi.IsValidObjectId(pressurePipe.ReferenceAlignmentId))
                            {
                                selectedItem = pressurePipe.ReferenceAlignmentId;
                            }
                        };

                        // selectedItem goes by ref, so the value left after the dialog is what
                        // gets applied.
                        result = showEditObjectIdForm(Localizer.GetString("LAYS_Reference_Alignment"),
                            Localizer.GetString("EXUI_Set_Reference_Alignment"),
                            ref selectedItem, alignments);

                        if (result == DialogResult.OK)
                        {
                            foreach (var pipeId in pipeIds)
                            {
                                if (NetApi.IsValidObjectId(pipeId))
                                {
                                    using (var pressurePipe = tr.GetObject(pipeId, OpenMode.ForWrite) as PressurePipe)
                                    {
                                        // The value in selectedItem after OK is written as is to
                                        // every valid pipe.
                                        pressurePipe.ReferenceAlignmentId = selectedItem;
                                    }
                                }
                            }

                            tr.Commit();
                        }
                    }
                }

                return result;
            }

            if (paramType == EditableParams.PressurePipeParams.ReferenceSurface)
            {
                using (var docLock = activeADoc.LockDocument())
                {
                    using (var tr = activeADoc.Database.TransactionManager.StartTransaction())
                    {
                        // Same pattern as the alignment branch, with choices drawn from TIN and
                        // grid surfaces.
                        var surfaces = NetApi.GetTinAndGridSurfaceDictionary(tr, true);

                        ObjectId selectedItem = ObjectId.Null;

                        using (var pressurePipe = tr.GetObject(pipeIds[0], OpenMode.ForRead) as PressurePipe)
                        {
                            if (NetApi.IsValidObjectId(pressurePipe.ReferenceSurfaceId))
                            {
                                selectedItem = pressurePipe.ReferenceSurfaceId;
                            }
                        };

                        result = showEditObjectIdForm(Localizer.GetString("LAYS_Reference_Surface"),
                            Localizer.GetString("EXUI_Set_Reference_Surface"),
                            ref selectedItem, surfaces);

                        if (result == DialogResult.OK)
                        {
                            foreach (var pipeId in pipeIds)
                            {
                                if (NetApi.IsValidObjectId(pipeId))
                                {
                                    using (var pressurePipe = tr.GetObject(pipeId, OpenMode.ForWrite) as PressurePipe)
                                    {
                                        // Every valid pipe receives the one surface held in
                                        // selectedItem after the dialog.
                                        pressurePipe.ReferenceSurfaceId = selectedItem;
                                    }
                                }
                            }

                            tr.Commit();
                        }
                    }
                }

                return result;
            }

            // Reached for Name with more than one id, or for a parameter without a branch above.
            return result;
        }

        private void updatePressurePipesListCache()
        {
            // Maps each refreshed part's id to its current name for the propagation step after the
            // transaction.
            var modifiedParts = new Dictionary<ObjectId, string>();

            // The transaction only reads and is disposed without a commit.
            using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Passed by ref to every details call, so whatever alignment those calls leave
                // here is disposed once after the loop.
                Alignment? tmpAlignment = null;

                // Selected indices index the cache list directly, so the cache and the list view
                // rows must stay in the same order.
                foreach (var selIndex in lvPressurePipes.SelectedIndices)
                {
                    // Ids that are no longer valid keep their old cached entry.
                    if (NetApi.IsValidObjectId(pressurePipes_forMainUI[(int)selIndex].ObjectId))
                    {
                        using (var pressurePipe = tr.GetObject(pressurePipes_forMainUI[(int)selIndex].ObjectId, OpenMode.ForRead) as PressurePipe)
                        {
                            // Replaces the cached entry in place with freshly read details.
                            pressurePipes_forMainUI[(int)selIndex] = NetApi.GetPressurePipeDetails(tr, pressurePipe,
                                ref tmpAlignment, layoutStyle_explorerUI);

                            // The ContainsKey guard keeps Add from throwing if an id appears more
                            // than once.
                            if (!modifiedParts.ContainsKey(pressurePipe.ObjectId))
                            {
                                modifiedParts.Add(pressurePipe.ObjectId, pressurePipe.Name);
                            }
                        }
                    }
                }

                if (tmpAlignment != null)
                {
                    tmpAlignment.Dispose();
                }
            }

            // Entries outside the selection whose start or end part, or run sample, refers to a
            // refreshed part get its new name.
            applyModifiedPartsToPressurePipes(modifiedParts);
            
            // Invalidate repaints the replaced rows, and Select gives focus back to the list.
            lvPressurePipes.Invalidate();
            lvPressurePipes.Select();

            // Totals are recomputed from the whole cache, not only the selected rows.
            var listOfRows = pressurePipes_forMainUI.Select(o => o.ToArray(layoutStyle_explorerUI));

            CvxListViewTools.AddTotalsRowToStatusStrip(listOfRows, ssPressurePipes,
                layoutStyle_explorerUI.PressurePipeDataColumns, layoutStyle_explorerUI, totalsImage);

            // Redraws with the stored drag coordinates so the view keeps its position.
            redrawPressureView(pressureView_DragCoords, false);

            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Matches by id only. Entries whose ids are absent keep their names, and an empty
        /// dictionary changes nothing.
        /// </summary>
        private void applyModifiedPartsToPressurePipes(Dictionary<ObjectId, string> modifiedParts)
        {
            foreach (var pipe in pressurePipes_forMainUI)
            {
                if (modifiedParts.ContainsKey(pipe.StartPartId))
                {
                    pipe.StartPartName = modifiedParts[pipe.StartPartId];
                }

                if (modifiedParts.ContainsKey(pipe.EndPartId))
                {
                    pipe.EndPartName = modifiedParts[pipe.EndPartId];
                }
            }

            // Run samples match on their own ObjectId, not on start or end part ids.
            foreach (var sample in pressurePipeRunSamples_forMainUI)
            {
                if (modifiedParts.ContainsKey(sample.ObjectId))
                {
                    sample.PartName = modifiedParts[sample.ObjectId];
                }
            }
        }

        private void lvPressureFittings_DoubleClick(object sender, System.EventArgs e)
        {
            // A negative index means the click hit no column, and nothing happens.
            var colIndex = CvxListViewTools.GetHitListViewColumnIndex(lvPressureFittings);

            if (colIndex < 0)
            {
                return;
            }

            // The Tag holds a signed field id. Its absolute value selects the parameter, and only
            // a positive id is blocked for data-shortcut objects. For example, Tags 3 and -3 both
            // edit parameter 3, but only -3 proceeds on a referenced object.
            var fieldId = (int)lvPressureFittings.Columns[colIndex].Tag;
            var fieldParam = (EditableParams.PressureFittingParams)Math.Abs(fieldId);

            var objIdOfSelectedItem = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPressureFittings);

            if (NetApi.IsObjectReferencedFromDataShortcut(objIdOfSelectedItem) && fieldId > 0)
            {
                return;
            }

            // The edit method takes a list, so the one selected id is wrapped.
            var result = editPressureFittings(new List<ObjectId>() { objIdOfSelectedItem }, fieldParam);

            if (result != DialogResult.OK)
            {
                return;
            }

            // The cache is refreshed only after an OK, so a cancelled edit leaves the list
            // untouched.
            updatePressureFittingsListCache();
        }

        /// <summary>
        /// Mirrors editPressurePipes for fittings: Cancel for an empty list, Name only for a single
        /// id, and style or reference edits written to every valid id in one transaction committed
        /// on OK.
        /// </summary>
        private DialogResult editPressureFittings(List<ObjectId> fittingIds, EditableParams.PressureFittingParams paramType)
        {
            var activeCDoc = CivilApplication.ActiveDocument;
            var activeADoc = Application.DocumentManager.MdiActiveDocument;

            var result = DialogResult.Cancel;

            if (fittingIds.Count == 0)
            {
                return result;
            }

            if (paramType == EditableParams.PressureFittingParams.Name)
            {
                if (fittingIds.Count == 1)
                {
                    var origString = NetApi.GetCivil3DObjectNameByObjectId(fittingIds[0]);

                    var validEntry = false;

                    // Repeats until SetObjectName accepts the text. A non-OK dialog result returns
                    // at once.
                    while (validEntry == false)
                    {
                        result = showEditStringForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Fitting_Name"),
                            ref origString, true);

                        if (result != DialogResult.OK)
                        {
                            return result;
                        }

                        validEntry = NetApi.SetObjectName(fittingIds[0], origString, "^[^<>/\\\\+\":;=|,*?']+$");
                    }

                    return result;
                }
            }

            if (paramType == EditableParams.PressureFittingParams.Description)
            {
                var origString = NetApi.GetObjectDescriptions(fittingIds);

                var validEntry = false;

                while (validEntry == false)
                {
                    result = showEditDescriptionForm(ref origString, true,
                        Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));

                    if (result != DialogResult.OK)
                    {
                        return result;
                    }

                    // A false return reopens the description dialog.
                    validEntry = NetApi.SetObjectDescriptions(fittingIds, origString);
                }

                return result;
            }

            if (paramType == EditableParams.PressureFittingParams.ObjectStyle)
            {
                using (var docLock = activeADoc.LockDocument())
                {
                    using (var tr = activeADoc.Database.TransactionManager.StartTransaction())
                    {
                        var styles = NetApi.GetPressureFittingStylesList(tr, true);

                        var styleNames = new Dictionary<int, string>();

                        // Stays 0 when the first id is not a PressureFitting or its style is
                        // missing from the list.
                        var selectedIndex = 0;

                        using (var pressureFitting = tr.GetObject(fittingIds[0], OpenMode.ForRead) as PressureFitting)
                        {
                            if (pressureFitting != null)
                            {
                                var ind = -1;

                                // Builds position keys in list order so the chosen position maps
                                // back into styles below.
                                foreach (var style in styles)
                                {
                                    ind++;

                                    styleNames.Add(ind, style.Value);

                                    if (style.Key == pressureFitting.StyleId)
                                    {
                                        selectedIndex = ind;
                                    }
                                }
                            }
                        }

                        result = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), 
                            Localizer.GetString("LAYS_Fitting_Style"),
                            ref selectedIndex, styleNames, true);

                        if (result == DialogResult.OK)
                        {
                            foreach (var fittingId in fittingIds)
                            {
                                if (NetApi.IsValidObjectId(fittingId))
                                {
                                    using (var pressureFitting = tr.GetObject(fittingId, OpenMode.ForWrite) as PressureFitting)
                                    {
                                        // Relies on the dialog position matching list order.
                                        // Invalid ids were skipped above.
                                        pressureFitting.StyleId = styles[selectedIndex].Key;
                                    }
                                }
                            }

                            tr.Commit();
                        }
                    }
                }

                return result;
            }

            if (paramType == EditableParams.PressureFittingParams.ReferenceAlignment)
            {
                using (var docLock = activeADoc.LockDocument())
                {
                    using (var tr = activeADoc.Database.TransactionManager.StartTransaction())
                    {
                        var alignments = NetApi.GetAlignmentDictionary(tr, true);

                        // Stays ObjectId.Null when the first fitting has no valid reference
                        // alignment.
                        ObjectId selectedItem = ObjectId.Null;

                        using (var pressureFitting = tr.GetObject(fittingIds[0], OpenMode.ForRead) as PressureFitting)
                        {
                            if (NetApi.IsValidObjectId(pressureFitting.ReferenceAlignmentId))
                            {
                                selectedItem = pressureFitting.ReferenceAlignmentId;
                            }
                        };

                        result = showEditObjectIdForm(Localizer.GetString("LAYS_Reference_Alignment"),
                            Localizer.GetString("EXUI_Set_Reference_Alignment"),
                            ref selectedItem, alignments);

                        if (result == DialogResult.OK)
                        {
                            foreach (var fittingId in fittingIds)
                            {
                                if (NetApi.IsValidObjectId(fittingId))
                                {
                                    using (var pressureFitting = tr.GetObject(fittingId, OpenMode.ForWrite) as PressureFitting)
                                    {
                                        // Every valid fitting gets the value selectedItem holds
                                        // after OK.
                                        pressureFitting.ReferenceAlignmentId = selectedItem;
                                    }
                                }
                            }

                            tr.Commit();
                        }
                    }
                }

                return result;
            }

            if (paramType == EditableParams.PressureFittingParams.ReferenceSurface)
            {
                using (var docLock = activeADoc.LockDocument())
                {
                    using (var tr = activeADoc.Database.TransactionManager.StartTransaction())
                    {
                        var surfaces = NetApi.GetTinAndGridSurfaceDictionary(tr, true);

                        // Starts as ObjectId.Null and takes the first fitting's surface only if
                        // that id is valid.
                        ObjectId selectedItem = ObjectId.Null;

                        using (var pressureFitting = tr.GetObject(fittingIds[0], OpenMode.ForRead) as PressureFitting)
                        {
                            if (NetApi.IsValidObjectId(pressureFitting.ReferenceSurfaceId))
                            {
                                selectedItem = pressureFitting.ReferenceSurfaceId;
                            }
                        };

                        result = showEditObjectIdForm(Localizer.GetString("LAYS_Reference_Surface"),
                            Localizer.GetString("EXUI_Set_Reference_Surface"),
                            ref selectedItem, surfaces);

                        if (result == DialogResult.OK)
                        {
                            foreach (var fittingId in fittingIds)
                            {
                                if (NetApi.IsValidObjectId(fittingId))
                                {
                                    using (var pressureFitting = tr.GetObject(fittingId, OpenMode.ForWrite) as PressureFitting)
                                    {
                                        // The same surface goes to every valid fitting, then one
                                        // commit stores them all.
                                        pressureFitting.ReferenceSurfaceId = selectedItem;
                                    }
                                }
                            }

                            tr.Commit();
                        }
                    }
                }

                return result;
            }

            // Reached for Name with several ids, or for a parameter without a branch.
            return result;
        }

        private void updatePressureFittingsListCache()
        {
            var modifiedParts = new Dictionary<ObjectId, string>();

            using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Shared by ref across the details calls and disposed once after the loop.
                Alignment? tmpAlignment = null;

                // Selected indices are used as cache positions, so the list rows and cache must
                // stay aligned.
                foreach (var selIndex in lvPressureFittings.SelectedIndices)
                {
                    if (NetApi.IsValidObjectId(pressureFittings_forMainUI[(int)selIndex].ObjectId))
                    {
                        using (var pressureFitting = tr.GetObject(pressureFittings_forMainUI[(int)selIndex].ObjectId, OpenMode.ForRead)
                            as PressureFitting)
                        {
                            pressureFittings_forMainUI[(int)selIndex] = NetApi.GetPressureFittingDetails(tr, pressureFitting,
                                ref tmpAlignment, layoutStyle_explorerUI);

                            // The guard stops Add from throwing if the same fitting id repeats.
                            if (!modifiedParts.ContainsKey(pressureFitting.ObjectId))
                            {
                                modifiedParts.Add(pressureFitting.ObjectId, pressureFitting.Name);
                            }
                        }
                    }
                }

                if (tmpAlignment != null)
                {
                    tmpAlignment.Dispose();
                }
            }

            // Fitting names are pushed into the pipe cache, so pipes whose start or end part is a
            // refreshed fitting, and matching run samples, show the current name.
            applyModifiedPartsToPressurePipes(modifiedParts);

            lvPressureFittings.Invalidate();
            lvPressureFittings.Select();

            // Totals are recomputed from every cached fitting.
            var listOfRows = pressureFittings_forMainUI.Select(o => o.ToArray(layoutStyle_explorerUI));

            CvxListViewTools.AddTotalsRowToStatusStrip(listOfRows, ssPressureFittings,
                layoutStyle_explorerUI.PressureFittingDataColumns, layoutStyle_explorerUI, totalsImage);

            // The pressure view is redrawn so changed fittings show there too.
            redrawPressureView(pressureView_DragCoords, false);

            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Uses the same column-tag gating as the fittings handler, applied to the appurtenance
        /// list.
        /// </summary>
        private void lvPressureAppurtenances_DoubleClick(object sender, System.EventArgs e)
        {
            var colIndex = CvxListViewTools.GetHitListViewColumnIndex(lvPressureAppurtenances);

            if (colIndex < 0)
            {
                return;
            }

            var fieldId = (int)lvPressureAppurtenances.Columns[colIndex].Tag;
            // The absolute value of the Tag selects the parameter. A positive Tag blocks the edit
            // on data-shortcut objects below.
            var fieldParam = (EditableParams.PressureAppurtenanceParams)Math.Abs(fieldId);

            var objIdOfSelectedItem = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPressureAppurtenances);

            if (NetApi.IsObjectReferencedFromDataShortcut(objIdOfSelectedItem) && fieldId > 0)
            {
                return;
            }

            var result = editPressureAppurtenances(new List<ObjectId>() { objIdOfSelectedItem }, fieldParam);

            // Only an OK result leads to the refresh of the appurtenance cache.
            if (result != DialogResult.OK)
            {
                return;
            }

            updatePressureAppurtenancesListCache();
        }
    }
}

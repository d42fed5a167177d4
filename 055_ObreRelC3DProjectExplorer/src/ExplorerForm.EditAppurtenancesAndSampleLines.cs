/*
 * Handles in-place editing from the explorer's list views. A double-click finds the clicked column
 * and reads the editable-parameter enum stored in that column's Tag. It then shows a matching edit
 * dialog and writes the new value to the Civil 3D object. The affected list view is refilled and
 * processStaleDynamicObjectSetActions runs. Pressure appurtenance edits go through
 * editPressureAppurtenances, which applies one dialog result to a whole list of ids and returns
 * the dialog outcome. updatePressureAppurtenancesListCache then re-reads the selected rows into
 * the pressureAppurtenances_forMainUI cache and redraws.
 */
#nullable enable
using Autodesk.AutoCAD.DatabaseServices;
using ADSK = Autodesk.AutoCAD.Windows;
using AutoCADCore=Autodesk.AutoCAD.ApplicationServices.Core;
using Civil = Autodesk.Civil;
using Telerik.WinControls;
using Windows = System.Windows.Forms;
using Telerik.WinControls.UI;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.ApplicationServices;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm
    {
        /// <summary>
        /// Applies one edited value for the chosen parameter to every appurtenance in
        /// appurtenanceIds and returns the dialog outcome, so the caller can decide whether to
        /// refresh. The current value shown in each dialog comes from the first id. Cancel is
        /// returned for an empty list, for a Name request on more than one id, and for any
        /// parameter kind not handled below.
        /// </summary>
        private Windows.DialogResult editPressureAppurtenances(List<ObjectId> appurtenanceIds, EditableParams.PressureAppurtenanceParams paramType)
        {
            CivilDocument cdoc = CivilApplication.ActiveDocument;
            Document acDoc = AutoCADCore.Application.DocumentManager.MdiActiveDocument;
            DialogResult outcome = DialogResult.Cancel;

            // Nothing to edit; the default Cancel tells the caller not to refresh.
            if (appurtenanceIds.Count == 0)
            {
                return outcome;
            }

            // Renaming is offered for a single appurtenance only; with two or more ids a Name
            // request skips every branch and ends with Cancel.
            if (paramType == EditableParams.PressureAppurtenanceParams.Name && appurtenanceIds.Count == 1)
            {
                string value = NetApi.GetCivil3DObjectNameByObjectId(appurtenanceIds[0]);
                bool result = false;

                // Reshows the dialog, keeping the text the user typed, until SetObjectName accepts
                // it or the user leaves with anything other than OK.
                while (result == false)
                {
                    outcome = showEditStringForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Appurtenance_Name"), ref value, isEditable: true);
                    if (outcome != DialogResult.OK)
                    {
                        return outcome;
                    }
                    else
                    {
                        // The pattern accepts only non-empty names free of < > / \ + " : ; = | , *
                        // ? and the single quote.
                        result = NetApi.SetObjectName(appurtenanceIds[0], value, "^[^<>/\\\\+\":;=|,*?']+$");
                    }
                }

                return outcome;
            }

            if (paramType == EditableParams.PressureAppurtenanceParams.Description)
            {
                // The starting text is built from all selected ids, and the confirmed text is
                // written back to all of them at once.
                string value = NetApi.GetObjectDescriptions(appurtenanceIds);
                bool result = false;

                while (result == false)
                {
                    outcome = showEditDescriptionForm(ref value, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    if (outcome != DialogResult.OK)
                    {
                        return outcome;
                    }
                    else
                    {
                        // A false result loops back to the dialog with the rejected text still in
                        // value.
                        result = NetApi.SetObjectDescriptions(appurtenanceIds, value);
                    }
                }

                return outcome;
            }

            if (paramType == EditableParams.PressureAppurtenanceParams.ObjectStyle)
            {
                // The lock is held across the dialog so the later style writes can regenerate the
                // drawing.
                using (DocumentLock acLckDoc = acDoc.LockDocument()) // lock for regens
                {
                    using (Transaction tx = acDoc.Database.TransactionManager.StartTransaction())
                    {
                        // Obtain pressure appurtenance styles
                        var stylesDictionary = NetApi.GetPressureAppurtenanceStylesList(tx, doSort: true);

                        // Populate dictionary using an arbitrary style index
                        Dictionary<int, string> stylesIndexedDictionary = new Dictionary<int, string>();
                        // If the first appurtenance's style is not in the list, position 0 stays
                        // preselected; if the first id does not open as an appurtenance, no
                        // entries are added at all.
                        int actualStyleIndex = 0; // default to layer 0 if end up reaching the end of the foreach w/o breaking
                        using (Civil.DatabaseServices.PressureAppurtenance pressureAppurtenance = tx.GetObject(appurtenanceIds[0], OpenMode.ForRead) as Civil.DatabaseServices.PressureAppurtenance)
                        {
                            if (pressureAppurtenance != null)
                            {
                                // Starts at -1 and is incremented before use, so entries get keys
                                // 0, 1, 2 in the sorted order, and the chosen key is later used as
                                // a position back into stylesDictionary. For example, styles A, B,
                                // C with the appurtenance on B give {0:A, 1:B, 2:C} and preselect
                                // 1.
                                int styleIndex = -1;
                                foreach (KeyValuePair<ObjectId, string> kvp in stylesDictionary)
                                {
                                    styleIndex++;
                                    stylesIndexedDictionary.Add(styleIndex, kvp.Value);

                                    if (kvp.Key == pressureAppurtenance.StyleId)
                                    {
                                        actualStyleIndex = styleIndex;
                                    }
                                }
                            }
                        }

                        // showEditEnumForm takes the index by ref, so after OK actualStyleIndex
                        // holds the user's choice.
                        outcome = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), Localizer.GetString("LAYS_Appurtenance_Style"), ref actualStyleIndex, stylesIndexedDictionary, true);
                        if (outcome != DialogResult.OK)
                        {
                            // Returning here disposes the transaction without Commit, so nothing
                            // is written.
                            return outcome;
                        }
                        else
                        {
                            // Every id that still passes IsValidObjectId gets the style at the
                            // chosen position; other ids are passed over silently.
                            foreach (ObjectId oid in appurtenanceIds)
                            {
                                if (NetApi.IsValidObjectId(oid))
                                {
                                    using (Civil.DatabaseServices.PressureAppurtenance pressureAppurtenance = tx.GetObject(oid, OpenMode.ForWrite) as Civil.DatabaseServices.PressureAppurtenance)
                                    {
                                        pressureAppurtenance.StyleId = stylesDictionary[actualStyleIndex].Key;
                                    }
                                }
                            }

                            // A single commit covers all appurtenances, so the style change lands
                            // on all of them together.
                            tx.Commit();
                        }
                    }
                }

                return outcome;
            }

            if (paramType == EditableParams.PressureAppurtenanceParams.ReferenceAlignment)
            {
                using (DocumentLock acLckDoc = acDoc.LockDocument()) // lock for regens
                {
                    using (Transaction tx = acDoc.Database.TransactionManager.StartTransaction())
                    {
                        // Obtain alignments
                        Dictionary<ObjectId, string> stylesDictionary = NetApi.GetAlignmentDictionary(tx, true);
                        // Stays ObjectId.Null when the first appurtenance has no valid reference
                        // alignment, so the dialog opens without a preselection.
                        ObjectId valueId = ObjectId.Null;

                        using (Civil.DatabaseServices.PressureAppurtenance pressureAppurtenance = tx.GetObject(appurtenanceIds[0], OpenMode.ForRead) as Civil.DatabaseServices.PressureAppurtenance)
                        {
                            if (NetApi.IsValidObjectId(pressureAppurtenance.ReferenceAlignmentId))
                            {
                                valueId = pressureAppurtenance.ReferenceAlignmentId;
                            }
                        }

                        // The dialog picks among the alignments in the dictionary and writes the
                        // chosen id back through valueId.
                        outcome = showEditObjectIdForm(Localizer.GetString("LAYS_Reference_Alignment"), Localizer.GetString("EXUI_Set_Reference_Alignment"), ref valueId, stylesDictionary);
                        if (outcome != DialogResult.OK)
                        {
                            return outcome;
                        }
                        else
                        {
                            // The same chosen alignment id is assigned to every valid appurtenance
                            // in the list.
                            foreach (ObjectId oid in appurtenanceIds)
                            {
                                if (NetApi.IsValidObjectId(oid))
                                {
                                    using (Civil.DatabaseServices.PressureAppurtenance pressureAppurtenance = tx.GetObject(oid, OpenMode.ForWrite) as Civil.DatabaseServices.PressureAppurtenance)
                                    {
                                        pressureAppurtenance.ReferenceAlignmentId = valueId;
                                    }
                                }
                            }

                            tx.Commit();
                        }
                    }
                }

                return outcome;
            }

            if (paramType == EditableParams.PressureAppurtenanceParams.ReferenceSurface)
            {
                using (DocumentLock acLckDoc = acDoc.LockDocument()) // lock for regens
                {
                    using (Transaction tx = acDoc.Database.TransactionManager.StartTransaction())
                    {
                        // Obtain TIN & grid surfaces
                        Dictionary<ObjectId, string> stylesDictionary = NetApi.GetTinAndGridSurfaceDictionary(tx, true);
                        // Stays ObjectId.Null when the first appurtenance's reference surface is
                        // not valid, mirroring the alignment branch.
                        ObjectId valueId = ObjectId.Null;

                        using (Civil.DatabaseServices.PressureAppurtenance pressureAppurtenance = tx.GetObject(appurtenanceIds[0], OpenMode.ForRead) as Civil.DatabaseServices.PressureAppurtenance)
                        {
                            if (NetApi.IsValidObjectId(pressureAppurtenance.ReferenceSurfaceId))
                            {
                                valueId = pressureAppurtenance.ReferenceSurfaceId;
                            }
                        }

                        // Surface candidates are limited to the TIN and grid surfaces collected
                        // above.
                        outcome = showEditObjectIdForm(Localizer.GetString("LAYS_Reference_Surface"), Localizer.GetString("EXUI_Set_Reference_Surface"), ref valueId, stylesDictionary);
                        if (outcome != DialogResult.OK)
                        {
                            return outcome;
                        }
                        else
                        {
                            foreach (ObjectId oid in appurtenanceIds)
                            {
                                if (NetApi.IsValidObjectId(oid))
                                {
                                    using (Civil.DatabaseServices.PressureAppurtenance pressureAppurtenance = tx.GetObject(oid, OpenMode.ForWrite) as Civil.DatabaseServices.PressureAppurtenance)
                                    {
                                        // Each valid appurtenance gets the same surface id; the
                                        // commit below writes them all.
                                        pressureAppurtenance.ReferenceSurfaceId = valueId;
                                    }
                                }
                            }

                            tx.Commit();
                        }
                    }
                }

                return outcome;
            }

            // Unhandled editable parameter
            return outcome;
        }


        /// <summary>
        /// Refreshes the cached rows of the selected pressure appurtenances after an edit. It then
        /// pushes the changes to the pressure pipe data, the status-strip totals and the pressure
        /// view. Unselected rows, and selected rows whose id is no longer valid, keep their cached
        /// data.
        /// </summary>
        private void updatePressureAppurtenancesListCache()
        {
            // Maps each refreshed appurtenance id to its name, once per id, for
            // applyModifiedPartsToPressurePipes.
            var dictionaryNewStyles = new Dictionary<ObjectId, string>();

            using (Transaction acTrans = AutoCADCore.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // preload alignment if available
                Civil.DatabaseServices.Alignment? preloadedAlignment = null;

                // preloadedAlignment is passed by ref to each GetPressureAppurtenanceDetails call
                // so one alignment can be shared across rows. It is disposed once after the loop
                // rather than per row.
                foreach (var i in lvPressureAppurtenances.SelectedIndices)
                {
                    if (NetApi.IsValidObjectId(pressureAppurtenances_forMainUI[(int)i].ObjectId))
                    {
                        using (Civil.DatabaseServices.PressureAppurtenance acPApp = acTrans.GetObject(pressureAppurtenances_forMainUI[(int)i].ObjectId, OpenMode.ForRead) as Civil.DatabaseServices.PressureAppurtenance)
                        {
                            // Replaces the cached entry in place at the same index, so list view
                            // rows stay aligned with the cache.
                            pressureAppurtenances_forMainUI[(int)i] = NetApi.GetPressureAppurtenanceDetails(acTrans, acPApp, ref preloadedAlignment, layoutStyle_explorerUI);

                            if (!dictionaryNewStyles.ContainsKey(acPApp.ObjectId))
                            {
                                dictionaryNewStyles.Add(acPApp.ObjectId, acPApp.Name);
                            }
                        }
                    }
                }

                // Only disposed when a details call actually set it.
                if (preloadedAlignment != null)
                {
                    preloadedAlignment.Dispose();
                }
            } // dispose of transaction here

            // Runs after the transaction is disposed, using only the id-to-name map.
            applyModifiedPartsToPressurePipes(dictionaryNewStyles);
            
            // Forces the list view to repaint from the updated cache.
            lvPressureAppurtenances.Invalidate();
            lvPressureAppurtenances.Select(); // without this line, fresh clicks to the control get ignored, as if it didn't have focus

            // Totals are recomputed from every cached row, not just the refreshed ones, using the
            // explorer layout's pressure appurtenance columns.
            CvxListViewTools.AddTotalsRowToStatusStrip(from o in pressureAppurtenances_forMainUI select o.ToArray(layoutStyle_explorerUI),
                ssPressureAppurtenances, layoutStyle_explorerUI.PressureAppurtenanceDataColumns, layoutStyle_explorerUI, totalsImage);

            // Redraws the pressure view at its current drag position.
            redrawPressureView(pressureView_DragCoords, false);
            // The same closing step as each double-click editor in this file.
            processStaleDynamicObjectSetActions();
        }

        private void lvPressurePipeRunSamples_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits a numeric block reference property in the clicked column of the single selected
        /// row. It then reloads the block reference list for the block table record selected in
        /// lvBlockTableRecords.
        /// </summary>
        private void lvBlockReferences_DoubleClick(object sender, EventArgs e)
        {
            ListView lvw = lvBlockReferences;

            // Zero or several selected rows give no single target, so the click is ignored.
            if (lvw.SelectedIndices.Count != 1)
            {
                return;
            }

            int refIndex = lvw.SelectedIndices[0];
            // Column under the mouse; a negative value means no column was hit.
            int clck = CvxListViewTools.GetHitListViewColumnIndex(lvw);
            if (clck < 0)
            {
                return;
            }

            // Each column's Tag holds an int that is cast to EditableParams.BlockReferenceParams;
            // None marks a column with nothing to edit.
            int editableParamsData = (int)lvw.Columns[clck].Tag;
            string columnLabel = lvw.Columns[clck].Text;
            ObjectId blockRefId = blockReferences_forMainUI[refIndex].ObjectId;
            var paramToEdit = (EditableParams.BlockReferenceParams)editableParamsData;

            if (paramToEdit == EditableParams.BlockReferenceParams.None)
            {
                return;
            }

            DialogResult outcome = DialogResult.Cancel;

            // Only position, scale and rotation columns are edited here; any other parameter
            // leaves outcome at Cancel and skips the refresh.
            if (paramToEdit == EditableParams.BlockReferenceParams.Easting ||
                paramToEdit == EditableParams.BlockReferenceParams.Northing ||
                paramToEdit == EditableParams.BlockReferenceParams.Level ||
                paramToEdit == EditableParams.BlockReferenceParams.ScaleX ||
                paramToEdit == EditableParams.BlockReferenceParams.ScaleY ||
                paramToEdit == EditableParams.BlockReferenceParams.ScaleZ ||
                paramToEdit == EditableParams.BlockReferenceParams.Rotation)
            {
                double val = NetApi.GetBlockReferencePropertyDouble(blockRefId, paramToEdit, layoutStyle_explorerUI);
                // Shown with the layout's world decimal places; the edited value comes back
                // through val.
                outcome = showEditDoubleForm(columnLabel, layoutStyle_explorerUI.WorldDecimalPlaces, ref val, true);
                if (outcome == DialogResult.OK)
                {
                    NetApi.SetBlockReferencePropertyDouble(blockRefId, paramToEdit, val, layoutStyle_explorerUI);
                }
            }

            // The list is reloaded only after an OK edit.
            if (outcome == DialogResult.OK)
            {
                ObjectId tableRecordId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvBlockTableRecords);
                using (Transaction tx = AutoCADCore.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // Selected names are captured before reloading so fillBlockReferencesListView
                    // can reselect the same rows.
                    string[] namesSelectedBeforeRefresh = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvBlockReferences);
                    // Replaces the whole cache with a fresh read of references to the selected
                    // block table record, using the acadBlocks flags and the id held in
                    // ddBlockRefCompareTo.Tag.
                    blockReferences_forMainUI = NetApi.GetBlockReferencesByBtrId(tx, tableRecordId, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, layoutStyle_explorerUI,
                        (ObjectId)ddBlockRefCompareTo.Tag); // includes objectid for getting associated alignment station
                    fillBlockReferencesListView(blockReferences_forMainUI, false, lvBlockReferences, ssBlockReferences, selectedObjectHandles: namesSelectedBeforeRefresh, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
                }
                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Recentres all seven viewers by setting each drag coordinate from its picture box's
        /// current width and height.
        /// </summary>
        internal void ResetViewerCenterPoints()
        {
            networkView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxNetworkView.Width, pBoxNetworkView.Height);
            profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);
            featureLineView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxFeatureLineView.Width, pBoxFeatureLineView.Height);
            sectionView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSectionView.Width, pBoxSectionView.Height);
            corridorView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxCorridorView.Width, pBoxCorridorView.Height);
            assemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxAssemblyView.Width, pBoxAssemblyView.Height);
            subassemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSubassemblyView.Width, pBoxSubassemblyView.Height);
        }

        /// <summary>
        /// Edits the name or description of the selected sample line group from the clicked column.
        /// Any other column parameter leaves outcome at Cancel and refreshes nothing.
        /// </summary>
        private void lvSampleLineGroups_DoubleClick(object sender, EventArgs e)
        {
            Document docActive = AutoCADCore.Application.DocumentManager.MdiActiveDocument;
            ListView lvw = lvSampleLineGroups;
            int clck = CvxListViewTools.GetHitListViewColumnIndex(lvw);
            if (clck < 0)
            {
                return;
            }

            int editableParamsData = (int)lvw.Columns[clck].Tag;
            string columnLabel = lvw.Columns[clck].Text;
            ObjectId sampleLinesGroupId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvw);
            var paramToEdit = (EditableParams.SampleLineGroupParams)editableParamsData;

            DialogResult outcome = DialogResult.Cancel;
            
            if (paramToEdit == EditableParams.SampleLineGroupParams.Name)
            {
                // The starting name is taken from the list view cell, not from the drawing object,
                // and kept in originalValue to detect an unchanged result.
                string originalValue = lvw.SelectedItems[0].SubItems[clck].Text;
                string value = lvw.SelectedItems[0].SubItems[clck].Text;
                bool result = false;

                while (result == false)
                {
                    outcome = showEditStringForm(Localizer.GetString("UICaption_SetValue"), columnLabel, ref value, true);
                    // An unchanged name counts as nothing to do, so the method returns without
                    // writing or refreshing.
                    if (outcome != DialogResult.OK || originalValue == value)
                    {
                        return;
                    }
                    // Sample line group names use the same excluded-character pattern as
                    // appurtenances and parcels.
                    result = NetApi.SetObjectName(sampleLinesGroupId, value, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
            else if (paramToEdit == EditableParams.SampleLineGroupParams.Description)
            {
                // Obtain current value
                string originalValue = string.Empty;
                string value = string.Empty;
                // A read-only transaction just to fetch the current description; it is disposed
                // without Commit before the dialog opens.
                using (var tx = docActive.Database.TransactionManager.StartTransaction())
                {
                    using (Civil.DatabaseServices.SampleLineGroup smplLineGrp = tx.GetObject(sampleLinesGroupId, OpenMode.ForRead) as Civil.DatabaseServices.SampleLineGroup)
                    {
                        // The selected id does not open as a sample line group, so there is
                        // nothing to edit.
                        if (smplLineGrp == null)
                        {
                            return;
                        }
                        originalValue = smplLineGrp.Description;
                        value = smplLineGrp.Description;
                    }
                }

                // Proceed with edits
                bool result = false;
                while (result == false)
                {
                    outcome = showEditDescriptionForm(ref value, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    // Returns early on cancel or identical text, so the refresh below only follows
                    // a changed, accepted description.
                    if (outcome != DialogResult.OK || originalValue == value)
                    {
                        return;
                    }
                    // Retries the dialog with the typed text while the write reports failure.
                    result = NetApi.SetObjectDescription(sampleLinesGroupId, value);
                }
            }

            // Refills the group list view, passing the names currently selected in it.
            if (outcome == DialogResult.OK)
            {
                fillSampleLineGroupListView(
                    rebuildColumns: false, lvSampleLineGroups, ssSampleLineGroups,
                    selectedObjectHandles: CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSampleLineGroups), layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Edits the name, description or style of the selected sample line from the clicked
        /// column. It then refills the sample line list view under its group and asks for the
        /// section view station list to be updated.
        /// </summary>
        private void lvSampleLines_DoubleClick(object sender, EventArgs e)
        {
            Document docActive = AutoCADCore.Application.DocumentManager.MdiActiveDocument;
            ListView lvw = lvSampleLines;
            int clck = CvxListViewTools.GetHitListViewColumnIndex(lvw);
            if (clck < 0)
            {
                return;
            }

            int editableParamsData = (int)lvw.Columns[clck].Tag;
            string columnLabel = lvw.Columns[clck].Text;
            ObjectId sampleLineId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvw);
            var paramToEdit = (EditableParams.SampleLineParams)editableParamsData;

            DialogResult outcome = DialogResult.Cancel;

            if (paramToEdit == EditableParams.SampleLineParams.Name)
            {
                string originalValue = lvw.SelectedItems[0].SubItems[clck].Text;
                string value = lvw.SelectedItems[0].SubItems[clck].Text;
                bool result = false;

                while (result == false)
                {
                    outcome = showEditStringForm(Localizer.GetString("UICaption_SetValue"), columnLabel, ref value, true);
                    if (outcome != DialogResult.OK || originalValue == value)
                    {
                        return;
                    }
                    // This pattern differs from the others: it allows + and the single quote in
                    // sample line names and still excludes =.
                    result = NetApi.SetObjectName(sampleLineId, value, "^[^<>/\\\\=\":;|,*?]+$");
                }
            }
            else if (paramToEdit == EditableParams.SampleLineParams.Description)
            {
                // Obtain current value
                string originalValue = string.Empty;
                string value = string.Empty;
                // The description is read from the drawing in a short read-only transaction before
                // any dialog opens.
                using (var tx = docActive.Database.TransactionManager.StartTransaction())
                {
                    using (Civil.DatabaseServices.SampleLine smplLne = tx.GetObject(sampleLineId, OpenMode.ForRead) as Civil.DatabaseServices.SampleLine)
                    {
                        if (smplLne == null)
                        {
                            return;
                        }
                        originalValue = smplLne.Description;
                        value = smplLne.Description;
                    }
                }

                // Proceed with edits
                bool result = false;
                while (result == false)
                {
                    outcome = showEditDescriptionForm(ref value, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    if (outcome != DialogResult.OK || originalValue == value)
                    {
                        return;
                    }
                    result = NetApi.SetObjectDescription(sampleLineId, value);
                }
            }
            else if (paramToEdit == EditableParams.SampleLineParams.ObjectStyle)
            {
                // Here the sample line is opened for write before the dialog, and the lock and
                // transaction stay open while the dialog is shown.
                using (DocumentLock acLckDoc = docActive.LockDocument()) // lock for regens
                {
                    using (Transaction tx = docActive.Database.TransactionManager.StartTransaction())
                    {
                        using (Civil.DatabaseServices.SampleLine acSl = tx.GetObject(sampleLineId, OpenMode.ForWrite) as Civil.DatabaseServices.SampleLine)
                        {
                            if (acSl != null)
                            {
                                List<KeyValuePair<ObjectId, string>> stylesList = NetApi.GetSampleLineStylesList(tx, true);
                                Dictionary<int, string> dicStyles = new Dictionary<int, string>();
                                // Position 0 is preselected when the line's current style is not
                                // among the listed styles.
                                int actualStyleIndex = 0;
                                int index = -1;
                                // Keys are positions in stylesList, so the chosen index maps
                                // straight back to a style id below.
                                foreach (KeyValuePair<ObjectId, string> kvp in stylesList)
                                {
                                    index++;
                                    dicStyles.Add(index, kvp.Value);

                                    if (kvp.Key == acSl.StyleId)
                                    {
                                        actualStyleIndex = index;
                                    }
                                }

                                outcome = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), columnLabel, ref actualStyleIndex, dicStyles, true);
                                if (outcome != DialogResult.OK)
                                {
                                    // Leaves without Commit, so the write-opened sample line is
                                    // left unchanged.
                                    return;
                                }

                                // The style at the chosen position replaces the current one, even
                                // if it is the same style.
                                acSl.StyleId = stylesList[actualStyleIndex].Key;

                                tx.Commit();
                            }
                        }
                    }
                }

            }

            if (outcome == DialogResult.OK)
            {
                // Reselects by the name of the double-clicked row and passes
                // sectionView_sectionLines by ref, along with the request to update the station
                // list.
                fillSampleLineListView(
                    rebuildColumns: false, myParentLv: lvSampleLineGroups, myContentLv: lvSampleLines,
                    statusStrip: ssSampleLines, myUpdateCbSvStationList: true, ref sectionView_sectionLines,
                    new string[] { CvxListViewTools.GetSelectedItemNameFromLv(lvw) }, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
                processStaleDynamicObjectSetActions();
            }
        }

        /// <summary>
        /// Edits a parcel's name, description, style or area selection label style from the clicked
        /// column. Everything runs inside one document lock and one transaction with the parcel
        /// open for write. Each early return leaves the transaction uncommitted.
        /// </summary>
        private void lvParcels_DoubleClick(object sender, EventArgs e)
        {
            ListView lvw = lvParcels;
            int clck = CvxListViewTools.GetHitListViewColumnIndex(lvw);
            if (clck < 0)
            {
                return;
            }

            int editableParamsData = (int)lvw.Columns[clck].Tag;
            string columnLabel = lvw.Columns[clck].Text;
            ObjectId parcelId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvw);

            DialogResult outcome = DialogResult.Cancel;

            Document docActive = AutoCADCore.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock acLckDoc = docActive.LockDocument()) // lock for regens
            {
                using (Transaction tx = docActive.Database.TransactionManager.StartTransaction())
                {
                    // A null result means the selected id is not a parcel; then nothing is edited
                    // and outcome stays Cancel.
                    using (Civil.DatabaseServices.Parcel acParcel = tx.GetObject(parcelId, OpenMode.ForWrite) as Civil.DatabaseServices.Parcel)
                    {
                        if (acParcel != null)
                        {
                            var paramToEdit = (EditableParams.ParcelParams)editableParamsData;

                            if (paramToEdit == EditableParams.ParcelParams.Name)
                            {
                                string originalValue = lvw.SelectedItems[0].SubItems[clck].Text;
                                string value = lvw.SelectedItems[0].SubItems[clck].Text;
                                bool result = false;

                                while (result == false)
                                {
                                    outcome = showEditStringForm(Localizer.GetString("UICaption_SetValue"), columnLabel, ref value, true);
                                    if (outcome != DialogResult.OK || originalValue == value)
                                    {
                                        return;
                                    }
                                    // The rename goes through SetObjectName by id with the same
                                    // excluded-character pattern as sample line groups; a rejected
                                    // name reopens the dialog.
                                    result = NetApi.SetObjectName(parcelId, value, "^[^<>/\\\\+\":;=|,*?']+$");
                                }
                            }
                            else if (paramToEdit == EditableParams.ParcelParams.Description)
                            {
                                // Obtain current value
                                string originalValue = acParcel.Description;
                                // Here the current description comes from the write-opened parcel
                                // rather than from a separate read transaction.
                                string value = acParcel.Description;

                                // Proceed with edits
                                bool result = false;
                                while (result == false)
                                {
                                    outcome = showEditDescriptionForm(ref value, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                                    if (outcome != DialogResult.OK || originalValue == value)
                                    {
                                        return;
                                    }
                                    result = NetApi.SetObjectDescription(parcelId, value);
                                }
                            }
                            else if (paramToEdit == EditableParams.ParcelParams.ObjectStyle)
                            {
                                // Keys in dicStyles are positions in stylesList, and position 0 is
                                // preselected when the parcel's style is not found.
                                var stylesList = NetApi.GetParcelStylesList(tx, true);
                                Dictionary<int, string> dicStyles = new Dictionary<int, string>();
                                int actualStyleIndex = 0;
                                int index = -1;

                                foreach (var kvp in stylesList)
                                {
                                    index++;
                                    dicStyles.Add(index, kvp.Value);

                                    if (kvp.Key == acParcel.StyleId)
                                    {
                                        actualStyleIndex = index;
                                    }
                                }

                                outcome = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), columnLabel, ref actualStyleIndex, dicStyles, true);
                                if (outcome != DialogResult.OK)
                                {
                                    return;
                                }

                                var pStyleId = stylesList[actualStyleIndex].Key;

                                // The chosen id is opened to confirm it is a parcel style. If it
                                // is not, no style is set, but the transaction is still committed
                                // below.
                                using (var acPStyle = tx.GetObject(pStyleId, OpenMode.ForRead) as Civil.DatabaseServices.Styles.ParcelStyle)
                                {
                                    if (acPStyle != null)
                                    {
                                        // The style is assigned through the COM helper; a false
                                        // return exits without Commit.
                                        if (!ComApi.SetParcelStyleId(acParcel, acPStyle))
                                        {
                                            return;
                                        }
                                    }
                                }

                            }
                            else if (paramToEdit == EditableParams.ParcelParams.AreaLabelStyle)
                            {
                                Civil.ApplicationServices.CivilDocument cdoc = Civil.ApplicationServices.CivilApplication.ActiveDocument;
                                List<KeyValuePair<ObjectId, string>> stylesList = NetApi.GetLabelStylesListByType(tx, cdoc.Styles.LabelStyles.ParcelLabelStyles.AreaLabelStyles, true);
                                // A None entry with ObjectId.Null is placed first, so position 0
                                // means no area selection label and is also the fallback
                                // preselection.
                                stylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));

                                Dictionary<int, string> dicStyles = new Dictionary<int, string>();
                                int actualStyleIndex = 0;
                                int index = -1;

                                foreach (var kvp in stylesList)
                                {
                                    index++;
                                    dicStyles.Add(index, kvp.Value);

                                    // Matching on ObjectId.Null also preselects None when the
                                    // parcel has no area selection label style.
                                    if (kvp.Key == acParcel.AreaSelectionLabelStyleId)
                                    {
                                        actualStyleIndex = index;
                                    }
                                }

                                outcome = showEditEnumForm(Localizer.GetString("EXUI_Change_Area_Selection_Label_Style"), columnLabel, ref actualStyleIndex, dicStyles, true);
                                if (outcome != DialogResult.OK)
                                {
                                    return;
                                }

                                // Choosing None writes ObjectId.Null, which clears the label
                                // style; any other choice sets it.
                                acParcel.AreaSelectionLabelStyleId = stylesList[actualStyleIndex].Key;
                            }

                            // Reached for every handled case, and also when the column's parameter
                            // matched none of them.
                            tx.Commit();
                        }
                    }
                }
            }

            // Refilled within the site filter held in ddSiteFilterParcels.Tag, keeping the current
            // selection names.
            if (outcome == DialogResult.OK)
            {
                fillParcelsListView(false, lvParcels, tCtrlParcels, ssParcels, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvw), 
                    (ObjectId)ddSiteFilterParcels.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
                processStaleDynamicObjectSetActions();
            }

        }
    }
}

/*
 * Handles explorer-form actions that work on the current list-view selections. These actions edit
 * the object-table layouts and compare-to target of selected object set items, turn selected rows
 * into lists of ObjectIds, point numbers, movable flags or coordinates, and start creation
 * commands. They also handle the layout, preferences, reset and help buttons, and open the tabs
 * that match the drawing's pick set. The selection helpers use ListView.SelectedIndices directly
 * as indices into parallel backing lists, so rows and list entries must stay in the same order.
 * Style changes, resets and item edits mark dynamic object sets as needing an update and then call
 * processDynamicObjectSetActions or processStaleDynamicObjectSetActions.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {

        /// <summary>
        /// Needs exactly one selected object set and at least one selected item in it, or it
        /// returns silently. The dialog is opened with the layouts the selected items share, or -1
        /// where they differ. For example, two items with the same base layout but different sub
        /// layouts open the dialog with that base layout and -1 for the sub layout. On OK, both
        /// chosen layouts are written to every selected item, and the list view is then refreshed.
        /// </summary>
        private void setObjectSetItemUseObjectTable()
        {
            #region Basic Conditions For Null Or Out Of Range

            // Check #1
            if (lvObjectSets.SelectedItems.Count != 1) { return; }
            // Check #2
            if (lvObjectSetItems.SelectedItems.Count == 0) { return; }

            #endregion

            int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            CvxObjectSet objectSet = objectSetsCollection[objectSetIndex];
            List<CvxObjectSetItem> setItems = getSelectedObjectSetItems(objectSetIndex);
            // Distinct collapses equal layouts, so a count of 1 means every selected item uses the
            // same one.
            List<BaseObjectTableLayout> baseTableTypeList = setItems.Select(x => x.ObjectTableLayout).Distinct().ToList();
            List<SubObjectTableLayout> subTableTypeList = setItems.Select(x => x.SubObjectTableLayout).Distinct().ToList();
            int prevBaseObjectTable = -1; // Default
            int prevSubObjectTable = -1; // Default
            // Only a single shared value is passed to the dialog; a mixed selection keeps the -1
            // default for that layout.
            if (baseTableTypeList.Count == 1) { prevBaseObjectTable = (int)baseTableTypeList[0]; }
            if (subTableTypeList.Count == 1) { prevSubObjectTable = (int)subTableTypeList[0]; }
            using (ObjectTableForm otForm = new ObjectTableForm(prevBaseObjectTable, prevSubObjectTable))
            {
                DialogResult dr = showModalDialogFromExplorerWindow(otForm);
                if (dr == DialogResult.OK)
                {
                    // The dialog's two values are cast back to the layout enums, so they must hold
                    // valid enum values.
                    BaseObjectTableLayout newBaseObjectTable = (BaseObjectTableLayout)otForm.useObjectTable;
                    SubObjectTableLayout newSubObjectTable = (SubObjectTableLayout)otForm.useSubObjectTable;
                    // Save new setting for all of the selected object set items
                    foreach (CvxObjectSetItem item in setItems)
                    {
                        item.ObjectTableLayout = newBaseObjectTable;
                        item.SubObjectTableLayout = newSubObjectTable;
                    }

                    // Set the display in the ListView
                    string baseObjTableString = setItems[0].UseObjectTableToString(objectSet);
                    // Column 4 gets the base layout text and column 5 the sub layout text. The
                    // text comes from the first item alone, which is enough because the loop above
                    // gave every selected item the same two layouts.
                    CvxListViewTools.SetSubItemByEditableParameter(lvObjectSetItems, 4, baseObjTableString);
                    string subObjTableString = setItems[0].UseSubObjectTableToString(objectSet);
                    CvxListViewTools.SetSubItemByEditableParameter(lvObjectSetItems, 5, subObjTableString);
                    lvObjectSetItems.Focus();
                    // Runs this set's dynamic actions after its items change, so the set reflects
                    // the new layouts.
                    processDynamicObjectSetActions(objectSetIndex);
                }
            }
        }

        /// <summary>
        /// This method has no selection-count guard: it reads SelectedItems[0] of both list views
        /// directly, so callers must ensure at least one row is selected in each. Only the first
        /// selected item is checked and used to seed the dialog. The chosen id, however, is applied
        /// to every selected item by updateCompareToForSelectedObjectSetItems.
        /// </summary>
        private void setObjectSetContentCompareTo()
        {
            // Get the selected object set & selected items inside it
            int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            CvxObjectSet objectSet = objectSetsCollection[objectSetIndex];
            int currentItemIndex = getSelectedObjectSetItemIndex(lvObjectSetItems.SelectedItems[0]);
            CvxObjectSetItem currentItem = objectSetItemsCollection[objectSetIndex][currentItemIndex];
            // An item with an invalid ObjectId, or one without compared-object support, ends the
            // edit before any dialog appears.
            if (NetApi.IsValidObjectId(currentItem.ObjectId) == false) { return; }
            if (currentItem.HasComparedObjectSupport == false) { return; }
            // Starts from the item's current compared id, so cancelling leaves nothing changed.
            ObjectId newComparedId = currentItem.ComparedId;
            
            // newComparedId is passed by ref so the dialog can replace it. The drop-down's image
            // and text are handed to the dialog along with it.
            DialogResult dr = showEditComparedForm(objectSet, currentItem, ref newComparedId, ddObjectSetItemCompareTo.Image, ddObjectSetItemCompareTo.Text);
            if (dr == DialogResult.OK)
            {
                // Only an OK result writes the new id to the selection.
                updateCompareToForSelectedObjectSetItems(newComparedId);
            }
        }

        /// <summary>
        /// Uses the same guards as setObjectSetItemUseObjectTable and gives one compared id to
        /// every selected item of the selected set. It then updates the compared-name column,
        /// refills the item details list without rebuilding its columns, and reprocesses the set's
        /// dynamic actions.
        /// </summary>
        private void updateCompareToForSelectedObjectSetItems(ObjectId newComparedId)
        {
            if (lvObjectSets.SelectedItems.Count != 1) { return; }
            if (lvObjectSetItems.SelectedItems.Count == 0) { return; }

            int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            CvxObjectSet objectSet = objectSetsCollection[objectSetIndex];
            List<CvxObjectSetItem> setItems = getSelectedObjectSetItems(objectSetIndex);
            foreach (CvxObjectSetItem item in setItems)
            {
                item.ComparedId = newComparedId;
            }

            // Set the display in the ListView (column #2)
            string comparedNameString = setItems[0].GetComparedName(objectSet);
            // Column index 1 is the compared-item column that the comment above calls column #2.
            CvxListViewTools.SetSubItemByEditableParameter(lvObjectSetItems, 1, comparedNameString);

            // Re-check color of image used for the 'Compared Item' column.
            fillObjectSetItemDetailsLv(rebuildColumns: false, layoutStyle_objectSets);

            // Reprocesses the set last, after both the items and the list view reflect the new
            // compared id.
            processDynamicObjectSetActions(objectSetIndex);
        }
        
        /// <summary>
        /// Each selected row index is used directly as an index into pointsList, so the list-view
        /// rows must match that list's order. An empty selection gives an empty list.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedPoints(ListView listView, List<CvxCogoPoint> pointsList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                objectIds.Add(pointsList[selectedIndex].ObjectId);
            }
            return objectIds;
        }
        /// <summary>
        /// Collects point numbers in the same row order as the ObjectId helper above. Lists built
        /// from one unchanged selection therefore line up by position.
        /// </summary>
        private static List<uint> getPointNumbersListFromSelectedPoints(ListView listView, List<CvxCogoPoint> pointsList)
        {
            List<uint> pointNumberList = new List<uint>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                pointNumberList.Add(pointsList[selectedIndex].PointNumber);
            }
            return pointNumberList;
        }
        /// <summary>
        /// Collects the Movable flag of each selected point, in the same row order as the ObjectId
        /// and point number helpers.
        /// </summary>
        private static List<bool> getMovableStatusFromSelectedPoints(ListView listView, List<CvxCogoPoint> pointsList)
        {
            List<bool> movableStatusList = new List<bool>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                movableStatusList.Add(pointsList[selectedIndex].Movable);
            }
            return movableStatusList;
        }

        /// <summary>
        /// Uses the same row-to-index mapping as the point helpers, applied to block references.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedBlockReferences(ListView listView, List<CvxBlockReference> blockRefsList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                objectIds.Add(blockRefsList[selectedIndex].ObjectId);
            }
            return objectIds;
        }

        /// <summary>
        /// Adds structure ids without a validity check, unlike the pipe and pipe-run sample
        /// helpers.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedStructures(ListView listView, List<CvxStructure> structuresList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                objectIds.Add(structuresList[selectedIndex].ObjectId);
            }
            return objectIds;
        }
        /// <summary>
        /// Picks the helper that matches the visible pipe-network tab: structures, pipes or pipe
        /// run. Any other tab returns the empty list created first. Structure ids are not filtered
        /// for validity, while pipe and pipe-run ids are.
        /// </summary>
        private List<ObjectId> getObjectIdListFromSelectedNetworkParts()
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            if (tCtrlPipeNetworks.SelectedTab == tPageStructures) { objectIds = getObjectIdListFromSelectedStructures(lvStructures, structures_forMainUI);  }
            else if (tCtrlPipeNetworks.SelectedTab == tPagePipes) { objectIds = getObjectIdListFromSelectedPipes(lvPipes, pipes_forMainUI);  }
            else if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun) { objectIds = getObjectIdListFromSelectedPipeRunSamplePoints(lvNetworkPipeRun, pipeRunSamples_forMainUI);  }
            return objectIds;
        }
        /// <summary>
        /// Works like getObjectIdListFromSelectedNetworkParts, but for the pressure-network tabs.
        /// Only the pipe-run sample helper skips invalid ids; the pipe, fitting and appurtenance
        /// helpers keep every selected id.
        /// </summary>
        private List<ObjectId> getObjectIdListFromSelectedPressureParts()
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipes) { objectIds = getObjectIdListFromSelectedPressurePipes(lvPressurePipes, pressurePipes_forMainUI); }
            else if (tCtrlPressureNetworks.SelectedTab == tPagePressureFittings) { objectIds = getObjectIdListFromSelectedPressureFittings(lvPressureFittings, pressureFittings_forMainUI); }
            else if (tCtrlPressureNetworks.SelectedTab == tPagePressureAppurtenances) { objectIds = getObjectIdListFromSelectedPressureAppurtenances(lvPressureAppurtenances, pressureAppurtenances_forMainUI); }
            else if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun) { objectIds = getObjectIdListFromSelectedPressurePipeRunSamplePoints(lvPressurePipeRunSamples, pressurePipeRunSamples_forMainUI); }
            return objectIds;
        }

        private static List<ObjectId> getObjectIdListFromSelectedPressurePipes(ListView listView, List<CvxPressurePipe> pipesList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                objectIds.Add(pipesList[selectedIndex].ObjectId);
            }
            return objectIds;
        }

        private static List<ObjectId> getObjectIdListFromSelectedPressureFittings(ListView listView, List<CvxPressureFitting> fittingsList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                objectIds.Add(fittingsList[selectedIndex].ObjectId);
            }
            return objectIds;
        }

        private static List<ObjectId> getObjectIdListFromSelectedPressureAppurtenances(ListView listView, List<CvxPressureAppurtenance> appurtenancesList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                objectIds.Add(appurtenancesList[selectedIndex].ObjectId);
            }
            return objectIds;
        }

        /// <summary>
        /// Returns the ids of the corridors that own the selected regions, not ids of the regions.
        /// Each corridor appears only once: regions from corridors A, A and B give [A, B], in
        /// first-seen order.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedCorridorRegions(ListView listView, List<CvxCorridorRegion> regionsList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                ObjectId corridorID = regionsList[selectedIndex].CorridorId;
                // The Contains check is linear, so the deduplication costs grow with the square of
                // the number of selected regions.
                if (objectIds.Contains(corridorID) == false) { objectIds.Add(corridorID); }
            }
            return objectIds;
        }

        /// <summary>
        /// Skips entries whose ObjectId fails NetApi.IsValidObjectId, so the result can be shorter
        /// than the selection and no longer lines up with it by position.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedPipes(ListView listView, List<CvxPipe> pipesList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                if (NetApi.IsValidObjectId(pipesList[selectedIndex].ObjectId))
                {
                    objectIds.Add(pipesList[selectedIndex].ObjectId);
                }
            }
            return objectIds;
        }
        
        /// <summary>
        /// Applies the same validity filter as getObjectIdListFromSelectedPipes, here to pipe-run
        /// sample points.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedPipeRunSamplePoints(ListView listView, List<CvxPipeRunSamplePoint> pointsList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                if (NetApi.IsValidObjectId(pointsList[selectedIndex].ObjectId))
                {
                    objectIds.Add(pointsList[selectedIndex].ObjectId);
                }
            }
            return objectIds;
        }

        /// <summary>
        /// Applies the same validity filter to pressure pipe-run samples.
        /// </summary>
        private static List<ObjectId> getObjectIdListFromSelectedPressurePipeRunSamplePoints(ListView listView, List<CvxPressurePipeRunSample> pointsList)
        {
            List<ObjectId> objectIds = new List<ObjectId>();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                if (NetApi.IsValidObjectId(pointsList[selectedIndex].ObjectId))
                {
                    objectIds.Add(pointsList[selectedIndex].ObjectId);
                }
            }
            return objectIds;
        }

        /// <summary>
        /// Builds one Point3d per selected sample from its X and Y coordinates. Z is always set to
        /// 0.0, so the samples' elevations are dropped.
        /// </summary>
        private static Point3dCollection getPointsCollectionFromSelectedPipeRunSamplePoints(ListView listView, List<CvxPipeRunSamplePoint> pointsList)
        {
            Point3dCollection pressureNetPartObjects = new Point3dCollection();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                pressureNetPartObjects.Add(new Point3d(pointsList[selectedIndex].Coordinate.X, pointsList[selectedIndex].Coordinate.Y, 0.0)); 
            }
            return pressureNetPartObjects;
        }

        /// <summary>
        /// Uses the same 2D conversion as the method above, with Z set to 0.0, but reads pressure
        /// pipe-run samples.
        /// </summary>
        private static Point3dCollection getPointsCollectionFromSelectedPressurePipeRunSamplePoints(ListView listView, List<CvxPressurePipeRunSample> pointsList)
        {
            Point3dCollection pressureNetPartObjects = new Point3dCollection();
            foreach (int selectedIndex in listView.SelectedIndices)
            {
                pressureNetPartObjects.Add(new Point3d(pointsList[selectedIndex].Coordinate.X, pointsList[selectedIndex].Coordinate.Y, 0.0));
            }
            return pressureNetPartObjects;
        }

        /// <summary>
        /// Each create button starts a command through createObjectInAutoCAD, then calls
        /// clearToolStripSelections with that tab's tool strip.
        /// </summary>
        private void btnCreateBlock_Click(object sender, EventArgs e)
        {
            createObjectInAutoCAD(lvBlockTableRecords, "_AeccConvertPointsToSdskPoints");
            clearToolStripSelections.Invoke(tsBlocks, null);
        }
        private void btnCreateAssembly_Click(object sender, EventArgs e)
        {
            createObjectInAutoCAD(lvAssemblies, "_AeccCreateAssembly");
            clearToolStripSelections.Invoke(tsAssemblies, null);
        }
        private void btnCreateFeatureLinesSite_Click(object sender, EventArgs e)
        {
            // Passes a null list view, so lastClickedListView is cleared for this command.
            createObjectInAutoCAD(null, "_AeccCreateSite");
            clearToolStripSelections.Invoke(tsFeatureLines, null);
        }
        private void btnCreateParcelsSite_Click(object sender, EventArgs e)
        {
            createObjectInAutoCAD(null, "_AeccCreateSite");
            clearToolStripSelections.Invoke(tsParcels, null);
        }
        private void btnCreateCorridor_Click(object sender, EventArgs e)
        {
            // Passes lvCorridors as the list view to remember.
            createObjectInAutoCAD(lvCorridors, "_AeccCreateCorridor");
            clearToolStripSelections.Invoke(tsSampleLineGroups, null);
        }
        private void btnCreateSampleLines_Click(object sender, EventArgs e)
        {
            createObjectInAutoCAD(lvSampleLineGroups, "_AeccCreateSampleLines");
            clearToolStripSelections.Invoke(tsSampleLineGroups, null);
        }
        private void btnCreateCatchmentGroup_Click(object sender, EventArgs e)
        {
            createObjectInAutoCAD(null, "_AeccCreateCatchmentGroup");
            clearToolStripSelections.Invoke(tsCatchments, null);
        }
        /// <summary>
        /// Both fields are assigned before RunCommand, so they are already in place while the
        /// command runs. RunCommand receives only the command name.
        /// </summary>
        private void createObjectInAutoCAD(ListView listView, string acadCommand)
        {
            isInObjectCreationMode = true;
            lastClickedListView = listView;
            ProjectExplorerApplication.RunCommand(acadCommand);
        }

        /// <summary>
        /// Clears the last clicked content type and regathers drawing objects with no list view and
        /// an empty item name. Stale dynamic object sets are processed only when the object sets or
        /// base subassemblies tab is shown. The tab change is then recorded as a waypoint.
        /// </summary>
        private void tCtrlExplorerForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.Null;
            gatherObjectsFromDWGtoForm(null, "", layoutStyle_explorerUI);

            if ((tCtrlExplorerForm.SelectedTab == tPageObjectSets) || (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies))
            {
                processStaleDynamicObjectSetActions();
            }

            AdpWaypoint selectionWaypoint = new AdpWaypoint("CIV3D.PE.ObjectCategoryTabSelected");
            // Unboxes the tab's Tag as an int, so every tab's Tag must hold an int. A null Tag
            // would throw NullReferenceException here.
            selectionWaypoint.addAttribute("ObjectCategoryCount", (int)tCtrlExplorerForm.SelectedTab.Tag);
            selectionWaypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name, false);
            selectionWaypoint.reached();
        }
        private void btnLayout_Click(object sender, EventArgs e)
        {
            ListView listView = null;
            string listItemName = string.Empty;
            // Captures the last selected list view and item name to pass to the layout style form.
            getLastSelectedPrimaryObjectAndListViewItem(ref listView, ref listItemName);
            // layoutStyle_explorerUI is passed by ref, so the form can replace it.
            showLayoutStyleForm(tCtrlExplorerForm.SelectedTab.Name, ref layoutStyle_explorerUI, true, preferencesStyle.UiCategoryLabels, listView, listItemName, lastClickedContentTypeForLayoutStyleForm);

            // Set any dynamic object sets which have NOT overriden the Layout Style to be stale for updating (needs to be updated for all dynamic object sets)
            foreach (CvxObjectSet objSet in objectSetsCollection)
            {
                // Only dynamic sets that use the shared layout style are marked. Sets with their
                // own layout style are not affected by this form.
                if (objSet.ActionType == ObjectSetActionType.Dynamic && objSet.UseSpecificLayoutStyle == false) { objSet.NeedsUpdating = true; }
            }
            processStaleDynamicObjectSetActions(); // << Always need this to make sure run-time objects do NOT have a stale cache (needed for SO Report command)
        }
        private void btnPreferences_Click(object sender, EventArgs e)
        {
            // The default tab is replaced only when it is not "tPageGeneral" and the current tab
            // is one of the eight listed tabs. For example, a default of "tPageSurfaces" with the
            // Corridors tab open becomes "tPageCorridors". A default of "tPageGeneral" is never
            // changed here.
            if (preferencesStyle.UiDefaultTabName != "tPageGeneral")
            {
                if ((tCtrlExplorerForm.SelectedTab == tPageAlignments) || (tCtrlExplorerForm.SelectedTab == tPageAssemblies) || 
                    (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies) || (tCtrlExplorerForm.SelectedTab == tPageFeatureLines) || 
                    (tCtrlExplorerForm.SelectedTab == tPageCorridors) || (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks) || 
                    (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks) || (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups))
                {
                    preferencesStyle.UiDefaultTabName = tCtrlExplorerForm.SelectedTab.Name;
                } 
            }
            // The preferences, report and table styles are passed by ref, so the form can replace
            // all three.
            DialogResult dr = showPreferencesForm(preferencesStyle.UiDefaultTabName, ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
            if (dr == DialogResult.OK)
            {
                // Set any dynamic object sets which have NOT overriden the Report & Table Style to be stale for updating (needs to be updated for all dynamic object sets)
                foreach (CvxObjectSet objSet in objectSetsCollection)
                {
                    // A dynamic set is marked if either its table style or its report style is the
                    // shared one. A set must override both styles to be skipped.
                    if (objSet.ActionType == ObjectSetActionType.Dynamic) { if (objSet.UseSpecificTableStyle == false || objSet.UseSpecificReportStyle == false) { objSet.NeedsUpdating = true; } }
                }
                processStaleDynamicObjectSetActions(); // << Always need this to make sure run-time objects do NOT have a stale cache (needed for SO Report command)
            }
        }
        /// <summary>
        /// On OK, the chosen styles are reset and applied, a waypoint is recorded, and the UI is
        /// rebuilt with columns. Objects are then regathered and the affected dynamic sets are
        /// marked and processed. The view is redrawn whether or not OK was chosen.
        /// </summary>
        private void btnResetLayout_Click(object sender, EventArgs e)
        {
            using (ResetUiForm form = new ResetUiForm())
            {
                DialogResult dr = showModalDialogFromExplorerWindow(form);
                if (dr == DialogResult.OK)
                {
                    ListView listView = null;
                    string listItemName = string.Empty;
                    // The last selection is read before the reset and rebuild, then passed to
                    // gatherObjectsFromDWGtoForm afterwards.
                    getLastSelectedPrimaryObjectAndListViewItem(ref listView, ref listItemName);

                    if (form.cbPreferencesStyle.Checked)
                    {
                        preferencesStyle.ResetPreferencesStyle();
                        applyPreferencesStyleToExplorerForm();
                    }
                    if (form.cbLayoutStyle.Checked)
                    {
                        layoutStyle_explorerUI.ResetLayoutStyle();
                        applyLayoutStyleToExplorerForm(layoutStyle_explorerUI);
                    }

                    AdpWaypoint resetWaypoint = new AdpWaypoint("CIV3D.PE.Reset");
                    resetWaypoint.addAttribute("IsLayoutReset", form.cbLayoutStyle.Checked);
                    resetWaypoint.addAttribute("IsPreferencesReset", form.cbPreferencesStyle.Checked);
                    resetWaypoint.reached();

                    // Rebuilds columns because a layout reset can change them. Existing compare-to
                    // selections are kept, since clearCompareToSelections is false.
                    initializeUI(rebuildColumns: true, clearCompareToSelections: false, layoutStyle_explorerUI);
                    gatherObjectsFromDWGtoForm(listView, listItemName, layoutStyle_explorerUI);

                    // Set any dynamic object sets which have NOT overriden the Report & Table Style to be stale for updating (needs to be updated for all dynamic object sets)
                    foreach (CvxObjectSet objSet in objectSetsCollection)
                    {
                        if (objSet.ActionType == ObjectSetActionType.Dynamic)
                        {
                            // A set is marked for a layout reset only if it uses the shared layout
                            // style, and for a preferences reset if it shares either the table or
                            // report style. Meeting either rule is enough.
                            if (form.cbLayoutStyle.Checked && objSet.UseSpecificLayoutStyle == false) { objSet.NeedsUpdating = true; }
                            if (form.cbPreferencesStyle.Checked) { if (objSet.UseSpecificTableStyle == false || objSet.UseSpecificReportStyle == false) { objSet.NeedsUpdating = true; } }
                        }
                    }
                    processStaleDynamicObjectSetActions(); // << Always need this to make sure run-time objects do NOT have a stale cache (needed for SO Report command)
                    RedrawActiveView();
                }
                else { RedrawActiveView(); } // Always call this if the style form appears
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens help at the given topic id string.
            CvxListViewTools.OpenHelp(this, "IDH_AECC_PROJECT_EXPLORER_DLG");
        }

        /// <summary>
        /// Sets every per-tab update flag, then reads the pick set for supported base objects. If
        /// it finds none, or the category is None, it falls back to sub-objects. That lookup can
        /// set both categories by ref, fill subObjectHandles, and add the returned object's handle
        /// to the base handles. Both categories and handle arrays are stored in fields before any
        /// tab opens. The base category's tab opens first, then the sub-object tab inside it.
        /// </summary>
        internal void ApplyCurrentPickSetToUI()
        {
            #region Determine Which Supported Base & Sub-Objects Are In The Pick Set

            // Get object categories from pick set 
            CvxSubObjectType subObjCategory = CvxSubObjectType.None;
            List<string> subObjectHandles = new List<string>();

            // The flags are set before any tab is opened here, so opening a tab finds its flag
            // already set.
            resetAll_NeedsUpdatingFlags();
            
            CvxBaseObjectType baseObjCategory;
            List<string> baseObjectHandles = CvxPickSetTools.GetSupportedBaseObjectsFromPickSet(out baseObjCategory);
            if ((baseObjectHandles.Count == 0) || (baseObjCategory == CvxBaseObjectType.None))
            {
                // baseObjCategory goes in by ref, so the sub-object lookup can set it to the
                // parent category, for example the pipe network of a selected pipe.
                ObjectId subObjId = CvxPickSetTools.GetSupportedSubObjectsFromPickSet(ref baseObjCategory, ref subObjCategory, ref subObjectHandles);
                if (NetApi.IsValidObjectId(subObjId))
                {
                    // Only a valid returned id contributes a handle. Otherwise the base handle
                    // list stays empty.
                    baseObjectHandles.Add(subObjId.Handle.ToString());

                }
            }

            // Both fields are replaced on every call, so handles from an earlier pick set do not
            // carry over.
            baseObjectHandles_fromPickSet = new KeyValuePair<CvxBaseObjectType, string[]>(baseObjCategory, baseObjectHandles.ToArray());
            subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(subObjCategory, subObjectHandles.ToArray());

            #endregion

            #region Turn On Tab For Base Object Category

            // Base categories not listed here, including None, open no tab.
            switch (baseObjCategory)
            {
                case CvxBaseObjectType.AlignmentOrProfile: openTabControlPage(tCtrlExplorerForm, tPageAlignments, true); break;
                case CvxBaseObjectType.Assembly: openTabControlPage(tCtrlExplorerForm, tPageAssemblies, true); break;
                case CvxBaseObjectType.Subassembly: openTabControlPage(tCtrlExplorerForm, tPageBaseSubassemblies, true); break;
                case CvxBaseObjectType.Corridor: openTabControlPage(tCtrlExplorerForm, tPageCorridors, true); break;
                case CvxBaseObjectType.PointGroup: openTabControlPage(tCtrlExplorerForm, tPagePointGroups, true); break;
                case CvxBaseObjectType.Surface: openTabControlPage(tCtrlExplorerForm, tPageSurfaces, true); break;
                case CvxBaseObjectType.SiteFeatureLine: openTabControlPage(tCtrlExplorerForm, tPageFeatureLines, true); break;
                case CvxBaseObjectType.SiteParcel: openTabControlPage(tCtrlExplorerForm, tPageParcels, true); break;
                case CvxBaseObjectType.Catchment: openTabControlPage(tCtrlExplorerForm, tPageCatchments, true); break;
                case CvxBaseObjectType.PipeNetwork: openTabControlPage(tCtrlExplorerForm, tPagePipeNetworks, true); break;
                case CvxBaseObjectType.PressureNetwork: openTabControlPage(tCtrlExplorerForm, tPagePressureNetworks, true); break;
                case CvxBaseObjectType.SampleLineGroup: openTabControlPage(tCtrlExplorerForm, tPageSampleLineGroups, true); break;
                case CvxBaseObjectType.BlockTableRecord: openTabControlPage(tCtrlExplorerForm, tPageBlocks, true); break;
            }

            #endregion

            #region Turn On Tab For Sub-Object Category

            // The sub-object tab opens after the base switch, inside the nested tab control of the
            // category just shown. The third argument is false here, while the base switch passes
            // true.
            switch (subObjCategory)
            {
                case CvxSubObjectType.None: break; // Do nothing
                case CvxSubObjectType.CogoPoint: openTabControlPage(tCtrlPointGroups, tPagePoints, false); break;
                case CvxSubObjectType.Pipe: openTabControlPage(tCtrlPipeNetworks, tPagePipes, false); break;
                case CvxSubObjectType.Structure: openTabControlPage(tCtrlPipeNetworks, tPageStructures, false); break;
                case CvxSubObjectType.PressurePipe: openTabControlPage(tCtrlPressureNetworks, tPagePressurePipes, false); break;
                case CvxSubObjectType.Fitting: openTabControlPage(tCtrlPressureNetworks, tPagePressureFittings, false); break;
                case CvxSubObjectType.Appurtenance: openTabControlPage(tCtrlPressureNetworks, tPagePressureAppurtenances, false); break;
                case CvxSubObjectType.SampleLine: openTabControlPage(tCtrlSampleLineGroups, tPageSampleLines, false); break;
                case CvxSubObjectType.BlockReference: openTabControlPage(tCtrlBlocks, tPageBlockRefs, false); break;
            }

            #endregion
        }

        /// <summary>
        /// Sets each flag this list names to true. A tab flag left out of this list would not be
        /// set by ApplyCurrentPickSetToUI.
        /// </summary>
        void resetAll_NeedsUpdatingFlags()
        {
            bl_tabAlignments_NeedsUpdating = true;
            bl_tabAlignmentStations_NeedsUpdating = true;
            
            bl_tabAlignmentDesignEntities_NeedsUpdating = true;
            bl_tabAlignmentDesignPIs_NeedsUpdating = true;

            bl_tabProfileDesignEntities_NeedsUpdating = true;
            bl_tabProfileDesignPVIs_NeedsUpdating = true;

            bl_tabSuperelevation_NeedsUpdating = true;
            bl_tabCantCurves_NeedsUpdating = true;

            bl_tabCorridors_NeedsUpdating = true;

            bl_tabAssemblies_NeedsUpdating = true;
            bl_tabBaseSubassemblies_NeedsUpdating = true;

            bl_tabPipeNetworks_NeedsUpdating = true;
            bl_tabStructures_NeedsUpdating = true;
            bl_tabPipes_NeedsUpdating = true;
            bl_tabPipeRun_NeedsUpdating = true;

            bl_tabPressureNetworks_NeedsUpdating = true;
            bl_tabPressurePipes_NeedsUpdating = true;
            bl_tabPressureFittings_NeedsUpdating = true;
            bl_tabPressureAppurtenances_NeedsUpdating = true;
            bl_tabPressurePipeRun_NeedsUpdating = true;

            bl_tabPointGroups_NeedsUpdating = true;
            bl_tabSampleLines_NeedsUpdating = true;

            bl_tabFeatureLines_NeedsUpdating = true;

            bl_tabParcels_NeedsUpdating = true;

            bl_tabCatchments_NeedsUpdating = true;

            bl_tabSurfaces_NeedsUpdating = true;

            bl_tabBlocks_NeedsUpdating = true;

            bl_tabPropertySetDefs_NeedsUpdating = true;
            
            bl_tabObjectSets_NeedsUpdating = true;
        }
    }
}

/*
 * Refreshes the explorer window's tabs from the active drawing and restores form state from a
 * style. applyLayoutStyleToExplorerForm copies interval settings into the numeric controls without
 * running their change handlers. gatherObjectsFromNODtoForm reloads the object-set collections and
 * empties the per-object filter maps. gatherObjectsFromDWGtoForm is the entry point for redraws:
 * it updates the title and category counts, then fills only the selected tab. Each gather…FromDwg
 * method rebuilds its list only while that tab's NeedsUpdating flag is set, clears the flag, and
 * otherwise just refreshes the property-set list and, for some tabs, its drawing view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using TelerikW = Telerik.WinControls;
using WinForm = System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pushes one LayoutStyle's alignment, pipe-run and pressure-run interval settings into the
        /// toolbar controls. Each NumericUpDown.Value setter throws ArgumentOutOfRangeException if
        /// the cast value lies outside that control's Minimum..Maximum, so style values must
        /// already fit the control ranges.
        /// </summary>
        private void applyLayoutStyleToExplorerForm(LayoutStyle lStyle)
        {
            // Each label/field pair is enabled only when the style turns that interval on; the
            // values below are still written when the pair is disabled.
            this.lbIntervalTangents.Enabled = this.nmIntervalTangents.Enabled = lStyle.UseAlignmentLineInterval;
            this.lbIntervalCurves.Enabled = this.nmIntervalCurves.Enabled = lStyle.UseAlignmentCurveInterval;
            this.lbIntervalSpirals.Enabled = this.nmIntervalSpirals.Enabled = lStyle.UseAlignmentSpiralInterval;

            // Detaching the handler before the assignment and re-attaching it after means loading
            // the style does not run nmPipeRunInterval_ValueChanged as if the user had typed a new
            // value. The same pattern repeats for every control in this method.
            this.nmPipeRunInterval.ValueChanged -= new EventHandler(this.nmPipeRunInterval_ValueChanged);
            this.nmPipeRunInterval.Value = (decimal)lStyle.PipeNetworkRunInterval;
            this.nmPipeRunInterval.ValueChanged += new EventHandler(this.nmPipeRunInterval_ValueChanged);
            
            this.nmPressurePipeRunInterval.ValueChanged -= new EventHandler(this.nmPressurePipeRunInterval_ValueChanged);
            this.nmPressurePipeRunInterval.Value = (decimal)lStyle.PressurePipeRunInterval;
            this.nmPressurePipeRunInterval.ValueChanged += new EventHandler(this.nmPressurePipeRunInterval_ValueChanged);

            this.nmIntervalTangents.ValueChanged -= new EventHandler(this.nmIntervalTangents_ValueChanged);
            this.nmIntervalTangents.Value = (decimal)lStyle.AlignmentIntervalTangent;
            this.nmIntervalTangents.ValueChanged += new EventHandler(this.nmIntervalTangents_ValueChanged);

            this.nmIntervalCurves.ValueChanged -= new EventHandler(this.nmIntervalCurves_ValueChanged);
            // With the lock on, the curve field mirrors the tangent interval rather than the
            // stored curve value. For example, tangent 10 and curve 5 with the lock on shows 10
            // here; with the lock off it shows 5.
            if (lStyle.UseAlignmentIntervalLock)
            {
                this.nmIntervalCurves.Value = (decimal)lStyle.AlignmentIntervalTangent;
            }
            else
            {
                this.nmIntervalCurves.Value = (decimal)lStyle.AlignmentIntervalCurve;
            }
            this.nmIntervalCurves.ValueChanged += new EventHandler(this.nmIntervalCurves_ValueChanged);

            this.nmIntervalSpirals.ValueChanged -= new EventHandler(this.nmIntervalSpirals_ValueChanged);
            // Spirals follow the same lock rule as curves, so with the lock on all three interval
            // fields show the tangent value.
            if (lStyle.UseAlignmentIntervalLock)
            {
                this.nmIntervalSpirals.Value = (decimal)lStyle.AlignmentIntervalTangent;
            }
            else
            {
                this.nmIntervalSpirals.Value = (decimal)lStyle.AlignmentIntervalSpiral;
            }
            this.nmIntervalSpirals.ValueChanged += new EventHandler(this.nmIntervalSpirals_ValueChanged);

            // The lock checkbox is set last with its handler detached, so its CheckedChanged logic
            // does not run again over values that were just written.
            this.cbStationLock.CheckedChanged -= new EventHandler(this.cbStationLock_CheckedChanged);
            this.cbStationLock.Checked = lStyle.UseAlignmentIntervalLock;
            this.cbStationLock.CheckedChanged += new EventHandler(this.cbStationLock_CheckedChanged);

            // update the Station Lock button icons to whatever the preference says. 
            CvxUtilities.SetToolStripButtonLockImage(this.cbStationLock, 
                imageList_16, 120, 119);
        }

        /// <summary>
        /// Replaces the three object-set collections with fresh reads from NetApi and discards
        /// every filter kept for sample line groups, corridors and pipe networks. The Object Sets
        /// tab is not refilled here; it is only flagged so the next gather for that tab rebuilds
        /// it.
        /// </summary>
        private void gatherObjectsFromNODtoForm()
        {
            // The preferred object-set action from preferences is cast to ObjectSetAction and
            // handed to the reader, so the stored integer must map onto that enum.
            this.objectSetsCollection = NetApi.ReadObjectSetsFromNOD((ObjectSetAction)preferencesStyle.PreferredObjectSetAction);
            this.objectSetItemsCollection = NetApi.ReadObjectSetItemsFromNOD();
            this.objectSetsOutputHistory = NetApi.ReadOutputHistoryFromNOD();

            // New empty dictionaries drop every per-object filter, keyed by ObjectId, that was
            // kept for the previous data, instead of clearing the old instances in place.
            this.sampleLineGroup_Filters = new Dictionary<ObjectId, ObjectId>();
            this.corridor_StationFilters = new Dictionary<ObjectId, KeyValuePair<int, int>>();
            this.pipeNetwork_PipeRunFilters = new Dictionary<ObjectId, KeyValuePair<ObjectId, ObjectId>>();

            // flag the Object Sets page for an update. 
            this.bl_tabObjectSets_NeedsUpdating = true;
        }

        /// <summary>
        /// Entry point for refreshing the explorer from the drawing. listView and
        /// selectedNameInListView say which list and item should end up selected; passing null and
        /// an empty name means "reuse the last click". Only the currently selected tab is filled.
        /// Other tabs keep their NeedsUpdating flags and are filled when they are shown.
        /// </summary>
        private void gatherObjectsFromDWGtoForm(System.Windows.Forms.ListView listView
            , string selectedNameInListView
            , LayoutStyle lStyle
            )
        {
            // The call is probably coming from the Layout Style Form. Use the last clicked ListView.
            if (listView == null && string.IsNullOrEmpty(selectedNameInListView))
            {
                // The saved last-clicked list and item stand in for the missing arguments, so a
                // refresh from elsewhere can still restore the user's selection.
                listView = lastClickedListView;
                selectedNameInListView = lastClickedListViewItemName;
            }
            // The saved click state is cleared on every call, whether or not it was used, so it is
            // consumed at most once and a later refresh cannot reuse a stale selection.
            lastClickedListView = null;
            lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.Null;
            lastClickedListViewItemName = string.Empty;

            // Assume we are NOT in Object Creation mode
            isInObjectCreationMode = false;

            // Abort if there is no ActiveDocument.
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument == null)
            {
                // With no document open, the title shows only the product name and the method
                // returns before any tab is touched, so all NeedsUpdating flags stay as they were.
                this.Text = CvxUtilities.GetProductNameForTitlebar();
                return;
            }

            // Update the titlebar
            this.Text = string.Format(Localizer.GetString("CSUI_Caption_With_FileName_0_1"), CvxUtilities.GetProductNameForTitlebar(), Path.GetFileName(NetApi.GetAcadDocumentName()));

            // Update the list of Base Object Types.
            this.getBaseObjectCategoryCounts(lStyle);

            // Element Groups, Subassembly Groups, and Component Subassemblies are low-impact in the Explorer. 
            if (this.tCtrlExplorerForm.SelectedTab == this.tPageAssemblies
                || this.tCtrlExplorerForm.SelectedTab == this.tPageBaseSubassemblies)
            {
                // A full regather starts as true only when both the assemblies and
                // base-subassemblies tabs are flagged as stale. The value is passed by ref below,
                // so the status check can change that decision.
                bool reGatherAssemblies = this.bl_tabBaseSubassemblies_NeedsUpdating && this.bl_tabAssemblies_NeedsUpdating;

                // Gets the cached subassembly list and may set reGatherAssemblies, so a change
                // found in the drawing can force a reload even when the tab flags were clear.
                NetApi.CheckStatusOfSubassemblies(baseSubassemblies_forMainUI, ref reGatherAssemblies);

                if (reGatherAssemblies)
                {
                    // On regather, the cached list that both subassembly-related tabs use is
                    // replaced. Object sets holding subassemblies are flagged, and both tabs are
                    // marked stale so the fill below rebuilds them from the new list.
                    this.baseSubassemblies_forMainUI = NetApi.GetSubassemblies(lStyle);
                    this.flagSubassembliesInObjectSetsForUpdating();
                    this.bl_tabAssemblies_NeedsUpdating = true;
                    this.bl_tabBaseSubassemblies_NeedsUpdating = true;
                }
            }

            // Call for the appropriate listview to be filled. 
            if (this.tCtrlExplorerForm.SelectedTab == this.tPageAlignments)
            {
                // Dispatch keys on the tab control's selected page: one page gets filled per call,
                // and a page matching none of these branches gets nothing beyond the title and
                // counts above.
                this.gatherAlignmentsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageAssemblies)
            {
                this.gatherAssembliesFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageBaseSubassemblies)
            {
                this.gatherSubassembliesFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageCorridors)
            {
                this.gatherCorridorsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPagePointGroups)
            {
                this.gatherPointGroupsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageSurfaces)
            {
                this.gatherSurfacesFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageFeatureLines)
            {
                this.gatherFeaturelinesFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageParcels)
            {
                this.gatherParcelsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageCatchments)
            {
                this.gatherCatchmentsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPagePipeNetworks)
            {
                this.gatherPipeNetworksFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPagePressureNetworks)
            {
                this.gatherPressurePipesFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageSampleLineGroups)
            {
                this.gatherSampleLineGroupsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPagePropertySetDefs)
            {
                this.gatherPropertySetDefinitionsFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageBlocks)
            {
                this.gatherAutoCADBlocksFromDwg(listView, selectedNameInListView, lStyle);
            }
            else if (this.tCtrlExplorerForm.SelectedTab == this.tPageObjectSets)
            {
                // The Object Sets branch is the only one that gets no LayoutStyle; its handle
                // comes from the list selection alone.
                this.gatherObjectSetsFromDwg(listView, selectedNameInListView);
            }
        }

        /// <summary>
        /// Rebuilds the Object Sets list when flagged, keeping at most one object set selected.
        /// Otherwise it only re-runs the violation check against the existing list.
        /// </summary>
        private void gatherObjectSetsFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView)
        {
            if (this.bl_tabObjectSets_NeedsUpdating)
            {
                this.tsObjectSets.Enabled = true;
                this.tsObjectSetItems.Enabled = true;

                string[] tempArray;
                // When the caller named lvObjectSets, its given name is used as the handle to
                // reselect. For any other list, the current lvObjectSets selection is kept, so
                // switching tabs does not lose the choice.
                string objectSetHandle = listView == this.lvObjectSets
                    ? selectedNameInListView
                    : CvxListViewTools.GetSelectedItemNameFromLv(this.lvObjectSets);
                if (string.IsNullOrEmpty(objectSetHandle))
                {
                    // No handle gives an empty array rather than null, so fillObjectSetsLv fills
                    // with nothing preselected.
                    tempArray = Array.Empty<string>();
                }
                else
                {
                    tempArray = new string[] { objectSetHandle };
                }

                this.fillObjectSetsLv(this.lvObjectSets, tempArray);

                // The flag is cleared only after the fill, so the next visit to this tab skips the
                // rebuild until something marks it stale again.
                this.bl_tabObjectSets_NeedsUpdating = false;
            }
            else
            {
                recheckObjectSetViolations();
            }
        }

        /// <summary>
        /// Rebuilds the block list when its flag is set: it zeroes the sub-tab titles, clears
        /// global parameters and both sub-object tab controls, works out which handles to reselect,
        /// fills the list, then restores focus from the pick set. When the tab is not stale, only
        /// the property-set list is refreshed.
        /// </summary>
        private void gatherAutoCADBlocksFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabBlocks_NeedsUpdating)
            {
                this.tsBlocks.Enabled = true;

                // Titles are reset to zero counts before the fill, so an empty drawing still shows
                // consistent zeros.
                this.setBlockTabPageTitles(0, 0, 0);
                this.clearBlockGlobalParameters();
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlBlocks, this.layoutStyle_explorerUI, this.totalsImage);
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlBlocks2, this.layoutStyle_explorerUI, this.totalsImage);

                string[] tempArray;
                bool bl_WriteToBackupFile;
                // Returns the handles to reselect in lvBlockTableRecords, based on the caller's
                // list and name, plus a flag that is passed on to setListViewFocusFromPickSet
                // below.
                this.getBaseObjectHandles(this.lvBlockTableRecords, listView, selectedNameInListView, 
                    out tempArray, out bl_WriteToBackupFile);

                this.fillBlockTablesListView(false, this.lvBlockTableRecords, this.ssBlockTableRecords, tempArray,
                    lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                // An empty list leaves no current item, so the main toolbar is disabled and the
                // property-set list is refreshed directly, since no selection will drive it.
                if (this.lvBlockTableRecords.Items.Count == 0)
                {
                    this.enableBlocksMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvBlockTableRecords, bl_WriteToBackupFile);

                this.bl_tabBlocks_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Rebuilds property set definitions and their references together. Both sub-lists'
        /// selections are captured before the fill, so the user's choices in definitions and
        /// references can be restored once the lists are repopulated.
        /// </summary>
        private void gatherPropertySetDefinitionsFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabPropertySetDefs_NeedsUpdating)
            {
                this.tsPropertySetDefs.Enabled = true;
                this.tsPropertySetRefs.Enabled = true;

                this.setPropertySetDefTabPageTitles(0);
                this.clearPropertySetDefinitionParameters();
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlPropertySetDefs, layoutStyle_explorerUI, this.totalsImage);

                // NOTE: The selectedBaseObjecHandles for PSetDefs might be handles to the refs in PSetRefs. 
                string[] selectedPSetDefHandles = getBaseObjectHandlesFromLvSelection(
                this.lvPropertySetDefs, listView, selectedNameInListView);

                // gather those PSet Ref Handles
                List<string> selectedPSetRefHandles = new List<string>();
                // Items with an empty Name are skipped, so only real handles are carried into the
                // array handed to the background work.
                foreach (ListViewItem lvitem in this.lvPropertySetRefs.SelectedItems)
                    if (!string.IsNullOrEmpty(lvitem.Name))
                        selectedPSetRefHandles.Add(lvitem.Name);

                // make the Lvps available to the background thread
                this.selectedSubObjectHandles_lvPropertySetDefs = selectedPSetRefHandles.ToArray();

                // The filter combo's SelectedIndex is cast straight to CvxPropertySetDefsFilter,
                // so the combo's item order must match the enum's numeric values.
                this.fillPropertySetDefsListView(false, this.lvPropertySetDefs, this.ssPropertySetDefs,
                    selectedPSetDefHandles, lStyle, this.preferencesStyle.ShowEditableParametersInMainUI,
                    (CvxPropertySetDefsFilter)this.cbPropertySetDefsFilter.SelectedIndex);

                // Add and Remove are enabled from the selection counts after the fill, so they
                // match what the rebuilt lists actually contain.
                this.btnPSetRefAdd.Enabled = this.lvPropertySetDefs.SelectedItems.Count > 0;
                this.btnPSetRefRemove.Enabled = this.lvPropertySetRefs.SelectedItems.Count > 0;



                // If either list is empty, the property-set list is refreshed directly; otherwise
                // it is left unchanged at this point.
                if (this.lvPropertySetDefs.Items.Count == 0 || this.lvPropertySetRefs.Items.Count == 0)
                {
                    this.addContentToPropertySetsListView();
                }

                this.bl_tabPropertySetDefs_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Rebuilds the sample line group list and clears the point and line sub-lists first. When
        /// not stale, it refreshes property sets and redraws the section view from its saved drag
        /// position, section index and elevation datum.
        /// </summary>
        private void gatherSampleLineGroupsFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabSampleLines_NeedsUpdating)
            {
                this.tsSampleLineGroups.Enabled = true;

                this.setSampleLineGroupTabPageTitles(0, 0, 0);
                this.clearSampleLineGroupGlobalParameters();
                // Setting the virtual list size to 0 before refilling stops the virtual list from
                // asking for rows that no longer exist, and Invalidate repaints it empty.
                this.lvSampleLinePoints.VirtualListSize = 0;
                this.lvSampleLinePoints.Invalidate();
                this.lvSampleLines.Items.Clear();
                
                string[] sampleLinesHandlesChecked;
                bool bl_WriteToBackupFile;
                // The out array holds sample line group handles to reselect, even though the
                // variable name refers to sample lines.
                this.getBaseObjectHandles(this.lvSampleLineGroups, listView, selectedNameInListView, 
                    out sampleLinesHandlesChecked, out bl_WriteToBackupFile);

                this.fillSampleLineGroupListView(false, this.lvSampleLineGroups, this.ssSampleLineGroups,
                    sampleLinesHandlesChecked, lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvSampleLineGroups.Items.Count == 0)
                {
                    this.enableSampleLineGroupsMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvSampleLineGroups, bl_WriteToBackupFile);

                this.bl_tabSampleLines_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
                // The saved section index and elevation datum come from the last drawing of the
                // section view, so a plain tab switch restores the same view.
                this.RedrawSectionView(this.sectionView_DragCoords, this.sectionView_LastSectionIndex, this.sectionView_LastElevationDatum, false);
            }
        }

        /// <summary>
        /// Rebuilds pressure networks and marks every pressure sub-tab (pipes, fittings,
        /// appurtenances, pipe run) stale, so each sub-list is filled again the first time it is
        /// shown for the new selection.
        /// </summary>
        private void gatherPressurePipesFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabPressureNetworks_NeedsUpdating)
            {
                this.tsPressureNetworks.Enabled = true;
                this.tsPressurePipeRunSamples.Enabled = true;
                this.clearPressureNetworkGlobalParameters();
                // The sub-tab flags are raised before the parent list is filled, so a sub-tab
                // shown during or after the fill never keeps rows from the old network.
                this.bl_tabPressurePipes_NeedsUpdating = true;
                this.bl_tabPressureFittings_NeedsUpdating = true;
                this.bl_tabPressureAppurtenances_NeedsUpdating = true;
                this.bl_tabPressurePipeRun_NeedsUpdating = true;

                // Five zero counts reset all the pressure sub-tab titles; the count must match
                // setPressureNetworkTabPageTitles's parameters.
                this.setPressureNetworkTabPageTitles(0, 0, 0, 0, 0);
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlPressureNetworks, layoutStyle_explorerUI, this.totalsImage);
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlPressureNetworks2, layoutStyle_explorerUI, this.totalsImage);
                
                string[] pressureNetworkHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvPressureNetworks, listView, selectedNameInListView, 
                    out pressureNetworkHandlesChecked, out bl_WriteToBackupFile);

                this.fillPressureNetworkListView(false, this.lvPressureNetworks, this.ssPressureNetworks,
                    pressureNetworkHandlesChecked, lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvPressureNetworks.Items.Count == 0)
                {
                    // With no networks, all three toolbar groups passed to
                    // enablePressureNetworksMainToolbarControls are switched off.
                    this.enablePressureNetworksMainToolbarControls(false, false, false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvPressureNetworks, bl_WriteToBackupFile);

                this.bl_tabPressureNetworks_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
                // On a clean tab, only the pressure profile view is redrawn from its saved drag
                // coordinates; the lists are not rebuilt.
                this.redrawPressureView(this.pressureView_DragCoords, false);
            }
        }

        /// <summary>
        /// Follows the same flow as the pressure networks tab, for gravity pipe networks:
        /// structures, pipes and the pipe-run sub-tabs are marked stale, both sub-object tab
        /// controls are cleared, then the network list is filled.
        /// </summary>
        private void gatherPipeNetworksFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabPipeNetworks_NeedsUpdating)
            {
                this.tsPipeNetworks.Enabled = true;
                this.tsNetworkPipeRun.Enabled = true;

                this.clearPipeNetworkGlobalParameters();
                this.bl_tabStructures_NeedsUpdating = true;
                this.bl_tabPipes_NeedsUpdating = true;
                this.bl_tabPipeRun_NeedsUpdating = true;

                this.setPipeNetworkTabPageTitles(0, 0, 0, 0);
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlPipeNetworks, layoutStyle_explorerUI, this.totalsImage);
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlPipeNetworks2, layoutStyle_explorerUI, this.totalsImage);

                string[] networkHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvPipeNetworks, listView, selectedNameInListView, 
                    out networkHandlesChecked, out bl_WriteToBackupFile);

                this.fillPipeNetworkListView(false, this.lvPipeNetworks, this.ssPipeNetworks,
                    networkHandlesChecked, lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvPipeNetworks.Items.Count == 0)
                {
                    // ObjectId.Null is passed because an empty list has no current network to base
                    // the toolbar state on.
                    this.enablePipeNetworksMainToolbarControls(ObjectId.Null, false, false, false, true);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvPipeNetworks, bl_WriteToBackupFile);
                
                this.bl_tabPipeNetworks_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
                // A clean tab redraws the network view from its last drag position.
                this.redrawNetworkView(this.networkView_DragCoords, false);
            }
        }

        /// <summary>
        /// Rebuilds catchments and first refreshes the catchment-group filter dropdown. The
        /// dropdown's Tag holds the ObjectId currently used as the filter, which is then passed to
        /// the fill.
        /// </summary>
        private void gatherCatchmentsFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabCatchments_NeedsUpdating)
            {
                this.tsCatchments.Enabled = true;
                this.setCatchmentTabPageTitles(0, 0, 0);
                
                // Updated the ddSiteFilter while we're at it. 
                List<KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>>> siteList = NetApi.GetCatchmentGroupDictionary(lStyle, true);
                bool siteFilterFound = false;
                foreach (KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>> kvp in siteList)
                {
                    // Tag is unboxed as ObjectId, so it must always hold an ObjectId; a null or
                    // other type would throw here.
                    if (kvp.Key == (ObjectId)ddCatchmentFilter.Tag)
                    {
                        // The dropdown text is rebuilt from the matching group's name and the
                        // count of ids in its collection. For example, if Tag matches the second
                        // entry and that entry holds 3 ids, the text is built from that entry's
                        // name and 3.
                        this.ddCatchmentFilter.Text = setSiteFilterText(kvp.Key, kvp.Value.Key, kvp.Value.Value.Count);
                        siteFilterFound = true;
                        break;
                    }
                }
                if (!siteFilterFound)
                {
                    // If the stored filter is no longer in the list, the first entry's text is
                    // shown and Tag is reset to ObjectId.Null, so the fill below runs with the
                    // null filter.
                    this.ddCatchmentFilter.Text = setSiteFilterText(siteList[0].Key, siteList[0].Value.Key, siteList[0].Value.Value.Count);
                    this.ddCatchmentFilter.Tag = ObjectId.Null;
                }

                string[] catchmentHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvCatchments, listView, selectedNameInListView, 
                    out catchmentHandlesChecked, out bl_WriteToBackupFile);

                // Unlike most tabs, the fill also receives the sub-tab control and the current
                // filter id from the dropdown Tag.
                this.fillCatchmentsListView(false, this.lvCatchments, this.tCtrlCatchments, this.ssCatchments,
                    catchmentHandlesChecked, (ObjectId)this.ddCatchmentFilter.Tag, lStyle,
                    this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvCatchments.Items.Count == 0)
                {
                    this.enableCatchmentsMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvCatchments, bl_WriteToBackupFile);

                this.bl_tabCatchments_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Rebuilds parcels after refreshing the site filter dropdown with per-site parcel counts.
        /// The dropdown Tag holds the selected site's ObjectId and is used as the fill's filter.
        /// </summary>
        private void gatherParcelsFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabParcels_NeedsUpdating)
            {
                this.tsParcels.Enabled = true;
                this.setParcelTabPageTitles(0, 0);

                // Updated the ddSiteFilter while we're at it. 

                List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> siteList = new List<KeyValuePair<ObjectId, KeyValuePair<string, int>>>();
                // The transaction is scoped to the site read only. It is disposed without Commit,
                // which in AutoCAD aborts it, so this read leaves the database unchanged.
                using (Transaction siteTr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    siteList = NetApi.GetSitesDictionary(siteTr, CvxSiteContentToGet.ParcelsCount, true);
                }

                bool siteFilterFound = false;
                foreach (KeyValuePair<ObjectId, KeyValuePair<string, int>> kvp in siteList)
                {
                    // Matching is by ObjectId in Tag, and the text is rebuilt from the site name
                    // and its parcel count taken from the same entry.
                    if (kvp.Key == (ObjectId)this.ddSiteFilterParcels.Tag)
                    {
                        this.ddSiteFilterParcels.Text = setSiteFilterText(kvp.Key, kvp.Value.Key, kvp.Value.Value);
                        siteFilterFound = true;
                        break;
                    }
                }
                if (!siteFilterFound)
                {
                    // When no site matches, the first entry's text is shown. Tag is not changed
                    // here, and the fill below reads it as it is.
                    this.ddSiteFilterParcels.Text = setSiteFilterText(siteList[0].Key, siteList[0].Value.Key, siteList[0].Value.Value);
                }

                string[] parcelHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvParcels, listView, selectedNameInListView, 
                    out parcelHandlesChecked, out bl_WriteToBackupFile);

                // The fill receives the site id from Tag, so the list and the dropdown text come
                // from the same Tag value.
                this.fillParcelsListView(false, this.lvParcels, this.tCtrlParcels, this.ssParcels,
                    parcelHandlesChecked, (ObjectId)this.ddSiteFilterParcels.Tag, lStyle, 
                    this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvParcels.Items.Count == 0)
                {
                    this.enableParcelsMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvParcels, bl_WriteToBackupFile);

                this.bl_tabParcels_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Rebuilds feature lines using the same site-filter flow as parcels, but with feature line
        /// counts per site. It also clears global feature line parameters and resets the two
        /// sub-tab titles first.
        /// </summary>
        private void gatherFeaturelinesFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabFeatureLines_NeedsUpdating)
            {
                this.tsFeatureLines.Enabled = true;
                this.clearSiteFeatureLineGlobalParameters();
                this.setSiteFeatureLineTabPageTitles(0, 0);

                // Updated the ddSiteFilter. 
                List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> siteList = new List<KeyValuePair<ObjectId, KeyValuePair<string, int>>>();
                // This is a read-only transaction like the parcels one; disposing it without
                // Commit aborts it.
                using (Transaction siteTr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    siteList = NetApi.GetSitesDictionary(siteTr, CvxSiteContentToGet.FeatureLinesCount, true);
                }

                bool siteFilterFound = false;
                foreach (KeyValuePair<ObjectId, KeyValuePair<string, int>> kvp in siteList)
                {
                    if (kvp.Key == (ObjectId)this.ddSiteFilterFeatureLines.Tag)
                    {
                        this.ddSiteFilterFeatureLines.Text = setSiteFilterText(kvp.Key, kvp.Value.Key, kvp.Value.Value);
                        siteFilterFound = true;
                        break;
                    }
                }
                if (!siteFilterFound)
                {
                    // If the previously selected site is no longer in the list, the text falls
                    // back to the first entry while Tag keeps its old value.
                    this.ddSiteFilterFeatureLines.Text = setSiteFilterText(siteList[0].Key, siteList[0].Value.Key, siteList[0].Value.Value);
                }

                string[] siteFLHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvSiteFeaturelines, listView, selectedNameInListView, 
                    out siteFLHandlesChecked, out bl_WriteToBackupFile);

                this.fillSiteFeatureLinesListView(false, this.lvSiteFeaturelines, this.tCtrlFeatureLines, this.ssSiteFeaturelines,
                    siteFLHandlesChecked, (ObjectId)this.ddSiteFilterFeatureLines.Tag, 
                    lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvSiteFeaturelines.Items.Count == 0)
                {
                    this.enableFeaturelinesMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvSiteFeaturelines, bl_WriteToBackupFile);

                this.bl_tabFeatureLines_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
                // On a clean tab, the feature line view is redrawn from its saved drag
                // coordinates.
                this.redrawFeatureLineView(this.featureLineView_DragCoords, false);
            }
        }

        /// <summary>
        /// Rebuilds the surface list. The four preference switches choose which kinds of surface
        /// (TIN, grid, TIN volume, grid volume) are included, so turning one off in preferences
        /// removes that kind from the list on the next rebuild.
        /// </summary>
        private void gatherSurfacesFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabSurfaces_NeedsUpdating)
            {
                this.tsSurfaces.Enabled = true;
                this.setTINSurfaceTabPageTitles(0, 0, false, 0);

                string[] surfaceHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvSurfaces, listView, selectedNameInListView, 
                    out surfaceHandlesChecked, out bl_WriteToBackupFile);

                // The surface list's context menu is passed in along with the list and sub-tab
                // control.
                this.fillSurfaceListView(false, this.lvSurfaces, this.tCtrlSurfaces, this.ssSurfaces,
                    surfaceHandlesChecked, this.lvSurfacesMenu,
                    this.preferencesStyle.ShowTinSurfaces, this.preferencesStyle.ShowGridSurfaces,
                    this.preferencesStyle.ShowTinVolumeSurfaces, this.preferencesStyle.ShowGridVolumeSurfaces, true,
                    lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvSurfaces.Items.Count == 0)
                {
                    this.enableSurfacesMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvSurfaces, bl_WriteToBackupFile);

                this.bl_tabSurfaces_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Rebuilds point groups with the same flag-gated flow: reset titles, get handles to
        /// reselect, fill, disable the toolbar if empty, restore focus from the pick set and clear
        /// the flag.
        /// </summary>
        private void gatherPointGroupsFromDwg(WinForm.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabPointGroups_NeedsUpdating)
            {
                this.tsPointGroups.Enabled = true;
                this.setPointGroupTabPageTitles(0, 0, false, 0);

                string[] pointGroupHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvPointGroups, listView, selectedNameInListView, 
                    out pointGroupHandlesChecked, out bl_WriteToBackupFile);

                this.fillPointGroupListView(false, this.lvPointGroups, this.tCtrlPointGroups, 
                    this.ssPointGroups, pointGroupHandlesChecked, lStyle, 
                    this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvPointGroups.Items.Count == 0)
                {
                    this.enablePointGroupsMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvPointGroups, bl_WriteToBackupFile);

                this.bl_tabPointGroups_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Rebuilds corridors after emptying the code filter, the corridor points list and the
        /// virtual corridor lines list. When not stale, it redraws the corridor view using the
        /// saved elevation datum and the current search text.
        /// </summary>
        private void gatherCorridorsFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabCorridors_NeedsUpdating)
            {
                this.tsCorridorLines.Enabled = true;
                this.tsCorridors.Enabled = true;

                // Deselecting before removing the items means no stale code stays selected once
                // the combo is emptied.
                this.cbCorridorCodeFilter.SelectedIndex = -1;
                this.cbCorridorCodeFilter.Items.Clear();
                this.clearCorridorGlobalParameters();
                this.setCorridorTabPageTitles(0, 0, 0);
                this.lvCorridorPoints.Items.Clear();
                // Corridor lines is a virtual list, so its size is set to 0 instead of clearing
                // Items, and Invalidate repaints it empty.
                this.lvCorridorLines.VirtualListSize = 0;
                this.lvCorridorLines.Invalidate();

                string[] corridorHandlesChecked;
                bool bl_WriteToBackupFile;
                this.getBaseObjectHandles(this.lvCorridors, listView, selectedNameInListView, 
                    out corridorHandlesChecked, out bl_WriteToBackupFile);

                this.fillCorridorsListView(false, 
                    this.lvCorridors, this.tCtrlCorridors, this.ssCorridors, corridorHandlesChecked, 
                    lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);

                if (this.lvCorridors.Items.Count == 0)
                {
                    this.enableCorridorsMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvCorridors, bl_WriteToBackupFile);

                this.bl_tabCorridors_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
                // The search combo's text is passed into the redraw, so a typed search still
                // applies when the view is repainted on a tab switch.
                this.redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, this.cbCvSearchList.Text);
            }
        }

        /// <summary>
        /// Rebuilds the base subassembly list from the cached baseSubassemblies_forMainUI that
        /// gatherObjectsFromDWGtoForm may have reloaded just before. The parameter list and virtual
        /// references list are emptied before the fill.
        /// </summary>
        private void gatherSubassembliesFromDwg(System.Windows.Forms.ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            if (this.bl_tabBaseSubassemblies_NeedsUpdating)
            {
                this.tsBaseSubassemblies.Enabled = true;

                this.setBaseSubassemblyTabPageTitles(0, 0, 0);

                string[] selectedBaseObjecHandles;
                bool bl_WriteToBackupFile;
                // Handles to reselect are read before the parameter and reference lists are
                // cleared below, so clearing those lists cannot change which subassemblies get
                // reselected.
                this.getBaseObjectHandles(this.lvBaseSubassemblies, listView, selectedNameInListView, 
                    out selectedBaseObjecHandles, out bl_WriteToBackupFile);

                this.clearBaseSubassemblyGlobalParameters();
                this.lvBaseSubassemblyParams.Items.Clear();
                // The reference list is virtual; a size of 0 plus Invalidate empties it without
                // touching Items.
                this.lvBaseSubassemblyRefs.VirtualListSize = 0;
                this.lvBaseSubassemblyRefs.Invalidate();
                
                // The filter style from preferences and the cached subassembly list are passed in,
                // so this fill uses the cached list rather than reading subassemblies again.
                this.fillBaseSubassembliesListView(false,
                    this.lvBaseSubassemblies, this.lvBaseSubassemblyParams, this.ssBaseSubassemblies,
                    selectedBaseObjecHandles,
                    lStyle, this.preferencesStyle.ShowEditableParametersInMainUI,
                    this.preferencesStyle.UiBaseSubassemblyFilterStyle, 
                    this.baseSubassemblies_forMainUI);

                if (this.lvBaseSubassemblies.Items.Count == 0)
                {
                    // For an empty list, only the update button is disabled; there is no separate
                    // main-toolbar toggle on this tab.
                    this.btnUpdateSubassemblies.Enabled = false;
                    this.addContentToPropertySetsListView();
                }

                setListViewFocusFromPickSet(this.lvBaseSubassemblies, bl_WriteToBackupFile);

                this.bl_tabBaseSubassemblies_NeedsUpdating = false;
            }
            else
            {
                this.addContentToPropertySetsListView();
                // A clean tab redraws the subassembly view from its last drag coordinates.
                this.redrawSubassemblyView(this.subassemblyView_DragCoords, false);
            }
        }
    }
}

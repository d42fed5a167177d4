/*
 * Supports a Civil 3D explorer form: it edits surface type, rainfall and slope on chosen catchment
 * flow segments, filters the catchment list by group, and refreshes the pipe network tabs and
 * network view when list selections change. Each segment edit seeds its dialog from the cached
 * catchmentFlowSegments_forMainUI entry at the first index, then, on OK, locks the active
 * document, opens the catchment for write in one transaction and sets the value on every chosen
 * flow-path segment. List view selection events only start a timer, and the matching Tick handler
 * stops it and does the real work. The network Tick handler reloads the shared structure and pipe
 * caches and flags all three sub-tabs stale; the update methods refill only the tab on show and
 * clear its flag, so other tabs refill when next shown.
 */
using Autodesk.Civil.DatabaseServices;
using Telerik.WinControls.UI;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region Edit Catchment Flow Segment Surface Type

        /// <summary>
        /// Returns at once, without showing the dialog or touching dialogResult, if any chosen
        /// segment does not support a surface type. segmentIndexes must not be empty, and each
        /// index must point at the same segment in catchmentFlowSegments_forMainUI and in the
        /// catchment's FlowPath, since the cache supplies the start value and the flow path
        /// receives the write.
        /// </summary>
        private void EditCatchmentFlowSegmentSurfaceType(ObjectId catchmentId, int[] segmentIndexes, ref DialogResult dialogResult)
        {
            Autodesk.AutoCAD.ApplicationServices.Document myDWG = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            bool doSurfaceTypesSupportCurrentValue = true;
            // Stops at the first unsupported segment; one unsupported segment is enough to block
            // the edit for the whole selection.
            foreach (int item in segmentIndexes)
            {
                if (!catchmentFlowSegments_forMainUI[item].IsSurfaceTypeSupported)
                {
                    doSurfaceTypesSupportCurrentValue = false;
                    break;
                }
            }

            if (!doSurfaceTypesSupportCurrentValue)
                return;

            // A mixed selection still opens on the first segment's value, and on OK every chosen
            // segment gets the same result.
            int myEnumValue = catchmentFlowSegments_forMainUI[segmentIndexes[0]].SurfaceType;
            Dictionary<int, string> myEnumDictionary = NetApi.GetEnumAsDictionary((ShallowFlowSurfaceType)myEnumValue);

            // Same keys as the enum dictionary but with localized text, so the dialog shows
            // translated names while myEnumValue still holds the enum's integer value.
            Dictionary<int, string> myEnumList = new Dictionary<int, string>();
            foreach (KeyValuePair<int, string> item in myEnumDictionary)
            {
                myEnumList.Add(item.Key, CvxLocalize.CatchmentFlowSurfaceTypeEnumToText((ShallowFlowSurfaceType)item.Key));
            }
            // myEnumValue is passed by ref and carries the chosen key back. The last argument is
            // always true here, because the false case has already returned.
            dialogResult = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Surface_Type"), ref myEnumValue, myEnumList, doSurfaceTypesSupportCurrentValue);
            if (dialogResult == DialogResult.OK)
            {
                // The lock and single transaction make the writes to all segments one unit. If an
                // exception escapes before Commit, disposing the transaction aborts it and no
                // segment changes.
                using (myDWG.LockDocument())
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = myDWG.Database.TransactionManager.StartTransaction())
                    {
                        using (Catchment myCatchment = myT.GetObject(catchmentId, OpenMode.ForWrite) as Catchment)
                        {
                            foreach (int item in segmentIndexes)
                            {
                                myCatchment.FlowPath.GetFlowSegmentAt(item).SurfaceType = (ShallowFlowSurfaceType)myEnumValue;
                            }
                        }

                        // Commit happens only after every index has been written.
                        myT.Commit();
                    }
                }
            }
        }
        #endregion

        #region Edit Catchment Flow Segment Rainfall

        /// <summary>
        /// Follows the surface type edit, but takes a double through a range-checked dialog. It
        /// also checks that catchmentId is still valid inside the transaction before opening it for
        /// write.
        /// </summary>
        private void EditCatchmentFlowSegmentRainfall(ObjectId catchmentId, int[] segmentIndexes, ref DialogResult dialogResult)
        {
            Autodesk.AutoCAD.ApplicationServices.Document myDWG = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Any segment without rainfall support blocks the edit for all of them, so the dialog
            // is never shown for a partly supported selection.
            bool doesRainfallSupportCurrentValue = true;
            foreach (int item in segmentIndexes)
            {
                if (!catchmentFlowSegments_forMainUI[item].IsRainfallSupported)
                {
                    doesRainfallSupportCurrentValue = false;
                    break;
                }
            }

            if (!doesRainfallSupportCurrentValue)
                return;

            double myValue = catchmentFlowSegments_forMainUI[segmentIndexes[0]].Rainfall;
            double minValue = 0;
            double maxValue = 1e+24;
            // minValue and maxValue bound the accepted input, so a negative rainfall is refused by
            // the dialog. The display precision comes from WorldDecimalPlaces. isEnabled is always
            // true here because of the early return above.
            dialogResult = showEditDoubleFormWithRangeCheck(ref myValue, layoutStyle_explorerUI.WorldDecimalPlaces, Localizer.GetString("LAYS_2yr_24hr_Rainfall"), minValue, maxValue, isEnabled: doesRainfallSupportCurrentValue);
            if (dialogResult == DialogResult.OK)
            {
                using (myDWG.LockDocument())
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = myDWG.Database.TransactionManager.StartTransaction())
                    {
                        // If the id is no longer valid, nothing is written, but the empty
                        // transaction is still committed.
                        if (NetApi.IsValidObjectId(catchmentId))
                        {
                            using (Catchment myCatchment = myT.GetObject(catchmentId, OpenMode.ForWrite) as Catchment)
                            {
                                foreach (int item in segmentIndexes)
                                {
                                    myCatchment.FlowPath.GetFlowSegmentAt(item).Rainfall2yr24hr = myValue;
                                }
                            }
                        }

                        myT.Commit();
                    }
                }
            }
        }
        #endregion

        #region Edit Catchment Flow Segment Slope

        /// <summary>
        /// No support check is made for slope. The dialog only opens if the caller passes
        /// DialogResult.Retry in dialogResult. The loop shows it again while showEditSlopeGradeForm
        /// returns Retry and stops on any other result, so the write below runs only for OK.
        /// </summary>
        private void EditCatchmentFlowSegmentSlope(ObjectId catchmentId, int[] segmentIndexes, ref DialogResult dialogResult)
        {
            Autodesk.AutoCAD.ApplicationServices.Document myDWG = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The slope is read from the first chosen segment's cached entry, so segmentIndexes
            // must not be empty.
            double myValue = catchmentFlowSegments_forMainUI[segmentIndexes[0]].Slope;
            while (dialogResult == System.Windows.Forms.DialogResult.Retry)
            {
                dialogResult = showEditSlopeGradeForm(Localizer.GetString("LAYS_Slope"), layoutStyle_explorerUI.SlopeDecimalPlaces, ref myValue, true);

                // Cancel ends the loop at once and leaves dialogResult as Cancel, so the write
                // block is skipped.
                if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
                    break;
            }

            if (dialogResult == DialogResult.OK)
            {
                using (myDWG.LockDocument())
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = myDWG.Database.TransactionManager.StartTransaction())
                    {
                        using (Catchment myCatchment = myT.GetObject(catchmentId, OpenMode.ForWrite) as Catchment)
                        {
                            foreach (int item in segmentIndexes)
                            {
                                // Every chosen segment gets the one value from the dialog.
                                myCatchment.FlowPath.GetFlowSegmentAt(item).Slope = myValue;
                            }
                        }

                        myT.Commit();
                    }
                }
            }
        }

        #endregion
        #region Drop Down Catchment Filter

        /// <summary>
        /// Rebuilt on every opening so the list matches the drawing's current catchment groups.
        /// Each item's Tag holds the group's ObjectId key, its text combines the group name with
        /// its member count, and all items share one Click handler.
        /// </summary>
        private void ddCatchmentFilter_DropDownOpening(object sender, EventArgs e)
        {
            ddCatchmentFilter.DropDownItems.Clear();

            foreach (KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>> item in NetApi.GetCatchmentGroupDictionary(layoutStyle_explorerUI, true))
            {
                ToolStripMenuItem myItems = new ToolStripMenuItem(setSiteFilterText(item.Key, item.Value.Key, item.Value.Value.Count)) { Tag = item.Key, ImageIndex = 180 };
                myItems.Click += ddCatchmentFilter_Click;
                ddCatchmentFilter.DropDownItems.Add(myItems);
            }
        }

        /// <summary>
        /// Keeps the chosen filter in the button's Text and Tag. Later refills can then read the
        /// active group from ddCatchmentFilter.Tag, and this one uses it to refill lvCatchments
        /// with no preselected names.
        /// </summary>
        private void ddCatchmentFilter_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem myButton = sender as ToolStripMenuItem;
            ddCatchmentFilter.Text = myButton.Text;
            ddCatchmentFilter.Tag = (ObjectId)myButton.Tag;

            fillCatchmentsListView(false, lvCatchments, tCtrlCatchments, ssCatchments, Array.Empty<string>(), ((ObjectId)ddCatchmentFilter.Tag), layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            // Only the empty result is handled here: the toolbar is disabled and the tab counts
            // are set to zero.
            if (lvCatchments.Items.Count == 0)
            {
                enableCatchmentsMainToolbarControls(false);
                setCatchmentTabPageTitles(0, 0, 0);
            }
        }
        #endregion

        #region List View Events - Flow Path Segments

        private void lvFlowPathSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvFlowPathSegmentsSelectionManager);
        }

        /// <summary>
        /// Only stops the timer, so a selection change in this list triggers no further work here.
        /// </summary>
        private void timerLvFlowPathSegmentsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvFlowPathSegmentsSelectionManager);
        }

        #endregion

        #region List View Events - Catchment Boundary

        private void lvCatchmentBoundary_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvCatchmentBoundarySelectionManager);
        }

        /// <summary>
        /// Only stops the timer; boundary selection changes do nothing else here.
        /// </summary>
        private void timerLvCatchmentBoundarySelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvCatchmentBoundarySelectionManager);
        }
        #endregion

        #region List View Events - Pipe Networks

        private void lvPipeNetworks_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPipeNetworksSelectionManager);
        }

        /// <summary>
        /// Runs once the selection timer fires. It clears the previous network's state and
        /// sub-object lists, then reloads part families, structures and pipes for the selected
        /// network into the shared caches. It enables the toolbar from what was found and marks all
        /// three sub-tabs stale. Last, it fills only the tab on show, using any handles from the
        /// pick set as the rows to preselect.
        /// </summary>
        private void timerLvPipeNetworksSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvPipeNetworksSelectionManager);

            clearPipeNetworkGlobalParameters();
            CvxListViewTools.ClearSubObjectListViews(tCtrlPipeNetworks, layoutStyle_explorerUI, totalsImage);
            // With zero or several networks selected, the view is redrawn at once from the cleared
            // state.
            if (lvPipeNetworks.SelectedItems.Count != 1)
                redrawNetworkView(networkView_DragCoords, false);

            ObjectId selectedObjectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks);

            bool hasStructures = false; bool hasPipes = false;
            // hasStructures and hasPipes come back through ref and later decide which toolbar
            // controls are enabled.
            network_PartFamilies = NetApi.GetPipeNetworkPartFamiliesDictionary(selectedObjectId, ref hasStructures, ref hasPipes);

            bool myNetworkHasMoreThanOneStructure = false;
            // The transaction is only read from and never committed; disposing it ends it without
            // changing the drawing.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                structures_forMainUI = NetApi.GetStructureCollectionDetailsByNetworkObjectId(myT, network_PartFamilies, layoutStyle_explorerUI, selectedObjectId);
                pipes_forMainUI = NetApi.GetPipeCollectionDetailsByNetworkObjectId(myT, network_PartFamilies, layoutStyle_explorerUI, selectedObjectId);
            }
            myNetworkHasMoreThanOneStructure = structures_forMainUI.Count > 1;

            enablePipeNetworksMainToolbarControls(selectedObjectId, hasStructures, hasPipes, myNetworkHasMoreThanOneStructure, true);

            // Structures come first and pipes after, so networkPartIds_forMainUI holds every part
            // of the network in that order.
            List<ObjectId> myList = new List<ObjectId>();
            foreach (CvxStructure item in structures_forMainUI)
            {
                myList.Add(item.ObjectId);
            }
            foreach (CvxPipe item in pipes_forMainUI)
            {
                myList.Add(item.ObjectId);
            }
            networkPartIds_forMainUI = myList;

            // The compare-to button may point at an object that is no longer valid, so it is
            // checked again each time the network changes.
            revalidateComparedObjectDetails(ddNetworkCompareTo);

            // All three flags are set, not only the one for the visible tab, so each tab refills
            // from the new caches the first time it is shown.
            bl_tabStructures_NeedsUpdating = true;
            bl_tabPipes_NeedsUpdating = true;
            bl_tabPipeRun_NeedsUpdating = true;

            string[] myStructureHandles = Array.Empty<string>();
            string[] myPipeHandles = Array.Empty<string>();
            // Pick-set handles are used only once. They become the preselected names for the
            // matching list, which also gets focus, and the pair is then reset to None so a later
            // network change does not apply them again.
            if (subObjectHandles_fromPickSet.Key != CvxSubObjectType.None)
            {
                switch (subObjectHandles_fromPickSet.Key)
                {
                    case CvxSubObjectType.Structure:
                        myStructureHandles = subObjectHandles_fromPickSet.Value;
                        lvStructures.Focus();
                        break;
                    case CvxSubObjectType.Pipe:
                        myPipeHandles = subObjectHandles_fromPickSet.Value;
                        lvPipes.Focus();
                        break;
                    default:
                        break;
                }

                subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(CvxSubObjectType.None, Array.Empty<string>());
            }

            updatePipesAndStructuresCacheAndListViews(true, myStructureHandles, myPipeHandles, Array.Empty<string>());
        }
        /// <summary>
        /// Optionally rebuilds the geometry cache, then refreshes only the visible tab. The pipe
        /// run tab fetches new samples only when its flag is set. The structures and pipes tabs are
        /// only repainted and get fresh status-strip totals here; they are never refilled, and
        /// their flags are left as they are. Every path ends by updating the property sets list and
        /// the tab titles.
        /// </summary>
        private void updateNetworkViewCacheAndPipeRunListView(bool geometryCacheUpdateIsReqd, string[] strSelectedPartNames)
        {
            if (geometryCacheUpdateIsReqd)
                updateNetworkViewGeometryCache();

            if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun)
            {
                if (bl_tabPipeRun_NeedsUpdating)
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Samples depend on the selected network, the parts in the network view,
                        // the compare-to object in ddNetworkCompareTo.Tag and the cached part
                        // families.
                        pipeRunSamples_forMainUI = NetApi.GetPipeNetworkPipeRunDetails(myT, CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks), networkView_PartIds, (ObjectId)ddNetworkCompareTo.Tag, network_PartFamilies, layoutStyle_explorerUI);
                    }
                    fillNetworkPipeRunListView(pipeRunSamples_forMainUI, false, lvNetworkPipeRun, strSelectedPartNames, lStyle: layoutStyle_explorerUI, isEditable: preferencesStyle.ShowEditableParametersInMainUI);
                    redrawNetworkView(networkView_DragCoords, false);
                    // Clearing the flag means later calls only repaint and redraw until something
                    // marks the pipe run stale again.
                    bl_tabPipeRun_NeedsUpdating = false;
                }
                else
                {
                    lvNetworkPipeRun.Invalidate();
                    redrawNetworkView(networkView_DragCoords, false);
                }
            }
            else if (tCtrlPipeNetworks.SelectedTab == tPageStructures)
            {
                lvStructures.Invalidate();
                // Totals are computed from each structure's row array and use the layout's
                // structure columns.
                CvxListViewTools.AddTotalsRowToStatusStrip(structures_forMainUI.Select(o => o.ToArray(layoutStyle_explorerUI)), ssStructures, layoutStyle_explorerUI.StructureDataColumns, layoutStyle_explorerUI, totalsImage);
                redrawNetworkView(networkView_DragCoords, false);
            }
            else if (tCtrlPipeNetworks.SelectedTab == tPagePipes)
            {
                lvPipes.Invalidate();
                CvxListViewTools.AddTotalsRowToStatusStrip(pipes_forMainUI.Select(o => o.ToArray(layoutStyle_explorerUI)), ssPipes, layoutStyle_explorerUI.GravityPipeDataColumns, layoutStyle_explorerUI, totalsImage);
                redrawNetworkView(networkView_DragCoords, false);
            }

            // The property set count returned here becomes the fourth tab title count.
            int myPropertySetCount = addContentToPropertySetsListView();
            setPipeNetworkTabPageTitles(structures_forMainUI.Count, pipes_forMainUI.Count, networkView_PartIds.Count, myPropertySetCount);
        }
        /// <summary>
        /// Works like the pipe-run update, but any of the three tabs can be refilled when its flag
        /// is set. The selection names given for each tab are applied during the refill. Only the
        /// repaint branches and the pipe-run refill path through the other method call
        /// redrawNetworkView; these refill branches do not call it themselves.
        /// </summary>
        private void updatePipesAndStructuresCacheAndListViews(bool geometryCacheUpdateIsReqd, 
                                                               string[] strSelectedStructureNames, string[] strSelectedPipeNames, string[] strSelectedPartNames)
        {
            if (geometryCacheUpdateIsReqd)
                updateNetworkViewGeometryCache();

            if (tCtrlPipeNetworks.SelectedTab == tPageStructures)
            {
                if (bl_tabStructures_NeedsUpdating)
                {
                    // applySelection makes the refill reselect the rows named in
                    // strSelectedStructureNames, for example the structures from a pick set.
                    fillNetworkStructuresListView(structures_forMainUI, false, lvStructures, ssStructures, strSelectedStructureNames,
                        lStyle: layoutStyle_explorerUI, applySelection: true, isEditable: preferencesStyle.ShowEditableParametersInMainUI);
                    bl_tabStructures_NeedsUpdating = false;
                }
                else
                {
                    lvStructures.Invalidate();
                    redrawNetworkView(networkView_DragCoords, false);
                }
            }
            else if (tCtrlPipeNetworks.SelectedTab == tPagePipes)
            {
                if (bl_tabPipes_NeedsUpdating)
                {
                    fillNetworkPipesListView(pipes_forMainUI, false, lvPipes, ssPipes, strSelectedPipeNames,
                        lStyle: layoutStyle_explorerUI, applySelection: true, isEditable: preferencesStyle.ShowEditableParametersInMainUI);
                    bl_tabPipes_NeedsUpdating = false;
                }
                else
                {
                    lvPipes.Invalidate();
                    redrawNetworkView(networkView_DragCoords, false);
                }
            }
            else if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun)
            {
                if (bl_tabPipeRun_NeedsUpdating)
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    {
                        pipeRunSamples_forMainUI = NetApi.GetPipeNetworkPipeRunDetails(myT, CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks), networkView_PartIds, (ObjectId)ddNetworkCompareTo.Tag, network_PartFamilies, layoutStyle_explorerUI);
                    }
                    fillNetworkPipeRunListView(pipeRunSamples_forMainUI, false, lvNetworkPipeRun, strSelectedPartNames, lStyle: layoutStyle_explorerUI, isEditable: preferencesStyle.ShowEditableParametersInMainUI);
                    bl_tabPipeRun_NeedsUpdating = false;
                }
                else
                {
                    lvNetworkPipeRun.Invalidate();
                    redrawNetworkView(networkView_DragCoords, false);
                }
            }

            int myPropertySetCount = addContentToPropertySetsListView();
            setPipeNetworkTabPageTitles(structures_forMainUI.Count, pipes_forMainUI.Count, networkView_PartIds.Count, myPropertySetCount);
        }
        /// <summary>
        /// Chooses the start and end structures shown in the two drop-downs and stores their
        /// ObjectIds in the Tags. With the view locked, they come from the first pipe's own start
        /// and end structures. Otherwise they default to the first and last cached structures,
        /// which requires structuresList to be non-empty. A pair saved for this network then
        /// replaces the defaults, but only when both saved ids are still in the list.
        /// </summary>
        private void initializeNetworkViewDropDownLists(ObjectId networkId, List<CvxStructure> structuresList, List<CvxPipe> pipesList)
        {
            string startStructureText = Localizer.GetString("EUI_StartStructure");
            string endStructureText = Localizer.GetString("EUI_EndStructure");
            ObjectId startStructureId = ObjectId.Null;
            ObjectId endStructureId = ObjectId.Null;

            if (preferencesStyle.UiLockNetworkView)
            {
                // Takes the first pipe, or stays ObjectId.Null when the network has no pipes; the
                // value is passed on in either case.
                ObjectId randomPipeObjectId = ObjectId.Null;
                if (pipesList.Count > 0)
                {
                    randomPipeObjectId = pipesList[0].ObjectId;
                }

                // The texts go by ref so the lookup can replace the localized placeholder labels
                // with structure names. The result is read at index 0 for the start and index 1
                // for the end.
                ObjectIdCollection startAndEndStructureIds = NetApi.GetStartAndEndStructureFromPipeObjectId(randomPipeObjectId, ref startStructureText, ref endStructureText);
                startStructureId = startAndEndStructureIds[0];
                endStructureId = startAndEndStructureIds[1];
            }
            else
            {
                startStructureText = structuresList[0].StructureName;
                startStructureId = structuresList[0].ObjectId;

                endStructureText = structuresList.Last().StructureName;
                endStructureId = structuresList.Last().ObjectId;

                // Try to put the saved defaults into the menu instead -- since we have all we need and it seems like kind
                // of a funky UI experience for them to always have to select these again.
                if (pipeNetwork_PipeRunFilters.TryGetValue(networkId, out KeyValuePair<ObjectId, ObjectId> startAndEnd))
                {
                    // Render the defaults ONLY if they are valid ids found in the collection.
                    ObjectId savedStartStructureId = startAndEnd.Key;
                    ObjectId savedEndStructureId = startAndEnd.Value;

                    ObjectId[] validStructureIds = structuresList.Select(x => x.ObjectId).ToArray();

                    // Both saved ids must still exist. If either structure was deleted, both
                    // drop-downs keep the first and last defaults rather than mixing one saved end
                    // with one default end.
                    if (validStructureIds.Contains(savedStartStructureId) && validStructureIds.Contains(savedEndStructureId))
                    {
                        startStructureText = structuresList.First(x => x.ObjectId == savedStartStructureId).StructureName;
                        startStructureId = savedStartStructureId;

                        endStructureText = structuresList.First(x => x.ObjectId == savedEndStructureId).StructureName;
                        endStructureId = savedEndStructureId;
                    }
                }                
            }

            // Only the Tag carries the ObjectId that later code reads; the text is for display and
            // widens the control to fit.
            ddStartStructure.SetText(startStructureText, doSetWidth: true);
            ddStartStructure.Tag = startStructureId;

            ddEndStructure.SetText(endStructureText, doSetWidth: true);
            ddEndStructure.Tag = endStructureId;
        }
        /// <summary>
        /// Keeps the compare-to button in step with the drawing. A null Tag means nothing was
        /// chosen and nothing is done. An id that is no longer valid, for example an erased object,
        /// resets the button to ObjectId.Null. A valid id refreshes the text with the object's
        /// current name, or strNoName when it has none.
        /// </summary>
        private void revalidateComparedObjectDetails(ToolStripDropDownButton ddButton)
        {
            if (ddButton.Tag == null)
                return;

            ObjectId tagId = (ObjectId)ddButton.Tag;
            if (!NetApi.IsValidObjectId(tagId))
            {
                // clean up state

                CvxUtilities.ResetDropDownButton(ddButton, imageList_16, ObjectId.Null);
                return;
            }

            string tagName = NetApi.GetCivil3DObjectNameByObjectId(tagId);
            if (string.IsNullOrEmpty(tagName))
                tagName = CvxStringConversions.strNoName;

            ddButton.Text = tagName;
        }
        private void lvPipes_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPipesSelectionManager);
        }

        /// <summary>
        /// With the view locked, the first selected pipe is isolated in the network view; with no
        /// selection the method returns early and also skips the property sets update.
        /// pipes_forMainUI is indexed by list row, so the list order must match the cache. Without
        /// the lock the view is simply redrawn.
        /// </summary>
        private void timerLvPipesSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvPipesSelectionManager);

            if (preferencesStyle.UiLockNetworkView)
            {
                if (lvPipes.SelectedIndices.Count == 0)
                {
                    return;
                }

                CvxPipe myPipe = pipes_forMainUI[lvPipes.SelectedIndices[0]];
                using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // The cached pipe holds a hex handle, which is turned back into an ObjectId
                    // inside a read-only transaction.
                    isolatePipeOnNetworkView(NetApi.ConvertHandleAsHexStringToObjectId(myT, myPipe.AutoCADHandle));
                }
            }
            else
            {
                redrawNetworkView(networkView_DragCoords, false);
            }

            addContentToPropertySetsListView();
        }

        private void lvStructures_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvStructuresSelectionManager);

        }

        /// <summary>
        /// A structure selection change redraws the network view and refreshes property sets; no
        /// lock handling applies to structures.
        /// </summary>
        private void timerLvStructuresSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvStructuresSelectionManager);
            redrawNetworkView(networkView_DragCoords, false);

            addContentToPropertySetsListView();
        }

        private void lvNetworkPipeRun_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvNetworkPipeRunSelectionManager);
        }

        /// <summary>
        /// Same refresh as for structures, run after the pipe-run selection settles.
        /// </summary>
        private void timerLvNetworkPipeRunSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvNetworkPipeRunSelectionManager);
            redrawNetworkView(networkView_DragCoords, false);

            addContentToPropertySetsListView();
        }

        /// <summary>
        /// A negative length is shown as zero, so for example -1 displays as 0 in the world format.
        /// Invariant culture keeps the decimal separator the same whatever the system locale is.
        /// </summary>
        private void setNetworkPathLengthLabelText(double myPathLength)
        {
            if (myPathLength < 0)
            {
                lblNvShortestDistance.Text = string.Format(Localizer.GetString("EXUI_Distance_0"), 0d.ToString(layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture));
            }
            else
            {
                lblNvShortestDistance.Text = string.Format(Localizer.GetString("EXUI_Distance_0"), myPathLength.ToString(layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture));
            }
        }
        #endregion

        #region Tool Strip Buttons

        /// <summary>
        /// Gathers the min and max corners of each part's extents in networkView_PartIds and zooms
        /// or pans to cover them all, with a factor of 1. The drawing is locked because the
        /// transaction is committed.
        /// </summary>
        private void mnNvZoomToViewportExtents_Click(object sender, EventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Document myDWG = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (myDWG.LockDocument())
            {
                using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = myDWG.Database.TransactionManager.StartTransaction())
                {
                    List<Point3d> p3dCollection = new List<Point3d>();
                    foreach (ObjectId item in networkView_PartIds)
                    {
                        using (Entity myEnt = myT.GetObject(item, OpenMode.ForRead) as Entity)
                        {
                            p3dCollection.Add(myEnt.GeometricExtents.MinPoint);
                            p3dCollection.Add(myEnt.GeometricExtents.MaxPoint);
                        }

                    }
                    CvxZoomTools.ZoomOrPanToPoint3dList(myT, p3dCollection, 1d);
                    myT.Commit();
                }
            }
        }


        #endregion

        #region Lock to Selected Pipe Control

        /// <summary>
        /// Stores the lock state in preferences, so other handlers read it from there. When
        /// locking, it isolates the selected pipe, or the first cached pipe when none is selected,
        /// or ObjectId.Null when the network has no pipes. The start and end controls are disabled
        /// while locked, because the view then follows the pipe instead of a chosen start and end.
        /// </summary>
        private void cbLockToSelectedPipe_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.UiLockNetworkView = cbLockToSelectedPipe.Checked;
            CvxUtilities.SetToolStripButtonLockImage(cbLockToSelectedPipe, imageList_16, 120, 119);

            if (preferencesStyle.UiLockNetworkView)
            {
                ObjectId myPipeId = ObjectId.Null;
                if (lvPipes.SelectedIndices.Count > 0)
                {
                    myPipeId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipes);
                }
                else if (pipes_forMainUI.Count > 0)
                {
                    myPipeId = pipes_forMainUI[0].ObjectId;
                }
                isolatePipeOnNetworkView(myPipeId);
            }

            btnPickStartStructure.Enabled = ddStartStructure.Enabled = !preferencesStyle.UiLockNetworkView;
            btnPickEndStructure.Enabled = ddEndStructure.Enabled = !preferencesStyle.UiLockNetworkView;
        }
        #endregion

        #region Structure UI Structure Options Events

        /// <summary>
        /// Stores the new interval in the layout style and marks the pipe run stale, so the refresh
        /// refetches samples at the new spacing and keeps the currently selected run rows by name.
        /// The dynamic object set step runs afterwards.
        /// </summary>
        private void nmPipeRunInterval_ValueChanged(object sender, EventArgs e)
        {
            layoutStyle_explorerUI.PipeNetworkRunInterval = (double)nmPipeRunInterval.Value;
            bl_tabPipeRun_NeedsUpdating = true;

            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
            processStaleDynamicObjectSetActions();
        }
        #endregion

        #region Pipe Run Dropdown Events
        /// <summary>
        /// The handler is detached before the items are rebuilt from structures_forMainUI, so
        /// refilling the list cannot trigger a pipe-run refresh. PopupClosing attaches it again, so
        /// the two events must stay paired.
        /// </summary>
        private void ddPipeRunStructure_PopupOpening(object sender, CancelEventArgs e)
        {
            ToolStripRadDropDownList myDropDown = (ToolStripRadDropDownList)sender;
            myDropDown.SelectedIndexChanged -= ddPipeRunStructure_SelectedIndexChanged;

            myDropDown.SetDropDownItems(GetStructuresAsRadDataListItems(myDropDown.Image, structures_forMainUI));
        }

        private void ddPipeRunStructure_PopupClosing(object sender, RadPopupClosingEventArgs e)
        {
            ((ToolStripRadDropDownList)sender).SelectedIndexChanged += ddPipeRunStructure_SelectedIndexChanged;
        }

        /// <summary>
        /// SelectedIndex -1 means no item from the collection is chosen, and nothing happens.
        /// Otherwise the item's Tag, the structure id, moves to the drop-down's Tag, where the
        /// pipe-run fetch and UpdatePipeNetwork_PipeRunFilters read it. The run is then marked
        /// stale and refreshed.
        /// </summary>
        private void ddPipeRunStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripRadDropDownList senderItem = (ToolStripRadDropDownList)sender;

            // Prevent direct clicks on items not in collection.
            if (senderItem.SelectedIndex == -1)
                return;

            senderItem.Tag = senderItem.SelectedItem.Tag;
            senderItem.SetControlWidth();

            UpdatePipeNetwork_PipeRunFilters();

            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
        }

        /// <summary>
        /// Item images are scaled to fit their slot instead of being drawn at full size.
        /// </summary>
        private void ddPipeRunStructure_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            args.VisualItem.ImageLayout = ImageLayout.Zoom;
        }
        #endregion
        /// <summary>
        /// The popup is widened first, and then the selections are set with the end-structure
        /// drop-down passed as the counterpart.
        /// </summary>
        private void ddStartStructure_PopupOpened(object sender, EventArgs e)
        {
            ToolStripRadDropDownList ddSender = (ToolStripRadDropDownList)sender;
            ddSender.SetPopupWidth();

            SetDropDownListSelections(ddSender, ddEndStructure);
        }

        /// <summary>
        /// Mirrors the start handler, with the start-structure drop-down passed as the counterpart.
        /// </summary>
        private void ddEndStructure_PopupOpened(object sender, EventArgs e)
        {
            ToolStripRadDropDownList ddSender = (ToolStripRadDropDownList)sender;
            ddSender.SetPopupWidth();

            SetDropDownListSelections(ddSender, ddStartStructure);
        }
    }
}

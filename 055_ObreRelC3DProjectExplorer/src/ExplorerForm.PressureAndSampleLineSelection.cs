/*
 * Event handlers of the explorer form for pressure networks, pipe runs, sample line groups, sample
 * lines, property set definitions and references, and blocks. Most list views follow one pattern:
 * SelectedIndexChanged only starts a selection timer, and the matching Tick handler stops that
 * timer and then reloads the dependent lists, redraws the viewer and refreshes the property sets
 * pane. Loaded parts are held in shared *_forMainUI fields. The bl_tab*_NeedsUpdating flags mark
 * which pressure tabs must be refilled rather than just repainted. A pending pick from the drawing
 * in subObjectHandles_fromPickSet preselects rows in one sub-object list and is then reset to
 * None, so it applies only once.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;
using Telerik.Windows.Documents.Flow.FormatProviders.Txt;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form
{
    /// <summary>
    /// Selects the row whose ObjectId equals the one stored in dropDownList.Tag, then disables the
    /// row that the other dropdown has selected. Each item's Tag must hold an ObjectId, as
    /// GetStructuresAsRadDataListItems builds them, or the unboxing casts throw. When either Tag is
    /// null, that step is skipped and the rows keep their current Selected or Enabled state.
    /// </summary>
    private void SetDropDownListSelections(ToolStripRadDropDownList dropDownList, ToolStripRadDropDownList otherDropDownList)
    {
        if (dropDownList.Tag != null)
        {
            foreach (RadListDataItem item in dropDownList.DropDownItems)
                item.Selected = (ObjectId)item.Tag == (ObjectId)dropDownList.Tag;
        }

        // To prevent the user from selecting the same structure as already selected
        // in the other dropdown list (and then the radlistview checks will be out of sync)
        // we disable the list item for the other dropdown's selected item
        if (otherDropDownList.Tag != null)
        {
            foreach (RadListDataItem item in dropDownList.DropDownItems)
                item.Enabled = (ObjectId)item.Tag != (ObjectId)otherDropDownList.Tag;
        }
    }

    /// <summary>
    /// Builds one dropdown row per structure, in list order, with the structure name as text, its
    /// ObjectId as Tag and the same image on every row. An empty list gives an empty array.
    /// </summary>
    private RadListDataItem[] GetStructuresAsRadDataListItems(Image image, List<CvxStructure> structures)
    {
        List<RadListDataItem> result = new List<RadListDataItem>();

        foreach (CvxStructure structure in structures)
            result.Add(new RadListDataItem() { Text = structure.StructureName, Tag = structure.ObjectId, Image = image });

        return result.ToArray();
    }

    /// <summary>
    /// Saves the checkbox state as a preference before the pane is shown or hidden from that
    /// preference, then refills the property sets list.
    /// </summary>
    private void cbShowPipeNetworkPropertySets_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.ShowPipeNetworkPropertySets = cbShowPipeNetworkPropertySets.Checked;
        ShowHideSubObjectPropertySetsPane(splPipeNetworks3, preferencesStyle.ShowPipeNetworkPropertySets, splPipeNetworks2);
        addContentToPropertySetsListView();
    }

    /// <summary>
    /// ObjectId.Null stands for "nothing chosen" when the dropdown's Tag was never set.
    /// </summary>
    private ObjectId GetStructureIdFromDropDown(ToolStripRadDropDownList dropDownList)
    {
        if (dropDownList.Tag != null)
            return (ObjectId)dropDownList.Tag;

        return ObjectId.Null;
    }

    /// <summary>
    /// Only starts the timer; the network reload runs in
    /// timerLvPressureNetworksSelectionManager_Tick.
    /// </summary>
    private void lvPressureNetworks_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPressureNetworksSelectionManager);
    }

    /// <summary>
    /// Reloads every part of the selected pressure network for the current layout, marks all four
    /// part tabs stale, and fills only the visible tab through
    /// updatePressurePartsCacheAndListViews.
    /// </summary>
    private void timerLvPressureNetworksSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvPressureNetworksSelectionManager);

        // get all the correct parts for the current layout from the network
        // then fill all the listviews

        clearPressureNetworkGlobalParameters();

        // Sub-object lists are emptied before anything is loaded, so a failed or invalid selection
        // leaves them blank rather than showing the previous network.
        CvxListViewTools.ClearSubObjectListViews(tCtrlPressureNetworks, layoutStyle_explorerUI, totalsImage);

        // the next line is required to refresh the dropdown list
        // when a new network is selected (this happens after the parts are loaded)
        revalidateComparedObjectDetails(ddPressureNetworkCompareTo);

        // With zero or several networks selected, the viewer is redrawn now. Execution still
        // continues, and the id read next is only checked for validity to set the toolbar state.
        if (lvPressureNetworks.SelectedItems.Count != 1)
            redrawPressureView(pressureView_DragCoords, false);

        ObjectId pressureNetworkId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPressureNetworks);

        // The four ref lists are filled with the network's pipes, fittings, appurtenances and pipe
        // runs.
        NetApi.GetPressurePartsByNetworkId(pressureNetworkId, ref pressurePipes_forMainUI, ref pressureFittings_forMainUI,
            ref pressureAppurtenances_forMainUI, ref pressurePipeRuns_forMainUI, layoutStyle_explorerUI);

        // Ids of pipes, fittings and appurtenances are appended to pressurePartIds_forMainUI; pipe
        // runs contribute no ids.
        foreach (CvxPressurePipe pPipe in pressurePipes_forMainUI)
            pressurePartIds_forMainUI.Add(pPipe.ObjectId);

        foreach (CvxPressureFitting pFitting in pressureFittings_forMainUI)
            pressurePartIds_forMainUI.Add(pFitting.ObjectId);

        foreach (CvxPressureAppurtenance pAppurtenance in pressureAppurtenances_forMainUI)
            pressurePartIds_forMainUI.Add(pAppurtenance.ObjectId);

        // All four tabs are flagged stale. The fill call below refills only the selected tab and
        // clears its flag, so the other tabs keep the flag set until they are handled.
        bl_tabPressurePipes_NeedsUpdating = true;
        bl_tabPressureFittings_NeedsUpdating = true;
        bl_tabPressureAppurtenances_NeedsUpdating = true;
        bl_tabPressurePipeRun_NeedsUpdating = true;

        // firstRun is always false here, and hasPipeRuns tells the toolbar whether any pipe run
        // exists for the network.
        bool enabled = NetApi.IsValidObjectId(pressureNetworkId);
        bool firstRun = false;
        bool hasPipeRuns = pressurePipeRuns_forMainUI.Count > 0;

        enablePressureNetworksMainToolbarControls(enabled, firstRun, hasPipeRuns);

        // Empty arrays mean no row is preselected in that list.
        string[] selectedPartNames_lvPressureAppurtenances = new string[0];
        string[] selectedPartNames_lvPressureFittings = new string[0];
        string[] selectedPartNames_lvPressurePipes = new string[0];

        // A pick from the drawing preselects rows in the list for its sub-object type and focuses
        // that list. Any other key falls through the switch, yet the pair is still reset below, so
        // a pending pick of another type is dropped here.
        if (subObjectHandles_fromPickSet.Key != CvxSubObjectType.None)
        {
            switch (subObjectHandles_fromPickSet.Key)
            {
                case CvxSubObjectType.PressurePipe:
                    selectedPartNames_lvPressurePipes = subObjectHandles_fromPickSet.Value;
                    lvPressurePipes.Focus();
                    break;
                case CvxSubObjectType.Fitting:
                    selectedPartNames_lvPressureFittings = subObjectHandles_fromPickSet.Value;
                    lvPressureFittings.Focus();
                    break;
                case CvxSubObjectType.Appurtenance:
                    selectedPartNames_lvPressureAppurtenances = subObjectHandles_fromPickSet.Value;
                    lvPressureAppurtenances.Focus();
                    break;
            }
            // Reset to None so the next network change does not apply the same pick again.
            subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(CvxSubObjectType.None, new string[0]);
        }

        // true requests the pipe run geometry update; the last empty array leaves no pipe run
        // sample preselected.
        updatePressurePartsCacheAndListViews(true, selectedPartNames_lvPressurePipes, selectedPartNames_lvPressureFittings,
            selectedPartNames_lvPressureAppurtenances, new string[0]);
    }

    /// <summary>
    /// When isGeometryCacheUpdate is set and the network has pipe runs, the first run becomes the
    /// current one. Afterwards only the visible tab is touched: if its flag is set, it is refilled
    /// with the given selected names and the flag is cleared; otherwise the list is only
    /// invalidated and the viewer redrawn.
    /// </summary>
    private void updatePressurePartsCacheAndListViews(bool isGeometryCacheUpdate, string[] selectedPipeNames,
        string[] selectedFittingNames, string[] selectedAppurtenanceNames, string[] selectedPartNames)
    {
        if (isGeometryCacheUpdate && pressurePipeRuns_forMainUI.Count > 0)
        {
            // The first run is stored in the dropdown's Tag, which the interval handler reads
            // back. An empty name shows as strNoName.
            CvxPressurePipeRun cvxPressurePipeRun = (CvxPressurePipeRun)pressurePipeRuns_forMainUI[0];
            ddPressurePipeRun.Tag = cvxPressurePipeRun;
            ddPressurePipeRun.Text = (String.IsNullOrEmpty(cvxPressurePipeRun.Name)) ? CvxStringConversions.strNoName : cvxPressurePipeRun.Name;
            ddPressurePipeRun.Image = imageList_16.Images[153];
            // Expects ddPressureNetworkCompareTo.Tag to hold an ObjectId, since it is unboxed
            // here.
            updatePressureViewGeometryCache(cvxPressurePipeRun, (ObjectId)ddPressureNetworkCompareTo.Tag);
        }

        // When the flag is set, the pipes list is refilled and no redraw call follows in this
        // branch; when it is not, the list is only repainted and the viewer redrawn.
        if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipes)
        {
            if (bl_tabPressurePipes_NeedsUpdating)
            {
                fillPressurePipesListView(pressurePipes_forMainUI, false, lvPressurePipes, ssPressurePipes, selectedPipeNames, layoutStyle_explorerUI, true, preferencesStyle.ShowEditableParametersInMainUI);
                bl_tabPressurePipes_NeedsUpdating = false;
            }
            else
            {
                lvPressurePipes.Invalidate();
                redrawPressureView(pressureView_DragCoords, false);
            }
        }
        else if (tCtrlPressureNetworks.SelectedTab == tPagePressureFittings)
        {
            if (bl_tabPressureFittings_NeedsUpdating)
            {
                fillPressureFittingsListView(pressureFittings_forMainUI, false, lvPressureFittings, ssPressureFittings, selectedFittingNames, layoutStyle_explorerUI, true, preferencesStyle.ShowEditableParametersInMainUI);
                bl_tabPressureFittings_NeedsUpdating = false;
            }
            else
            {
                lvPressureFittings.Invalidate();
                redrawPressureView(pressureView_DragCoords, false);
            }
        }
        else if (tCtrlPressureNetworks.SelectedTab == tPagePressureAppurtenances)
        {
            if (bl_tabPressureAppurtenances_NeedsUpdating)
            {
                fillPressureAppurtenancesListView(pressureAppurtenances_forMainUI, false, lvPressureAppurtenances,
                    ssPressureAppurtenances, selectedAppurtenanceNames, layoutStyle_explorerUI, true, preferencesStyle.ShowEditableParametersInMainUI);
                bl_tabPressureAppurtenances_NeedsUpdating = false;
            }
            else
            {
                lvPressureAppurtenances.Invalidate();
                redrawPressureView(pressureView_DragCoords, false);
            }
        }
        else if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun)
        {
            if (bl_tabPressurePipeRun_NeedsUpdating)
            {
                fillPressurePipeRunSamplePointsListView(pressurePipeRunSamples_forMainUI, false, lvPressurePipeRunSamples,
                    selectedPartNames, layoutStyle_explorerUI, true, preferencesStyle.ShowEditableParametersInMainUI);
                bl_tabPressurePipeRun_NeedsUpdating = false;
            }
            else
            {
                lvPressurePipeRunSamples.Invalidate();
                redrawPressureView(pressureView_DragCoords, false);
            }
        }

        // The count returned by addContentToPropertySetsListView becomes the last tab title count.
        // pressureView_PartIds.Count becomes the fourth.
        int sampleCount = addContentToPropertySetsListView();
        setPressureNetworkTabPageTitles(pressurePipes_forMainUI.Count, pressureFittings_forMainUI.Count, pressureAppurtenances_forMainUI.Count, pressureView_PartIds.Count, sampleCount);
    }

    /// <summary>
    /// Refreshes after a pipe run setting changes. The geometry cache is rebuilt only when asked,
    /// and the sample list is refilled only when its tab is visible, a run is chosen and its flag
    /// is set. Other tabs are repainted, not refilled.
    /// </summary>
    private void updatePressureViewCacheAndPressurePipeRunListView(bool geometryCacheUpdateIsReqd, CvxPressurePipeRun cvxPressurePipeRun)
    {
        // Names are read before any refill so the current sample selection can be passed back to
        // the fill call and kept.
        string[] selectedPartNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPressurePipeRunSamples);

        if (geometryCacheUpdateIsReqd)
            updatePressureViewGeometryCache(cvxPressurePipeRun, (ObjectId)ddPressureNetworkCompareTo.Tag);

        // If the pipe run tab is visible but no run is chosen, none of the branches match, so no
        // redraw happens. Only the property sets pane and the titles are refreshed.
        if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun && ddPressurePipeRun.Tag != null)
        {
            if (bl_tabPressurePipeRun_NeedsUpdating)
            {
                fillPressurePipeRunSamplePointsListView(pressurePipeRunSamples_forMainUI, false, lvPressurePipeRunSamples,
                    selectedPartNames, layoutStyle_explorerUI, true, preferencesStyle.ShowEditableParametersInMainUI);
                redrawPressureView(pressureView_DragCoords, false);
                bl_tabPressurePipeRun_NeedsUpdating = false;
            }
            else
            {
                lvPressurePipeRunSamples.Invalidate();
                redrawPressureView(pressureView_DragCoords, false);
            }

        }
        else if (tCtrlPressureNetworks.SelectedTab == tPagePressureAppurtenances)
        {
            lvPressureAppurtenances.Invalidate();
            redrawPressureView(pressureView_DragCoords, false);
        }
        else if (tCtrlPressureNetworks.SelectedTab == tPagePressureFittings)
        {
            lvPressureFittings.Invalidate();
            redrawPressureView(pressureView_DragCoords, false);
        }
        else if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipes)
        {
            lvPressurePipes.Invalidate();
            redrawPressureView(pressureView_DragCoords, false);
        }

        int sampleCount = addContentToPropertySetsListView();
        setPressureNetworkTabPageTitles(pressurePipes_forMainUI.Count, pressureFittings_forMainUI.Count, pressureAppurtenances_forMainUI.Count, pressureView_PartIds.Count, sampleCount);
    }

        // THE APPURTENANCES TABLE

    private void lvPressureAppurtenances_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only starts the timer; the work is in the Tick handler below.
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPressureAppurtenancesSelectionManager);
    }

    /// <summary>
    /// An appurtenance selection change needs no reload, only a redraw and a property sets refresh.
    /// The fitting, pipe and sample point handlers below work the same way.
    /// </summary>
    private void timerLvPressureAppurtenancesSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvPressureAppurtenancesSelectionManager);

        redrawPressureView(pressureView_DragCoords, false);
        addContentToPropertySetsListView();
    }

        // THE FITTINGS TABLE

    private void lvPressureFittings_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPressureFittingsSelectionManager);
    }

    private void timerLvPressureFittingsSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvPressureFittingsSelectionManager);

        redrawPressureView(pressureView_DragCoords, false);
        addContentToPropertySetsListView();
    }

        // THE PIPES TABLE

    private void lvPressurePipes_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPressurePipesSelectionManager);
    }

    private void timerLvPressurePipesSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvPressurePipesSelectionManager);

        redrawPressureView(pressureView_DragCoords, false);
        addContentToPropertySetsListView();
    }

        // THE PIPE RUNS TABLE

    private void lvPressurePipeRunSamplePoints_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPressurePipeRunSamplesSelectionManager);
    }

    private void timerLvPressurePipeRunSamplesSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvPressurePipeRunSamplesSelectionManager);

        redrawPressureView(pressureView_DragCoords, false);
        addContentToPropertySetsListView();
    }

    // THE PRESSURE NETWORK TOOLBAR

    private void mnRvZoomToViewportExtents_Click(object sender, EventArgs e)
    {
        // Zooms the active drawing to the combined extents of every part currently shown in the
        // pressure view. The points are gathered as the min and max corners of each part's
        // extents.
        Document acadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

        // The lock wraps the transaction because this runs from a form event rather than from a
        // command.
        using (DocumentLock docLock = acadDoc.LockDocument())
        {
            using (Transaction tr = acadDoc.Database.TransactionManager.StartTransaction())
            {
                List<Point3d> extent_points = new List<Point3d>();

                foreach (ObjectId objID in pressureView_PartIds)
                {
                    // Each id must open as an Entity. A non-entity gives null from the as cast,
                    // and reading its extents would then throw.
                    using (Entity ent = tr.GetObject(objID, OpenMode.ForRead) as Entity)
                    {
                        extent_points.Add(ent.GeometricExtents.MinPoint);
                        extent_points.Add(ent.GeometricExtents.MaxPoint);
                    }
                }

                // 1d is passed as the zoom factor for the collected points. For example, two parts
                // spanning (0,0)-(10,5) and (20,0)-(30,8) contribute four points covering (0,0) to
                // (30,8).
                CvxZoomTools.ZoomOrPanToPoint3dList(tr, extent_points, 1d);
                tr.Commit();
            }
        }
    }

        // THE PRESSURE PIPE RUN TABLE

    private void nmPressurePipeRunInterval_ValueChanged(object sender, EventArgs e)
    {
        // The NumericUpDown's decimal is stored as a double in the layout style, which the
        // geometry cache rebuild then uses.
        layoutStyle_explorerUI.PressurePipeRunInterval = (double)nmPressurePipeRunInterval.Value;

        if (ddPressurePipeRun.Tag != null)
        {
            // The flag must be set before the call; otherwise that method would only repaint the
            // sample list instead of resampling it.
            bl_tabPressurePipeRun_NeedsUpdating = true;
            updatePressureViewCacheAndPressurePipeRunListView(true, (CvxPressurePipeRun)ddPressurePipeRun.Tag);
        }

        // Runs whether or not a pipe run is chosen.
        processStaleDynamicObjectSetActions();
    }

    /// <summary>
    /// Rebuilds the pipe run menu each time it opens. It is cleared first so items never pile up,
    /// and it stays empty when the selected network id is invalid.
    /// </summary>
    private void ddPressurePipeRun_DropDownOpening(object sender, EventArgs e)
    {
        ddPressurePipeRun.DropDownItems.Clear();

        ObjectId pressureNetworkId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPressureNetworks);

        if (!NetApi.IsValidObjectId(pressureNetworkId))
            return;

        List<CvxPressurePipeRun> pressurePipeRuns = NetApi.GetPressurePipeRunsByNetworkId(pressureNetworkId, layoutStyle_explorerUI);

        List<ToolStripMenuItem> ddItems = new List<ToolStripMenuItem>();

        foreach (CvxPressurePipeRun pipeRun in pressurePipeRuns)
        {
            // Each item carries its pipe run in Tag, the object that ddPressurePipeRunItem_Click
            // receives as sender. Image index 153 matches the image set on the dropdown when a run
            // is first chosen.
            ToolStripMenuItem item = new ToolStripMenuItem((String.IsNullOrEmpty(pipeRun.Name)) ? CvxStringConversions.strNoName : pipeRun.Name)
            {
                Tag = pipeRun,
                ImageIndex = 153,
            };

            item.Click += ddPressurePipeRunItem_Click;

            ddItems.Add(item);
        }

        ddPressurePipeRun.DropDown.Items.AddRange(ddItems.ToArray());
    }

        // PROPERTY SETS

    private void cbShowPressureNetworkPropertySets_CheckedChanged(object sender, EventArgs e)
    {
        // Same sequence as the pipe network checkbox: store the preference, show or hide the pane,
        // refill property sets.
        preferencesStyle.ShowPressureNetworkPropertySets = cbShowPressureNetworkPropertySets.Checked;
        ShowHideSubObjectPropertySetsPane(splPressureNetworks3, preferencesStyle.ShowPressureNetworkPropertySets, splPressureNetworks2);
        addContentToPropertySetsListView();
    }

        // SAMPLE LINE GROUPS

    private void lvSampleLineGroups_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvSampleLineGroupsSelectionManager);
    }

    /// <summary>
    /// Reloads the sample lines of the selected group, resets the section viewer to fit the new
    /// section extents, and clears the viewer and points list when nothing usable is selected.
    /// </summary>
    private void timerLvSampleLineGroupsSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvSampleLineGroupsSelectionManager);

        clearSampleLineGroupGlobalParameters();

        // Titles drop to zero before the reload so a failed load does not show the previous
        // group's counts.
        setSampleLineGroupTabPageTitles(0, 0, 0);

        // the next line is required to refresh the dropdown list
        // when a new section group is selected (this happens after the parts are loaded)
        revalidateComparedObjectDetails(ddSampleLineCompareTo);

        string[] selectedSubObjectIds = new string[0];

        // Only a SampleLine pick is used here; picks of any other type are discarded by the reset
        // below.
        if (subObjectHandles_fromPickSet.Key != CvxSubObjectType.None)
        {
            switch (subObjectHandles_fromPickSet.Key)
            {
                case CvxSubObjectType.SampleLine:
                    selectedSubObjectIds = subObjectHandles_fromPickSet.Value;
                    lvSampleLines.Focus();
                    break;
            }

            subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(CvxSubObjectType.None, new string[0]);
        }

        // Returns the ids of the loaded sample lines and fills sectionView_sectionLines by
        // reference; those lines then define the section extents.
        List<ObjectId> sampleLineIds = fillSampleLineListView(false, lvSampleLineGroups, lvSampleLines, ssSampleLines, true,
            ref sectionView_sectionLines, selectedSubObjectIds, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

        // The toolbar is enabled only when the group has at least one sample line.
        bool enabled = sampleLineIds.Count > 0;
        enableSampleLineGroupsMainToolbarControls(enabled);

        int sampleCount = addContentToPropertySetsListView();

        sampleLineIds_forMainUI = sampleLineIds;

        // Called before the zoom so the extents come from the newly loaded section lines.
        setSectionViewVariablesDefiningSectionExtents(sectionView_sectionLines);

        // The horizontal span is the offset range. For example, offsets from -25 to 40 pass 65.
        // Both scales come back by reference for the redraw.
        CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(true, pBoxSectionView, preferencesStyle.SectionViewScaleExaggeration,
            sectionView_MaxOffset - sectionView_MinOffset, 100,
            sectionView_MinElevation, sectionView_MaxElevation, ref sectionView_HorizontalScale, ref sectionView_VerticalScale);
        // Panning is reset to the centre of the picture box for the new group.
        sectionView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSectionView.Width, pBoxSectionView.Height);

        // With no group selected or no sample lines, the viewer is redrawn and the virtual points
        // list is emptied by setting its size to zero.
        if (lvSampleLineGroups.SelectedItems.Count == 0 || enabled == false)
        {
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
            lvSampleLinePoints.VirtualListSize = 0;
            lvSampleLinePoints.Invalidate();
        }
    }

        // SAMPLE LINES (IN A GROUP)

    private void lvSampleLines_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvSampleLinesSelectionManager);
    }

    /// <summary>
    /// With exactly one sample line selected, the station combo and primary section dropdown follow
    /// it and the section toolbar is enabled. Otherwise the combo is cleared, the toolbar disabled
    /// and the viewer redrawn with section index -1.
    /// </summary>
    private void timerLvSampleLinesSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvSampleLinesSelectionManager);

        if (lvSampleLines.SelectedItems.Count == 1)
        {
            // The station combo index is kept equal to the list row index, so both lists must hold
            // the same stations in the same order.
            cbSvStationList.SelectedIndex = lvSampleLines.SelectedItems[0].Index;
            // populate_ddSvPrimarySection returns the section index to show, which is stored for
            // later redraws.
            sectionView_LastSectionIndex = populate_ddSvPrimarySection(sectionView_LastSectionIndex, (ObjectId)lvSampleLines.SelectedItems[0].Tag);
            tsSampleLineGroups.Enabled = true;
        }
        else
        {
            // -1 clears the combo's selection.
            cbSvStationList.SelectedIndex = -1;
            tsSampleLineGroups.Enabled = false;
            CvxUtilities.ResetDropDownButton(ddSvPrimarySection, imageList_16, null);
        }

        // Filled with the last section index whether or not a single line is selected.
        fillSampleLinePointsListView(sectionView_LastSectionIndex, false, lvSampleLinePoints, lvSampleLines, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

        if (lvSampleLines.SelectedItems.Count == 1)
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        else
        {
            // With no single line selected, the titles show the number of lines, zero points and
            // -1 for the third value.
            setSampleLineGroupTabPageTitles(lvSampleLines.Items.Count, 0, -1);
            RedrawSectionView(sectionView_DragCoords, -1, sectionView_LastElevationDatum, false);
        }
    }

        // SAMPLE LINE POINTS (IN A GROUP)

    private void lvSampleLinePoints_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvSectionPointsSelectionManager);
    }

    /// <summary>
    /// A point selection only changes what is drawn, so the section is redrawn without reloading.
    /// </summary>
    private void timerLvSectionPointsSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvSectionPointsSelectionManager);

        RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
    }

        // PROPERTY SETS

    private void lvPropertySetDefs_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPropertySetDefsSelectionManager);
    }

    /// <summary>
    /// Rebuilds the reference list for the single selected property set definition. Add is enabled
    /// only for a writeable definition.
    /// </summary>
    private void timerLvPropertySetDefsSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvPropertySetDefsSelectionManager);

        // The previous references are disposed and the list emptied before it is replaced below.
        foreach (CvxPropertySetReference pSetRef in propertySetReferences_forMainUI)
            pSetRef.Dispose();
        propertySetReferences_forMainUI.Clear();

        CvxListViewTools.ClearSubObjectListViews(tCtrlPropertySetDefs, layoutStyle_explorerUI, totalsImage);

        setPropertySetDefTabPageTitles(0);

        // Zero or several selected definitions, or an invalid id, disable both buttons and leave
        // the sub lists empty.
        if (lvPropertySetDefs.SelectedItems.Count != 1)
        {
            btnPSetRefAdd.Enabled = false;
            btnPSetRefRemove.Enabled = false;
            return;
        }

        ObjectId propertySetDefId = (ObjectId)lvPropertySetDefs.SelectedItems[0].Tag;

        bool validSelectedDefinition = NetApi.IsValidObjectId(propertySetDefId);
        
        if (!validSelectedDefinition)
        {
            btnPSetRefAdd.Enabled = false;
            btnPSetRefRemove.Enabled = false;
            return;
        }

        btnPSetRefAdd.Enabled = NetApi.GetPropertySetDefinitionIsWriteable(propertySetDefId);

        propertySetReferences_forMainUI = NetApi.GetPropertySetReferencesByDefinition(propertySetDefId, layoutStyle_explorerUI);

        // The handles saved by cbPropertySetDefsFilter_SelectedIndexChanged preselect rows here.
        // The filter dropdown's Tag must hold a PropertySetRefType.
        fillPropertySetRefsListView(false, lvPropertySetRefs, null, selectedSubObjectHandles_lvPropertySetDefs,
            propertySetReferences_forMainUI, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI,
            (PropertySetRefType)ddPropertySetRefsFilter.Tag);

        // Cleared after use so a later definition change starts with no preselection.
        selectedSubObjectHandles_lvPropertySetDefs = new string[0];
        setPropertySetDefTabPageTitles(propertySetReferences_forMainUI.Count);
    }

    private void lvPropertySetRefs_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvPropertySetRefsSelectionManager);
    }

    private void timerLvPropertySetRefsSelectionManager_Tick(object sender, EventArgs e)
    {
        // Remove needs at least one selected reference and a writeable definition. With no single
        // definition selected, isWriteable stays false.
        CvxListViewTools.StopListViewSelectionTimer(timerLvPropertySetRefsSelectionManager);

        bool isWriteable = false;

        if (lvPropertySetDefs.SelectedItems.Count == 1)
            isWriteable = NetApi.GetPropertySetDefinitionIsWriteable((ObjectId)lvPropertySetDefs.SelectedItems[0].Tag);

        btnPSetRefRemove.Enabled = (lvPropertySetRefs.SelectedItems.Count > 0) & isWriteable;

        int sampleCount = addContentToPropertySetsListView();
    }

    private void cbPropertySetDefsFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The combo index is cast directly to the filter enum, so the combo rows must follow the
        // enum's order.
        preferencesStyle.UiPropertySetDefsFilterStyle = (CvxPropertySetDefsFilter)cbPropertySetDefsFilter.SelectedIndex;

        // Selections are captured before the rebuild: definition handles go straight to the
        // refill, and reference names are saved in a field for the definitions Tick handler, which
        // applies them once.
        string[] selectedBaseObjectHandles = getBaseObjectHandlesFromLvSelection(lvPropertySetDefs, null, "");

        List<string> selectedSubObjectHandleStrings = new List<string>();

        // References with an empty name are skipped.
        foreach (ListViewItem item in lvPropertySetRefs.SelectedItems)
            if (!String.IsNullOrEmpty(item.Name))
            {
                selectedSubObjectHandleStrings.Add(item.Name);
            }

        selectedSubObjectHandles_lvPropertySetDefs = selectedSubObjectHandleStrings.ToArray();

        CvxListViewTools.ClearSubObjectListViews(tCtrlPropertySetDefs, layoutStyle_explorerUI, totalsImage);

        // Both buttons stay off until a definition is selected again and its Tick handler sets
        // them.
        btnPSetRefAdd.Enabled = false;
        btnPSetRefRemove.Enabled = false;

        fillPropertySetDefsListView(false, lvPropertySetDefs, ssPropertySetDefs, selectedBaseObjectHandles, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, (CvxPropertySetDefsFilter)cbPropertySetDefsFilter.SelectedIndex);
    }

    private void lvPropertySets_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Remove is enabled only for exactly one row whose Tag is a writeable CvxPropertySet. The
        // && short-circuit keeps the cast from running on any other Tag.
        btnPropertySetRemove.Enabled = lvPropertySets.SelectedItems.Count == 1 && lvPropertySets.SelectedItems[0].Tag is CvxPropertySet && ((CvxPropertySet)lvPropertySets.SelectedItems[0].Tag).IsWriteable;
    }

        // BLOCKS

    private void lvBlockReferences_SelectedIndexChanged(object sender, EventArgs e)
    {
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvBlockReferencesSelectionManager);
    }

    /// <summary>
    /// Refills the attribute list for the selected block reference and reselects the attribute row
    /// that was selected before.
    /// </summary>
    private void timerLvBlockReferencesSelectionManager_Tick(object sender, EventArgs e)
    {
        CvxListViewTools.StopListViewSelectionTimer(timerLvBlockReferencesSelectionManager);

        string selectedItemName = CvxListViewTools.GetSelectedItemNameFromLv(lvBlockAttributes);

        fillBlockAttributesListView(false, lvBlockReferences, lvBlockAttributes, new string[] { selectedItemName }, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

        int sampleCount = addContentToPropertySetsListView();
    }

    /// <summary>
    /// Runs immediately, with no selection timer. It clears the block sub lists and titles first,
    /// then, for exactly one valid block definition, loads its references and sets the titles.
    /// </summary>
    private void lvBlockTableRecords_SelectedIndexChanged(object sender, EventArgs e)
    {
        clearBlockGlobalParameters();

        CvxListViewTools.ClearSubObjectListViews(tCtrlBlocks, layoutStyle_explorerUI, totalsImage);

        int sampleCount = addContentToPropertySetsListView();

        setBlockTabPageTitles(0, 0, 0);

        revalidateComparedObjectDetails(ddBlockRefCompareTo);

        // With zero or several definitions selected, it returns after clearing and leaves the
        // toolbar state unchanged.
        if (lvBlockTableRecords.SelectedItems.Count != 1)
            return;
        
        bool isValid = NetApi.IsValidObjectId(CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvBlockTableRecords));

        if (!isValid)
        {
            enableBlocksMainToolbarControls(false);
            return;
        }

        ObjectId blockTableRecordId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvBlockTableRecords);
        string[] selectedSubObjectIds = new string[0];

        // Only a BlockReference pick is used; the pair is reset for any type.
        if (subObjectHandles_fromPickSet.Key != CvxSubObjectType.None)
        {
            switch (subObjectHandles_fromPickSet.Key)
            {
                case CvxSubObjectType.BlockReference:
                    selectedSubObjectIds = subObjectHandles_fromPickSet.Value;
                    lvBlockReferences.Focus();
                    break;
            }

            subObjectHandles_fromPickSet = new KeyValuePair<CvxSubObjectType, string[]>(CvxSubObjectType.None, new string[0]);
        }

        // One transaction on the active drawing's database serves the reference query and the
        // attribute count, and it is ended by the using block without a commit.
        using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
            blockReferences_forMainUI = NetApi.GetBlockReferencesByBtrId(tr, blockTableRecordId, NetApi.acadBlocks_directOnly,
                NetApi.acadBlocks_forceValidity, layoutStyle_explorerUI, (ObjectId)ddBlockRefCompareTo.Tag);

            fillBlockReferencesListView(blockReferences_forMainUI, false, lvBlockReferences, ssBlockReferences,
                selectedSubObjectIds, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

            bool enabled = true;

            enableBlocksMainToolbarControls(enabled);

            // The attribute count is read from the first reference only, or 0 when there are none.
            // For example, 3 references whose first has 2 attributes give titles of 3, 2 and the
            // property set count.
            int attribCount = (blockReferences_forMainUI.Count > 0) ? NetApi.GetBlockReferenceAttributeCount(tr, blockReferences_forMainUI[0].ObjectId) : 0;
            int propertySetCount = addContentToPropertySetsListView();

            setBlockTabPageTitles(blockReferences_forMainUI.Count, attribCount, propertySetCount);
        }
    }
}

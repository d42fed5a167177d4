/*
 * Event handlers of the explorer form that react to selections and filters on the point group,
 * surface, parcel, site feature line and catchment tabs. A selection change in a list view only
 * starts a timer; the tick handler stops the timer, clears the sub-object views and then fills
 * them from the selected drawing object, which is read inside its own transaction. Filter settings
 * live in a CvxPointAndTriangleFilter kept in the Tag of an apply button, and the filtered data
 * lives in form fields such as cogoPoints_forMainUI, surfaceTriangles_forMainUI and
 * surfaceCells_forMainUI. Applying a filter marks items in those lists and redraws the list view;
 * removing one clears the four filter flags and resets each item's FilterStatus. The site filter
 * dropdowns are rebuilt from the drawing each time they open.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using ObreRel.C3D.ProjectExplorer.Properties;

namespace ObreRel.C3D.ProjectExplorer;
  internal partial class ExplorerForm : Form
  {

    /// <summary>
    /// Opens the filter dialog for the selected point group, passing the filter object from the
    /// button's Tag by ref, and on OK marks the shared point list, enables the remove button and
    /// refreshes the view, the property-set list and the tab titles.
    /// </summary>
    private void btnApplyPointFilter_Click(object sender, EventArgs e)
      {
        #region Quick Validation
        // With no open drawing there is no database to read, so the click does nothing.
        if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument is null || Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Count == 0) { return; }
        ObjectId idSelectedPointGroup = lvPointGroups.GetObjectIdFromSelectedListViewItem();
        // An empty or invalid point group selection also ends the click without opening the
        // dialog.
        if (!NetApi.IsValidObjectId(idSelectedPointGroup)) { return; }
        #endregion

        var pointAndTriangleFilter = (CvxPointAndTriangleFilter)btnApplyPointFilter.Tag;
        DialogResult da = showTriangleFilterForm(idSelectedPointGroup, this.layoutStyle_explorerUI.WorldDecimalPlaces, ref pointAndTriangleFilter);

        if (da == DialogResult.OK)
          {
          btnRemovePointFilter.Enabled = true;
          // The point list is passed by ref, so the count used for the tab title below is read
          // after the filter call has run; the returned value is passed on as the filtered count.
          int filteredTriangleCount = NetApi.FilterPointsList(ref this.cogoPoints_forMainUI, pointAndTriangleFilter);
          // Redraws the points list so each row reflects its new FilterStatus.
          this.lvCogoPoints.Invalidate();
          int propertySetsCount = addContentToPropertySetsListView();
          this.setPointGroupTabPageTitles(this.cogoPoints_forMainUI.Count, filteredTriangleCount, pointAndTriangleFilter.IsActive, propertySetsCount);
          }
        // Runs whether the dialog returned OK or not.
        clearToolStripSelections.Invoke(this.tsPointGroups, null);
      }

    /// <summary>
    /// Turns the point filter off without reloading the points: the four enable flags on the shared
    /// filter object are cleared, and its other settings are left as they were.
    /// </summary>
    private void btnRemovePointFilter_Click(object sender, EventArgs e)
        {
        #region Quick Validation
        if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument is null || Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Count == 0) { return; }
        ObjectId idSelectedPointGroup = lvPointGroups.GetObjectIdFromSelectedListViewItem();
        if (!NetApi.IsValidObjectId(idSelectedPointGroup)) { return; }
        #endregion
        var pointAndTriangleFilter = (CvxPointAndTriangleFilter)btnApplyPointFilter.Tag;
        pointAndTriangleFilter.FilterByEdgeLengthRange = false;
        pointAndTriangleFilter.FilterByEdgeSlopeRange = false;
        pointAndTriangleFilter.FilterByElevationRange = false;
        pointAndTriangleFilter.FilterByXYRange = false;

        // Every point is reset to NotApplied in place, so the list keeps its order and count.
        foreach (var point in this.cogoPoints_forMainUI)
          { point.FilterStatus = CvxFilterStatus.NotApplied; }
        this.lvCogoPoints.Invalidate();
        int propertySetsCount = addContentToPropertySetsListView();
        // A filtered count of 0 with an inactive flag shows the titles as unfiltered.
        this.setPointGroupTabPageTitles(this.cogoPoints_forMainUI.Count, 0, false, propertySetsCount);
        btnRemovePointFilter.Enabled = false;
        }

    /// <summary>
    /// Saves the checkbox state to the preferences first, because the pane toggle and the
    /// property-set refresh both read that preference value.
    /// </summary>
    private void cbShowPointGroupPropertySets_CheckedChanged(object sender, EventArgs e)
      {
        this.preferencesStyle.ShowPointGroupPropertySets = this.cbShowPointGroupPropertySets.Checked;
        this.ShowHideSubObjectPropertySetsPane(splPointGroups2, this.preferencesStyle.ShowPointGroupPropertySets, splPointGroups1);
        addContentToPropertySetsListView();
      }

    private void lvSurfaces_SelectedIndexChanged(object sender, EventArgs e)
      {
      // The actual work is done in timerLvSurfacesSelectionManager_Tick, not here.
      CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvSurfacesSelectionManager);
      }
    
    /// <summary>
    /// Rebuilds the surface sub-views for the current selection: with none selected the titles are
    /// zeroed; with several only the property-set list is filled; with exactly one the surface is
    /// opened read-only and its triangles or cells are loaded according to its type.
    /// </summary>
    private void timerLvSurfacesSelectionManager_Tick(object sender, EventArgs e)
      {
      // Stops the timer first so that this work runs once per start.
      CvxListViewTools.StopListViewSelectionTimer(this.timerLvSurfacesSelectionManager);
      CvxListViewTools.ClearSubObjectListViews(this.tCtrlSurfaces, this.layoutStyle_explorerUI, this.totalsImage);
      // Any filter belonged to the previously selected surface, so the remove button is disabled
      // and a fresh filter object replaces the old one in the apply button's Tag.
      this.btnRemoveTriangleFilter.Enabled = false;
      this.btnApplyTriangleFilter.Tag = new CvxPointAndTriangleFilter();
      List<ObjectId> idsOfSelectedListViewItems = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(this.lvSurfaces);
      if (idsOfSelectedListViewItems.Count == 0)
        {
        this.setTINSurfaceTabPageTitles(0, 0, false, 0);
        }
      else
        {
        // The property-set count is computed for any non-empty selection and then reused in every
        // title call below.
        int itemCount = this.addContentToPropertySetsListView();

        if (idsOfSelectedListViewItems.Count == 1)
          {
          ObjectId id = idsOfSelectedListViewItems[0];
          // The transaction is never committed, and disposing it aborts it, which is enough here
          // because the surface is only read.
          using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
            using (Surface surface = tr.GetObject(id, OpenMode.ForRead) as Surface)
              {
              // The fresh filter object from the Tag is set up from the selected surface before
              // the surface's triangles or cells are loaded.
              NetApi.InitializeTriangleFilterForSurface(tr, surface, (CvxPointAndTriangleFilter)this.btnApplyTriangleFilter.Tag);
              // TIN and TIN volume surfaces fill surfaceTriangles_forMainUI and use the triangle
              // row handler; grid and grid volume surfaces fill surfaceCells_forMainUI and use the
              // cell row handler.
              if (surface is TinSurface)
                {
                surfaceTriangles_forMainUI = NetApi.GetTinSurfaceTriangleDictionary(tr, (surface as TinSurface));
                // Both handlers are removed before one is added. Removing a handler that is not
                // attached does nothing, so after this step exactly one RetrieveVirtualItem
                // handler serves lvTriangles, however many times the selection changes.
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForTriangles);
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForCells);
                this.lvTriangles.RetrieveVirtualItem += (lvTriangles_RetrieveVirtualItemForTriangles);
                // The returned flag decides whether the toolbar enables its edit controls.
                bool editableGroups = fillTriangleListViewWithTinSurface(true, this.lvTriangles, surfaceTriangles_forMainUI, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                this.enableSurfacesMainToolbarControls(editableGroups);
                this.setTINSurfaceTabPageTitles(surfaceTriangles_forMainUI.Count, 0, false, itemCount);
                // Returning inside the using blocks still disposes both the surface and the
                // transaction.
                return;
                }
              else if (surface is GridSurface)
                {
                surfaceCells_forMainUI = NetApi.GetGridSurfaceCellDictionary(tr, (surface as GridSurface));
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForTriangles);
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForCells);
                this.lvTriangles.RetrieveVirtualItem += (lvTriangles_RetrieveVirtualItemForCells);
                bool editableGroups = fillTriangleListViewWithGridSurface(true, this.lvTriangles, surfaceCells_forMainUI, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                this.enableSurfacesMainToolbarControls(editableGroups);
                this.setGRIDSurfaceTabPageTitles(surfaceCells_forMainUI.Count, 0, false, itemCount);
                return;
                }
              else if (surface is TinVolumeSurface)
                {
                surfaceTriangles_forMainUI = NetApi.GetTinVolumeSurfaceTriangleDictionary(tr, (surface as TinVolumeSurface));
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForTriangles);
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForCells);
                this.lvTriangles.RetrieveVirtualItem += (lvTriangles_RetrieveVirtualItemForTriangles);
                bool editableGroups = fillTriangleListViewWithTinVolumeSurface(true, this.lvTriangles, surfaceTriangles_forMainUI, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                this.enableSurfacesMainToolbarControls(editableGroups);
                this.setTINSurfaceTabPageTitles(surfaceTriangles_forMainUI.Count, 0, false, itemCount);
                return;
                }
              else if (surface is GridVolumeSurface)
                {
                surfaceCells_forMainUI = NetApi.GetGridVolumeSurfaceCellDictionary(tr, (surface as GridVolumeSurface));
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForTriangles);
                this.lvTriangles.RetrieveVirtualItem -= (lvTriangles_RetrieveVirtualItemForCells);
                this.lvTriangles.RetrieveVirtualItem += (lvTriangles_RetrieveVirtualItemForCells);
                bool editableGroups = fillTriangleListViewWithGridVolumeSurface(true, this.lvTriangles, surfaceCells_forMainUI, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                this.enableSurfacesMainToolbarControls( editableGroups);
                this.setGRIDSurfaceTabPageTitles(surfaceCells_forMainUI.Count, 0, false, itemCount);
                }
              // Reached after the grid volume branch, and also when the object is none of the four
              // surface types (including when the cast gave null), in which case no triangle or
              // cell list is loaded.
              return;
              }
            }
          }
        // Only reached when several surfaces are selected: no sub-object content, but the
        // property-set count is still shown.
        this.setTINSurfaceTabPageTitles(0, 0, false, itemCount);
        }
      }

    /// <summary>
    /// Applies the surface filter to triangles or cells, depending on which content type
    /// lvTriangles.Tag currently holds, and updates the matching tab title.
    /// </summary>
    private void btnApplyTriangleFilter_Click(object sender, EventArgs e)
      {
      #region Quick Validation
      if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument is null || Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Count == 0) { return; }
      ObjectId idSelectedSurface = lvSurfaces.GetObjectIdFromSelectedListViewItem();
      if (!NetApi.IsValidObjectId(idSelectedSurface)) { return; }
      #endregion

      var pointAndTriangleFilter = (CvxPointAndTriangleFilter)btnApplyTriangleFilter.Tag;
      // The Tag is cast without a check, so it must hold a CvxListViewContentType whenever this
      // button can be clicked.
      var idx = (CvxListViewContentType)lvTriangles.Tag;

      if (idx == CvxListViewContentType.SurfaceTriangles)
        {
        DialogResult da = showTriangleFilterForm(idSelectedSurface, this.layoutStyle_explorerUI.WorldDecimalPlaces, ref pointAndTriangleFilter);

        if (da == DialogResult.OK)
          {
          btnRemoveTriangleFilter.Enabled = true;
          // The triangle list is passed by ref, and its count is read afterwards for the tab
          // title.
          int filteredTriangleCount = NetApi.FilterSurfaceTrianglesList(ref surfaceTriangles_forMainUI,pointAndTriangleFilter);
          lvTriangles.Invalidate();
          // Passes -1 as the last count; the selection handler passes the property-set item count
          // in that position.
          this.setTINSurfaceTabPageTitles(surfaceTriangles_forMainUI.Count, filteredTriangleCount, pointAndTriangleFilter.IsActive, - 1);
          }
        }
      // A separate if rather than else-if, but the Tag can match only one of the two content
      // types, so at most one branch runs.
      if (idx == CvxListViewContentType.SurfaceCells)
        {
        DialogResult da = showTriangleFilterForm(idSelectedSurface, this.layoutStyle_explorerUI.WorldDecimalPlaces, ref pointAndTriangleFilter);
        if (da == DialogResult.OK)
          {
          this.btnRemoveTriangleFilter.Enabled = true;
          // Same flow as the triangle branch, using the cell list and the grid title.
          int filteredCellsCount = NetApi.FilterSurfaceCellsList(ref surfaceCells_forMainUI, pointAndTriangleFilter);
          this.lvTriangles.Invalidate();
          this.setGRIDSurfaceTabPageTitles(surfaceCells_forMainUI.Count, filteredCellsCount, pointAndTriangleFilter.IsActive, - 1);
          }
        }
      // Runs even when the dialog was cancelled or neither content type matched.
      clearToolStripSelections.Invoke(this.tsSurfaces, null);
      }

    /// <summary>
    /// Turns off the surface filter by clearing the four enable flags on the filter object and
    /// resetting the FilterStatus of every triangle or cell in place.
    /// </summary>
    private void btnRemoveTriangleFilter_Click(object sender, EventArgs e)
      {
      #region Quick Validation
      if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument is null || Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Count == 0) { return; }
      ObjectId idSelectedSurface = lvSurfaces.GetObjectIdFromSelectedListViewItem();
      if (!NetApi.IsValidObjectId(idSelectedSurface)) { return; }
      #endregion

      var pointAndTriangleFilter = (CvxPointAndTriangleFilter)btnApplyTriangleFilter.Tag;
      pointAndTriangleFilter.FilterByEdgeLengthRange = false;
      pointAndTriangleFilter.FilterByEdgeSlopeRange = false;
      pointAndTriangleFilter.FilterByElevationRange = false;
      pointAndTriangleFilter.FilterByXYRange = false;

      // The content type chooses which shared list is reset and which tab title is rewritten,
      // mirroring btnApplyTriangleFilter_Click.
      var idx = (CvxListViewContentType)lvTriangles.Tag;

      if (idx == CvxListViewContentType.SurfaceTriangles)
        {
        foreach (var triangle in this.surfaceTriangles_forMainUI)
          { triangle.FilterStatus = CvxFilterStatus.NotApplied; }
        this.setTINSurfaceTabPageTitles(surfaceTriangles_forMainUI.Count, 0, false, -1);
        }
      if (idx == CvxListViewContentType.SurfaceCells)
        {
        foreach (var cell in this.surfaceCells_forMainUI)
          { cell.FilterStatus = CvxFilterStatus.NotApplied; }
        this.setGRIDSurfaceTabPageTitles(surfaceCells_forMainUI.Count, 0, false, -1);
        }
      // One redraw covers both branches, since the triangle and cell views share lvTriangles.
      this.lvTriangles.Invalidate();
      btnRemoveTriangleFilter.Enabled = false;
      }

    private void lvGeneric_Triangles_SelectedIndexChanged(object sender, EventArgs e)
      {
      // The same debounce pattern as the other list views, using its own timer.
      CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvTrianglesSelectionManager);
      }

    /// <summary>
    /// Only stops its timer; a triangle selection triggers no further work here.
    /// </summary>
    private void timerLvTrianglesSelectionManager_Tick(object sender, EventArgs e) { CvxListViewTools.StopListViewSelectionTimer(this.timerLvTrianglesSelectionManager); }

    /// <summary>
    /// All four surface-type toggles share one refresh, so changing any of them re-reads all four
    /// states.
    /// </summary>
    private void btnShowGridVolumeSurfaces_CheckedChanged(object sender, EventArgs e) { changeSurfaceVisibilityInListView(); }
    private void btnShowTinVolumeSurfaces_CheckedChanged(object sender, EventArgs e) { changeSurfaceVisibilityInListView(); }
    private void btnShowGridSurfaces_CheckedChanged(object sender, EventArgs e) { changeSurfaceVisibilityInListView(); }
    private void btnShowTinSurfaces_CheckedChanged(object sender, EventArgs e) { changeSurfaceVisibilityInListView(); }

    /// <summary>
    /// Copies the four toggle states into the preferences and refills the surface list with those
    /// types, passing the names of the currently selected items.
    /// </summary>
    private void changeSurfaceVisibilityInListView()
      {
      this.preferencesStyle.ShowTinSurfaces = btnShowTinSurfaces.Checked;
      this.preferencesStyle.ShowTinVolumeSurfaces = btnShowTinVolumeSurfaces.Checked;
      this.preferencesStyle.ShowGridSurfaces = btnShowGridSurfaces.Checked;
      this.preferencesStyle.ShowGridVolumeSurfaces = btnShowGridVolumeSurfaces.Checked;

      this.fillSurfaceListView(false, this.lvSurfaces, this.tCtrlSurfaces, this.ssSurfaces, this.lvSurfaces.GetNamesArrayFromSelectedListViewItems(), this.lvSurfacesMenu,
        this.preferencesStyle.ShowTinSurfaces, this.preferencesStyle.ShowGridSurfaces, this.preferencesStyle.ShowTinVolumeSurfaces, this.preferencesStyle.ShowGridVolumeSurfaces,
        true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
      // Only an empty list resets the toolbar and the tab titles here.
      if (this.lvSurfaces.Items.Count == 0)
        {
        this.enableSurfacesMainToolbarControls(false);
        this.setTINSurfaceTabPageTitles(0, 0, false, 0);
        }
      }

    private void lvParcels_SelectedIndexChanged(object sender, EventArgs e)
      {
      // Work is deferred to timerLvParcelsSelectionManager_Tick.
      CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvParcelsSelectionManager);
      }

    /// <summary>
    /// Rebuilds the parcel sub-views. For example, with three parcels selected, itemCount holds the
    /// property-set count, contentCount stays 0 and the toolbar is disabled; with one parcel, its
    /// segments are loaded and counted.
    /// </summary>
    private void timerLvParcelsSelectionManager_Tick(object sender, EventArgs e)
      {
      CvxListViewTools.StopListViewSelectionTimer(this.timerLvParcelsSelectionManager);
      CvxListViewTools.ClearSubObjectListViews(this.tCtrlParcels, this.layoutStyle_explorerUI, this.totalsImage);
      // The compare-to dropdown is rechecked before its Tag is read as an ObjectId below.
      this.revalidateComparedObjectDetails(this.ddSiteParcelCompareTo);

      List<ObjectId> idsOfSelectedListViewItems = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(this.lvParcels);
      int contentCount = 0;
      int itemCount = 0;
      if (idsOfSelectedListViewItems.Count >= 1)
        {
        // Property sets are counted for any non-empty selection, including multiple parcels.
        itemCount = this.addContentToPropertySetsListView();
        }
      if (idsOfSelectedListViewItems.Count == 1)
        {
        ObjectId id = idsOfSelectedListViewItems[0];
        using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
          {
          // The cast gives null when the object is not a parcel; then the segment list is left
          // unfilled and contentCount stays 0.
          using (Parcel parcel = tr.GetObject(id, OpenMode.ForRead) as Parcel)
            {
            if (parcel is not null)
              {
              // The compare-to object id from the dropdown Tag goes into the segment data, so that
              // dropdown must be settled before this call.
              this.siteParcelSegments_forMainUI = NetApi.GetSiteParcelPointsDictionary(tr, id, this.layoutStyle_explorerUI, (ObjectId)this.ddSiteParcelCompareTo.Tag);
              this.fillParcelSegmentsListView(false, this.lvParcelSegments, this.ssParcelSegments, this.siteParcelSegments_forMainUI, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
              contentCount = this.siteParcelSegments_forMainUI.Count;
              }
            }
          }
        // Enabled whenever exactly one item is selected, even if it did not open as a parcel.
        this.enableParcelsMainToolbarControls(true);
        }
      else
        {
        this.enableParcelsMainToolbarControls(false);
        }
      this.setParcelTabPageTitles(contentCount, itemCount);
      }

    private void lvSiteFeaturelines_SelectedIndexChanged(object sender, EventArgs e)
      {
      CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvSiteFeatureLinesSelectionManager);
      }

    /// <summary>
    /// Rebuilds the feature line sub-views and the profile view. For a single selected line it
    /// loads its points, then the compared line built from those points, then fills the list,
    /// resets the elevation range and sets the default zoom and centre.
    /// </summary>
    private void timerLvSiteFeatureLinesSelectionManager_Tick(object sender, EventArgs e)
      {
      CvxListViewTools.StopListViewSelectionTimer(this.timerLvSiteFeatureLinesSelectionManager);
      // Clears the shared feature line state before anything is reloaded.
      this.clearSiteFeatureLineGlobalParameters();
      CvxListViewTools.ClearSubObjectListViews(this.tCtrlFeatureLines, this.layoutStyle_explorerUI, this.totalsImage);
      this.revalidateComparedObjectDetails(this.ddSiteFeatureLineCompareTo);

      List<ObjectId> idsOfSelectedListViewItems = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(this.lvSiteFeaturelines);
      int itemCount = 0;
      if (idsOfSelectedListViewItems.Count >= 1)
        {
        itemCount = this.addContentToPropertySetsListView();
        }
      if (idsOfSelectedListViewItems.Count == 1)
        {
        ObjectId id = idsOfSelectedListViewItems[0];

        // in case currently selected object is also the compared-to object, reset the dropdown button.
        if (NetApi.IsValidObjectId((ObjectId)this.ddSiteFeatureLineCompareTo.Tag) && id == (ObjectId)this.ddSiteFeatureLineCompareTo.Tag)
          {
          // After the reset, the Tag that is read below holds ObjectId.Null.
          CvxUtilities.ResetDropDownButton(this.ddSiteFeatureLineCompareTo, imageList_16, ObjectId.Null);
          }

        using (Transaction tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
          {
          using (FeatureLine fLine = tr.GetObject(id, OpenMode.ForRead) as FeatureLine)
            {
            if (fLine is not null)
              {
              // Points must be loaded before the compared line, because the compared-line call
              // takes this point list as input.
              this.siteFeatureLinePoints_forMainUI = NetApi.GetSiteFeaturelinePointsByFeatureLineId(tr, fLine.ObjectId, this.layoutStyle_explorerUI, (ObjectId)this.ddSiteFeatureLineCompareTo.Tag);
              this.featureLineView_ComparedPointsList = NetApi.GetComparedObjectLineForFeatureLineView(tr, fLine, (ObjectId)this.ddSiteFeatureLineCompareTo.Tag, siteFeatureLinePoints_forMainUI);
              // Edit controls appear only when the line itself is editable and the preference
              // allows editing in the main UI.
              bool editableGroups = fLine.IsEditable && this.preferencesStyle.ShowEditableParametersInMainUI;
              this.fillSiteFeatureLinePointsListView(true, this.lvSiteFeaturelinePoints, this.ssSiteFeaturelinePoints, this.siteFeatureLinePoints_forMainUI, this.layoutStyle_explorerUI, editableGroups);
              this.enableFeaturelinesMainToolbarControls(true);
              // Must run before the zoom call, which reads the line length and the minimum and
              // maximum elevations set here.
              this.resetFeatureLineViewElevationRange();
              // default scaling - zoom extents
              CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(this.pBoxFeatureLineView, this.preferencesStyle.FeatureLineViewScaleExaggeration, featureLineView_LineLength, 100, featureLineView_MinElevation, featureLineView_MaxElevation, ref featureLineView_HorizontalScale, ref featureLineView_VerticalScale);
              // default scroll location - view the center of the profile
              this.featureLineView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxFeatureLineView.Width, this.pBoxFeatureLineView.Height);
              }
            }
          }
        }
      else
        {
        // With zero or several lines selected, the profile view is redrawn at its current drag
        // position and the toolbar is disabled.
        this.redrawFeatureLineView(this.featureLineView_DragCoords, false);
        this.enableFeaturelinesMainToolbarControls(false);
        }
      // The point count comes from the shared field, which this handler only reassigns for a
      // single feature line.
      this.setSiteFeatureLineTabPageTitles(siteFeatureLinePoints_forMainUI.Count, itemCount);
      }

    /// <summary>
    /// Sets the profile length to the station of the last point and the elevation range to the span
    /// of all real elevations and compared elevations. For example, Z values 10, 12 and NaN with
    /// compared values NaN, 11 and 9 give a maximum of 12 and a minimum of 9.
    /// </summary>
    private void resetFeatureLineViewElevationRange()
      {
      // With zero or one point the fields keep their previous values.
      if (this.siteFeatureLinePoints_forMainUI.Count > 1)
        {
        this.featureLineView_LineLength = siteFeatureLinePoints_forMainUI[siteFeatureLinePoints_forMainUI.Count - 1].Station;
        List<double> elevs = new List<double>();
        foreach (var point in this.siteFeatureLinePoints_forMainUI)
          {
          // NaN values are skipped so that they do not affect Max and Min.
          if (!double.IsNaN(point.Coordinate.Z))
            { elevs.Add(point.Coordinate.Z); }
          if (!double.IsNaN(point.ComparedZ))
            { elevs.Add(point.ComparedZ); }
          }
        this.featureLineView_MaxElevation = elevs.Max();
        this.featureLineView_MinElevation = elevs.Min();
        // The final range is adjusted by the viewer tools, with both bounds passed by ref.
        CvxViewerTools.CheckViewerMinMaxElevation(ref this.featureLineView_MinElevation, ref this.featureLineView_MaxElevation);
        }
      }

    /// <summary>
    /// Rebuilds the site menu each time it opens, so counts and site names follow the current
    /// drawing; clearing first keeps items from piling up.
    /// </summary>
    private void ddSiteFilterFeatureLines_DropDownOpening(object sender, EventArgs e)
      {
      this.ddSiteFilterFeatureLines.DropDownItems.Clear();
      List<KeyValuePair<ObjectId,KeyValuePair<string,int>>> sitesDictionary = new List<KeyValuePair<ObjectId, KeyValuePair<string, int>>>();
      using (Transaction tr2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
        // The transaction is only used for this read and is disposed without a commit.
        sitesDictionary = NetApi.GetSitesDictionary(tr2, CvxSiteContentToGet.FeatureLinesCount, true);
        }
      foreach (var kvp in sitesDictionary)
        {
        // Each item stores its site id in Tag, which the click handler reads back.
        ToolStripMenuItem dropdownMenuItem = new ToolStripMenuItem(setSiteFilterText(kvp.Key, kvp.Value.Key, kvp.Value.Value))
          {
          Tag = kvp.Key,
          ImageIndex = 15
          };
        dropdownMenuItem.Click += (new EventHandler(ddSiteFilterFeatureLines_Click));
        this.ddSiteFilterFeatureLines.DropDownItems.Add(dropdownMenuItem);
        }
      }

    /// <summary>
    /// Builds a menu label: the site name, plus four spaces and the content count in parentheses
    /// when the site id is valid. For example, a valid id, "Site A" and 7 give "Site A    (7)"; an
    /// invalid id gives just the name.
    /// </summary>
    private static string setSiteFilterText(ObjectId siteId, string siteName, int contentCount)
      {
      string text = siteName;
      if (NetApi.IsValidObjectId(siteId))
        {
        text += "    (" + contentCount.ToString() + ")";
        }
      return text;
      }

    /// <summary>
    /// Makes the clicked site the active filter by copying its label and id onto the dropdown, then
    /// refills the feature line list for that site.
    /// </summary>
    private void ddSiteFilterFeatureLines_Click(object sender, EventArgs e)
      {
      ToolStripMenuItem dropDownItem = sender as ToolStripMenuItem;
      this.ddSiteFilterFeatureLines.Text = dropDownItem.Text;
      this.ddSiteFilterFeatureLines.Tag = (ObjectId)dropDownItem.Tag;

      // An empty name array is passed, so no earlier selection is carried into the refilled list.
      this.fillSiteFeatureLinesListView(false, this.lvSiteFeaturelines, this.tCtrlFeatureLines, this.ssSiteFeaturelines, (new string[0]), (ObjectId)this.ddSiteFilterFeatureLines.Tag, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
      // An empty result also disables the toolbar and zeroes the titles.
      if (this.lvSiteFeaturelines.Items.Count == 0)
        {
        this.enableFeaturelinesMainToolbarControls(false);
        this.setSiteFeatureLineTabPageTitles(0, 0);
        }
      }

    /// <summary>
    /// Same rebuild as the feature line site menu, but the counts are parcel counts.
    /// </summary>
    private void ddSiteFilterParcels_DropDownOpening(object sender, EventArgs e)
      {
      this.ddSiteFilterParcels.DropDownItems.Clear();
      List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> sitesDictionary = new List<KeyValuePair<ObjectId, KeyValuePair<string, int>>>();
      using (Transaction tr2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
        sitesDictionary = NetApi.GetSitesDictionary(tr2, CvxSiteContentToGet.ParcelsCount, true);
        }
      foreach (var kvp in sitesDictionary)
        {
        ToolStripMenuItem dropdownMenuItem = new ToolStripMenuItem(setSiteFilterText(kvp.Key, kvp.Value.Key, kvp.Value.Value))
          {
          Tag = kvp.Key,
          ImageIndex = 15
          };
        dropdownMenuItem.Click += (new EventHandler(ddSiteFilterParcels_Click));
        this.ddSiteFilterParcels.DropDownItems.Add(dropdownMenuItem);
        }
      }

    /// <summary>
    /// Same as the feature line site click, applied to the parcel list, toolbar and titles.
    /// </summary>
    private void ddSiteFilterParcels_Click(object sender, EventArgs e)
      {
      ToolStripMenuItem dropDownItem = sender as ToolStripMenuItem;
      this.ddSiteFilterParcels.Text = dropDownItem.Text;
      this.ddSiteFilterParcels.Tag = (ObjectId)dropDownItem.Tag;

      this.fillParcelsListView(false, this.lvParcels, this.tCtrlParcels, this.ssParcels, new string[0], (ObjectId)this.ddSiteFilterParcels.Tag, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
      if (this.lvParcels.Items.Count == 0)
        {
        this.enableParcelsMainToolbarControls(false);
        this.setParcelTabPageTitles(0,0);
        }
      }

    private void lvCatchments_SelectedIndexChanged(object sender, EventArgs e)
      {
      // Work is deferred to the catchments timer's tick.
      CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvCatchmentsSelectionManager);
      }
     
  }

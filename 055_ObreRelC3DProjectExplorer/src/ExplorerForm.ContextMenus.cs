/*
 * Builds the right-click menus for the explorer's list views, clearing and refilling the items
 * each time a menu opens. The surfaces menu collects the selected surfaces and reads, in one
 * transaction, whether each is a volume surface or locked; it also checks whether any comes from a
 * data shortcut, and these flags decide which edit items are enabled. The virtual-mode menu reads
 * a content type from the list view's Tag and hands off to a per-type builder that fills the
 * shared lvVirtualModeContentMenu. Most builders read from the object-set collections when the
 * list view is lvObjectSetItemDetails and from the main UI collections otherwise. Both handlers
 * cast the menu's own Tag to the ListView it serves, so that Tag has to be set before the menu
 * opens.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
  internal partial class ExplorerForm : Form
  {
    private void lvSurfacesMenu_Opening(object sender, CancelEventArgs e)
    {
      ListView listView = (ListView)lvSurfacesMenu.Tag;
      // Cleared before anything else, so items from the previous opening are not shown again; if
      // the selection turns out empty, the menu stays empty.
      lvSurfacesMenu.Items.Clear();

      ObjectId selectedId = ObjectId.Null;
      bool selectionFlag = false;
      string selectedHandle = string.Empty;
      // Returns the IDs of all selected rows and, through the ref parameters, fills in the single
      // selected id, its handle and a flag; the Erase and Properties items at the end receive
      // these instead of the list.
      List<ObjectId> selectedIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listView, ref selectedId, ref selectedHandle, ref selectionFlag);
      if (selectedIds.Count == 0)
        return;

      // A single flag for the whole selection: if even one surface comes from a data shortcut, the
      // cut, fill, raise and rebuild items are disabled for all of them.
      bool isReferencedFromDataShortcut = NetApi.IsAnyObjectReferencedFromDataShortcut(selectedIds);
      // Parallel arrays indexed the same way as selectedIds, filled in the loop below.
      bool[] isVolumeSurface = new bool[selectedIds.Count];
      bool[] isSurfaceLocked = new bool[selectedIds.Count];

      // The transaction only reads surface state and is disposed without a commit; its lifetime
      // covers just the per-surface queries.
      using (Transaction transaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
      {
        for (int index = 0; index < selectedIds.Count; index++)
        {
          isVolumeSurface[index] = NetApi.IsVolumeSurface(transaction, selectedIds[index]);
          isSurfaceLocked[index] = NetApi.IsSurfaceLocked(transaction, selectedIds[index]);
        }
      }

      // Example: selecting one TIN surface and one volume surface gives anyVolumeSurface and
      // anyNonVolumeSurface both true. Cut and fill factor then stay disabled because they need
      // every surface to be a volume surface, and Raise stays disabled because it needs none to
      // be.
      bool anyVolumeSurface = isVolumeSurface.Any(x => x);
      bool anyNonVolumeSurface = isVolumeSurface.Any(x => !x);
      bool anyLockedSurface = isSurfaceLocked.Any(x => x);

      // The property-set tab selects PropertySets; any other tab, the triangles tab included,
      // leaves TrianglesOrCells.
      CvxObjectSetItemSubObjectTypeForSurfaces subObjectType = CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells;
      if (tCtrlSurfaces.SelectedTab == tPageTriangles)
        subObjectType = CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells;
      else if (tCtrlSurfaces.SelectedTab == tPageSurfacePropertySets)
        subObjectType = CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets;

      // Only property-set items carry a filter string, taken from the main UI's surface
      // property-set filter; triangle or cell items get an empty filter.
      string filterString = string.Empty;
      if (subObjectType == CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets)
        filterString = propertySetFilters_ForMainUI[CvxBaseObjectType.Surface].ToBaseObjectRawFilterString();

      List<CvxObjectSetItem> objectSetItems = new List<CvxObjectSetItem>();
      foreach (ObjectId id in selectedIds)
      {
        // One object-set item per selected surface, all sharing the same filter and sub-object
        // type, with no compared object.
        CvxObjectSetItem item = new CvxObjectSetItem(id, filterString)
        {
          ComparedId = ObjectId.Null,
          SubObjectType = (int)subObjectType
        };
        objectSetItems.Add(item);
      }

      lvSurfacesMenu.Items.Add(addObjectSetsSubMenu(objectSetItems, true, Localizer.GetString("EXUI_Menu_Add_Surfaces_to_ObjectSet")));
      lvSurfacesMenu.Items.Add(new ToolStripSeparator());
      lvSurfacesMenu.Items.Add(addGenericMenuItem_QuickReport(objectSetItems, true, Localizer.GetString("MUI_QuickReport")));
      lvSurfacesMenu.Items.Add(addGenericMenuItem_QuickTable(objectSetItems, true, Localizer.GetString("MUI_QuickTable")));
      lvSurfacesMenu.Items.Add(addGenericMenuItem_Quick2dDwg(objectSetItems, true));
      lvSurfacesMenu.Items.Add(addGenericMenuItem_Quick3dDwg(objectSetItems, true));
      lvSurfacesMenu.Items.Add(new ToolStripSeparator());
      // Description and style can be changed only when no selected surface is locked.
      lvSurfacesMenu.Items.Add(addSurfaceMenuItem_Description(selectedIds, !anyLockedSurface));
      lvSurfacesMenu.Items.Add(addSurfaceMenuItem_SurfaceStyle(selectedIds, !anyLockedSurface));
      // Cut and fill factors apply only to volume surfaces, so every selected surface must be one
      // and none may come from a data shortcut.
      lvSurfacesMenu.Items.Add(addSurfaceMenuItem_CutFactor(selectedIds, !anyNonVolumeSurface && !isReferencedFromDataShortcut));
      lvSurfacesMenu.Items.Add(addSurfaceMenuItem_FillFactor(selectedIds, !anyNonVolumeSurface && !isReferencedFromDataShortcut));
      // Raise is the reverse case: no volume surface may be selected, and every surface must be
      // unlocked and not from a data shortcut.
      lvSurfacesMenu.Items.Add(addSurfaceMenuItem_Raise(selectedIds, !anyVolumeSurface && !isReferencedFromDataShortcut && !anyLockedSurface));
      // Rebuild depends only on the data-shortcut flag, so locked surfaces and volume surfaces can
      // still be rebuilt.
      lvSurfacesMenu.Items.Add(addSurfaceMenuItem_Rebuild(selectedIds, !isReferencedFromDataShortcut));
      lvSurfacesMenu.Items.Add(new ToolStripSeparator());
      lvSurfacesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(selectedIds, true));
      lvSurfacesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(selectedIds, true));
      lvSurfacesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(selectedIds, true));
      lvSurfacesMenu.Items.Add(new ToolStripSeparator());
      lvSurfacesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
      lvSurfacesMenu.Items.Add(new ToolStripSeparator());
      // Erase and Properties work on the single id, handle and flag returned at the start rather
      // than on the full id list.
      lvSurfacesMenu.Items.Add(addGenericMenuItem_Erase(listView, selectedId, selectedHandle, selectionFlag));
      lvSurfacesMenu.Items.Add(new ToolStripSeparator());
      lvSurfacesMenu.Items.Add(addGenericMenuItem_Properties(listView, selectedId, selectedHandle, selectionFlag));
      e.Cancel = false;
    }

    /// <summary>
    /// Rebuilds the context menu for list views whose rows come from the form's own collections,
    /// choosing the builder by the content type stored in the list view's Tag. Both checks run
    /// before Clear, so nothing is rebuilt when there is no selection or no Tag.
    /// </summary>
    private void lvVirtualModeContentMenu_Opening(object sender, CancelEventArgs e)
    {
      ListView listView = (ListView)lvVirtualModeContentMenu.Tag;
      // Editing is turned off for the object-set details list; builders that take this flag either
      // leave out or disable their edit items there.
      bool isEditingEnabled = listView != lvObjectSetItemDetails;
      if (listView.SelectedIndices.Count == 0 || listView.Tag == null)
        return;

      lvVirtualModeContentMenu.Items.Clear();
      // The Tag holds the content type as a boxed enum value; a type with no case below leaves the
      // menu cleared and empty.
      CvxListViewContentType contentType = (CvxListViewContentType)listView.Tag;
      switch (contentType)
      {
        case CvxListViewContentType.AlignmentStationSamples:
          GetVirtualMenuItemsForAlignmentStationSamples(listView, contentType);
          break;
        case CvxListViewContentType.AssemblyCorridorRefs:
          GetVirtualMenuItemsForAssemblyReferencedCorridors(listView, contentType);
          break;
        case CvxListViewContentType.BaseSubassemblyCorridorRefs:
          GetVirtualMenuItemsForSubassemblyReferencedCorridors(listView, contentType);
          break;
        case CvxListViewContentType.CorridorFeatureLines:
          GetVirtualMenuItemsForCorridorFeaturelinePoints(listView, contentType);
          break;
        case CvxListViewContentType.CogoPoints:
          GetVirtualMenuItemsForCogoPoints(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.SiteFeatureLinePoints:
          GetVirtualMenuItemsForSiteFeaturelinePoints(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.ParcelSegments:
          GetVirtualMenuItemsForParcelSegments(listView, contentType);
          break;
        case CvxListViewContentType.CatchmentBoundaries:
          GetVirtualMenuItemsForCatchmentBoundaryPoints(listView, contentType);
          break;
        case CvxListViewContentType.CatchmentFlowSegments:
          GetVirtualMenuItemsForCatchmentFlowSegments(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.Structures:
          GetVirtualMenuItemsForStructures(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.Pipes:
          GetVirtualMenuItemsForPipes(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.PipeRunPointSamples:
          GetVirtualMenuItemsForPipeRunSamplePoints(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.PressurePipes:
          GetVirtualMenuItemsForPressurePipes(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.PressureFittings:
          GetVirtualMenuItemsForPressureFittings(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.PressureAppurtenances:
          GetVirtualMenuItemsForPressureAppurtenances(listView, isEditingEnabled, contentType);
          break;
        case CvxListViewContentType.PressurePipeRunSamples:
          GetVirtualMenuItemsForPressurePipeRunPoints(listView, contentType);
          break;
        case CvxListViewContentType.BlockReferences:
          GetVirtualMenuItemsForBlockReferences(listView, contentType);
          break;
        case CvxListViewContentType.SurfaceTriangles:
          GetVirtualMenuItemsForSurfaceTriangles(listView, contentType);
          break;
        case CvxListViewContentType.SurfaceCells:
          GetVirtualMenuItemsForSurfaceCells(listView, contentType);
          break;
        case CvxListViewContentType.SampleLineSectionPoints:
          GetVirtualMenuItemsForSampleLineSectionPoints(listView, contentType);
          break;
      }
      e.Cancel = false;
    }

    /// <summary>
    /// The parent list view and the sample collection are passed as a matching pair:
    /// lvObjectSetItems with the object-set samples, or lvAlignments with the main UI samples.
    /// </summary>
    private void GetVirtualMenuItemsForAlignmentStationSamples(ListView listView, CvxListViewContentType contentType)
    {
      if (listView == lvObjectSetItemDetails)
      {
        addVirtualAlignmentEntitySpecificMenuItems(lvVirtualModeContentMenu, lvObjectSetItems, listView, alignmentStationSamples_forObjectSets);
        return;
      }
      addVirtualAlignmentEntitySpecificMenuItems(lvVirtualModeContentMenu, lvAlignments, listView, alignmentStationSamples_forMainUI);
    }

    /// <summary>
    /// Turns the selected region rows into corridor ids; with no ids the menu stays empty.
    /// </summary>
    private void GetVirtualMenuItemsForAssemblyReferencedCorridors(ListView listView, CvxListViewContentType contentType)
    {
      List<ObjectId> corridorIds;
      if (listView == lvObjectSetItemDetails)
        corridorIds = getObjectIdListFromSelectedCorridorRegions(listView, assemblyAssociatedCorridorRegions_forObjectSets);
      else
        corridorIds = getObjectIdListFromSelectedCorridorRegions(listView, assemblyAssociatedCorridorRegions_forMainUI);

      if (corridorIds.Count == 0)
        return;

      // Find gets the first corridor id and the handle of the first selected row, and is enabled
      // only when exactly one corridor id came back.
      bool isSingleSelection = corridorIds.Count == 1;
      string handle;
      if (listView == lvObjectSetItemDetails)
        handle = assemblyAssociatedCorridorRegions_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
      else
        handle = assemblyAssociatedCorridorRegions_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;

      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(corridorIds, true));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(corridorIds, true));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(corridorIds, true));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(addAssemblyRelatedCorridorMenuItem_Find(listView, corridorIds[0], handle, isSingleSelection));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
    }

    /// <summary>
    /// Same flow as the assembly variant, but it reads the base subassembly region collections; the
    /// Find item is built by the same assembly helper.
    /// </summary>
    private void GetVirtualMenuItemsForSubassemblyReferencedCorridors(ListView listView, CvxListViewContentType contentType)
    {
      List<ObjectId> corridorIds;
      if (listView == lvObjectSetItemDetails)
        corridorIds = getObjectIdListFromSelectedCorridorRegions(listView, baseSubassemblyCorridorRegions_forObjectSets);
      else
        corridorIds = getObjectIdListFromSelectedCorridorRegions(listView, baseSubassemblyCorridorRegions_forMainUI);

      if (corridorIds.Count == 0)
        return;

      bool isSingleSelection = corridorIds.Count == 1;
      string handle;
      if (listView == lvObjectSetItemDetails)
        handle = baseSubassemblyCorridorRegions_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
      else
        handle = baseSubassemblyCorridorRegions_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;

      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(corridorIds, true));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(corridorIds, true));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(corridorIds, true));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(addAssemblyRelatedCorridorMenuItem_Find(listView, corridorIds[0], handle, isSingleSelection));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
    }

    /// <summary>
    /// Corridor feature line rows only gather points for zoom and pan, so there are no select or
    /// edit items here.
    /// </summary>
    private void GetVirtualMenuItemsForCorridorFeaturelinePoints(ListView listView, CvxListViewContentType contentType)
    {
      Point3dCollection points;
      if (listView == lvObjectSetItemDetails)
        points = getPointsFromCorridorFeatureLinesFromSelectedIndices(listView, corridorLines_forObjectSets);
      else
        points = getPointsFromCorridorFeatureLinesFromSelectedIndices(listView, corridorLines_forMainUI);

      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Corridor_Feature_Line"), points));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Corridor_Feature_Line"), points));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
    }

    /// <summary>
    /// COGO points are passed to the menu items by point number, not by ObjectId.
    /// </summary>
    private void GetVirtualMenuItemsForCogoPoints(ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
    {
      List<uint> pointNumbers;
      if (listView == lvObjectSetItemDetails)
        pointNumbers = getPointNumbersListFromSelectedPoints(listView, cogoPoints_forObjectSets);
      else
        pointNumbers = getPointNumbersListFromSelectedPoints(listView, cogoPoints_forMainUI);

      // Movable status is read only when editing is enabled. Example: with three points selected
      // and one immovable, anyImmovable becomes true, so the elevation item is disabled while
      // style and description items stay enabled.
      bool anyImmovable = false;
      if (isEditingEnabled)
      {
        List<bool> movableStatus;
        if (listView == lvObjectSetItemDetails)
          movableStatus = getMovableStatusFromSelectedPoints(listView, cogoPoints_forObjectSets);
        else
          movableStatus = getMovableStatusFromSelectedPoints(listView, cogoPoints_forMainUI);
        anyImmovable = movableStatus.Any(x => !x);
      }

      // In the object-set details list the edit items and their separator are left out entirely
      // rather than shown disabled.
      if (isEditingEnabled)
      {
        lvVirtualModeContentMenu.Items.Add(addCogoPointsMenuItem_PointStyle(pointNumbers, isEditingEnabled));
        lvVirtualModeContentMenu.Items.Add(addCogoPointsMenuItem_PointLabelStyle(pointNumbers, isEditingEnabled));
        lvVirtualModeContentMenu.Items.Add(addCogoPointsMenuItem_Elevation(pointNumbers, isEditingEnabled && !anyImmovable));
        lvVirtualModeContentMenu.Items.Add(addCogoPointsMenuItem_RawDescription(pointNumbers, isEditingEnabled));
        lvVirtualModeContentMenu.Items.Add(addCogoPointsMenuItem_DescriptionFormat(pointNumbers, isEditingEnabled));
        lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      }
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddCogoPointsMenuItem_Select_ByPointNumbers(pointNumbers));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddCogoPointsMenuItem_ZoomTo_ByPointNumbers(pointNumbers));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddCogoPointsMenuItem_PanTo_ByPointNumbers(pointNumbers));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
    }

    private void GetVirtualMenuItemsForSiteFeaturelinePoints(ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
    {
      // Object-set details get only zoom and pan to the selected points; there are no edit items
      // and no copy item.
      if (listView == lvObjectSetItemDetails)
      {
        Point3dCollection objectSetPoints = getSiteFeatureLinePointsFromSelectedIndices(listView, siteFeatureLinePoints_forObjectSets);
        lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Feature_Line_Points"), objectSetPoints));
        lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Feature_Line_Points"), objectSetPoints));
        return;
      }

      // A read-only transaction that checks the feature line currently selected in
      // lvSiteFeaturelines; if that line is not editable, every point edit item below is disabled.
      using (Transaction transaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
      {
        ObjectId featureLineId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSiteFeaturelines);
        if (NetApi.IsValidObjectId(featureLineId))
        {
          using (Autodesk.Civil.DatabaseServices.FeatureLine featureLine = transaction.GetObject(featureLineId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.FeatureLine)
          {
            if (featureLine != null && !featureLine.IsEditable)
              isEditingEnabled = false;
          }
        }
      }

      // A single non-editable selected point is enough to disable every edit item.
      bool allPointsEditable = true;
      foreach (int index in listView.SelectedIndices)
      {
        if (!siteFeatureLinePoints_forMainUI[index].IsEditable)
          allPointsEditable = false;
      }

      // These items receive the whole main UI point collection, not only the selected points; the
      // selection count and editability only decide whether they are enabled.
      lvVirtualModeContentMenu.Items.Add(addFeatureLinePointMenuItem_Elevation(siteFeatureLinePoints_forMainUI, isEditingEnabled && allPointsEditable));
      // Grade hold at the start or the end needs at least two selected points, and holding both
      // needs at least three. Example: with two points selected, start and end are enabled but
      // both is not.
      lvVirtualModeContentMenu.Items.Add(addFeatureLinePointMenuItem_GradeHoldStart(siteFeatureLinePoints_forMainUI, isEditingEnabled && listView.SelectedIndices.Count >= 2 && allPointsEditable));
      lvVirtualModeContentMenu.Items.Add(addFeatureLinePointMenuItem_GradeHoldEnd(siteFeatureLinePoints_forMainUI, isEditingEnabled && listView.SelectedIndices.Count >= 2 && allPointsEditable));
      lvVirtualModeContentMenu.Items.Add(addFeatureLinePointMenuItem_GradeHoldBoth(siteFeatureLinePoints_forMainUI, isEditingEnabled && listView.SelectedIndices.Count >= 3 && allPointsEditable));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

      Point3dCollection points = getSiteFeatureLinePointsFromSelectedIndices(listView, siteFeatureLinePoints_forMainUI);
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Feature_Line_Points"), points));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Feature_Line_Points"), points));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
    }

    /// <summary>
    /// Parcel segments are reduced to a point collection, which drives the zoom and pan items.
    /// </summary>
    private void GetVirtualMenuItemsForParcelSegments(ListView listView, CvxListViewContentType contentType)
    {
      Point3dCollection points;
      if (listView == lvObjectSetItemDetails)
        points = getSiteParcelSegmentsFromSelectedIndices(listView, siteParcelSegments_forObjectSets);
      else
        points = getSiteParcelSegmentsFromSelectedIndices(listView, siteParcelSegments_forMainUI);

      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Parcel_Segments"), points));
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Parcel_Segments"), points));
      lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
      lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
    }
  }
}

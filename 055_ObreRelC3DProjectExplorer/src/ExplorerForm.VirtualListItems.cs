/*
 * Supplies rows for the form's virtual-mode list views on demand, forwards selection and
 * numeric-field events to shared helpers, handles "compare to" menu picks and reacts to corridor
 * tab changes. Each RetrieveVirtualItem handler reads the element at e.ItemIndex from a cached
 * collection and turns it into a ListViewItem. Main-view handlers pair the *_forMainUI collections
 * with layoutStyle_explorerUI and preferencesStyle.ShowEditableParametersInMainUI. Object-set
 * handlers pair the *_forObjectSets collections with layoutStyle_objectSets and
 * showEditableParametersForObjectSets. The compare-to handlers update a main-view collection
 * inside a transaction, then call collectAdpDataFromCompareToFunction and invalidate the list so
 * the visible rows are requested again from the updated data.
 */
using System;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;



namespace ObreRel.C3D.ProjectExplorer;

using static ObreRel.C3D.ProjectExplorer.CvxListViewTools;
using static ObreRel.C3D.ProjectExplorer.CvxUtilities;
using System.Linq;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Text.Json.Serialization;
using Telerik.WinControls.UI;
using CvxListViewObjectType = CvxListViewContentType;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Geometry;

internal partial class ExplorerForm : Form {

	#region ObjectSetItemDetailsListView Selection Timer

	/// <summary>
	/// Passes the list and its dedicated timer to StartListViewSelectionTimer instead of acting on
	/// the selection at once. The `as` cast gives the helper null if the sender is not a ListView.
	/// </summary>
	private void lvObjectSetItemDetails_SelectedIndexChanged(object sender, EventArgs e) =>
		StartListViewSelectionTimer(sender as ListView, timerLvObjectSetItemDetailSelectionManager);

	/// <summary>
	/// Stops the same timer the selection handler started, so each start in the handler above is
	/// matched by a stop here when the timer fires.
	/// </summary>
	private void timerLvObjectSetItemDetailSelectionManager_Tick(object sender, EventArgs e) =>
		StopListViewSelectionTimer(timerLvObjectSetItemDetailSelectionManager);

	#endregion


	#region VirtualListViewItemCreaters

	/// <summary>
	/// The list view must be in virtual mode for this event to be raised. e.ItemIndex is used
	/// directly as an index, so the list's VirtualListSize must never exceed the collection's
	/// count. For example, a size of 10 on a 9-element collection makes row 9 index past the end.
	/// </summary>
	private void lvAlignmentEntities_RetrieveVirtualItemForAlignmentEntities(object sender, RetrieveVirtualItemEventArgs e) {
		var alignmentStation = alignmentStationSamples_forMainUI[e.ItemIndex];
		e.Item = alignmentStation.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set counterpart of the handler above. The element type is the same, but
	/// the source collection, the layout and the editable-parameters flag are the object-set ones.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForAlignmentEntities(object sender, RetrieveVirtualItemEventArgs e) {
		var alignmentStation = alignmentStationSamples_forObjectSets[e.ItemIndex];
		e.Item = alignmentStation.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// For triangle sets, ToListViewItem takes the layout style first and the preferences second,
	/// which is the reverse of most other handlers here. Keep that order when adding arguments.
	/// </summary>
	private void lvTriangles_RetrieveVirtualItemForTriangles(object sender, RetrieveVirtualItemEventArgs e) {
		var triSet = surfaceTriangles_forMainUI[e.ItemIndex];
		e.Item = triSet.ToListViewItem(layoutStyle_explorerUI, preferencesStyle, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This handler serves the object-set details list from the same kind of triangle-set data,
	/// using the object-set layout and flag.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForTriangles(object sender, RetrieveVirtualItemEventArgs e) {
		var triSet = surfaceTriangles_forObjectSets[e.ItemIndex];
		e.Item = triSet.ToListViewItem(layoutStyle_objectSets, preferencesStyle, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Although the name refers to lvTriangles, this handler reads surfaceCells_forMainUI. Which
	/// handler the list uses therefore decides whether it shows triangles or cells.
	/// </summary>
	private void lvTriangles_RetrieveVirtualItemForCells(object sender, RetrieveVirtualItemEventArgs e) {
		var triSet = surfaceCells_forMainUI[e.ItemIndex];
		e.Item = triSet.ToListViewItem(layoutStyle_explorerUI, preferencesStyle, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Reads cell data for the object-set details list. The argument order (layout, then
	/// preferences) is the same as for triangles.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForCells(object sender, RetrieveVirtualItemEventArgs e) {
		var triSet = surfaceCells_forObjectSets[e.ItemIndex];
		e.Item = triSet.ToListViewItem(layoutStyle_objectSets, preferencesStyle, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Only the AssemblyCorridorReferenceDataColumns part of the layout style is passed here, not
	/// the whole layout. Column changes must be made in that member.
	/// </summary>
	private void lvAssemblyCorridorRefs_RetrieveVirtualItemForAssemblyAssociatedCorridors(object sender, RetrieveVirtualItemEventArgs e) {
		var asmRef = assemblyAssociatedCorridorRegions_forMainUI[e.ItemIndex];
		e.Item = asmRef.ToListViewItem(preferencesStyle, layoutStyle_explorerUI.AssemblyCorridorReferenceDataColumns, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Uses the same column member, taken from the object-set layout style.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForAssemblyAssociatedCorridors(object sender, RetrieveVirtualItemEventArgs e) {
		var asmRef = assemblyAssociatedCorridorRegions_forObjectSets[e.ItemIndex];
		e.Item = asmRef.ToListViewItem(preferencesStyle, layoutStyle_objectSets.AssemblyCorridorReferenceDataColumns, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// As with assembly references, only the BaseSubassemblyCorridorReferenceDataColumns member of
	/// the layout is handed to the item builder.
	/// </summary>
	private void lvBaseSubassemblyRefs_RetrieveVirtualItemForBaseSubassemblyReferencedCorridors(object sender, RetrieveVirtualItemEventArgs e) {
		var subassyRef = baseSubassemblyCorridorRegions_forMainUI[e.ItemIndex];
		e.Item = subassyRef.ToListViewItem(preferencesStyle, layoutStyle_explorerUI.BaseSubassemblyCorridorReferenceDataColumns, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version and draws its columns from layoutStyle_objectSets.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForBaseSubassemblyReferencedCorridors(object sender, RetrieveVirtualItemEventArgs e) {
		var subassyRef = baseSubassemblyCorridorRegions_forObjectSets[e.ItemIndex];
		e.Item = subassyRef.ToListViewItem(preferencesStyle, layoutStyle_objectSets.BaseSubassemblyCorridorReferenceDataColumns, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Each corridor line element produces one row, using the main layout and the main
	/// editable-parameters preference.
	/// </summary>
	private void lvCorridorLines_RetrieveVirtualItemForCorridorLines(object sender, RetrieveVirtualItemEventArgs e) {
		var line = corridorLines_forMainUI[e.ItemIndex];
		e.Item = line.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Builds the same kind of corridor line row for the object-set details list.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForCorridorLines(object sender, RetrieveVirtualItemEventArgs e) {
		var line = corridorLines_forObjectSets[e.ItemIndex];
		e.Item = line.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Rows come from cogoPoints_forMainUI, the same collection the point-group compare-to handler
	/// adds to. That is why a compare pick shows up here after invalidation.
	/// </summary>
	private void lvCogoPoints_RetrieveVirtualItemForCogoPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pt = cogoPoints_forMainUI[e.ItemIndex];
		e.Item = pt.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Reads the object-set cogo point collection, which the compare-to handler does not add to.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForCogoPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pt = cogoPoints_forObjectSets[e.ItemIndex];
		e.Item = pt.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Builds one row per feature line point, with the main layout and the main editable
	/// preference.
	/// </summary>
	private void lvSiteFeaturelinePoints_RetrieveVirtualItemForSiteFeatureLinePoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pt = siteFeatureLinePoints_forMainUI[e.ItemIndex];
		e.Item = pt.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version of the feature line point row builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForSiteFeatureLinePoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pt = siteFeatureLinePoints_forObjectSets[e.ItemIndex];
		e.Item = pt.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Reads siteParcelSegments_forMainUI, the collection that the parcel compare-to handler adds
	/// to.
	/// </summary>
	private void lvParcelSegments_RetrieveVirtualItemForParcelSegments(object sender, RetrieveVirtualItemEventArgs e) {
		var segt = siteParcelSegments_forMainUI[e.ItemIndex];
		e.Item = segt.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Builds parcel segment rows for the object-set details list.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForParcelSegments(object sender, RetrieveVirtualItemEventArgs e) {
		var segt = siteParcelSegments_forObjectSets[e.ItemIndex];
		e.Item = segt.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Catchment boundary points are built from the layout style alone, with no preferences or
	/// editable-parameters flag. Their rows therefore do not react to those settings.
	/// </summary>
	private void lvCatchmentBoundary_RetrieveVirtualItemForCatchmentBbryPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var cat = catchmentBdryPoints_forMainUI[e.ItemIndex];
		e.Item = cat.ToListViewItem(layoutStyle_explorerUI);
	}

	/// <summary>
	/// Like the main-view version, this uses only the layout, here the object-set one.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForCatchmentBbryPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var cat = catchmentBdryPoints_forObjectSets[e.ItemIndex];
		e.Item = cat.ToListViewItem(layoutStyle_objectSets);
	}


	/// <summary>
	/// Flow segments use the layout-first, preferences-second argument order, as triangles and
	/// cells do.
	/// </summary>
	private void lvFlowPathSegments_RetrieveVirtualItemForCatchmentFlowSegments(object sender, RetrieveVirtualItemEventArgs e) {
		var segt = catchmentFlowSegments_forMainUI[e.ItemIndex];
		e.Item = segt.ToListViewItem(layoutStyle_explorerUI, preferencesStyle, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Builds flow segment rows for the object-set details list with the same argument order.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForCatchmentFlowSegments(object sender, RetrieveVirtualItemEventArgs e) {
		var segt = catchmentFlowSegments_forObjectSets[e.ItemIndex];
		e.Item = segt.ToListViewItem(layoutStyle_objectSets, preferencesStyle, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Reads sampleLineSectionPoints_forMainUI. The sample-line compare-to handler fills this
	/// collection before invalidating lvSampleLinePoints.
	/// </summary>
	private void lvSampleLinePoints_RetrieveVirtualItemForSampleLineSectionPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pt = sampleLineSectionPoints_forMainUI[e.ItemIndex];
		e.Item = pt.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}


	/// <summary>
	/// Structures also pass their own AutoCADHandle as a separate argument, taken from the same
	/// element being converted.
	/// </summary>
	private void lvStructures_RetrieveVirtualItemForStructures(object sender, RetrieveVirtualItemEventArgs e) {
		var structure = structures_forMainUI[e.ItemIndex];
		e.Item = structure.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, structure.AutoCADHandle, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Passes the structure's own handle, as in the main view, with the object-set layout and flag.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForStructures(object sender, RetrieveVirtualItemEventArgs e) {
		var structure = structures_forObjectSets[e.ItemIndex];
		e.Item = structure.ToListViewItem(preferencesStyle, layoutStyle_objectSets, structure.AutoCADHandle, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Builds one row per pressure pipe with the main layout and the main editable preference.
	/// </summary>
	private void lvPressurePipes_RetrieveVirtualItemForPressurePipes(object sender, RetrieveVirtualItemEventArgs e) {
		var pprl = pressurePipes_forMainUI[e.ItemIndex];
		e.Item = pprl.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version of the pressure pipe row builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForPressurePipes(object sender, RetrieveVirtualItemEventArgs e) {
		var pprl = pressurePipes_forObjectSets[e.ItemIndex];
		e.Item = pprl.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Builds one row per pressure fitting with the main layout and the main editable preference.
	/// </summary>
	private void lvPressureFittings_RetrieveVirtualItemForPressureFittings(object sender, RetrieveVirtualItemEventArgs e) {
		var prfg = pressureFittings_forMainUI[e.ItemIndex];
		e.Item = prfg.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version of the pressure fitting row builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForPressureFittings(object sender, RetrieveVirtualItemEventArgs e) {
		var prfg = pressureFittings_forObjectSets[e.ItemIndex];
		e.Item = prfg.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Builds one row per pressure appurtenance with the main layout and the main editable
	/// preference.
	/// </summary>
	private void lvPressureAppurtenances_RetrieveVirtualItemForPressureAppurtenances(object sender, RetrieveVirtualItemEventArgs e) {
		var prap = pressureAppurtenances_forMainUI[e.ItemIndex];
		e.Item = prap.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version of the pressure appurtenance row builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForPressureAppurtenances(object sender, RetrieveVirtualItemEventArgs e) {
		var prap = pressureAppurtenances_forObjectSets[e.ItemIndex];
		e.Item = prap.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Builds one row per sample point along a pressure pipe run.
	/// </summary>
	private void lvPressurePipeRunSamplePoints_RetrieveVirtualItemForPressurePipeRunSamplePoints(object sender, RetrieveVirtualItemEventArgs e) {
		var prps = pressurePipeRunSamples_forMainUI[e.ItemIndex];
		e.Item = prps.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// Builds pressure pipe run sample rows for the object-set details list.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForPressurePipeRunSamplePoints(object sender, RetrieveVirtualItemEventArgs e) {
		var prps = pressurePipeRunSamples_forObjectSets[e.ItemIndex];
		e.Item = prps.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Reads blockReferences_forMainUI, which the block reference compare-to handler adds to.
	/// </summary>
	private void lvBlockReferences_RetrieveVirtualItemForBlockReferences(object sender, RetrieveVirtualItemEventArgs e) {
		var bkrf = blockReferences_forMainUI[e.ItemIndex];
		e.Item = bkrf.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version of the block reference row builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForBlockReferences(object sender, RetrieveVirtualItemEventArgs e) {
		var bkrf = blockReferences_forObjectSets[e.ItemIndex];
		e.Item = bkrf.ToListViewItem(preferencesStyle, layoutStyle_objectSets, showEditableParametersForObjectSets);
	}


	/// <summary>
	/// Like structures, gravity pipes pass their own AutoCADHandle to the item builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForPipes(object sender, RetrieveVirtualItemEventArgs e) {
		var pipe = pipes_forObjectSets[e.ItemIndex];
		e.Item = pipe.ToListViewItem(preferencesStyle, layoutStyle_objectSets, pipe.AutoCADHandle, showEditableParametersForObjectSets);
	}

	/// <summary>
	/// This is the main-view pipe row builder, using the pipe's own handle and the main layout.
	/// </summary>
	private void lvPipes_RetrieveVirtualItemForPipes(object sender, RetrieveVirtualItemEventArgs e) {
		var pipe = pipes_forMainUI[e.ItemIndex];
		e.Item = pipe.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, pipe.AutoCADHandle, preferencesStyle.ShowEditableParametersInMainUI);
	}


	/// <summary>
	/// Each pipe run sample element supplies its own handle, just as pipes and structures do.
	/// </summary>
	private void lvNetworkPipeRun_RetrieveVirtualItemForPipeRunPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pipe = pipeRunSamples_forMainUI[e.ItemIndex];
		e.Item = pipe.ToListViewItem(preferencesStyle, layoutStyle_explorerUI, pipe.AutoCADHandle, preferencesStyle.ShowEditableParametersInMainUI);
	}

	/// <summary>
	/// This is the object-set version of the pipe run sample row builder.
	/// </summary>
	private void lvObjectSetItemDetails_RetrieveVirtualItemForPipeRunPoints(object sender, RetrieveVirtualItemEventArgs e) {
		var pipe = pipeRunSamples_forObjectSets[e.ItemIndex];
		e.Item = pipe.ToListViewItem(preferencesStyle, layoutStyle_objectSets, pipe.AutoCADHandle, showEditableParametersForObjectSets);
	}


	#endregion


	#region NumericUpDownEvents

	/// <summary>
	/// All four numeric field events are forwarded to CvxNumericUpDownTools. KeyDown goes to
	/// nmGeneric_KeyDown, while KeyUp, Click and Enter go to its ts-prefixed handlers.
	/// </summary>
	private void nmGeneric_KeyDown(object sender, KeyEventArgs e) =>
		CvxNumericUpDownTools.nmGeneric_KeyDown(sender, e);

	private void nmGeneric_KeyUp(object sender, KeyEventArgs e) =>
		CvxNumericUpDownTools.tsNmGeneric_KeyUp(sender, e);

	private void nmGeneric_Click(object sender, EventArgs e) =>
		CvxNumericUpDownTools.tsNmGeneric_Click(sender, e);

	private void nmGeneric_Enter(object sender, EventArgs e) =>
		CvxNumericUpDownTools.tsNmGeneric_Enter(sender, e);

	#endregion


	#region CompareToMenuItemClickEvents

	/// <summary>
	/// The click runs in a fixed order: show the picked item on the button, add the compared
	/// object's data to the cogo point list, collect data, then invalidate. The list is updated
	/// before Invalidate, so the redraw already sees the added data.
	/// </summary>
	private void ddPointGroupCompareToItem_Click(object sender, EventArgs e) {

		// This cast throws if the handler is attached to anything other than a ToolStripMenuItem.
		var menuItem = (ToolStripMenuItem)sender;
		SetDropDownButtonFromSelectedItem(ddPointGroupCompareTo, menuItem, imageList_16);

		// Unboxing requires the menu item's Tag to hold an ObjectId. A null or other value throws
		// here, before any list is changed.
		var objectId = (ObjectId)menuItem.Tag;
		// No Commit is called, so AutoCAD aborts the transaction when it is disposed. Any database
		// changes made through it would be rolled back.
		using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction()) {
			NetApi.AddComparedObjectToCogoPointsList(tr, objectId, cogoPoints_forMainUI, layoutStyle_explorerUI);
		}

		// This runs after the transaction is closed and is given the same object id that was added
		// to the list.
		collectAdpDataFromCompareToFunction(objectId);
		lvCogoPoints.Invalidate();
	}

	/// <summary>
	/// The compare-to menu is rebuilt each time the dropdown opens. The button's Tag supplies the
	/// currently compared object, and the item selected in lvBlockTableRecords supplies the
	/// default. Both are passed as one-element arrays.
	/// </summary>
	private void ddBlockRefCompareTo_DropDownOpening(object sender, EventArgs e) {
		var ddBtn = (ToolStripDropDownButton)sender;
		var objectId = (ObjectId)ddBtn.Tag;
		var objectIdDefaultToUse = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvBlockTableRecords);
		addObjectsToDropDownButtonCompareToMenu(ddBtn, CvxBaseObjectType.BlockTableRecord, [objectIdDefaultToUse], [objectId], ddBlockRefCompareToItem_Click);
	}

	/// <summary>
	/// This follows the same order as the point-group handler, but adds to the block reference list
	/// and redraws lvBlockReferences.
	/// </summary>
	private void ddBlockRefCompareToItem_Click(object sender, EventArgs e) {
		var menuItem = (ToolStripMenuItem)sender;
		SetDropDownButtonFromSelectedItem(ddBlockRefCompareTo, menuItem, imageList_16);

		var objectId = (ObjectId)menuItem.Tag;
		using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction()) {
			NetApi.AddComparedObjectToBlockReferencesList(tr, objectId, blockReferences_forMainUI, layoutStyle_explorerUI);
		}

		collectAdpDataFromCompareToFunction(objectId);
		lvBlockReferences.Invalidate();
	}

	/// <summary>
	/// Builds the parcel compare-to menu with the same steps as the block reference one, taking the
	/// default from the item selected in lvParcels.
	/// </summary>
	private void ddSiteParcelCompareTo_DropDownOpening(object sender, EventArgs e) {
		var ddBtn = (ToolStripDropDownButton)sender;
		var objectId = (ObjectId)ddBtn.Tag;
		var objectIdDefaultToUse = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvParcels);
		addObjectsToDropDownButtonCompareToMenu(ddBtn, CvxBaseObjectType.SiteParcel, [objectIdDefaultToUse], [objectId], ddSiteParcelCompareToItem_Click);
	}

	/// <summary>
	/// Adds the compared parcel's segments to siteParcelSegments_forMainUI, then collects data and
	/// invalidates lvParcelSegments.
	/// </summary>
	private void ddSiteParcelCompareToItem_Click(object sender, EventArgs e) {

		var menuItem = (ToolStripMenuItem)sender;
		SetDropDownButtonFromSelectedItem(ddSiteParcelCompareTo, menuItem, imageList_16);

		var objectId = (ObjectId)menuItem.Tag;
		using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction()) {
			NetApi.AddComparedObjectToSiteParcelSegmentsList(tr, objectId, siteParcelSegments_forMainUI, layoutStyle_explorerUI);
		}

		collectAdpDataFromCompareToFunction(objectId);
		lvParcelSegments.Invalidate();
	}

	/// <summary>
	/// Builds the sample-line compare-to menu, taking the default from the item selected in
	/// lvSampleLineGroups.
	/// </summary>
	private void ddSampleLineCompareTo_DropDownOpening(object sender, EventArgs e) {
		var ddBtn = (ToolStripDropDownButton)sender;
		var objectId = (ObjectId)ddBtn.Tag;
		var objectIdDefaultToUse = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSampleLineGroups);
		addObjectsToDropDownButtonCompareToMenu(ddBtn, CvxBaseObjectType.SampleLineGroup, [objectIdDefaultToUse], [objectId], ddSampleLineCompareToItem_Click);
	}

	private void ddSampleLineCompareToItem_Click(object sender, EventArgs e) {

		var menuItem = (ToolStripMenuItem)sender;
		SetDropDownButtonFromSelectedItem(ddSampleLineCompareTo, menuItem, imageList_16);

		var objectId = (ObjectId)menuItem.Tag;
		using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction()) {
			// The compared points returned here are kept in sectionView_ComparedPoints, so the
			// section view redraw below can use them.
			sectionView_ComparedPoints = NetApi.AddComparedObjectToSampleLinePointsList(tr, objectId, sampleLineSectionPoints_forMainUI);
		}

		collectAdpDataFromCompareToFunction(objectId);
		lvSampleLinePoints.Invalidate();
		// Redraws the section view with the last drag coordinates, section index and elevation
		// datum, so the view stays where it was while showing the new comparison.
		RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
	}

	/// <summary>
	/// Unlike the other compare-to clicks, this one sets no button text and invalidates no list. It
	/// passes the object id to updateCompareToForSelectedObjectSetItems and then collects data.
	/// </summary>
	private void ddObjectSetItemCompareToItem_Click(object sender, EventArgs e) {

		var menuItem = (ToolStripMenuItem)sender;
		var objectId = (ObjectId)menuItem.Tag;
		updateCompareToForSelectedObjectSetItems(objectId);
		collectAdpDataFromCompareToFunction(objectId);
	}

	#endregion


	#region Tab-Related Events

	/// <summary>
	/// Only the baselines and feature lines tabs set lastClickedContentTypeForLayoutStyleForm and
	/// move focus. Any other tab keeps the previous content type.
	/// </summary>
	private void tCtrlCorridors_SelectedIndexChanged(object sender, EventArgs e) {

		if (tCtrlCorridors.SelectedTab == tPageCorridorBaselines) {
			lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.CorridorBaselinesAndRegions;
			lvCorridorRegions.Select();
		} else if (tCtrlCorridors.SelectedTab == tPageCorridorFeaturelines) {
			// The corridor code filter is refilled from lvCorridorRegions before focus moves to
			// lvCorridorLines, each time the feature lines tab is selected.
			fillCorridorCodeFilterComboBox(lvCorridorRegions);
			lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.CorridorFeatureLines;
			lvCorridorLines.Select();
		}

		// These two calls run on every tab change, including tabs that match neither branch above.
		addContentToPropertySetsListView();
		collectAdpDataFromSubObjectSelection(sender as TabControl);
	}

	#endregion
}

/*
 * Fills the shared context menu lvVirtualModeContentMenu for virtual-mode list views that show
 * catchment data and pipe, structure and pressure network parts. Each method first compares the
 * clicked list view with lvObjectSetItemDetails to choose between the object-set cache and the
 * main-UI cache. It turns the selected rows into drawing points or ObjectIds through a helper. For
 * part views it returns early when that yields nothing, then works out enable flags from the
 * selection and the data-shortcut state. It appends editing items only when editing is enabled,
 * and finishes with navigation, clipboard and property items. Items are only ever appended here,
 * and the caches are indexed by list row, so they must stay in step with the rows the virtual list
 * view shows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the boundary-point menu: zoom and pan to the selected boundary points, then a
        /// separator and a copy-to-clipboard item. No editing items are offered, and the
        /// isEditingEnabled flag is not taken at all.
        /// </summary>
        private void GetVirtualMenuItemsForCatchmentBoundaryPoints(System.Windows.Forms.ListView listView, CvxListViewContentType contentType)
        {
            // Handle object sets
            if (listView == lvObjectSetItemDetails)
            {
                // The object-set view reads its rows from catchmentBdryPoints_forObjectSets, so
                // selected indices are resolved against that cache rather than the main-UI one.
                Point3dCollection bdryPoints = getCatchmentBoundaryPointsFromSelectedIndices(listView, catchmentBdryPoints_forObjectSets);

                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Boundary_Points"), bdryPoints));
                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Boundary_Points"), bdryPoints));
            }
            // Handle main UI
            else
            {
                // Any list view other than lvObjectSetItemDetails is treated as the main UI and
                // resolved against catchmentBdryPoints_forMainUI.
                Point3dCollection bdryPoints = getCatchmentBoundaryPointsFromSelectedIndices(listView, catchmentBdryPoints_forMainUI);

                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Zoom_to_Boundary_Points"), bdryPoints));
                lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByPoint3dCollection(Localizer.GetString("EXUI_Menu_Pan_to_Boundary_Points"), bdryPoints));
            }
            // Add separator
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // Add copy-to-clipboard option
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
        }

        /// <summary>
        /// Builds the flow-segment menu. Parameter edit items appear only for the main-UI segment
        /// list while editing; every caller gets Select All and copy-to-clipboard.
        /// </summary>
        private void GetVirtualMenuItemsForCatchmentFlowSegments(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            // Both conditions must hold, because the flags below read
            // catchmentFlowSegments_forMainUI, which only matches the rows of lvFlowPathSegments.
            // Otherwise the menu falls through to just Select All, a separator and copy.
            if (isEditingEnabled && listView == lvFlowPathSegments)
            {
                // Reads the selection count of lvFlowPathSegments directly, not of listView,
                // though inside this branch they are the same control. The flag is true for one,
                // two or three selected rows and false for four or more.
                bool isSingleSelect = (lvFlowPathSegments.SelectedIndices.Count <= 3);
                // These flags start true and act as an AND across the selection: any one selected
                // segment that lacks a capability clears the flag for all of them.
                bool isRainfallUsed = true;
                bool isSurfaceTypeUsed = true;
                bool areMannRough = true;
                bool areXArea = true;
                bool areWetPeri = true;
                // For example, with two segments selected where only one is read-only, canEdit
                // ends false and every edit item below is added disabled.
                bool canEdit = true;

                // With an empty selection the loop body never runs, so every flag stays true and
                // the enable state depends only on the count check above.
                foreach (int selInd in lvFlowPathSegments.SelectedIndices)
                {
                    // Each selected index is used directly as a position in
                    // catchmentFlowSegments_forMainUI. An index past the end of that list would
                    // throw here.
                    if (!catchmentFlowSegments_forMainUI[selInd].IsRainfallSupported) { isRainfallUsed = false; }
                    if (!catchmentFlowSegments_forMainUI[selInd].IsSurfaceTypeSupported) { isSurfaceTypeUsed = false; }
                    if (!catchmentFlowSegments_forMainUI[selInd].IsManningsRoughnessSupported) { areMannRough = false; }
                    if (!catchmentFlowSegments_forMainUI[selInd].IsSectionAreaSupported) { areXArea = false; }
                    if (!catchmentFlowSegments_forMainUI[selInd].IsWettedPerimeterSupported) { areWetPeri = false; }
                    // This is inverted relative to the other checks: a true IsReadOnly clears the
                    // flag, rather than a false capability.
                    if (catchmentFlowSegments_forMainUI[selInd].IsReadOnly) { canEdit = false; }
                }

                // Flow type is the only item also gated by the count flag, so with four selected
                // segments it is disabled even when all of them are editable.
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.FlowType, Localizer.GetString("EXUI_Set_FlowType_Open"), isSingleSelect && canEdit));
                // Slope has no per-segment capability flag; only the read-only check controls it.
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.Slope, Localizer.GetString("EXUI_Set_Slope_Open"), canEdit));
                // From here on, each item is enabled only when every selected segment supports
                // that parameter and none is read-only.
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.Rainfall, Localizer.GetString("EXUI_Set_Rainfall_Open"), isRainfallUsed && canEdit));
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.SurfaceType, Localizer.GetString("EXUI_Set_SurfaceType_Open"), isSurfaceTypeUsed && canEdit));
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.ManningsRoughness, Localizer.GetString("EXUI_Set_ManningsRoughness_Open"), areMannRough && canEdit));
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.CrossSectionalArea, Localizer.GetString("EXUI_Set_CrossSectionalArea_Open"), areXArea && canEdit));
                lvVirtualModeContentMenu.Items.Add(addCatchmentFlowSegmentMenuItem_EditValue(ObreRel.C3D.ProjectExplorer.EditableParams.CatchmentFlowSegmentParams.WettedPerimeter, Localizer.GetString("EXUI_Set_WettedPerimeter_Open"), areWetPeri && canEdit));

                // Add separator
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            }

            // Add Select-All option
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_All_ListViewItems(listView, Localizer.GetString("EXUI_Menu_Select_All_ListViewItems"), true));

            // Add separator
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // Add copy-to-clipboard option
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
        }

        /// <summary>
        /// Builds the structure menu. It resolves the selection to ObjectIds, gathers the first
        /// row's handle and the surface-adjust and data-shortcut state, then adds edit, start/end
        /// structure and standard items.
        /// </summary>
        private void GetVirtualMenuItemsForStructures(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            // The empty list is always replaced by the helper result in one of the two branches
            // below; it only gives the variable a definite value.
            List<ObjectId> structureObjIdList = new List<ObjectId>();

            // If object set, select from object set list
            if (listView == lvObjectSetItemDetails)
            {
                // The object-set view resolves rows against structures_forObjectSets, while the
                // main UI uses structures_forMainUI.
                structureObjIdList = getObjectIdListFromSelectedStructures(listView, structures_forObjectSets);
            }
            // If main UI, select from project interface list
            else
            {
                structureObjIdList = getObjectIdListFromSelectedStructures(listView, structures_forMainUI);
            }

            // Exit if we don't have any structure object IDs
            if (structureObjIdList.Count == 0) { return; }

            // Single selection is judged by the number of resolved ObjectIds, not by the number of
            // selected rows.
            bool isSingleSelect = structureObjIdList.Count == 1;

            // The handle comes from the first selected row only. This read relies on the selection
            // being non-empty, which the early return above makes likely, since an empty selection
            // should give no ids.
            string autoCADHandle = "";
            if (listView == lvObjectSetItemDetails)
            {
                autoCADHandle = structures_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCADHandle = structures_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            // Check if "Auto-Adjust-on-Surface" is on for any selected structure
            bool autoStrucAdjust = false;
            // The surface-adjust check runs only for the main UI. In the object-set view
            // autoStrucAdjust stays false, so the surface adjustment value item is always added
            // disabled there.
            if (listView != lvObjectSetItemDetails)
            {
                foreach (int selInd in listView.SelectedIndices)
                {
                    // A single structure with automatic adjustment turned on is enough to enable
                    // the adjustment value item for the whole selection.
                    if (structures_forMainUI[selInd].AutomaticSurfaceAdjustment) { autoStrucAdjust = true; }
                }
            }

            // Determine if any member of our list is part of an Autodesk Data-Management Connected-Object
            bool isAnyItemPartOfADConnObj = NetApi.IsAnyObjectReferencedFromDataShortcut(structureObjIdList);

            // Without editing, none of the edit items or their trailing separator are added; the
            // menu goes straight to start/end structure items.
            if (isEditingEnabled)
            {
                // Swapping is turned off when any selected structure is referenced through a data
                // shortcut, while the other edit items below are enabled just by isEditingEnabled.
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SwapNetworkParts(listView, structureObjIdList, (isEditingEnabled && !isAnyItemPartOfADConnObj), Autodesk.Civil.DatabaseServices.DomainType.Structure));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetDescription(listView, structureObjIdList, isEditingEnabled, Localizer.GetString("EXUI_Menu_Set_Description_Open")));
                // Both the pipe and structure style labels are passed, and the domain type
                // argument is there to pick between them.
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetObjectStyle(listView, structureObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Structure, Localizer.GetString("EXUI_Menu_Set_Pipe_Styles_Open"), Localizer.GetString("EXUI_Menu_Set_Structure_Styles_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetRuleSetStyle(listView, structureObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Structure, Localizer.GetString("EXUI_Menu_Set_Rule_Set_Styles_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetReferenceAlignment(listView, structureObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Structure, Localizer.GetString("EXUI_Menu_Set_Reference_Alignments_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetReferenceSurface(listView, structureObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Structure, Localizer.GetString("EXUI_Menu_Set_Reference_Surfaces_Open")));
                lvVirtualModeContentMenu.Items.Add(addStructureMenuItem_SetAutoSurfaceAdjust(listView, structureObjIdList, isEditingEnabled, Localizer.GetString("EXUI_Menu_Set_Auto_Surface_Adjust_Open")));
                // The adjustment value item needs editing and at least one auto-adjusting
                // structure among the main-UI selection.
                lvVirtualModeContentMenu.Items.Add(addStructureMenuItem_SetSurfaceAdjustmentValue(listView, structureObjIdList, (isEditingEnabled && autoStrucAdjust), Localizer.GetString("EXUI_Menu_Set_Surface_Adjustment_Value_Open")));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            }

            // The start and end structure items are added whether or not editing is enabled and
            // get no enable flag from this method.
            lvVirtualModeContentMenu.Items.Add(addStructureMenuItem_SetStartStructure(listView, structureObjIdList));
            lvVirtualModeContentMenu.Items.Add(addStructureMenuItem_SetEndStructure(listView, structureObjIdList));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // The standard items receive the full id list, the single-select flag, the first row's
            // handle and a final true.
            AddStandardMenuItemsToVirtualContentMenu(listView, structureObjIdList, isSingleSelect, autoCADHandle, true);
        }

        /// <summary>
        /// Builds the pipe menu. It follows the structure flow but adds constant-cover and isolate
        /// items, and it has no surface-adjust or start/end structure logic.
        /// </summary>
        private void GetVirtualMenuItemsForPipes(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            List<ObjectId> pipeObjIdList = new List<ObjectId>();

            // If object set, select from object set list
            if (listView == lvObjectSetItemDetails)
            {
                // Rows resolve against pipes_forObjectSets in the object-set view and
                // pipes_forMainUI otherwise.
                pipeObjIdList = getObjectIdListFromSelectedPipes(listView, pipes_forObjectSets);
            }
            // If main UI, select from project interface list
            else
            {
                pipeObjIdList = getObjectIdListFromSelectedPipes(listView, pipes_forMainUI);
            }

            // Exit if we don't have any pipe object IDs
            if (pipeObjIdList.Count == 0) { return; }

            // For example, selecting three pipe rows that resolve to three ids gives false, which
            // disables the isolate item further down.
            bool isSingleSelect = pipeObjIdList.Count == 1;

            string autoCADHandle = "";
            if (listView == lvObjectSetItemDetails)
            {
                // As with structures, only the first selected row supplies the handle, even for
                // multi-selection.
                autoCADHandle = pipes_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCADHandle = pipes_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            // Determine if any member of our list is part of an Autodesk Data-Management Connected-Object
            bool isAnyItemPartOfADConnObj = NetApi.IsAnyObjectReferencedFromDataShortcut(pipeObjIdList);

            if (isEditingEnabled)
            {
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SwapNetworkParts(listView, pipeObjIdList, (isEditingEnabled && !isAnyItemPartOfADConnObj), Autodesk.Civil.DatabaseServices.DomainType.Pipe));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetDescription(listView, pipeObjIdList, isEditingEnabled, Localizer.GetString("EXUI_Menu_Set_Description_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetObjectStyle(listView, pipeObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Pipe, Localizer.GetString("EXUI_Menu_Set_Pipe_Styles_Open"), Localizer.GetString("EXUI_Menu_Set_Structure_Styles_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetRuleSetStyle(listView, pipeObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Pipe, Localizer.GetString("EXUI_Menu_Set_Rule_Set_Styles_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetReferenceAlignment(listView, pipeObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Pipe, Localizer.GetString("EXUI_Menu_Set_Reference_Alignments_Open")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetReferenceSurface(listView, pipeObjIdList, isEditingEnabled, Autodesk.Civil.DatabaseServices.DomainType.Pipe, Localizer.GetString("EXUI_Menu_Set_Reference_Surfaces_Open")));
                // Constant cover shares the swap item's gate: editing on and no data-shortcut
                // references among the selected pipes.
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetConstantPipeCover(listView, pipeObjIdList, (isEditingEnabled && !isAnyItemPartOfADConnObj)));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

                // Isolation works on the first id only, so it is enabled only when exactly one
                // pipe is selected. The list is known to be non-empty from the early return.
                lvVirtualModeContentMenu.Items.Add(addMenuItem_IsolatePipeOnNetworkView_ByObjectId(pipeObjIdList[0], isSingleSelect));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            }

            // Pipes pass the same trailing true as structures to the standard item builder.
            AddStandardMenuItemsToVirtualContentMenu(listView, pipeObjIdList, isSingleSelect, autoCADHandle, true);
        }

        /// <summary>
        /// Builds the menu for pipe-run sample points. These can be pipes or structures, so the
        /// domain type is worked out from the object class, and most edit items need a single
        /// selection.
        /// </summary>
        private void GetVirtualMenuItemsForPipeRunSamplePoints(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            List<ObjectId> pipeRunSampleObjIdList = new List<ObjectId>();

            // If object set, select from object set list
            if (listView == lvObjectSetItemDetails)
            {
                // Sample-point rows resolve against pipeRunSamples_forObjectSets for the
                // object-set view and pipeRunSamples_forMainUI otherwise.
                pipeRunSampleObjIdList = getObjectIdListFromSelectedPipeRunSamplePoints(listView, pipeRunSamples_forObjectSets);
            }
            // If main UI, select from project interface list
            else
            {
                pipeRunSampleObjIdList = getObjectIdListFromSelectedPipeRunSamplePoints(listView, pipeRunSamples_forMainUI);
            }

            // Exit if we don't have any pipe run sample object IDs
            if (pipeRunSampleObjIdList.Count == 0) { return; }

            bool isSingleSelect = pipeRunSampleObjIdList.Count == 1;

            string autoCADHandle = "";
            if (listView == lvObjectSetItemDetails)
            {
                autoCADHandle = pipeRunSamples_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCADHandle = pipeRunSamples_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            // Determine if any member of our list is part of an Autodesk Data-Management Connected-Object
            bool isAnyItemPartOfADConnObj = NetApi.IsAnyObjectReferencedFromDataShortcut(pipeRunSampleObjIdList);

            // Structure is the default and is kept for any multi-selection, since the class test
            // below runs only for one id.
            Autodesk.Civil.DatabaseServices.DomainType dType = Autodesk.Civil.DatabaseServices.DomainType.Structure;

            // Let's figure out if the sample point is for a pipe
            if (isSingleSelect)
            {
                // The test compares the runtime class of the ObjectId with the Pipe class, so an
                // id of any other class leaves dType as Structure.
                if (pipeRunSampleObjIdList[0].ObjectClass == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Pipe))) { dType = Autodesk.Civil.DatabaseServices.DomainType.Pipe; }
            }

            if (isEditingEnabled)
            {
                // Unlike the pipe and structure menus, swapping here also needs a single
                // selection, besides editing and no data-shortcut references.
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SwapNetworkParts(listView, pipeRunSampleObjIdList, (isEditingEnabled && isSingleSelect && !isAnyItemPartOfADConnObj), dType));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

                // If this is a pipeRunSamplePoint "IS A PIPE", then we will enable "SetPipeSlope"
                if (dType == Autodesk.Civil.DatabaseServices.DomainType.Pipe)
                {
                    // The slope item is added, not just disabled, only for a single sample point
                    // that is a pipe. For structures or multi-selection it is absent from the
                    // menu.
                    if (pipeRunSampleObjIdList.Count == 1)
                    {
                        lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetPipeSlope(listView, pipeRunSampleObjIdList[0], (isEditingEnabled && isSingleSelect), dType));
                    }
                }
                // Every remaining edit item is gated by single selection, because dType describes
                // only the first id.
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetObjectStyle(listView, pipeRunSampleObjIdList, (isEditingEnabled && isSingleSelect), dType, Localizer.GetString("EXUI_Menu_Set_Pipe_Style_Open"), Localizer.GetString("EXUI_Menu_Set_Structure_Style")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetRuleSetStyle(listView, pipeRunSampleObjIdList, (isEditingEnabled && isSingleSelect), dType, Localizer.GetString("EXUI_Menu_Set_Rule_Set_Style")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetReferenceAlignment(listView, pipeRunSampleObjIdList, (isEditingEnabled && isSingleSelect), dType, Localizer.GetString("EXUI_Menu_Set_Reference_Alignment")));
                lvVirtualModeContentMenu.Items.Add(addPartMenuItem_SetReferenceSurface(listView, pipeRunSampleObjIdList, (isEditingEnabled && isSingleSelect), dType, Localizer.GetString("EXUI_Menu_Set_Reference_Surface")));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            }

            // This menu builds its own select, zoom, pan, clipboard and properties items instead
            // of calling AddStandardMenuItemsToVirtualContentMenu.
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(pipeRunSampleObjIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(pipeRunSampleObjIdList, true));
            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(pipeRunSampleObjIdList, true));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            lvVirtualModeContentMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(listView));
            lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());

            // Properties always targets the first id and the first row's handle, passing the
            // single-select flag.
            lvVirtualModeContentMenu.Items.Add(addGenericMenuItem_Properties(listView, pipeRunSampleObjIdList[0], autoCADHandle, isSingleSelect));
        }

        /// <summary>
        /// Builds the pressure pipe menu. Its edit items all go through
        /// addPressurePipeMenuItem_Edit with a parameter kind, and whether a single pipe sits
        /// inside a pipe run feeds the standard items.
        /// </summary>
        private void GetVirtualMenuItemsForPressurePipes(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            List<ObjectId> pPipeObjIdList = new List<ObjectId>();

            // If object set, select from object set list
            if (listView == lvObjectSetItemDetails)
            {
                // Rows resolve against pressurePipes_forObjectSets for the object-set view and
                // pressurePipes_forMainUI otherwise.
                pPipeObjIdList = getObjectIdListFromSelectedPressurePipes(listView, pressurePipes_forObjectSets);
            }
            // If main UI, select from project interface list
            else
            {
                pPipeObjIdList = getObjectIdListFromSelectedPressurePipes(listView, pressurePipes_forMainUI);
            }

            // Exit if we don't have any pipe object IDs
            if (pPipeObjIdList.Count == 0) { return; }

            bool isSingleSelect = pPipeObjIdList.Count == 1;

            // No initializer is needed because both branches below assign the handle before use.
            string autoCADHandle;
            if (listView == lvObjectSetItemDetails)
            {
                autoCADHandle = pressurePipes_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCADHandle = pressurePipes_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            // This stays false for multi-selection, so only a single selected pressure pipe can
            // change the final argument passed to the standard items.
            bool isPPipeIntermediateInPipeRun = false;
            if (isSingleSelect)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    // The check uses the ObjectId stored on the first selected row in the matching
                    // cache, not the resolved id list.
                    isPPipeIntermediateInPipeRun = NetApi.IsPressurePipeIntermediateInPipeRun(pressurePipes_forObjectSets[listView.SelectedIndices[0]].ObjectId);
                }
                else
                {
                    isPPipeIntermediateInPipeRun = NetApi.IsPressurePipeIntermediateInPipeRun(pressurePipes_forMainUI[listView.SelectedIndices[0]].ObjectId);
                }
            }

            if (isEditingEnabled)
            {
                // Each pressure pipe edit item is added with a hard-coded true enable flag, so no
                // data-shortcut or per-item check applies here.
                lvVirtualModeContentMenu.Items.Add(addPressurePipeMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressurePipeParams.Description, Localizer.GetString("EXUI_Menu_Set_Description_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressurePipeMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressurePipeParams.ObjectStyle, Localizer.GetString("EXUI_Menu_Set_Pipe_Styles_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressurePipeMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressurePipeParams.ReferenceAlignment, Localizer.GetString("EXUI_Menu_Set_Reference_Alignments_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressurePipeMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressurePipeParams.ReferenceSurface, Localizer.GetString("EXUI_Menu_Set_Reference_Surfaces_Open"), true));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            }

            // The last argument is the negated run check. For example, one selected pipe that is
            // intermediate in a pipe run passes false, while any multi-selection passes true.
            AddStandardMenuItemsToVirtualContentMenu(listView, pPipeObjIdList, isSingleSelect, autoCADHandle, (!isPPipeIntermediateInPipeRun));
        }

        /// <summary>
        /// Builds the pressure fitting menu: four fitting edit items when editing is enabled, then
        /// the standard items.
        /// </summary>
        private void GetVirtualMenuItemsForPressureFittings(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            List<ObjectId> pS_priKindaPartObjIdList = new List<ObjectId>();

            // If object set, select from object set list
            if (listView == lvObjectSetItemDetails)
            {
                // Rows resolve against pressureFittings_forObjectSets for the object-set view and
                // pressureFittings_forMainUI otherwise.
                pS_priKindaPartObjIdList = getObjectIdListFromSelectedPressureFittings(listView, pressureFittings_forObjectSets);
            }
            // If main UI, select from project interface list
            else
            {
                pS_priKindaPartObjIdList = getObjectIdListFromSelectedPressureFittings(listView, pressureFittings_forMainUI);
            }

            // Exit if we don't have any fitting object IDs
            if (pS_priKindaPartObjIdList.Count == 0) { return; }

            bool isSingleSelect = pS_priKindaPartObjIdList.Count == 1;

            // The handle is taken from the first selected row of whichever cache matches the
            // clicked view.
            string autoCADHandle = "";
            if (listView == lvObjectSetItemDetails)
            {
                autoCADHandle = pressureFittings_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCADHandle = pressureFittings_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            if (isEditingEnabled)
            {
                // As with pressure pipes, each fitting edit item is enabled unconditionally once
                // editing is on.
                lvVirtualModeContentMenu.Items.Add(addPressureFittingMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureFittingParams.Description, Localizer.GetString("EXUI_Menu_Set_Description_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressureFittingMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureFittingParams.ObjectStyle, Localizer.GetString("EXUI_Menu_Set_Fitting_Styles_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressureFittingMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureFittingParams.ReferenceAlignment, Localizer.GetString("EXUI_Menu_Set_Reference_Alignments_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressureFittingMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureFittingParams.ReferenceSurface, Localizer.GetString("EXUI_Menu_Set_Reference_Surfaces_Open"), true));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            }

            // Fittings always pass true as the final argument to the standard item builder.
            AddStandardMenuItemsToVirtualContentMenu(listView, pS_priKindaPartObjIdList, isSingleSelect, autoCADHandle, true);
        }

        /// <summary>
        /// Builds the pressure appurtenance menu in the same shape as the fitting menu, using the
        /// appurtenance caches and edit builder.
        /// </summary>
        private void GetVirtualMenuItemsForPressureAppurtenances(System.Windows.Forms.ListView listView, bool isEditingEnabled, CvxListViewContentType contentType)
        {
            List<ObjectId> pS_AppurKindaPartObjIdList = new List<ObjectId>();

            // If object set, select from object set list
            if (listView == lvObjectSetItemDetails)
            {
                // Rows resolve against pressureAppurtenances_forObjectSets for the object-set view
                // and pressureAppurtenances_forMainUI otherwise.
                pS_AppurKindaPartObjIdList = getObjectIdListFromSelectedPressureAppurtenances(listView, pressureAppurtenances_forObjectSets);
            }
            // If main UI, select from project interface list
            else
            {
                pS_AppurKindaPartObjIdList = getObjectIdListFromSelectedPressureAppurtenances(listView, pressureAppurtenances_forMainUI);
            }

            // Exit if we don't have any Appur object IDs
            if (pS_AppurKindaPartObjIdList.Count == 0) { return; }

            bool isSingleSelect = pS_AppurKindaPartObjIdList.Count == 1;

            // Only the first selected row supplies the handle passed on to the standard items.
            string autoCADHandle = "";
            if (listView == lvObjectSetItemDetails)
            {
                autoCADHandle = pressureAppurtenances_forObjectSets[listView.SelectedIndices[0]].AutoCADHandle;
            }
            else
            {
                autoCADHandle = pressureAppurtenances_forMainUI[listView.SelectedIndices[0]].AutoCADHandle;
            }

            if (isEditingEnabled)
            {
                // The four appurtenance edit items are added with a true enable flag whenever
                // editing is on.
                lvVirtualModeContentMenu.Items.Add(addPressureAppurtenanceMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureAppurtenanceParams.Description, Localizer.GetString("EXUI_Menu_Set_Description_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressureAppurtenanceMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureAppurtenanceParams.ObjectStyle, Localizer.GetString("EXUI_Menu_Set_Appurtenance_Styles_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressureAppurtenanceMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureAppurtenanceParams.ReferenceAlignment, Localizer.GetString("EXUI_Menu_Set_Reference_Alignments_Open"), true));
                lvVirtualModeContentMenu.Items.Add(addPressureAppurtenanceMenuItem_Edit(ObreRel.C3D.ProjectExplorer.EditableParams.PressureAppurtenanceParams.ReferenceSurface, Localizer.GetString("EXUI_Menu_Set_Reference_Surfaces_Open"), true));
                lvVirtualModeContentMenu.Items.Add(new ToolStripSeparator());
            }

            // Appurtenances pass true as the final argument to the standard item builder, like
            // fittings.
            AddStandardMenuItemsToVirtualContentMenu(listView, pS_AppurKindaPartObjIdList, isSingleSelect, autoCADHandle, true);
        }

    }//end class ExplorerForm
}//end namespace ObreRel.C3D.ProjectExplorer

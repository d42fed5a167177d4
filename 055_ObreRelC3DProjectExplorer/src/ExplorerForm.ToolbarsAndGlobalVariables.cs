/*
 * Switches each explorer tab's toolbar controls on or off from flags saying whether the current
 * selection is usable. It also releases the form's cached per-category data between selections.
 * The enable methods mostly copy one flag onto a control's Enabled state, and some reset
 * drop-downs, combo boxes or labels when the flag is false. initializeGlobalVariables first runs
 * the per-category clear helpers for the main-view caches and then clears the object-set caches.
 * Each helper disposes every cached wrapper, empties its list and puts the view extents back to
 * fixed defaults. hideOrShowExplorerTab adds or removes category tab pages while keeping them in
 * the order of categoryTabPagesList.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using Autodesk.AutoCAD.Geometry;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Autodesk.AutoCAD.ApplicationServices;
using CivilDrawing = Autodesk.Civil.ApplicationServices.CivilDocument;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.Civil.Settings;
using MessageBox = System.Windows.Forms.MessageBox;
using Autodesk.Civil.DatabaseServices;
using RegexRecognizeFunction = System.Func<System.Text.RegularExpressions.Regex, string, bool>;
using TelerikUIComp = Telerik.WinControls.UI;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.PropertyData;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm
    {
        #region Tab Buttons
        /// <summary>
        /// Disables and enables the UI elements associated with each tab, depending on what items are selected in the corresponding
        /// AutoCAD treeview control.
        /// </summary>

        private void enablePipeNetworksMainToolbarControls(ObjectId networkId, bool isValidNetwork, bool isDataShortcut, bool hasStructures, bool doSetWidth)
        {

            // Editing a pipe run needs all three flags. For example, a valid data-shortcut network
            // with structures (true, true, true) leaves this button off, yet the lock checkbox
            // below stays on.
            btnEditPipeRun.Enabled = isValidNetwork && !isDataShortcut && hasStructures;

            cbLockToSelectedPipe.Enabled = isValidNetwork && hasStructures;
            ddNetworkCompareTo.Enabled = isValidNetwork;
            lbNetworkCompareTo.Enabled = isValidNetwork;

            // Both structure drop-downs are emptied before either branch runs, so entries from the
            // previously selected network never survive. The valid branch refills them from the
            // form's cached structure and pipe lists rather than from networkId alone.
            ddStartStructure.DropDownItems.Clear();
            ddEndStructure.DropDownItems.Clear();

            if (isValidNetwork && hasStructures)
            {
                // The cached structures_forMainUI and pipes_forMainUI lists are what get passed
                // here, so they should already hold this network's parts when this method is
                // called.
                initializeNetworkViewDropDownLists(networkId, structures_forMainUI, pipes_forMainUI);
            }
            else
            {
                // With no usable network, Tag is set to null and each button shows its localized
                // placeholder text again. doSetWidth is passed through to SetText unchanged.
                ddStartStructure.Tag = null;
                ddStartStructure.SetText(Localizer.GetString("EUI_StartStructure"), doSetWidth);
                ddEndStructure.Tag = null;
                ddEndStructure.SetText(Localizer.GetString("EUI_EndStructure"), doSetWidth);
            }
            // The chained assignment gives the pick button and its drop-down the same value. This
            // runs after the refill, so the UiLockNetworkView preference turns both off even for a
            // valid network that has structures.
            btnPickStartStructure.Enabled = ddStartStructure.Enabled = isValidNetwork && hasStructures && !preferencesStyle.UiLockNetworkView;
            // The end-structure controls follow the same rule as the start-structure controls, so
            // the two pairs are always enabled or disabled together.
            btnPickEndStructure.Enabled = ddEndStructure.Enabled = isValidNetwork && hasStructures && !preferencesStyle.UiLockNetworkView;
        }

        /// <summary>
        /// The pressure-network label, run drop-down and compare controls follow isValidNetwork
        /// alone. hasPipeRuns only decides whether the run drop-down is reset.
        /// </summary>
        private void enablePressureNetworksMainToolbarControls(bool isValidNetwork, bool isDataShortcut, bool hasPipeRuns)
        {

            lbPressurePipeRun.Enabled = isValidNetwork;
            ddPressurePipeRun.Enabled = isValidNetwork;
            ddPressureNetworkCompareTo.Enabled = isValidNetwork;
            lbPressureNetworkCompareTo.Enabled = isValidNetwork;

            // The run drop-down is reset when the network is invalid or has no pipe runs. A valid
            // network with runs keeps whatever run was already shown.
            if ((isValidNetwork == false) || (hasPipeRuns == false))
            {
                CvxUtilities.ResetDropDownButton(ddPressurePipeRun, imageList_16, null);
            }
        }

        /// <summary>
        /// The compare and station-filter controls follow the alignment flag directly.
        /// </summary>
        private void enableAlignmentsMainToolbarControls(bool isValidAlignment)
        {
            ddAlignmentCompareTo.Enabled = isValidAlignment;
            lbAlignmentCompareTo.Enabled = isValidAlignment;

            ddFilterStationsBySLG.Enabled = isValidAlignment;
            lbFilterStationsBySLG.Enabled = isValidAlignment;

            // For an invalid alignment, ddPropertySetFindBy is set back to its first menu entry.
            // This needs at least one item, and that first item must be a ToolStripMenuItem,
            // otherwise the index or the cast throws.
            if (isValidAlignment == false)
            {
                CvxUtilities.SetDropDownButtonFromSelectedItem(ddPropertySetFindBy, (ToolStripMenuItem)ddPropertySetFindBy.DropDownItems[0], imageList_16);
            }
        }

        private static void enableAssembliesMainToolbarControls(bool isValidAssembly)
        {
        }

        /// <summary>
        /// Every corridor navigation, search and compare control shares the single isValidCorridor
        /// flag.
        /// </summary>
        private void enableCorridorsMainToolbarControls(bool isValidCorridor)
        {
            btnRebuildCorridors.Enabled = isValidCorridor;
            btnCvMoveToStartStation.Enabled = isValidCorridor;
            btnCvMoveToPreviousStation.Enabled = isValidCorridor;
            cbCvStationList.Enabled = isValidCorridor;
            btnCvMoveToNextStation.Enabled = isValidCorridor;
            btnCvMoveToEndStation.Enabled = isValidCorridor;
            lbCvSearchBy.Enabled = isValidCorridor;
            ddCvSearchBy.Enabled = isValidCorridor;
            cbCvSearchList.Enabled = isValidCorridor;
            lbCorridorCompareTo.Enabled = isValidCorridor;
            ddCorridorCompareTo.Enabled = isValidCorridor;

            if (isValidCorridor == false)
            {
                //Reset station selector control
                cbCvStationList.SelectedIndexChanged -= cbCvStationList_SelectedIndexChanged;
                cbCvStationList.SelectedIndex = -1;
                cbCvStationList.Items.Clear();
                cbCvStationList.SelectedIndexChanged += cbCvStationList_SelectedIndexChanged;

                // The code-filter combo is reset with the same detach, reset and reattach pattern,
                // so its change handler does not run on an empty list.
                cbCorridorCodeFilter.SelectedIndexChanged -= cbCorridorCodeFilter_SelectedIndexChanged;
                cbCorridorCodeFilter.SelectedIndex = -1;
                cbCorridorCodeFilter.Items.Clear();
                cbCorridorCodeFilter.SelectedIndexChanged += cbCorridorCodeFilter_SelectedIndexChanged;

                //Reset search controls
                CvxUtilities.SetDropDownButtonFromSelectedItem(ddCvSearchBy, (ToolStripMenuItem)ddCvSearchBy.DropDownItems[0], imageList_16);
                // The search text is blanked after the search-by button has gone back to its first
                // entry, so no earlier query stays visible.
                cbCvSearchList.Text = string.Empty;

                //Reset labels
                lbCvBaselineName.Text = CvxStringConversions.strNone;
                // The baseline, region and assembly labels all return to the shared "none" text
                // until another corridor is chosen.
                lbCvRegionName.Text = CvxStringConversions.strNone;
                lbCvAssemblyName.Text = CvxStringConversions.strNone;
            }
        }

        /// <summary>
        /// A valid point group enables applying a filter and comparing.
        /// </summary>
        private void enablePointGroupsMainToolbarControls(bool isValidPointGroup)
        {
            btnApplyPointFilter.Enabled = isValidPointGroup;
            ddPointGroupCompareTo.Enabled = isValidPointGroup;
            lbPointGroupCompareTo.Enabled = isValidPointGroup;

            if (isValidPointGroup == false)
            {
                // This method only ever turns btnRemovePointFilter off. A valid point group leaves
                // its current state unchanged.
                btnRemovePointFilter.Enabled = false;
            }
        }

        /// <summary>
        /// The move, remove, add, clear and notes buttons follow isEnabled directly. The other four
        /// flags start from isEnabled and are refined only when the selection is narrow enough to
        /// inspect.
        /// </summary>
        private void enableObjectSetItemsToolbarControls(bool isEnabled)
        {
            btnObjectSetItemMoveDown.Enabled = isEnabled;
            btnObjectSetItemMoveUp.Enabled = isEnabled;
            btnObjectSetItemMoveTop.Enabled = isEnabled;
            btnObjectSetItemMoveBottom.Enabled = isEnabled;
            btnObjectSetItemRemove.Enabled = isEnabled;
            btnAddObjectsToObjectSet.Enabled = isEnabled;
            btnClearObjectSet.Enabled = isEnabled;
            btnObjectSetItemNotes.Enabled = isEnabled;

            // These four flags keep isEnabled unless exactly one object set and at least one of
            // its items are selected. In that case they are recomputed from the items.
            bool add = isEnabled;
            bool addItemsFilter = isEnabled;
            bool removeItemsFilter = isEnabled;
            bool compare = isEnabled;
            var compareIds = new List<ObjectId>();
            if (isEnabled && lvObjectSets.SelectedItems.Count == 1 && lvObjectSetItems.SelectedItems.Count > 0)
            {
                // The set's index is resolved from the selected list-view item, and the same index
                // picks both the CvxObjectSet and its selected items, so the two always refer to
                // the same set.
                int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
                CvxObjectSet objectSet = objectSetsCollection[objectSetIndex];
                List<CvxObjectSetItem> items = getSelectedObjectSetItems(objectSetIndex);

                // With an empty item list, All yields true and Any yields false. Then types.Count
                // is 0, so the item-filter button and the compare controls end up off.
                List<CvxBaseObjectType> types = items.Select(x => x.BaseObjectType).Distinct().ToList();
                bool compareSupport = items.Select(x => x.HasComparedObjectSupport).All(r => r);
                // Removing a filter needs only one item that supports filtering. Comparing needs
                // every item to support it.
                bool filterSupport = items.Select(x => x.HasFilteringSupport(objectSet)).Any(r => r);
                compareIds = items.Select(x => x.ComparedId).Distinct().ToList();

                // Adding from the object table is blocked for sets flagged as exporting actions.
                add = !objectSet.IsExportingAction;
                removeItemsFilter = filterSupport;
                // An item filter can be added only when all selected items share one base type.
                // Two alignments give one type and enable it. An alignment and a pipe give two
                // types and disable it.
                addItemsFilter = types.Count == 1;
                // Comparing needs all of these at once: every item supports comparison, the set is
                // not an exporting action, and there is a single base type.
                compare = compareSupport && !objectSet.IsExportingAction && types.Count == 1;

                // The distinct ComparedId values are passed on, so the compare button sees each
                // compared object once even when several items point at it.
                UpdateObjectSetItemCompareToButton(ddObjectSetItemCompareTo, objectSet, compareSupport, compareIds);
            }
            else
            {
                // With no narrow selection, the compare drop-down is reset with ObjectId.Null
                // instead of being filled.
                CvxUtilities.ResetDropDownButton(ddObjectSetItemCompareTo, imageList_16, ObjectId.Null);
            }

            // The flags are applied after both branches, so the same assignments cover the refined
            // case and the default case.
            btnObjectSetItemUseObjectTable.Enabled = add;
            btnAddObjectSetItemFilter.Enabled = addItemsFilter;
            btnRemoveObjectSetItemFilter.Enabled = removeItemsFilter;
            ddObjectSetItemCompareTo.Enabled = compare;
            lbObjectSetItemCompareTo.Enabled = compare;

        }


        private void enableSurfacesMainToolbarControls(bool isValidSurface)
        {

            // Applying a triangle filter follows the surface flag directly.
            btnApplyTriangleFilter.Enabled = isValidSurface;

            if (isValidSurface == false)
            {
                // As with point groups, the remove-filter button is only ever disabled here, never
                // enabled.
                btnRemoveTriangleFilter.Enabled = false;
            }
        }

        private void enableFeaturelinesMainToolbarControls(bool isValidFeatureline)
        {

            // Feature-line compare controls follow the validity flag.
            ddSiteFeatureLineCompareTo.Enabled = isValidFeatureline;
            lbSiteFeatureLineCompareTo.Enabled = isValidFeatureline;
        }

        private void enableParcelsMainToolbarControls(bool isValidParcel)
        {

            // Parcel compare controls follow the validity flag.
            ddSiteParcelCompareTo.Enabled = isValidParcel;
            lbSiteParcelCompareTo.Enabled = isValidParcel;
        }

        private void enableCatchmentsMainToolbarControls(bool isValidCatchment)
        {

        }

        private void enableSampleLineGroupsMainToolbarControls(bool isValidSampleLineGroup)
        {

            // One flag drives the compare controls, the station navigation buttons and the
            // primary-section selector for sample line groups.
            ddSampleLineCompareTo.Enabled = isValidSampleLineGroup;
            lbSampleLineCompareTo.Enabled = isValidSampleLineGroup;

            btnSvMoveToStartStation.Enabled = isValidSampleLineGroup;
            btnSvMoveToPreviousStation.Enabled = isValidSampleLineGroup;
            cbSvStationList.Enabled = isValidSampleLineGroup;
            btnSvMoveToNextStation.Enabled = isValidSampleLineGroup;
            btnSvMoveToEndStation.Enabled = isValidSampleLineGroup;

            lblSvPrimaryLine.Enabled = isValidSampleLineGroup;
            ddSvPrimarySection.Enabled = isValidSampleLineGroup;
        }

        private void enableBlocksMainToolbarControls(bool isValidBlock)
        {
            // Block-reference compare controls follow the validity flag.
            ddBlockRefCompareTo.Enabled = isValidBlock;
            lbBlockRefCompareTo.Enabled = isValidBlock;
        }
        #endregion


        /// <summary>
        /// Returns the form's cached state to empty. It clears the table ids, re-initializes the
        /// property-set filters, disposes and clears each category's main-view wrappers, resets the
        /// view extents, and finally clears the object-set caches.
        /// </summary>
        private void initializeGlobalVariables()
        {
            generatedAutoCADTableIds.Clear();

            clearPropertySetDefinitionParameters();

            // The filters are re-initialized in place rather than removed, so the dictionary keeps
            // its keys.
            foreach (CvxPropertySetFilter propertySetFilter in propertySetFilters_ForMainUI.Values)
            {
                propertySetFilter.Initialize();
            }

            //Surface members
            foreach (CvxSurfaceTriangle surfaceTriangle in surfaceTriangles_forMainUI)
            {
                // Every wrapper is disposed inside the loop and the list is cleared only
                // afterwards. Once Clear runs, the references are gone and nothing left undisposed
                // could be reached from here.
                surfaceTriangle.Dispose();
            }
            surfaceTriangles_forMainUI.Clear();

            foreach (CvxSurfaceCell surfaceCell in surfaceCells_forMainUI)
            {
                surfaceCell.Dispose();
            }
            surfaceCells_forMainUI.Clear();

            //Cogo point members
            foreach (CvxCogoPoint cogoPoint in cogoPoints_forMainUI)
            {
                cogoPoint.Dispose();
            }
            // Cogo point wrappers are disposed and cleared the same way. Their dispose-then-clear
            // order matters for the same reason.
            cogoPoints_forMainUI.Clear();

            //Feature line members
            clearSiteFeatureLineGlobalParameters();

            //Parcel members
            foreach (CvxSiteParcelSegment siteParcelSegment in siteParcelSegments_forMainUI)
            {
                siteParcelSegment.Dispose();
            }
            // Parcel segment wrappers get the same dispose-then-clear treatment.
            siteParcelSegments_forMainUI.Clear();

            //Catchment members
            foreach (CvxCatchmentBdryPoint catchmentBdryPoint in catchmentBdryPoints_forMainUI)
            {
                catchmentBdryPoint.Dispose();
            }
            // Catchment boundary points and flow segments are two separate lists, and each is
            // disposed and then cleared.
            catchmentBdryPoints_forMainUI.Clear();

            foreach (CvxCatchmentFlowSegment catchmentFlowSegment in catchmentFlowSegments_forMainUI)
            {
                catchmentFlowSegment.Dispose();
            }
            catchmentFlowSegments_forMainUI.Clear();

            //Sample line members
            clearSampleLineGroupGlobalParameters();

            //Assembly members
            clearAssemblyGlobalParameters();

            //Subassembly members
            foreach (CvxSubassembly baseSubassembly in baseSubassemblies_forMainUI)
            {
                baseSubassembly.Dispose();
            }
            // Subassembly wrappers are disposed here. clearBaseSubassemblyGlobalParameters then
            // handles their corridor regions and offsets.
            baseSubassemblies_forMainUI.Clear();

            clearBaseSubassemblyGlobalParameters();

            //Pipe network members
            clearPipeNetworkGlobalParameters();
            // These two pipe-network settings are reset here and not inside
            // clearPipeNetworkGlobalParameters. Calling that helper on its own therefore keeps
            // them.
            networkView_pipeDropAtStructures = 0;
            networkView_ignoreNullStructures = false;

            //Pressure network members
            clearPressureNetworkGlobalParameters();

            //Corridor members
            clearCorridorGlobalParameters();

            //Block members
            clearBlockGlobalParameters();

            //Alignment members
            clearAlignmentGlobalParameters();

            // The object-set caches are separate lists from the main-view ones and are released
            // last.
            clearCurrentObjectSetParameters();
        }
        
        /// <summary>
        /// Disposes each main-view property-set reference before emptying the list.
        /// </summary>
        private void clearPropertySetDefinitionParameters()
        {
            foreach (CvxPropertySetReference propertySetReference in propertySetReferences_forMainUI)
            {
                propertySetReference.Dispose();
            }
            propertySetReferences_forMainUI.Clear();
        }

        /// <summary>
        /// Disposes the main-view alignment, superelevation, cant and profile wrappers, then
        /// restores the profile view's default extents and forgets the selected alignment and
        /// primary profile.
        /// </summary>
        private void clearAlignmentGlobalParameters()
        {
            foreach (CvxAlignmentStationSample alignmentStationSample in alignmentStationSamples_forMainUI)
            {
                alignmentStationSample.Dispose();
            }
            alignmentStationSamples_forMainUI.Clear();

            foreach (CvxAlignmentSubEntity alignmentSubEntity in alignmentSubEntities_forMainUI)
            {
                alignmentSubEntity.Dispose();
            }
            alignmentSubEntities_forMainUI.Clear();

            foreach (CvxAlignmentPI alignmentPI in alignmentPIs_forMainUI)
            {
                alignmentPI.Dispose();
            }
            alignmentPIs_forMainUI.Clear();

            foreach (CvxSuperelevationCriticalStation superelevationCriticalStation in superelevationCriticalStations_forMainUI)
            {
                superelevationCriticalStation.Dispose();
            }
            superelevationCriticalStations_forMainUI.Clear();

            foreach (CvxCantCurve cantCurve in cantCurves_forMainUI)
            {
                cantCurve.Dispose();
            }
            cantCurves_forMainUI.Clear();

            foreach (CvxProfileEntity profileEntity in profileEntities_forMainUI)
            {
                profileEntity.Dispose();
            }
            profileEntities_forMainUI.Clear();

            foreach (CvxProfilePVI profilePVI in profilePVIs_forMainUI)
            {
                profilePVI.Dispose();
            }
            profilePVIs_forMainUI.Clear();

            // The station samples are only cleared and never disposed, unlike the wrapper lists
            // above.
            profileView_StationSamples.Clear();

            // The station filter goes back to an empty state through ObjectId.Null.
            CvxUtilities.ResetDropDownButton(ddFilterStationsBySLG, imageList_16, ObjectId.Null);

            //Alignment information values used for the graphical user interface & subassembly matching
            profileView_AlignmentStartStation = 0;
            // The defaults give stations 0 to 200, so the length of 200 equals end minus start.
            // The elevation band runs from -2 to 2, a span of 4.
            profileView_AlignmentEndStation = 200;
            profileView_AlignmentLength = 200;
            profileView_MinElevation = -2;
            profileView_MaxElevation = 2;

            // Both ids become ObjectId.Null, so no real alignment id matches the "previous" one
            // afterwards.
            profileView_PrimaryProfileId = ObjectId.Null;
            previouslySelectedAlignmentId = ObjectId.Null;
        }

        /// <summary>
        /// Disposes the corridor regions linked to the assembly and restores the assembly view's
        /// default extents.
        /// </summary>
        private void clearAssemblyGlobalParameters()
        {
            foreach (CvxCorridorRegion assemblyCorridorRegion in assemblyAssociatedCorridorRegions_forMainUI)
            {
                assemblyCorridorRegion.Dispose();
            }
            assemblyAssociatedCorridorRegions_forMainUI.Clear();

            // The default assembly window is 20 units wide (-10 to 10) and 2 units tall (-1 to 1).
            assemblyView_MinOffset = -10;
            assemblyView_MaxOffset = 10;
            assemblyView_MinElevation = -1;
            assemblyView_MaxElevation = 1;
        }

        /// <summary>
        /// Does the same for base subassemblies, with its own region list and the same default
        /// window.
        /// </summary>
        private void clearBaseSubassemblyGlobalParameters()
        {
            foreach (CvxCorridorRegion subassemblyCorridorRegion in baseSubassemblyCorridorRegions_forMainUI)
            {
                subassemblyCorridorRegion.Dispose();
            }
            baseSubassemblyCorridorRegions_forMainUI.Clear();

            subassemblyView_MinOffset = -10;
            subassemblyView_MaxOffset = 10;
            subassemblyView_MinElevation = -1;
            subassemblyView_MaxElevation = 1;
        }

        /// <summary>
        /// Disposes the corridor line wrappers, empties the calculated and compared geometry
        /// collections without disposing them, and restores the corridor view defaults.
        /// </summary>
        private void clearCorridorGlobalParameters()
        {
            foreach (CvxCorridorLine corridorLine in corridorLines_forMainUI)
            {
                corridorLine.Dispose();
            }
            corridorLines_forMainUI.Clear();

            corridorView_CalculatedLinks.Clear();
            corridorView_CalculatedPoints.Clear();
            corridorView_CalculatedShapes.Clear();
            corridorView_ComparedPoints.Clear();

            corridorView_MinOffset = -10;
            corridorView_MaxOffset = 10;
            corridorView_MinElevation = -1;
            corridorView_MaxElevation = 1;
            // The elevation datum goes back to 0 along with the default -10..10 by -1..1 window.
            corridorView_LastElevationDatum = 0;
            
            // The picture box's Tag is set to null so no value stored there earlier survives.
            pBoxCorridorView.Tag = null;

            // An empty array rather than null means later readers see zero active codes without
            // needing a null check.
            activeCorridorCodes = new string[0];
        }

        /// <summary>
        /// Disposes the feature-line point wrappers and resets the line view to a length of 100
        /// with elevations from 0 to 1.
        /// </summary>
        private void clearSiteFeatureLineGlobalParameters()
        {
            foreach (CvxSiteFeatureLinePoint siteFeatureLinePoint in siteFeatureLinePoints_forMainUI)
            {
                siteFeatureLinePoint.Dispose();
            }
            siteFeatureLinePoints_forMainUI.Clear();

            featureLineView_ComparedPointsList.Clear();

            featureLineView_LineLength = 100;
            featureLineView_MaxElevation = 1;
            featureLineView_MinElevation = 0;
        }

        /// <summary>
        /// Disposes the structure, pipe and run-sample wrappers. The part-id, family and drawing
        /// collections are only cleared. Then the view defaults are restored.
        /// </summary>
        private void clearPipeNetworkGlobalParameters()
        {
            foreach (CvxStructure structure in structures_forMainUI)
            {
                structure.Dispose();
            }
            structures_forMainUI.Clear();

            foreach (CvxPipe pipe in pipes_forMainUI)
            {
                pipe.Dispose();
            }
            pipes_forMainUI.Clear();

            foreach (CvxPipeRunSamplePoint pipeRunSample in pipeRunSamples_forMainUI)
            {
                pipeRunSample.Dispose();
            }
            pipeRunSamples_forMainUI.Clear();

            networkPartIds_forMainUI.Clear();
            network_PartFamilies.Clear();

            networkView_PipeOutlines.Clear();
            networkView_StructureOutlines.Clear();
            networkView_PartIds.Clear();
            networkView_StructureCenterlines.Clear();
            networkView_PipeCenterlines.Clear();
            networkView_ReferenceSurfacePoints.Clear();
            networkView_ComparedPoints.Clear();
            networkView_PipeCoverRuleRange.Clear();

            // The default network view runs from station 0 to 100, so the length of 100 equals end
            // minus start, with elevations from 0 to 10.
            networkView_StartStation = 0;
            networkView_EndStation = 100;
            networkView_Length = 100;
            networkView_MinElevation = 0;
            networkView_MaxElevation = 10;
        }

        /// <summary>
        /// Disposes all five pressure wrapper lists plus the view's pipe segments. The sample,
        /// fitting and id collections are only cleared. Then the extents and profile labels are
        /// reset.
        /// </summary>
        private void clearPressureNetworkGlobalParameters()
        {
            foreach (CvxPressurePipe pressurePipe in pressurePipes_forMainUI)
            {
                pressurePipe.Dispose();
            }
            pressurePipes_forMainUI.Clear();

            foreach (CvxPressureFitting pressureFitting in pressureFittings_forMainUI)
            {
                pressureFitting.Dispose();
            }
            pressureFittings_forMainUI.Clear();

            foreach (CvxPressureAppurtenance pressureAppurtenance in pressureAppurtenances_forMainUI)
            {
                pressureAppurtenance.Dispose();
            }
            pressureAppurtenances_forMainUI.Clear();

            foreach (CvxPressurePipeRun pressurePipeRun in pressurePipeRuns_forMainUI)
            {
                pressurePipeRun.Dispose();
            }
            pressurePipeRuns_forMainUI.Clear();

            foreach (CvxPressurePipeRunSample pressurePipeRunSample in pressurePipeRunSamples_forMainUI)
            {
                pressurePipeRunSample.Dispose();
            }
            pressurePipeRunSamples_forMainUI.Clear();

            pressurePartIds_forMainUI.Clear();

            // The view's pipe segments hold wrappers too, so they are disposed before clearing,
            // unlike the station samples that follow.
            foreach (CvxPressurePipeRunSegment pipeSegment in pressureView_pipeSegments)
            {
                pipeSegment.Dispose();
            }
            pressureView_pipeSegments.Clear();

            pressureView_StationSamples.Clear();
            pressureView_FittingsAndAppurtenances.Clear();
            pressureView_PartIds.Clear();

            // The pressure defaults are stations 0 to 100 (length 100) and elevations -2 to 2.
            pressureView_StartStation = 0;
            pressureView_EndStation = 100;
            pressureView_Length = 100;
            pressureView_MinElevation = -2;
            pressureView_MaxElevation = 2;

            // The three profile labels return to the shared "none" text.
            lbRvPipeRunProfileName.Text = CvxStringConversions.strNone;
            lbRvProfileOffset.Text = CvxStringConversions.strNone;
            lbRvReferenceProfileName.Text = CvxStringConversions.strNone;
        }

        /// <summary>
        /// Disposes the section-point wrappers, clears the section geometry and sample line ids,
        /// and restores the section view defaults.
        /// </summary>
        private void clearSampleLineGroupGlobalParameters()
        {
            foreach (CvxSampleLineSectionPoint sampleLineSectionPoint in sampleLineSectionPoints_forMainUI)
            {
                sampleLineSectionPoint.Dispose();
            }
            sampleLineSectionPoints_forMainUI.Clear();

            sectionView_SectionPoints.Clear();
            sectionView_sectionLines.Clear();

            sampleLineIds_forMainUI.Clear();
            // No sample line stays selected for the section view after this.
            sectionView_SampleLineId = ObjectId.Null;

            sectionView_MinOffset = -10;
            sectionView_MaxOffset = 10;
            sectionView_MinElevation = -1;
            sectionView_MaxElevation = 1;
            // The default section window matches the assembly window (-10..10 by -1..1), with the
            // datum at 0.
            sectionView_LastElevationDatum = 0;
            sectionView_ComparedPoints.Clear();
        }

        /// <summary>
        /// Disposes and clears the block-reference wrappers only, because blocks have no view
        /// extents to reset.
        /// </summary>
        private void clearBlockGlobalParameters()
        {
            foreach (CvxBlockReference blockReference in blockReferences_forMainUI)
            {
                blockReference.Dispose();
            }
            blockReferences_forMainUI.Clear();
        }

        /// <summary>
        /// Releases the object-set copies of each category's wrappers. It also covers
        /// propertySets_forObjectSets, which has no main-view list here. The main-view lists are
        /// untouched, so each side can be cleared on its own.
        /// </summary>
        private void clearCurrentObjectSetParameters()
        {
            foreach (CvxAlignmentStationSample alignmentStationSample in alignmentStationSamples_forObjectSets)
            {
                alignmentStationSample.Dispose();
            }
            alignmentStationSamples_forObjectSets.Clear();

            foreach (CvxAlignmentSubEntity alignmentEntity in alignmentEntities_forObjectSets)
            {
                alignmentEntity.Dispose();
            }
            alignmentEntities_forObjectSets.Clear();

            foreach (CvxAlignmentPI alignmentPI in alignmentPIs_forObjectSets)
            {
                alignmentPI.Dispose();
            }
            alignmentPIs_forObjectSets.Clear();

            foreach (CvxSuperelevationCriticalStation superelevationCriticalStation in superelevationCriticalStations_forObjectSets)
            {
                superelevationCriticalStation.Dispose();
            }
            superelevationCriticalStations_forObjectSets.Clear();

            foreach (CvxCantCurve cantCurve in cantCurves_forObjectSets)
            {
                cantCurve.Dispose();
            }
            cantCurves_forObjectSets.Clear();

            foreach (CvxProfileEntity profileEntity in profileEntities_forObjectSets)
            {
                profileEntity.Dispose();
            }
            profileEntities_forObjectSets.Clear();

            foreach (CvxProfilePVI profilePVI in profilePVIs_forObjectSets)
            {
                profilePVI.Dispose();
            }
            profilePVIs_forObjectSets.Clear();

            foreach (CvxCorridorRegion assemblyCorridorRegion in assemblyAssociatedCorridorRegions_forObjectSets)
            {
                assemblyCorridorRegion.Dispose();
            }
            assemblyAssociatedCorridorRegions_forObjectSets.Clear();

            foreach (CvxCorridorRegion baseSubassemblyCorridorRegion in baseSubassemblyCorridorRegions_forObjectSets)
            {
                baseSubassemblyCorridorRegion.Dispose();
            }
            baseSubassemblyCorridorRegions_forObjectSets.Clear();

            foreach (CvxCorridorLine corridorLine in corridorLines_forObjectSets)
            {
                corridorLine.Dispose();
            }
            corridorLines_forObjectSets.Clear();

            foreach (CvxCogoPoint cogoPoint in cogoPoints_forObjectSets)
            {
                cogoPoint.Dispose();
            }
            cogoPoints_forObjectSets.Clear();

            foreach (CvxSurfaceTriangle surfaceTriangle in surfaceTriangles_forObjectSets)
            {
                surfaceTriangle.Dispose();
            }
            surfaceTriangles_forObjectSets.Clear();

            foreach (CvxSurfaceCell surfaceCell in surfaceCells_forObjectSets)
            {
                surfaceCell.Dispose();
            }
            surfaceCells_forObjectSets.Clear();

            foreach (CvxSiteFeatureLinePoint siteFeatureLinePoint in siteFeatureLinePoints_forObjectSets)
            {
                siteFeatureLinePoint.Dispose();
            }
            siteFeatureLinePoints_forObjectSets.Clear();

            foreach (CvxSiteParcelSegment siteParcelSegment in siteParcelSegments_forObjectSets)
            {
                siteParcelSegment.Dispose();
            }
            siteParcelSegments_forObjectSets.Clear();

            foreach (CvxCatchmentBdryPoint catchmentBdryPoint in catchmentBdryPoints_forObjectSets)
            {
                catchmentBdryPoint.Dispose();
            }
            catchmentBdryPoints_forObjectSets.Clear();

            foreach (CvxCatchmentFlowSegment catchmentFlowSegment in catchmentFlowSegments_forObjectSets)
            {
                catchmentFlowSegment.Dispose();
            }
            catchmentFlowSegments_forObjectSets.Clear();

            foreach (CvxStructure structure in structures_forObjectSets)
            {
                structure.Dispose();
            }
            structures_forObjectSets.Clear();

            foreach (CvxPipe pipe in pipes_forObjectSets)
            {
                pipe.Dispose();
            }
            pipes_forObjectSets.Clear();

            foreach (CvxPipeRunSamplePoint pipeRunSample in pipeRunSamples_forObjectSets)
            {
                pipeRunSample.Dispose();
            }
            pipeRunSamples_forObjectSets.Clear();

            foreach (CvxPressurePipe pressurePipe in pressurePipes_forObjectSets)
            {
                pressurePipe.Dispose();
            }
            pressurePipes_forObjectSets.Clear();

            foreach (CvxPressureFitting pressureFitting in pressureFittings_forObjectSets)
            {
                pressureFitting.Dispose();
            }
            pressureFittings_forObjectSets.Clear();

            foreach (CvxPressureAppurtenance pressureAppurtenance in pressureAppurtenances_forObjectSets)
            {
                pressureAppurtenance.Dispose();
            }
            pressureAppurtenances_forObjectSets.Clear();

            foreach (CvxPressurePipeRunSample pressurePipeRunSample in pressurePipeRunSamples_forObjectSets)
            {
                pressurePipeRunSample.Dispose();
            }
            pressurePipeRunSamples_forObjectSets.Clear();

            foreach (CvxBlockReference blockReference in blockReferences_forObjectSets)
            {
                blockReference.Dispose();
            }
            blockReferences_forObjectSets.Clear();

            foreach (CvxPropertySetReference propertySetReference in propertySetReferences_forObjectSets)
            {
                propertySetReference.Dispose();
            }
            propertySetReferences_forObjectSets.Clear();

            foreach (CvxPropertySet propertySet in propertySets_forObjectSets)
            {
                propertySet.Dispose();
            }
            propertySets_forObjectSets.Clear();

            // The three id lists hold plain ids, so they are cleared without any dispose.
            networkPartIds_forObjectSets.Clear();
            pressurePartIds_forObjectSets.Clear();
            sampleLineIds_forObjectSets.Clear();
        }

        /// <summary>
        /// Shows or hides a category tab. When showing, it inserts the page at a position that
        /// keeps the order of categoryTabPagesList. A page that is already shown is left alone, and
        /// forceSelect is ignored for it.
        /// </summary>
        private void hideOrShowExplorerTab(bool show, TabPage tabPage, bool forceSelect = false)
        {
            if (show)
            {
                if (!tCtrlExplorerForm.TabPages.Contains(tabPage))
                {
                    //Figure out where to insert the tab page
                    int insertLocation = 0;
                    // The insert index counts the listed pages before tabPage that are currently
                    // shown. With the list [A, B, C, D] and only A and C shown, showing D counts A
                    // and C, inserts at index 2, and gives A, C, D. A page missing from the list
                    // is placed after every listed page that is shown.
                    for (int i = 0; i < categoryTabPagesList.Count; i++)
                    {
                        if (categoryTabPagesList[i] == tabPage)
                        {
                            break;
                        }
                        else if (tCtrlExplorerForm.TabPages.Contains(categoryTabPagesList[i]))
                        {
                            insertLocation++;
                        }
                    }
                    tCtrlExplorerForm.TabPages.Insert(insertLocation, tabPage);

                    if (forceSelect)
                    {
                        // The page is opened only when the caller asks for it, and only when it
                        // was just inserted.
                        openTabControlPage(tCtrlExplorerForm, tabPage, false);
                    }
                }
            }
            else
            {
                if (tCtrlExplorerForm.TabPages.Contains(tabPage))
                {
                    if (tCtrlExplorerForm.SelectedTab == tabPage)
                    {
                        // When the page being hidden is selected, the selection first moves to the
                        // index after it, so the removal does not leave the hidden page selected.
                        tCtrlExplorerForm.SelectedIndex = tCtrlExplorerForm.SelectedIndex + 1;
                    }
                    tCtrlExplorerForm.TabPages.Remove(tabPage);
                }
            }
        }

        private void setObjectCategoryTabPage(TabPage tabPage, string text, int objectCount)
        {
            // Tag stores the object count as a boxed int, so readers must unbox it as an int.
            tabPage.Text = text;
            tabPage.Tag = objectCount;
        }
    }
}

/*
 * Resets the explorer form's interface to an empty starting state. The two flags, rebuildColumns
 * and clearCompareToSelections, decide how much of that state is redone. The method first sets the
 * title bar and the category tab labels and prepares each totals status strip. It then configures
 * every list view with columns from the supplied layout style and with the strip that shows its
 * totals. After that it disables the category toolstrips, resets the filter and compare-to
 * dropdowns, writes zero counts into the tab titles and disables each main toolbar, and it clears
 * the needs-updating flags last.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm
    {
        /// <summary>
        /// rebuildColumns is passed unchanged to every InitializeListViewContentUpdate call.
        /// clearCompareToSelections only controls whether the compare-to dropdowns, and a few
        /// dropdowns grouped with them, are reset. The station list, filter dropdowns, tab titles
        /// and toolbar states are reset on every call. lStyle supplies most of the column sets, but
        /// the two object set lists take theirs from form fields instead.
        /// </summary>
        private void initializeUI(bool rebuildColumns, bool clearCompareToSelections, LayoutStyle lStyle)
        {
            // Read once from the layout style for centerline alignments and used twice below. It
            // supplies the columns of the alignment station list and the starting columns of the
            // object set item details list.
            DataColumnCollection alignStationColumns = lStyle.GetAlignmentStationDataColumns(AlignmentType.Centerline);

            // The title bar text comes from a shared utility, so it is set again on each call and
            // not only by the form designer.
            base.Text = CvxUtilities.GetProductNameForTitlebar();

            // Both branches set the same fifteen category tab pages in the same order and pass the
            // same third argument, 00, so only the label text differs. A new category page has to
            // be added to both branches, or it would be set up only when labels are on or only
            // when they are off.
            if (preferencesStyle.UiCategoryLabels) // user wants category labels displayed
            {
                // Each page gets its own localized category string. The object sets page uses the
                // report builder category key.
                setObjectCategoryTabPage(tPageAlignments, Localizer.GetString("EUIcategoryAlignments"), 00);
                setObjectCategoryTabPage(tPageAssemblies, Localizer.GetString("EUIcategoryAssemblies"), 00);
                setObjectCategoryTabPage(tPageBaseSubassemblies, Localizer.GetString("EUIcategorySubassemblies"), 00);
                setObjectCategoryTabPage(tPageCorridors, Localizer.GetString("EUIcategoryCorridors"), 00);
                setObjectCategoryTabPage(tPagePointGroups, Localizer.GetString("EUIcategoryPointGroups"), 00);
                setObjectCategoryTabPage(tPageSurfaces, Localizer.GetString("EUIcategorySurfaces"), 00);
                setObjectCategoryTabPage(tPageFeatureLines, Localizer.GetString("EUIcategoryFeatureLines"), 00);
                setObjectCategoryTabPage(tPageParcels, Localizer.GetString("EUIcategoryParcels"), 00);
                setObjectCategoryTabPage(tPageCatchments, Localizer.GetString("EUIcategoryCatchments"), 00);
                setObjectCategoryTabPage(tPagePipeNetworks, Localizer.GetString("EUIcategoryPipeNetworks"), 00);
                setObjectCategoryTabPage(tPagePressureNetworks, Localizer.GetString("EUIcategoryPressureNetworks"), 00);
                setObjectCategoryTabPage(tPageSampleLineGroups, Localizer.GetString("EUIcategorySampleLineGroups"), 00);
                setObjectCategoryTabPage(tPagePropertySetDefs, Localizer.GetString("EUIcategoryPropertySetDefinitions"), 00);
                setObjectCategoryTabPage(tPageBlocks, Localizer.GetString("EUIcategoryBlocks"), 00);
                setObjectCategoryTabPage(tPageObjectSets, Localizer.GetString("EUIcategoryReportBuilder"), 00);
            }
            else // user doesn't want labels
            {
                // With labels turned off, every category page gets an empty string as its label
                // text.
                setObjectCategoryTabPage(tPageAlignments, string.Empty, 00);
                setObjectCategoryTabPage(tPageAssemblies, string.Empty, 00);
                setObjectCategoryTabPage(tPageBaseSubassemblies, string.Empty, 00);
                setObjectCategoryTabPage(tPageCorridors, string.Empty, 00);
                setObjectCategoryTabPage(tPagePointGroups, string.Empty, 00);
                setObjectCategoryTabPage(tPageSurfaces, string.Empty, 00);
                setObjectCategoryTabPage(tPageFeatureLines, string.Empty, 00);
                setObjectCategoryTabPage(tPageParcels, string.Empty, 00);
                setObjectCategoryTabPage(tPageCatchments, string.Empty, 00);
                setObjectCategoryTabPage(tPagePipeNetworks, string.Empty, 00);
                setObjectCategoryTabPage(tPagePressureNetworks, string.Empty, 00);
                setObjectCategoryTabPage(tPageSampleLineGroups, string.Empty, 00);
                setObjectCategoryTabPage(tPagePropertySetDefs, string.Empty, 00);
                setObjectCategoryTabPage(tPageBlocks, string.Empty, 00);
                setObjectCategoryTabPage(tPageObjectSets, string.Empty, 00);
            }

            // Called after the tab labels are set and before the status strip and list view
            // set-up. Whatever it initializes is therefore in place when those steps run.
            initializeGlobalVariables();

            // Initialize the 'Totals' status strip
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssAlignments);
            // Together with the alignments strip just above, 33 strips are prepared here. Each one
            // is passed below to exactly one list view as its totals strip, so every strip is
            // prepared before its list view is configured.
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssAlignmentEntities);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssAlignmentPis);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssProfileEntities);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssProfilePvis);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSuperelevationStations);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssCantCurves);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssAssemblies);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSubassemblies);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssBaseSubassemblies);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssCorridors);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssCorridorLines);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPointGroups);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSurfaces);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSiteFeaturelines);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSiteFeaturelinePoints);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssParcels);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssParcelSegments);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssCatchments);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssFlowPathSegments);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPipeNetworks);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssStructures);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPipes);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPressureNetworks);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPressurePipes);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPressureFittings);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPressureAppurtenances);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSampleLineGroups);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssSampleLines);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssPropertySetDefs);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssBlockTableRecords);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssBlockReferences);
            CvxListViewTools.InitializeStatusStripForTotalsRow(ssObjectSetItemDetails);

            // Sampler Stations

            CvxListViewTools.InitializeListViewContentUpdate(lvAlignmentStations, rebuildColumns, alignStationColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.AlignmentStationSamples, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            // Every call passes the same argument list: list view, the rebuildColumns flag, a
            // column collection, a grid-line setting, the content type, whether editable
            // parameters show, the totals strip or null, the layout style and the shared totals
            // image. The station list just above passes null for the strip, so it has no totals
            // strip.
            CvxListViewTools.InitializeListViewContentUpdate(lvAlignmentDesignSubEntities, rebuildColumns, lStyle.AlignmentEntityDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.AlignmentDesignEntities, preferencesStyle.ShowEditableParametersInMainUI, ssAlignmentEntities, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvAlignmentDesignPIs, rebuildColumns, lStyle.AlignmentPiDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.AlignmentDesignPIs, preferencesStyle.ShowEditableParametersInMainUI, ssAlignmentPis, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvProfileDesignEntities, rebuildColumns, lStyle.ProfileEntityDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.ProfileDesignEntities, preferencesStyle.ShowEditableParametersInMainUI, ssProfileEntities, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvProfileDesignPVIs, rebuildColumns, lStyle.ProfilePviDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.ProfileDesignPVIs, preferencesStyle.ShowEditableParametersInMainUI, ssProfilePvis, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSuperelevation, rebuildColumns, lStyle.SuperelevationStationDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.SuperelevationCriticalStations, preferencesStyle.ShowEditableParametersInMainUI, ssSuperelevationStations, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvCantCurves, rebuildColumns, lStyle.CantCurveDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CantCurves, preferencesStyle.ShowEditableParametersInMainUI, ssCantCurves, lStyle, totalsImage);

            // This list and the other lists of whole objects (assemblies, corridors, point groups,
            // surfaces, feature lines, parcels, catchments, networks, sample line groups, property
            // set definitions, blocks, object sets) pass false for grid lines whatever the
            // preference says. Most detail lists follow preferencesStyle.UiShowGridLines.
            CvxListViewTools.InitializeListViewContentUpdate(lvAlignments, rebuildColumns, lStyle.AlignmentDataColumns,
                false, CvxListViewContentType.AlignmentsAndProfiles, preferencesStyle.ShowEditableParametersInMainUI, ssAlignments, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSubAssemblies, rebuildColumns, lStyle.SubassemblyDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.Subassemblies, preferencesStyle.ShowEditableParametersInMainUI, ssSubassemblies, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSubAssemblyParams, rebuildColumns, lStyle.SubassemblyParameterDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.SubassemblyParameters, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvAssemblyCorridorRefs, rebuildColumns, lStyle.AssemblyCorridorReferenceDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.AssemblyCorridorRefs, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvAssemblies, rebuildColumns, lStyle.AssemblyDataColumns,
                false, CvxListViewContentType.Assemblies, preferencesStyle.ShowEditableParametersInMainUI, ssAssemblies, lStyle, totalsImage);

            // Unlike most detail lists, the base subassembly parameter and reference lists also
            // pass false for grid lines, and neither gets a totals strip.
            CvxListViewTools.InitializeListViewContentUpdate(lvBaseSubassemblyParams, rebuildColumns, lStyle.BaseSubassemblyParameterDataColumns,
                false, CvxListViewContentType.BaseSubassemblyParameters, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvBaseSubassemblyRefs, rebuildColumns, lStyle.BaseSubassemblyCorridorReferenceDataColumns,
                false, CvxListViewContentType.BaseSubassemblyCorridorRefs, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            // The base subassemblies list is the one in its group that carries a strip,
            // ssBaseSubassemblies.
            CvxListViewTools.InitializeListViewContentUpdate(lvBaseSubassemblies, rebuildColumns, lStyle.BaseSubassemblyDataColumns,
                false, CvxListViewContentType.BaseSubassemblies, preferencesStyle.ShowEditableParametersInMainUI, ssBaseSubassemblies, lStyle, totalsImage);

            // Corridor regions, like the corridor points list below, take no totals strip. The
            // corridor feature lines list between them does.
            CvxListViewTools.InitializeListViewContentUpdate(lvCorridorRegions, rebuildColumns, lStyle.CorridorRegionDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CorridorBaselinesAndRegions, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvCorridorLines, rebuildColumns, lStyle.CorridorLineDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CorridorFeatureLines, preferencesStyle.ShowEditableParametersInMainUI, ssCorridorLines, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvCorridorPoints, rebuildColumns, lStyle.CorridorPointDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CorridorFeatureLinePoints, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvCorridors, rebuildColumns, lStyle.CorridorDataColumns,
                false, CvxListViewContentType.Corridors, preferencesStyle.ShowEditableParametersInMainUI, ssCorridors, lStyle, totalsImage);

            // COGO points pass null for the strip, while the point groups list after them gets
            // ssPointGroups.
            CvxListViewTools.InitializeListViewContentUpdate(lvCogoPoints, rebuildColumns, lStyle.CogoPointDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CogoPoints, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPointGroups, rebuildColumns, lStyle.PointGroupDataColumns, 
                false, CvxListViewContentType.PointGroups, preferencesStyle.ShowEditableParametersInMainUI, ssPointGroups, lStyle, totalsImage);

            // Surface triangles have no totals strip either; only the surfaces list carries
            // ssSurfaces.
            CvxListViewTools.InitializeListViewContentUpdate(lvTriangles, rebuildColumns, lStyle.SurfaceTriangleDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.SurfaceTriangles, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSurfaces, rebuildColumns, lStyle.SurfaceDataColumns, 
                false, CvxListViewContentType.Surfaces, preferencesStyle.ShowEditableParametersInMainUI, ssSurfaces, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSiteFeaturelinePoints, rebuildColumns, lStyle.SiteFeatureLinePointDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.SiteFeatureLinePoints, preferencesStyle.ShowEditableParametersInMainUI, ssSiteFeaturelinePoints, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSiteFeaturelines, rebuildColumns, lStyle.SiteFeatureLineDataColumns, 
                false, CvxListViewContentType.SiteFeatureLines, preferencesStyle.ShowEditableParametersInMainUI, ssSiteFeaturelines, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvParcelSegments, rebuildColumns, lStyle.ParcelSegmentDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.ParcelSegments, preferencesStyle.ShowEditableParametersInMainUI, ssParcelSegments, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvParcels, rebuildColumns, lStyle.ParcelDataColumns, 
                false, CvxListViewContentType.Parcels, preferencesStyle.ShowEditableParametersInMainUI, ssParcels, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvFlowPathSegments, rebuildColumns, lStyle.CatchmentFlowSegmentDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CatchmentFlowSegments, preferencesStyle.ShowEditableParametersInMainUI, ssFlowPathSegments, lStyle, totalsImage);

            // Catchment boundaries have no strip, while the flow path segments list above and the
            // catchments list below each have one.
            CvxListViewTools.InitializeListViewContentUpdate(lvCatchmentBoundary, rebuildColumns, lStyle.CatchmentBoundaryDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.CatchmentBoundaries, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvCatchments, rebuildColumns, lStyle.CatchmentDataColumns,
                false, CvxListViewContentType.Catchments, preferencesStyle.ShowEditableParametersInMainUI, ssCatchments, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvStructures, rebuildColumns, lStyle.StructureDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.Structures, preferencesStyle.ShowEditableParametersInMainUI, ssStructures, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPipes, rebuildColumns, lStyle.GravityPipeDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.Pipes, preferencesStyle.ShowEditableParametersInMainUI, ssPipes, lStyle, totalsImage);

            // Pipe run samples have no totals strip, while the structures and pipes lists above
            // each have their own.
            CvxListViewTools.InitializeListViewContentUpdate(lvNetworkPipeRun, rebuildColumns, lStyle.GravityPipeRunDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PipeRunPointSamples, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPipeNetworks, rebuildColumns, lStyle.PipeNetworkDataColumns,
                false, CvxListViewContentType.PipeNetworks, preferencesStyle.ShowEditableParametersInMainUI, ssPipeNetworks, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPressurePipes, rebuildColumns, lStyle.PressurePipeDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PressurePipes, preferencesStyle.ShowEditableParametersInMainUI, ssPressurePipes, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPressureFittings, rebuildColumns, lStyle.PressureFittingDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PressureFittings, preferencesStyle.ShowEditableParametersInMainUI, ssPressureFittings, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPressureAppurtenances, rebuildColumns, lStyle.PressureAppurtenanceDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PressureAppurtenances, preferencesStyle.ShowEditableParametersInMainUI, ssPressureAppurtenances, lStyle, totalsImage);

            // Pressure pipe run samples likewise pass null. The pipes, fittings and appurtenances
            // lists above and the pressure networks list below each have a strip.
            CvxListViewTools.InitializeListViewContentUpdate(lvPressurePipeRunSamples, rebuildColumns, lStyle.PressurePipeRunDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PressurePipeRunSamples, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPressureNetworks, rebuildColumns, lStyle.PressureNetworkDataColumns,
                false, CvxListViewContentType.PressureNetworks, preferencesStyle.ShowEditableParametersInMainUI, ssPressureNetworks, lStyle, totalsImage);

            // Sample lines get a strip, the section points list below does not, and the sample
            // line groups list gets its own.
            CvxListViewTools.InitializeListViewContentUpdate(lvSampleLines, rebuildColumns, lStyle.SampleLineDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.SampleLines, preferencesStyle.ShowEditableParametersInMainUI, ssSampleLines, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSampleLinePoints, rebuildColumns, lStyle.SampleLinePointDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.SampleLineSectionPoints, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvSampleLineGroups, rebuildColumns, lStyle.SampleLineGroupDataColumns,
                false, CvxListViewContentType.SampleLineGroups, preferencesStyle.ShowEditableParametersInMainUI, ssSampleLineGroups, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPropertySetRefs, rebuildColumns, lStyle.PropertySetReferenceDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PropertySetReferences, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            // Neither property set references nor property sets get a strip; only the definitions
            // list carries ssPropertySetDefs.
            CvxListViewTools.InitializeListViewContentUpdate(lvPropertySets, rebuildColumns, lStyle.PropertySetDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.PropertySets, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvPropertySetDefs, rebuildColumns, lStyle.PropertySetDefinitionDataColumns,
                false, CvxListViewContentType.PropertySetDefinitions, preferencesStyle.ShowEditableParametersInMainUI, ssPropertySetDefs, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvBlockReferences, rebuildColumns, lStyle.BlockReferenceDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.BlockReferences, preferencesStyle.ShowEditableParametersInMainUI, ssBlockReferences, lStyle, totalsImage);

            // Block attributes have no strip. Block references and block table records each have
            // one.
            CvxListViewTools.InitializeListViewContentUpdate(lvBlockAttributes, rebuildColumns, lStyle.BlockAttributeDataColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.BlockAttributes, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvBlockTableRecords, rebuildColumns, lStyle.BlockTableDataColumns,
                false, CvxListViewContentType.Blocks, preferencesStyle.ShowEditableParametersInMainUI, ssBlockTableRecords, lStyle, totalsImage);

            // The details list starts from the alignment station column set read at the top of the
            // method and uses CvxListViewContentType.Null as its content type. It also takes
            // showEditableParametersForObjectSets instead of the main-UI preference, so a separate
            // field controls its editable columns.
            CvxListViewTools.InitializeListViewContentUpdate(lvObjectSetItemDetails, rebuildColumns, alignStationColumns, 
                preferencesStyle.UiShowGridLines, CvxListViewContentType.Null, showEditableParametersForObjectSets, ssObjectSetItemDetails, lStyle, totalsImage);

            // The two object set lists take their columns from form fields,
            // objectSetItemDataColumns and objectSetDataColumns, not from the layout style.
            // Neither gets a totals strip.
            CvxListViewTools.InitializeListViewContentUpdate(lvObjectSetItems, rebuildColumns, objectSetItemDataColumns,
                false, CvxListViewContentType.ObjectSetItems, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            CvxListViewTools.InitializeListViewContentUpdate(lvObjectSets, rebuildColumns, objectSetDataColumns,
                false, CvxListViewContentType.ObjectSets, preferencesStyle.ShowEditableParametersInMainUI, null, lStyle, totalsImage);

            //  Set Buttons/Combos/Etc. on toolstrips
            tsAlignments.Enabled = false;
            // Together with the alignments toolstrip above, all 22 category toolstrips start
            // disabled, and nothing in this method enables them again.
            tsAlignmentStations.Enabled = false;
            tsAlignmentDesignPIs.Enabled = false;
            tsAssemblies.Enabled = false;
            tsBaseSubassemblies.Enabled = false;
            tsCorridorLines.Enabled = false;
            tsCorridors.Enabled = false;
            tsPointGroups.Enabled = false;
            tsSurfaces.Enabled = false;
            tsFeatureLines.Enabled = false;
            tsParcels.Enabled = false;
            tsCatchments.Enabled = false;
            tsSampleLineGroups.Enabled = false;
            tsPipeNetworks.Enabled = false;
            tsNetworkPipeRun.Enabled = false;
            tsPressureNetworks.Enabled = false;
            tsPressurePipeRunSamples.Enabled = false;
            tsPropertySetDefs.Enabled = false;
            tsPropertySetRefs.Enabled = false;
            tsBlocks.Enabled = false;
            tsObjectSets.Enabled = false;
            tsObjectSetItems.Enabled = false;

            //  Initialize dropdown buttons and set text properties and tags
            if (clearCompareToSelections)
            {
                // Each compare-to reset follows the same order: ResetDropDownButton with
                // ObjectId.Null as the empty selection, then initializeDropDownProperties. Both
                // run only when clearCompareToSelections is true, so a call with false leaves the
                // compare-to choices as they were.
                CvxUtilities.ResetDropDownButton(ddSampleLineCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddSampleLineCompareTo);
            }

            // The station combo is first deselected and then emptied, so it ends with no selection
            // and no entries. This happens on every call.
            cbSvStationList.SelectedIndex = -1;
            cbSvStationList.Items.Clear();
            // Here the order is reversed, initialize first and reset second, and the reset passes
            // null rather than ObjectId.Null. It runs whatever clearCompareToSelections holds.
            initializeDropDownProperties(ddSvPrimarySection);
            CvxUtilities.ResetDropDownButton(ddSvPrimarySection, imageList_16, null);

            //  Update tab page titles properly
            setSampleLineGroupTabPageTitles(0, 0, 0);
            // From here each category gets its tab titles rewritten with zero counts and its main
            // toolbar controls disabled. The number of counts differs per category: three for
            // sample line groups, four for pipe networks and five for pressure networks.
            enableSampleLineGroupsMainToolbarControls(false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddNetworkCompareTo, imageList_16, ObjectId.Null);
                // The start and end structure dropdowns go through
                // InitializeRadDropDownProperties, not the initializer used for the other
                // dropdowns. They are only touched when compare-to selections are cleared.
                InitializeRadDropDownProperties(ddStartStructure);
                InitializeRadDropDownProperties(ddEndStructure);
                initializeDropDownProperties(ddNetworkCompareTo);
            }
            
            setPipeNetworkTabPageTitles(0, 0, 0, 0);
            // The pipe network toolbar helper receives ObjectId.Null and four false flags, so it
            // is disabled with no network given.
            enablePipeNetworksMainToolbarControls(ObjectId.Null, false, false, false, false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddPressureNetworkCompareTo, imageList_16, ObjectId.Null);
                // The pressure pipe run dropdown is re-initialized only in this branch and is not
                // passed to ResetDropDownButton.
                initializeDropDownProperties(ddPressurePipeRun);
                initializeDropDownProperties(ddPressureNetworkCompareTo);
            }
            
            setPressureNetworkTabPageTitles(0, 0, 0, 0, 0);
            enablePressureNetworksMainToolbarControls(false, false, false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddAlignmentCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddAlignmentCompareTo);

                // The filter-stations-by-sample-line-group dropdown is reset together with the
                // alignment compare-to, so it also keeps its value on a call with
                // clearCompareToSelections false.
                CvxUtilities.ResetDropDownButton(ddFilterStationsBySLG, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddFilterStationsBySLG);
            }

            // Alignment titles get two zero counts and true. The profile design and alignment
            // design related pages are then hidden before the alignment toolbar is disabled.
            setAlignmentTabPageTitles(0, 0, true);
            hideProfileDesignRelatedTabPages();
            hideAlignmentDesignRelatedTabPages();
            enableAlignmentsMainToolbarControls(false);

            setAssemblyTabPageTitles(0, 0, 0);
            enableAssembliesMainToolbarControls(false);

            setBaseSubassemblyTabPageTitles(0, 0, 0);
            // No toolbar helper is called for base subassemblies here; only the update button is
            // disabled directly.
            btnUpdateSubassemblies.Enabled = false;

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddCorridorCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddCorridorCompareTo);
            }

            //  Corridors special object buttons ...
            initializeDropDownProperties(ddCvSearchBy);
            // Both code buttons are disabled but also set to checked, so their checked state after
            // this call does not depend on what it was before.
            btnCorridorCodesLeft.Enabled = false;
            btnCorridorCodesRight.Enabled = false;
            btnCorridorCodesLeft.Checked = true;
            btnCorridorCodesRight.Checked = true;

            setCorridorTabPageTitles(0, 0, 0);
            enableCorridorsMainToolbarControls(false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddSiteFeatureLineCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddSiteFeatureLineCompareTo);
            }

            // The feature line site filter is always emptied, tagged ObjectId.Null and labeled
            // with the localized no-site-filter text, regardless of clearCompareToSelections. The
            // same steps follow for the parcel site filter.
            ddSiteFilterFeatureLines.DropDownItems.Clear();
            ddSiteFilterFeatureLines.Tag = ObjectId.Null;
            ddSiteFilterFeatureLines.Text = Localizer.GetString("C3D_NoSiteFilter");
            initializeDropDownProperties(ddSiteFilterFeatureLines);

            //  Update tab page titles properly
            setSiteFeatureLineTabPageTitles(0, 0);
            enableFeaturelinesMainToolbarControls(false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddSiteParcelCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddSiteParcelCompareTo);
            }

            ddSiteFilterParcels.DropDownItems.Clear();
            ddSiteFilterParcels.Tag = ObjectId.Null;
            ddSiteFilterParcels.Text = Localizer.GetString("C3D_NoSiteFilter");
            initializeDropDownProperties(ddSiteFilterParcels);

            //  Update tab page titles properly
            setParcelTabPageTitles(0, 0);
            enableParcelsMainToolbarControls(false);

            // The catchment filter goes through the same steps with its own
            // no-catchment-group-filter text key.
            ddCatchmentFilter.DropDownItems.Clear();
            ddCatchmentFilter.Tag = ObjectId.Null;
            ddCatchmentFilter.Text = Localizer.GetString("C3D_NoCatchmentGroupFilter");
            initializeDropDownProperties(ddCatchmentFilter);

            //  Update tab page titles properly
            setCatchmentTabPageTitles(0, 0, 0);
            enableCatchmentsMainToolbarControls(false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddPointGroupCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddPointGroupCompareTo);
            }

            //  Update tab page titles properly
            setPointGroupTabPageTitles(0, 0, false, 0);
            // Point group titles, like the surface titles below, take two zero counts, false and
            // one more zero count.
            enablePointGroupsMainToolbarControls(false);

            //  Update tab page titles properly
            setTINSurfaceTabPageTitles(0, 0, false, 0);
            enableSurfacesMainToolbarControls(false);

            if (clearCompareToSelections)
            {
                // This reset passes PropertySetRefType.None where the other resets pass
                // ObjectId.Null. The find-by dropdown is re-initialized alongside it without a
                // reset.
                CvxUtilities.ResetDropDownButton(ddPropertySetRefsFilter, imageList_16, PropertySetRefType.None);
                initializeDropDownProperties(ddPropertySetRefsFilter);
                initializeDropDownProperties(ddPropertySetFindBy);
            }

            setPropertySetDefTabPageTitles(0);
            // The property set search box is emptied on every call, unlike the reference filter
            // above, which is reset only when compare-to selections are cleared.
            tbPropertySetSearch.Text = string.Empty;

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddBlockRefCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddBlockRefCompareTo);
            }

            //  Update tab page titles properly
            setBlockTabPageTitles(0, 0, 0);
            enableBlocksMainToolbarControls(false);

            if (clearCompareToSelections)
            {
                CvxUtilities.ResetDropDownButton(ddObjectSetItemCompareTo, imageList_16, ObjectId.Null);
                initializeDropDownProperties(ddObjectSetItemCompareTo);
            }

            //  Update tab page titles properly
            setTabPageLabel(tPageObjectSetContent, 61, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_ObjectSetContent"), 0.ToString()));
            // The object set content page above is labeled with the name-and-count format filled
            // with the localized content name and "0". The item details page gets an empty label.
            setTabPageLabel(tPageObjectSetItemDetails, 132, string.Empty);
            enableObjectSetItemsToolbarControls(false);

            // Runs last, after every list view, toolstrip, dropdown and tab title has been reset.
            // The needs-updating flags are therefore cleared only once the form is back in its
            // blank state.
            resetAll_NeedsUpdatingFlags();
        }
    }
}

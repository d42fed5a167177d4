/*
 * Fills the object-set item details list view for one item, picking the data to show from the
 * item's base object kind and its SubObjectType. Each fill method follows the same path inside the
 * caller's transaction. It parses the item's RawFilterString where needed, then fetches a list
 * through NetApi and stores it in a matching _forObjectSets form field. It then passes that list
 * to a list-view fill routine and finally labels the details tab with a localized category name
 * and count. Property-set sub-types in every object kind go to one shared helper. The same partial
 * class also sets the compare-to button, works out an object set's image and violation tooltips,
 * and builds a surface row for the item list.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm
    {
        /// <summary>
        /// The cast reads SubObjectType as a site feature line sub-type; only Points and
        /// PropertySets are handled, and any other value leaves the details view and tab label
        /// untouched.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithSiteFeatureline(bool rebuildColumns, LayoutStyle lStyle, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            switch ((CvxObjectSetItemSubObjectTypeForSiteFeatureLines)cvxItem.SubObjectType)
            {
                case (CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points):
                    {
                        // The RetrieveVirtualItem handler is attached before the fill call, so any
                        // row request the list view raises while it is being filled has a handler
                        // to answer it. Virtual-mode keyboard handlers are attached alongside it.
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjectSetItemDetails_RetrieveVirtualItemForSiteFeatureLinePoints);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);

                        // The points are looked up by the feature line's ObjectId, with ComparedId
                        // passed along. The result is kept in a form field, and its Count supplies
                        // the number on the tab label below.
                        siteFeatureLinePoints_forObjectSets = NetApi.GetSiteFeaturelinePointsByFeatureLineId(ts, cvxItem.ObjectId, lStyle, cvxItem.ComparedId);
                        fillSiteFeatureLinePointsListView(rebuildColumns: rebuildColumns, myContentLv: lvObjectSetItemDetails, statusStrip: ssObjectSetItemDetails, pointsList: siteFeatureLinePoints_forObjectSets, lStyle: lStyle, isEditable: showEditableParametersForObjectSets);
                        // The localized pattern gets the category name as {0} and the count as
                        // {1}. For example, 12 points put the points category text and "12" into
                        // the label.
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 51, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SiteFeatureLinePoints"), siteFeatureLinePoints_forObjectSets.Count.ToString()));

                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets):
                    {
                        // Only the property-set part of the raw filter string is parsed here, and
                        // it arrives through the out parameter.
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out CvxPropertySetFilter pSetFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pSetFilter);
                        break;
                    }
            }
        }

        /// <summary>
        /// This follows the same pattern as the site feature line method, but for point groups:
        /// CogoPoints fills a virtual list of points, and PropertySets goes to the shared
        /// property-set helper.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithPointGroup(bool rebuildColumns, LayoutStyle lStyle, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            switch ((CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType)
            {
                case (CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints):
                    {
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjectSetItemDetails_RetrieveVirtualItemForCogoPoints);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);

                        // Points come from the point group's ObjectId. ComparedId comes before the
                        // layout style in this call, unlike the feature-line lookup.
                        cogoPoints_forObjectSets = NetApi.GetPointGroupPointsList(ts, cvxItem.ObjectId, cvxItem.ComparedId, lStyle);
                        // An empty handle array is passed as the selection, so nothing is matched
                        // by handle when the rows are filled.
                        fillCogoPointsListView(rebuildColumns, myContentLv: lvObjectSetItemDetails, pointsList: cogoPoints_forObjectSets, lStyle: lStyle, selectedObjectHandles: new string[] { }, isEditable: showEditableParametersForObjectSets);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 13, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CogoPoints"), cogoPoints_forObjectSets.Count.ToString()));
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets):
                    {
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out CvxPropertySetFilter pSetFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pSetFilter);
                        break;
                    }
            }
        }

        /// <summary>
        /// The corridor filter is parsed once before the switch because both cases use pieces of
        /// it. FeatureLines needs the subassembly list, index range, region, guid index and combine
        /// flag, and PropertySets needs pSetFilter.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithCorridor(bool rebuildColumns, LayoutStyle lStyle, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            CvxObjectSetUtilities.GetObjectSetItemFilterFromCorridor(ts, cvxItem.RawFilterString,
                                                                     out string[] subassOccs,
                                                                     out int minIdx,
                                                                     out int maxIdx,
                                                                     out int regionIdx,
                                                                     out int guidIdx,
                                                                     out bool combReg,
                                                                     out CvxPropertySetFilter pSetFilter);

            // Sub-types other than FeatureLines and PropertySets fall out of the switch after the
            // filter has been parsed, and nothing is shown.
            switch ((CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType)
            {
                case (CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines):
                    {
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjectSetItemDetails_RetrieveVirtualItemForCorridorLines);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);

                        // Feature lines are selected by baseline index range minIdx..maxIdx,
                        // region index, subassembly occurrence names and guidIdx, with combReg
                        // passed through. These are exactly the values parsed from the item's
                        // filter above.
                        corridorLines_forObjectSets = NetApi.GetCorridorFeatureLinesByBaselineIndex(ts, cvxItem.ObjectId, minIdx, maxIdx, regionIdx, subassOccs, guidIdx, lStyle, combReg, false);
                        // clearPointsLv is false, so the fill routine is told not to clear a
                        // points view.
                        fillCorridorLinesListView(rebuildColumns: rebuildColumns, myContentLv: lvObjectSetItemDetails, statusStrip: ssObjectSetItemDetails, linesList: corridorLines_forObjectSets, clearPointsLv: false, lStyle: lStyle, isEditable: showEditableParametersForObjectSets);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 16, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CorridorFeatureLines"), corridorLines_forObjectSets.Count.ToString()));

                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForCorridors.PropertySets):
                    {
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pSetFilter);
                        break;
                    }
            }
        }

        /// <summary>
        /// Subassembly items have three sub-types. Parameters and region references both begin by
        /// building a one-entry subassembly list from the item's ObjectId. PropertySets goes to the
        /// shared helper.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithSubassembly(bool rebuildColumns, LayoutStyle lStyle, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            switch ((CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType)
            {
                case (CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams):
                    {
                        // The list holds at most one subassembly. If the ObjectId does not open as
                        // a Subassembly, the "as" cast yields null and the list stays empty, so
                        // the fill call below gets zero subassemblies.
                        List<CvxSubassembly> singleSubassList = new List<CvxSubassembly>();
                        using (Subassembly ass = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Subassembly)
                        {
                            if (ass != null)
                            {
                                // The corridor-to-assembly id map is built from the whole
                                // transaction on every call, before the subassembly's properties
                                // are read.
                                Dictionary<ObjectId, List<ObjectId>> cidAndRefIds = NetApi.GetCorridorIdsAndReferencedAssemblyIds(ts);
                                singleSubassList.Add(NetApi.GetSubassemblyProperties(ts, ass, cidAndRefIds, lStyle, string.Empty));
                            }
                        }

                        fillBaseSubassemblyParamsListView(rebuildColumns: rebuildColumns, selectedSubasms: singleSubassList, contentLv: lvObjectSetItemDetails, selectedObjectHandles: new string[] { }, lStyle: lStyle, isEditable: showEditableParametersForObjectSets);
                        // Here the count comes from the details view's Items after the fill, not
                        // from a fetched list, so this line must stay after the fill call.
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 4, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SubassemblyParams"), lvObjectSetItemDetails.Items.Count.ToString()));

                        break;
                    }
                // Region references reuse the same one-subassembly lookup, then derive corridor
                // regions from it. With an empty list, the region lookup receives no
                // subassemblies.
                case (CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences):
                    {
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjectSetItemDetails_RetrieveVirtualItemForBaseSubassemblyReferencedCorridors);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);

                        List<CvxSubassembly> singleSubassList = new List<CvxSubassembly>();
                        using (Subassembly ass = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Subassembly)
                        {
                            if (ass != null)
                            {
                                Dictionary<ObjectId, List<ObjectId>> cidAndRefIds = NetApi.GetCorridorIdsAndReferencedAssemblyIds(ts);
                                singleSubassList.Add(NetApi.GetSubassemblyProperties(ts, ass, cidAndRefIds, lStyle, string.Empty));
                            }
                        }

                        // The regions are stored in a form field, and its Count is used for the
                        // tab label.
                        baseSubassemblyCorridorRegions_forObjectSets = NetApi.GetCorridorRegionsFromCorridorIdsByAssemblyId(singleSubassList, false, lStyle);
                        fillBaseSubassemblyCorridorReferencesListView(rebuildColumns, myContentLv: lvObjectSetItemDetails, regionsList: baseSubassemblyCorridorRegions_forObjectSets, lStyle: lStyle, isEditable: showEditableParametersForObjectSets);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 0, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AssemblyCorridorRefs"), baseSubassemblyCorridorRegions_forObjectSets.Count.ToString()));
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets):
                    {
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out CvxPropertySetFilter pSetFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pSetFilter);
                        break;
                    }
            }
        }

        /// <summary>
        /// Assembly items show subassemblies, corridor region references or property sets, chosen
        /// by SubObjectType.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithAssembly(bool rebuildColumns, LayoutStyle lStyle, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, Transaction ts)
        {
            switch ((CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType)
            {
                case (CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies):
                    {
                        // Only the non-virtual keyboard handlers are attached for subassemblies,
                        // and no RetrieveVirtualItem handler; every other list case here attaches
                        // the virtual ones.
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvGeneric_KeyUp);

                        // The assembly is read from the object-set items view, and its
                        // subassemblies fill the details view.
                        fillSubAssembliesListView(rebuildColumns: rebuildColumns, myParentLv: lvObjectSetItems, myContentLv: lvObjectSetItemDetails, statusStrip: ssObjectSetItemDetails, selectedObjectHandles: new string[] { }, lStyle: lStyle, isEditable: showEditableParametersForObjectSets);

                        //NOTE: We could build this via GetAssemblySubassemblyCids, and retrieving the ids and the counts of the collection using
                        //      AecCreateObject.ArrayListOfAssemblySubassemblyObjectContainer.CreateObject(), and the DictionaryOfAssemblySubassemblyObjectContainer.GetSubassemblyIdsByPlanName()
                        //      but we prefer to use only trusted mehtods if at all possible.
                        int subassCount = NetApi.GetSubAssemblyCountByAssemblyId(ts, cvxItem.ObjectId);
                        // The count is taken from a separate NetApi query by assembly id rather
                        // than from the filled view, so the label does not depend on how many rows
                        // the fill produced.
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 4, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_Subassemblies"), subassCount.ToString()));
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences):
                    {
                        // Corridor region references use a virtual list, with its item handler
                        // attached before the regions are fetched and filled.
                        lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjectSetItemDetails_RetrieveVirtualItemForAssemblyAssociatedCorridors);
                        lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
                        lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);

                        // The alignment id list is passed by ref to the region query, which gets a
                        // list it can add to rather than null.
                        List<ObjectId> referencingAlignmentIds = new List<ObjectId>();
                        // Regions that reference this assembly are fetched by the assembly's
                        // ObjectId, and the result is kept in a form field for the fill and the
                        // label.
                        assemblyAssociatedCorridorRegions_forObjectSets = NetApi.GetCorridorRegionsReferencedToAssemblyId(ts, cvxItem.ObjectId, false, ref referencingAlignmentIds, out int totalRegionCount, lStyle);

                        fillAssemblyCorridorReferencesListView(rebuildColumns, myContentLv: lvObjectSetItemDetails, regionsList: assemblyAssociatedCorridorRegions_forObjectSets, lStyle: lStyle, isEditable: showEditableParametersForObjectSets);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 0, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AssemblyCorridorRefs"), assemblyAssociatedCorridorRegions_forObjectSets.Count.ToString()));
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets):
                    {
                        CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out CvxPropertySetFilter pSetFilter);
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pSetFilter);
                        break;
                    }
            }
        }

        /// <summary>
        /// Virtual-list handlers are attached for every sub-type except PropertySets. That includes
        /// any value not named in the switch, since default shares the station-sample branch.
        /// </summary>
        private void fillObjectSetItemDetailsLvWithAlignmentOrProfile(Transaction ts, ObjectId alignmentId, ObjectId profileId, bool rebuildColumns, CvxObjectSet cvxObjectSet, CvxObjectSetItem cvxItem, LayoutStyle lStyle, bool isEditable)
        {
            if (cvxItem.SubObjectType != (int)CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets)
            {
                lvObjectSetItemDetails.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvObjectSetItemDetails_RetrieveVirtualItemForAlignmentEntities);
                lvObjectSetItemDetails.KeyDown += new KeyEventHandler(this.lvVirtualGeneric_KeyDown);
                lvObjectSetItemDetails.KeyUp += new KeyEventHandler(this.lvVirtualGeneric_KeyUp);
            }

            // These locals start at zero or ObjectId.Null and are handed by ref to the geometry
            // cache update in the station-sample branch.
            double sweS = 0.0;
            double mcs = 0.0;
            double stas_height = 0.0;
            double stas_count = 0.0;
            double elevation = 0.0;
            ObjectId assoSuperelevationAlignmentId = ObjectId.Null;
            ObjectId assoCantAlignmentId = ObjectId.Null;

            // All seven alignment and profile fields are reset to empty lists before the switch. A
            // branch fills only its own list, so the others hold empty lists rather than data from
            // a previously shown item.
            alignmentStationSamples_forObjectSets = new List<CvxAlignmentStationSample>();
            alignmentEntities_forObjectSets = new List<CvxAlignmentSubEntity>();
            alignmentPIs_forObjectSets = new List<CvxAlignmentPI>();
            superelevationCriticalStations_forObjectSets = new List<CvxSuperelevationCriticalStation>();
            cantCurves_forObjectSets = new List<CvxCantCurve>();
            profileEntities_forObjectSets = new List<CvxProfileEntity>();
            profilePVIs_forObjectSets = new List<CvxProfilePVI>();
            // Pairs keyed by an ObjectId and a ProfileType, each with a list of station samples;
            // the cache update fills this by ref.
            List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>> altAndProfStaGroupList = new List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>>();

            // The alignment filter supplies the combine flag, the station range minSta..maxSta,
            // the property-set and PI filters, and a profile view id. Every branch below uses some
            // of these values.
            CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, cvxItem.RawFilterString, out bool combReg, out double minSta, out double maxSta, out CvxPropertySetFilter pSetFilter, out CvxAlignmentPiFilter piFilter, out ObjectId profileViewId);

            switch ((CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType)
            {
                // Because default shares this branch, an unrecognised sub-type shows station
                // samples.
                default:
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples):
                    {
                        // For station samples, entity lists are fetched without a station range
                        // (false, 0, 0). The range is applied only through minSta and maxSta
                        // passed to the cache update.
                        alignmentEntities_forObjectSets = NetApi.GetAlignmentSubEntitiesListByAlignmentId(ts, alignmentId, lStyle, false, 0, 0);
                        profileEntities_forObjectSets = NetApi.GetProfileEntitiesListByProfileId(ts, profileId, lStyle, false);
                        // The cache update fills alignmentStationSamples_forObjectSets by ref from
                        // the entity lists, the range, ComparedId and profileViewId. It also
                        // returns the alignment type that the fill call below needs.
                        updateAlignmentGeometryAndProfileViewGeometryCache(false, lvObjectSetItems, cvxItem.ComparedId, ref alignmentStationSamples_forObjectSets, alignmentEntities_forObjectSets, profileEntities_forObjectSets, ref altAndProfStaGroupList, ref sweS, ref mcs, ref stas_height, ref stas_count, ref elevation, ref assoSuperelevationAlignmentId, ref assoCantAlignmentId, combReg, minSta, maxSta, lStyle, profileViewId, out AlignmentType altType);

                        // In this branch and the ones after it, the tab label is set before the
                        // view is filled, and its count comes from the list produced by the fetch.
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 51, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AlignmentStations"), alignmentStationSamples_forObjectSets.Count.ToString()));
                        fillAlignmentStationsListView(alignmentStationSamples_forObjectSets, rebuildColumns, lvObjectSetItemDetails, lStyle, showEditableParametersForObjectSets, altType);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities):
                    {
                        // Design entities are fetched with the filter's combine flag and station
                        // range, unlike the unranged fetch in the station-sample branch.
                        alignmentEntities_forObjectSets = NetApi.GetAlignmentSubEntitiesListByAlignmentId(ts, alignmentId, lStyle, combReg, minSta, maxSta);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 141, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AlignmentEntities"), alignmentEntities_forObjectSets.Count.ToString()));
                        fillAlignmentDesignEntitiesListView(alignmentEntities_forObjectSets, rebuildColumns, lvObjectSetItemDetails, ssObjectSetItemDetails, lStyle, showEditableParametersForObjectSets);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs):
                    {
                        // PIs are filtered by the same station range and also by the parsed PI
                        // filter.
                        alignmentPIs_forObjectSets = NetApi.GetAlignmentPIListByAlignmentId(ts, alignmentId, lStyle, combReg, minSta, maxSta, piFilter);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 148, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_AlignmentPIs"), alignmentPIs_forObjectSets.Count.ToString()));
                        fillAlignmentDesignPIsListView(alignmentPIs_forObjectSets, rebuildColumns, lvObjectSetItemDetails, ssObjectSetItemDetails, lStyle, showEditableParametersForObjectSets);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities):
                    {
                        // Profile entities use profileId, with the same range arguments as the
                        // alignment entity fetch.
                        profileEntities_forObjectSets = NetApi.GetProfileEntitiesListByProfileId(ts, profileId, lStyle, combReg, minSta, maxSta);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 141, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_ProfileEntities"), profileEntities_forObjectSets.Count.ToString()));
                        fillProfileDesignEntitiesListView(profileEntities_forObjectSets, rebuildColumns, lvObjectSetItemDetails, ssObjectSetItemDetails, lStyle, showEditableParametersForObjectSets);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs):
                    {
                        profilePVIs_forObjectSets = NetApi.GetProfilePVIListByProfileID(ts, profileId, lStyle, combReg, minSta, maxSta);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 146, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_ProfilePVIs"), profilePVIs_forObjectSets.Count.ToString()));
                        fillProfileDesignPVIsListView(profilePVIs_forObjectSets, rebuildColumns, lvObjectSetItemDetails, ssObjectSetItemDetails, lStyle, showEditableParametersForObjectSets);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations):
                    {
                        superelevationCriticalStations_forObjectSets = NetApi.GetSuperelevationCriticalStationsListByAlignmentId(ts, alignmentId, lStyle, combReg, minSta, maxSta);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 145, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_SuperelevationCurves"), superelevationCriticalStations_forObjectSets.Count.ToString()));
                        fillSuperelevationCriticalStationsListView(superelevationCriticalStations_forObjectSets, rebuildColumns, lvObjectSetItemDetails, ssObjectSetItemDetails, lStyle, showEditableParametersForObjectSets);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves):
                    {
                        // The cant-curve query also takes timerObjectModified by ref, unlike the
                        // other queries.
                        cantCurves_forObjectSets = NetApi.GetCantCurvesListByAlignmentId(ts, alignmentId, combReg, minSta, maxSta, lStyle, timerObjectModified: ref timerObjectModified);
                        setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 58, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), Localizer.GetString("UITP_CantCurves"), cantCurves_forObjectSets.Count.ToString()));
                        fillCantCurvesListView(cantCurves_forObjectSets, rebuildColumns, lvObjectSetItemDetails, ssObjectSetItemDetails, lStyle, showEditableParametersForObjectSets);
                        break;
                    }
                case (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets):
                    {
                        // pSetFilter here comes from the alignment filter parse above rather than
                        // from a separate property-set parse.
                        showPropertySetsInObjectSetsListView(ts, cvxItem, rebuildColumns, lStyle, pSetFilter);
                        break;
                    }
            }
        }

        /// <summary>
        /// The tab label comes from the item's base object type, and the count comes from the list
        /// fetched here. Every object kind's PropertySets branch reaches this helper.
        /// </summary>
        private void showPropertySetsInObjectSetsListView(Transaction ts, CvxObjectSetItem cvxItem, bool rebuildColumns, LayoutStyle lStyle, CvxPropertySetFilter pSetFilter)
        {
            string tabPageLabel = CvxLocalize.PropertySetAssignmentTypeToString(cvxItem.BaseObjectType);

            // if we have a prop-set def adhOc object, then we need to remove the potentially extra labels per each prop-set group in the set.
            bool showPXRefs = cvxItem.BaseObjectType != CvxBaseObjectType.PropertySetDefinition;

            // In sub-object mode, the sets shared by the filter's SubObjectIds are shown. The
            // item's own id is passed as appliedToOid only when the item is a property-set
            // definition; otherwise ObjectId.Null is passed. Outside sub-object mode, the item
            // object's own property sets are listed.
            if (pSetFilter.IsSubObjectMode(cvxItem.BaseObjectType))
            {
                ObjectId appliedToOid = ObjectId.Null;
                if (cvxItem.BaseObjectType == CvxBaseObjectType.PropertySetDefinition)
                {
                    appliedToOid = cvxItem.ObjectId;
                }

                propertySets_forObjectSets = NetApi.GetCommonPropertySetsByIdList(ts, pSetFilter.SubObjectIds, appliedToOid, lStyle, showPXRefs);
            }
            else
            {
                propertySets_forObjectSets = NetApi.GetPropertySetsByObjectId(ts, cvxItem.ObjectId, lStyle, showPXRefs);
            }

            // The fill runs before the label, and both use propertySets_forObjectSets as set by
            // whichever branch above ran.
            fillPropertySetsListView(propertySets_forObjectSets, rebuildColumns, listView: lvObjectSetItemDetails, selectedNames: new string[] { }, lStyle: lStyle, isEditable: showEditableParametersForObjectSets, pSetFilter: pSetFilter);
            setTabPageLabel(tPage: tPageObjectSetItemDetails, imageIndex: 166, strText: string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"), tabPageLabel, propertySets_forObjectSets.Count.ToString()));
        }

        private void UpdateObjectSetItemCompareToButton(ToolStripDropDownButton ddButtton, CvxObjectSet cvxObjectSet, bool hasComparedObjectSupport, List<ObjectId> comparedIds)
        {
            // The button only names a single compared object; zero or several ids, a null or
            // erased id, an exporting set, or an item type without compare support all fall
            // through to the reset below.
            if (comparedIds.Count == 1 && NetApi.IsValidObjectId(comparedIds[0]) && (cvxObjectSet.IsExportingAction == false) && hasComparedObjectSupport)
            {
                // This opens its own transaction on the active document's database, separate from
                // any transaction the callers use.
                using (Transaction ts = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // The image index is worked out before the id is converted, and it is used
                    // only if the conversion yields an entity.
                    int imgIndex = NetApi.SetImageIndexByObjectType(ts, comparedIds[0]);
                    Autodesk.Civil.DatabaseServices.Entity ent = NetApi.ConvertObjectIdToEntity(ts, comparedIds[0]);
                    // A single valid id that does not convert to an entity still falls through to
                    // the reset below.
                    if (ent != null)
                    {
                        // An empty or null name shows the no-name text. The Tag keeps the compared
                        // ObjectId.
                        ddButtton.Text = string.IsNullOrEmpty(ent.Name) ? CvxStringConversions.strNoName : ent.Name;
                        ddButtton.Tag = comparedIds[0];
                        ddButtton.Image = imageList_16.Images[imgIndex];
                        // Returning here skips the reset, so the button keeps the compared
                        // object's name, tag and image.
                        return;
                    }
                }
            }

            // else fix to the blank out the button..
            CvxUtilities.ResetDropDownButton(ddButtton, imageList_16, ObjectId.Null);

            // special default cmop name for varying
            if (comparedIds.Count > 1)
            {
                // With several compared ids, the reset button shows the localized "varies" text.
                // With zero ids, it stays in its reset state.
                ddButtton.Text = Localizer.GetString("C3D_PropertyValueVaries");
            }
        }

        // NOTE: this version varies from the corridor one slightly in that it can be validated against the current settings.
        static int getObjectSetImageIndexAndViolations(CvxObjectSet objectSet, out List<string> itmViolations)
        {
            // A new list is always assigned, so the caller gets an empty list when no check fails.
            itmViolations = new List<string>();

            int imgIdx = 61;    // 0_gen "objectSet" (Blue bullseye)

            // Creating an output file takes precedence: a set that both creates output and
            // generates a table gets 123, not 122.
            if (objectSet.CreatesOutputFileAndPath)
            {
                imgIdx = 123;   // 0_gen "Shortcut" (lil blue box with an arrow pointing to the 12-o-
            }
            else if (objectSet.IsTableGeneratingAction)
            {
                imgIdx = 122;   // 0_gen A table with a shortcut arrow pointing to the left.
            }

            // Each failed check adds one formatted tooltip string, so several can build up.
            // Violations never change the returned image index.
            if (objectSet.UseSpecificLayoutStyle && !System.IO.File.Exists(objectSet.LayoutStyleFile))
            {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Layout_Style_does_not_exist")));
            }

            // The report and table checks fire only when the set needs that style, uses a specific
            // file, and the file is missing.
            if (objectSet.RequiresReportStyle && objectSet.UseSpecificReportStyle && !System.IO.File.Exists(objectSet.ReportStyleFile))
            {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Report_Style_does_not_exist")));
            }

            if (objectSet.RequiresTableStyle && objectSet.UseSpecificTableStyle && !System.IO.File.Exists(objectSet.TableStyleFile))
            {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Table_Style_does_not_exist")));
            }

            // The path and rights checks run only for sets that create output. The rights check
            // runs only when the first condition passes, so at most one of the two messages is
            // added.
            if (objectSet.CreatesOutputFileAndPath)
            {
                if (!System.IO.Directory.Exists(objectSet.OutputPath) || string.IsNullOrEmpty(objectSet.OutputPath))
                {
                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_output_path_is_invalid")));
                }
                else if (!CvxOutputTools.IsOutputPathWritable(objectSet))
                {
                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("ERR_InsufficientRightsToOutputPath")));
                }
            }

            // Only the image index is returned; the violations go out through the out list.
            return imgIdx;
        }

        static string getRandomHandleString(string strHandle, string strRandomizer)
        {
            // The handle and randomizer are joined with a pipe; for example, "1A2B" and "x" give
            // "1A2B|x".
            return string.Format("{0}|{1}", strHandle, strRandomizer);
        }

        void getSurfaceListViewItemAsObjectSetItem(CvxObjectSet cvxObjectSet, Transaction ts, int itemIndex, CvxObjectSetItem cvxObjectSetItem, string handleRandomizer, ref List<ListViewItem> lvItems)
        {
            // An id that does not open as a Civil Surface yields null and returns without adding a
            // row, so lvItems can end up with fewer entries than items.
            using (var surf = ts.GetObject(cvxObjectSetItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface)
            {
                if (surf == null) { return; }

                // The column texts come from the item itself, given the set, its index and the
                // surface name. The parameter indexes are worked out against
                // objectSetItemDataColumns, the same columns passed when the row is created.
                string[] columnValues = cvxObjectSetItem.ToArray(ts, cvxObjectSet, itemIndex, surf.Name, layoutStyle_explorerUI);
                int[] idxs = cvxObjectSetItem.GetParameterIndexes(cvxObjectSet, objectSetItemDataColumns);

                // The row image is picked from the surface's type.
                int iIdx = NetApi.SetImageIndexBySurfaceType(ts, surf, true);
                // The row is keyed by the surface handle joined with the randomizer, via
                // getRandomHandleString.
                ListViewItem lvItem = CvxListViewTools.CreateItemForConfigurableListView(0, iIdx, cvxObjectSetItem.ObjectId, columnValues, preferencesStyle, objectSetItemDataColumns, false, getRandomHandleString(surf.Handle.ToString(), handleRandomizer), idxs);
                applySurfaceViolationsToListViewItem(ts, surf, lvItem, new List<string>());   // make sure the violations aren't included that we don't want.
                // The finished row is appended to the caller's list, which is passed by ref.
                lvItems.Add(lvItem);
            }
        }
    }
}

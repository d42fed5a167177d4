/*
 * Builds the data behind the explorer's alignment, profile, corridor-section and property-set
 * views and loads it into list views and viewer state. The alignment cache method reads the
 * selected alignment and profile in one transaction. It rebuilds the profile-view bounds, station
 * dictionary and zoom only when a different alignment is newly selected, and it recomputes station
 * samples on every call. Each fill method prepares a list view, builds one row per object (some
 * also add child rows), then finalizes the view. The corridor method samples one station of a
 * baseline or region into the shared corridorView_* fields, the corridor picture box's Tag and the
 * name labels.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Drawing;
using CheckState = System.Windows.Forms.CheckState;
using Color = Autodesk.AutoCAD.Colors.Color;
using Control = System.Windows.Forms.Control;
using Transaction = Autodesk.AutoCAD.DatabaseServices.Transaction;
using ResultBuffer = Autodesk.AutoCAD.DatabaseServices.ResultBuffer;
using TypedValue = Autodesk.AutoCAD.DatabaseServices.TypedValue;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using PointNotOnEntityException = Autodesk.Civil.PointNotOnEntityException;
using AdpWaypoint = Autodesk.Civil.Internal.AdpWaypoint;

#endregion

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region Private class methods
        /// <summary>
        /// Refreshes the sample list for the selected alignment row and, for lvAlignments, the
        /// cached profile-view geometry. Everything passed by ref is cache state owned by the
        /// caller: it is rebuilt only when isNewListViewSelection is true and the alignment differs
        /// from profileView_PreviousAlignmentId, so reselecting the same alignment reuses the
        /// stored bounds and station dictionary. alignmentType is always assigned, even on the
        /// early return.
        /// </summary>
        private void updateAlignmentGeometryAndProfileViewGeometryCache(bool isNewListViewSelection,
            ListView myParentLv, ObjectId comparedId,
            ref List<CvxAlignmentStationSample> stationSamplesList, List<CvxAlignmentSubEntity> alignmentSubEntities,
            List<CvxProfileEntity> profileEntities,
            ref List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>,
                List<CvxAlignmentStationSample>>> profileView_StationsDictionary,
                ref double profileView_MinElevation, ref double profileView_MaxElevation, ref double profileView_StartStation, ref double profileView_EndStation, ref double profileView_AlignmentLength,
                ref ObjectId profileView_PreviousAlignmentId, ref ObjectId profileView_PrimaryProfileObjectId,
                bool isStationRangeFilter, double startStation, double endStation,
                LayoutStyle lStyle, ObjectId slgFilterId, out AlignmentType alignmentType)
        {
            // Outputs are reset first so an early return leaves an empty sample list, no primary
            // profile and a centerline alignment type.
            stationSamplesList = new List<CvxAlignmentStationSample>();
            profileView_PrimaryProfileObjectId = ObjectId.Null;
            alignmentType = AlignmentType.Centerline;

            // With no valid id selected, the profile picture box is only repainted and all cached
            // profile-view geometry is left as it was.
            ObjectId myAlId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myParentLv);
            if (!NetApi.IsValidObjectId(myAlId))
            {
                pBoxProfileView.Refresh();
                return;
            }
            // An alignment cannot be compared with itself: if the newly selected alignment is the
            // compare-to target, the comparison is dropped for this call's sampling and the
            // drop-down is reset to no selection.
            if (Equals(myParentLv, lvAlignments) && isNewListViewSelection && NetApi.IsValidObjectId(comparedId) && myAlId == comparedId)
            {
                comparedId = ObjectId.Null;
                CvxUtilities.ResetDropDownButton(ddAlignmentCompareTo, imageList_16, ObjectId.Null);
            }

            ObjectId activeAlignmentId = ObjectId.Null;

            // The transaction is only read from and never committed; it exists to open the
            // alignment, profile and profile-view content for the duration of the sampling.
            using (Transaction myTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (Alignment myAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(myTransaction, myParentLv, false))
                {
                    alignmentType = myAlignment.AlignmentType;
                    // myProfile can be null (it is tested below); the station sampling call
                    // receives it as is.
                    using (Profile myProfile = CvxListViewTools.GetProfileForReadFromSelectedListItem(myTransaction, myParentLv, false))
                    {
                        activeAlignmentId = myAlignment.ObjectId;
                        if (Equals(myParentLv, lvAlignments))
                        {
                            // Same condition as the zoom block after the transaction; both compare
                            // against the previous id before it is overwritten at the end of the
                            // method, so that assignment must stay last.
                            if (isNewListViewSelection && profileView_PreviousAlignmentId != myAlignment.ObjectId)
                            {
                                // Fills the elevation range, station range and alignment length
                                // caches through out parameters, then samples every profile in the
                                // returned profile-view content.
                                List<ObjectId> myPvContent = NetApi.GetProfileViewContentsFromAlignment(myTransaction, myAlignment,
                                    out profileView_MinElevation, out profileView_MaxElevation,
                                    out profileView_StartStation, out profileView_EndStation, out profileView_AlignmentLength);
                                // Each entry pairs a (profile id, profile type) key with its
                                // station samples.
                                profileView_StationsDictionary = NetApi.GetProfileViewStationSamples(myTransaction, myAlignment, myPvContent, lStyle);
                            }
                            if (myProfile != null)
                            {
                                // Only the lvAlignments path records a primary profile; for other
                                // list views it stays ObjectId.Null from the reset above.
                                profileView_PrimaryProfileObjectId = myProfile.ObjectId;
                            }
                        }
                        // Station samples are recomputed on every call, for any list view, with
                        // the optional compared object, the station range filter and the
                        // sample-line-group filter.
                        stationSamplesList = NetApi.GetAlignmentStationSamples(myTransaction, myAlignment, myProfile, comparedId,
                            isStationRangeFilter, startStation, endStation, lStyle, slgFilterId,
                            alignmentSubEntities, profileEntities);
                    }
                }
            }

            // activeAlignmentId keeps the alignment id after the transaction has been disposed, so
            // the zoom reset can run outside it.
            if (Equals(myParentLv, lvAlignments) && isNewListViewSelection && profileView_PreviousAlignmentId != activeAlignmentId)
            {
                // Adjust the viewer zoom factor to the Zoom Extents
                profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);
                // Derives the horizontal and vertical scales that fit the whole alignment length
                // and elevation range, using the user's vertical exaggeration; the drag origin is
                // then centred again for the new scales.
                CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxProfileView,
                    preferencesStyle.ProfileViewScaleExaggeration, this.profileView_AlignmentLength, 100,
                    this.profileView_MinElevation, this.profileView_MaxElevation,
                    ref profileView_HorizontalScale, ref profileView_VerticalScale);
                profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);
                // Recording the id here is what makes later calls on the same alignment skip both
                // the cache rebuild and this zoom reset.
                profileView_PreviousAlignmentId = activeAlignmentId;
            }
        }

        /// <summary>
        /// Loads station samples in virtual mode. The columns depend on the alignment type, and the
        /// rows are a lazy projection of each sample through ToArray(lStyle), so the count is
        /// passed separately. No status strip is given, and no row is selected afterwards.
        /// </summary>
        private void fillAlignmentStationsListView(List<CvxAlignmentStationSample> stationSamplesList, bool rebuildColumns,
            ListView myContentLv, LayoutStyle lStyle,
            bool isEditable, AlignmentType alignmentType)
        {
            DataColumnCollection columns = lStyle.GetAlignmentStationDataColumns(alignmentType);

            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns,
                columns, preferencesStyle.UiShowGridLines, CvxListViewContentType.AlignmentStationSamples,
                isEditable, null, lStyle, totalsImage);

            FinalizeListViewContentInVirtualMode(myContentLv, null,
                stationSamplesList.Select(o => o.ToArray(lStyle)), stationSamplesList.Count,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvVirtualModeContentMenu, lStyle,
                CvxListViewContentType.AlignmentStationSamples, columns);
        }
        /// <summary>
        /// Shows one row per alignment sub-entity. Each row's Tag holds its source entity so a
        /// selected row can be mapped back to it.
        /// </summary>
        private void fillAlignmentDesignEntitiesListView(List<CvxAlignmentSubEntity> cvxEntities, bool rebuildColumns,
            ListView myContentLv, StatusStrip statusStrip, LayoutStyle lStyle,
            bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns,
                lStyle.AlignmentEntityDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.AlignmentDesignEntities,
                isEditable, statusStrip, lStyle, totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (CvxAlignmentSubEntity entity in cvxEntities)
            {
                ListViewItem item = entity.ToListViewItem(preferencesStyle, lStyle, isEditable);
                item.Tag = entity;
                items.Add(item);
            }

            // Rows are handed over in one batch after the loop. No names are passed for selection,
            // so the first row is selected explicitly below.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvAlignmentSubEntitiesMenu, lStyle.AlignmentEntityDataColumns,
                lStyle, statusStrip, totalsImage);

            // Selecting the first row only when there is one keeps an empty list from throwing on
            // Items[0].
            if (myContentLv.Items.Count > 0)
            {
                myContentLv.Items[0].Selected = true;
            }
        }
        /// <summary>
        /// Same build pattern as the design entities list, using PI objects and the PI columns and
        /// context menu; each row is tagged with its PI.
        /// </summary>
        private void fillAlignmentDesignPIsListView(List<CvxAlignmentPI> cvxPIs, bool rebuildColumns,
            ListView myContentLv, StatusStrip statusStrip, LayoutStyle lStyle,
            bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns,
                lStyle.AlignmentPiDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.AlignmentDesignPIs,
                isEditable, statusStrip, lStyle, totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (CvxAlignmentPI piEntity in cvxPIs)
            {
                ListViewItem item = piEntity.ToListViewItem(preferencesStyle, lStyle, isEditable);
                item.Tag = piEntity;
                items.Add(item);
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvAlignmentDesignPIsMenu, lStyle.AlignmentPiDataColumns, 
                lStyle, statusStrip, totalsImage);

            if (myContentLv.Items.Count > 0)
            {
                myContentLv.Items[0].Selected = true;
            }
        }
        /// <summary>
        /// Same build pattern for superelevation critical stations; each row is tagged with its
        /// station object.
        /// </summary>
        private void fillSuperelevationCriticalStationsListView(List<CvxSuperelevationCriticalStation> cvxStations, bool rebuildColumns,
            ListView myContentLv, StatusStrip statusStrip, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns,
                lStyle.SuperelevationStationDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.SuperelevationCriticalStations,
                isEditable, statusStrip, lStyle, totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (var station in cvxStations)
            {
                ListViewItem item = station.ToListViewItem(preferencesStyle, lStyle, isEditable);
                item.Tag = station;
                items.Add(item);
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvSuperelevationCriticalStationsMenu, lStyle.SuperelevationStationDataColumns,
                lStyle, statusStrip, totalsImage);

            if (myContentLv.Items.Count > 0)
            {
                myContentLv.Items[0].Selected = true;
            }
        }
        /// <summary>
        /// Flattens cant curves into a hierarchy of rows: the curve, then its transition-in region
        /// header and that region's critical stations sorted by station, then the same for the
        /// transition-out region. A region with no critical stations gets no header row. For
        /// example, a curve with two inbound stations and none outbound gives 1 + 1 + 2 = 4 rows.
        /// Rows here are not tagged and no row is selected afterwards.
        /// </summary>
        private void fillCantCurvesListView(List<CvxCantCurve> cvxCurves, bool rebuildColumns,
            ListView listView, StatusStrip statusStrip, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(listView, rebuildColumns,
                lStyle.CantCurveDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.CantCurves,
                isEditable, statusStrip, lStyle, totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (CvxCantCurve curve in cvxCurves)
            {
                items.Add(curve.ToListViewItem(preferencesStyle, lStyle, isEditable));
                if (curve.TransitionInRegion.CriticalStations.Count > 0)
                {
                    items.Add(curve.TransitionInRegion.ToListViewItem(preferencesStyle, lStyle, isEditable));
                    foreach (CvxCantCriticalStation station in curve.TransitionInRegion.CriticalStations.OrderBy(x => x.Station))
                    {
                        items.Add(station.ToListViewItem(preferencesStyle, lStyle, isEditable));
                    }
                }
                if (curve.TransitionOutRegion.CriticalStations.Count > 0)
                {
                    items.Add(curve.TransitionOutRegion.ToListViewItem(preferencesStyle, lStyle, isEditable));
                    foreach (CvxCantCriticalStation station in curve.TransitionOutRegion.CriticalStations.OrderBy(x => x.Station))
                    {
                        items.Add(station.ToListViewItem(preferencesStyle, lStyle, isEditable));
                    }
                }
            }

            CvxListViewTools.FinalizeListViewContentUpdate(listView, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvCantCurvesMenu, lStyle.CantCurveDataColumns, lStyle, statusStrip, totalsImage);
        }
        /// <summary>
        /// Lists property sets with their properties as child rows, filtered by the search text of
        /// pSetFilter. When the filter is set to all fields, a set whose lowercased name does not
        /// match the mask is skipped entirely, and a matching set shows every property. Otherwise
        /// every set row is kept, and its properties are either all shown (empty search) or only
        /// those matching by name, value or unit. In that case a set can appear with no child rows.
        /// </summary>
        private void fillPropertySetsListView(List<CvxPropertySet> cvxPropertySets, bool rebuildColumns, ListView listView, string[] selectedNames,
            LayoutStyle lStyle, bool isEditable, CvxPropertySetFilter pSetFilter)
        {
            CvxListViewTools.InitializeListViewContentUpdate(listView, rebuildColumns,
                lStyle.PropertySetDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.PropertySets,
                isEditable, null, lStyle, totalsImage);

            // Lower-casing both the search text and the compared names makes matching
            // case-insensitive.
            var searchString = pSetFilter.SearchString.ToLower();
            pSetFilter.GetPropertySetFilterType(out var filterAll, out var filterByNames, out var filterByValues, out var filterByUnits);

            var items = new List<ListViewItem>();
            foreach (CvxPropertySet cvxSet in cvxPropertySets)
            {
                if (filterAll && !CvxUtilities.RegexFromMask(searchString).IsMatch(cvxSet.Name.ToLower()))
                {
                    continue;
                }

                items.Add(cvxSet.ToListViewItem(preferencesStyle, lStyle));
                // In the all-fields mode the set name has already matched, so its properties are
                // not filtered again.
                if (filterAll || string.IsNullOrEmpty(searchString))
                {
                    foreach (CvxPropertySetProperty cvxProperty in cvxSet.Properties)
                    {
                        items.Add(cvxProperty.ToListViewItem(preferencesStyle, lStyle, isEditable));
                    }
                }
                else
                {
                    foreach (CvxPropertySetProperty cvxProperty in cvxSet.Properties)
                    {
                        if (cvxProperty.IsPropertySetFilterMatch(searchString, filterByNames, filterByValues, filterByUnits))
                        {
                            items.Add(cvxProperty.ToListViewItem(preferencesStyle, lStyle, isEditable));
                        }
                    }
                }
            }

            // selectedNames is passed on to the finalizing call, unlike the other fill methods,
            // which pass an empty array.
            CvxListViewTools.FinalizeListViewContentUpdate(listView, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, selectedNames, true, 
                lvPropertySetsMenu, lStyle.PropertySetDataColumns, lStyle, null, totalsImage);

            // A waypoint is recorded only when there is at least one set. PropertiesCount
            // subtracts one row per set in cvxPropertySets from the total row count; for example,
            // 3 sets producing 10 rows report 7.
            if (cvxPropertySets.Count > 0)
            {
                AdpWaypoint waypoint = new AdpWaypoint("CIV3D.PE.FillPropertySetsListView");
                waypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name, false);
                waypoint.addAttribute("PropertySetsCount", cvxPropertySets.Count);
                waypoint.addAttribute("PropertiesCount", items.Count - cvxPropertySets.Count);
                waypoint.reached();
            }
        }
        private void fillProfileDesignEntitiesListView(List<CvxProfileEntity> cvxEntities, bool rebuildColumns,
            ListView myContentLv, StatusStrip statusStrip, LayoutStyle lStyle,
            bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns,
                lStyle.ProfileEntityDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.ProfileDesignEntities,
                isEditable, statusStrip, lStyle, totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (CvxProfileEntity pEntity in cvxEntities)
            {
                ListViewItem item = pEntity.ToListViewItem(preferencesStyle, lStyle, isEditable);
                item.Tag = pEntity;
                items.Add(item);
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvProfileDesignEntitiesMenu, lStyle.ProfileEntityDataColumns,
                lStyle, statusStrip, totalsImage);

            if (myContentLv.Items.Count > 0)
            {
                myContentLv.Items[0].Selected = true;
            }
        }
        private void fillProfileDesignPVIsListView(List<CvxProfilePVI> cvxPVIs, bool rebuildColumns,
            ListView myContentLv, StatusStrip statusStrip, LayoutStyle lStyle,
            bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns,
                lStyle.ProfilePviDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.ProfileDesignPVIs,
                isEditable, statusStrip, lStyle, totalsImage);

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (CvxProfilePVI piEntity in cvxPVIs)
            {
                ListViewItem item = piEntity.ToListViewItem(preferencesStyle, lStyle, isEditable);
                item.Tag = piEntity;
                items.Add(item);
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, items, false, 0,
                preferencesStyle.UiAutoResizeColumns, new string[] { },
                true, lvProfileDesignPVIsMenu, lStyle.ProfilePviDataColumns, 
                lStyle, statusStrip, totalsImage);

            if (myContentLv.Items.Count > 0)
            {
                myContentLv.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Returns the profile's database handle as text; the profile type plays no part in the
        /// result.
        /// </summary>
        private static string setListViewItemNameByProfileType(Profile myProfile)
        {
            return myProfile.Handle.ToString();
        }

        /// <summary>
        /// Samples a corridor section at one sorted station index and fills the corridor-view
        /// caches. Links, shapes and points come from the applied assembly. Offset and elevation
        /// bounds come from the link points. When comparedId is a surface, ground points are
        /// sampled across a widened offset range. Two world points bounding that range are kept in
        /// the picture box's Tag. The baseline, region and assembly labels are updated only if no
        /// early return occurs; otherwise they keep their previous text.
        /// </summary>
        private void getCorridorViewContentAtStationIndex(string strContentFilter, int stationIndex, bool updateFind, ObjectId comparedId)
        {
            // The cached collections are replaced before any early return so that an invalid
            // selection or index draws an empty section, not the previous one.
            corridorView_CalculatedLinks = new List<CvxCalculatedLink>();
            corridorView_CalculatedPoints = new List<CvxCalculatedPoint>();
            corridorView_CalculatedShapes = new List<CvxCalculatedShape>();
            corridorView_ComparedPoints = new List<Point2d>();

            // The search list is emptied but keeps the caller's filter text;
            // populate_cbCvSearchList refills it further down.
            cbCvSearchList.SelectedIndex = -1;
            cbCvSearchList.Items.Clear();
            cbCvSearchList.Text = strContentFilter;

            string baselineName = CvxStringConversions.strNone;
            string regionName = CvxStringConversions.strNone;
            string assemblyName = CvxStringConversions.strNone;
            // Exactly one region row must be selected; with none or several the method returns
            // after the reset.
            if (lvCorridorRegions.SelectedItems.Count != 1)
            {
                return;
            }
            ObjectId myCorridorRegionId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvCorridorRegions);
            if (!NetApi.IsValidObjectId(myCorridorRegionId))
            {
                return;
            }

            // bIndex picks the baseline; a negative region index makes the row stand for the whole
            // baseline, which the else branch below handles.
            getBaselineAndRegionIndexesFromRegionListViewItem(out int bIndex, out int actualRegionIndex, out _, out _);

            using (Transaction myTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (Corridor myCorridor = myTransaction.GetObject(myCorridorRegionId, OpenMode.ForRead) as Corridor)
                {
                    using (Baseline myCorridorBaseline = myCorridor.Baselines[bIndex])
                    {
                        baselineName = NetApi.GetCorridorBaselineName(myCorridorBaseline, layoutStyle_explorerUI.GenericLabelNoName);

                        double[] stations;
                        double currentStation;
                        AppliedAssembly myApAsm;

                        if (actualRegionIndex >= 0)
                        {
                            // Region path: the station index is taken into this region's sorted
                            // stations, and the same index is used for AppliedAssemblies, so both
                            // lists must be in the same order.
                            BaselineRegion myCorridorBaselineRegion = myCorridorBaseline.BaselineRegions[actualRegionIndex];
                            if (myCorridorBaselineRegion == null)
                            {
                                return;
                            }
                            regionName = NetApi.GetCorridorBaselineRegionName(myCorridorBaselineRegion, layoutStyle_explorerUI.GenericLabelNoName);
                            stations = myCorridorBaselineRegion.SortedStations();
                            // An out-of-range index, including any index when the region has no
                            // stations, returns with empty content.
                            if (stationIndex < 0 || stationIndex >= stations.Length)
                            {
                                return;
                            }

                            currentStation = stations[stationIndex];
                            myApAsm = myCorridorBaselineRegion.AppliedAssemblies[stationIndex];

                            // The assembly name replaces the default only when the id is valid,
                            // the object opens as an Assembly and its name is not empty.
                            if (NetApi.IsValidObjectId(myApAsm.AssemblyId))
                            {
                                using (Assembly myAssembly =
                                       myTransaction.GetObject(myApAsm.AssemblyId, OpenMode.ForRead) as Assembly)
                                {
                                    if (myAssembly != null && !string.IsNullOrEmpty(myAssembly.Name))
                                    {
                                        assemblyName = myAssembly.Name;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Whole-baseline path: the index runs over the stations of the entire
                            // baseline, and the region name is found by station instead.
                            stations = myCorridorBaseline.SortedStations();
                            if (stationIndex < 0 || stationIndex >= stations.Length)
                            {
                                return;
                            }
                            currentStation = stations[stationIndex];
                            for (int i = 0; i < myCorridorBaseline.BaselineRegions.Count; i++)
                            {
                                using (BaselineRegion myCorridorBaselineRegion = myCorridorBaseline.BaselineRegions[i])
                                {
                                    // Regions are matched on a half-open range [StartStation,
                                    // EndStation). A station equal to one region's end and the
                                    // next region's start is named after the later region, and a
                                    // station equal to the last region's end matches none and
                                    // keeps the default name.
                                    if (myCorridorBaselineRegion != null && currentStation >= myCorridorBaselineRegion.StartStation &&
                                        currentStation < myCorridorBaselineRegion.EndStation)
                                    {
                                        regionName = NetApi.GetCorridorBaselineRegionName(myCorridorBaselineRegion, CvxStringConversions.strNoName);
                                        break;
                                    }
                                }
                            }
                            // The applied assembly is looked up by station value, since no region
                            // index is available on this path.
                            myApAsm = myCorridorBaseline.GetAppliedAssemblyAtStation(currentStation);
                            if (NetApi.IsValidObjectId(myApAsm.AssemblyId))
                            {
                                using (Assembly myAssembly =
                                       myTransaction.GetObject(myApAsm.AssemblyId, OpenMode.ForRead) as Assembly)
                                {
                                    if (myAssembly != null && !string.IsNullOrEmpty(myAssembly.Name))
                                    {
                                        assemblyName = myAssembly.Name;
                                    }
                                }
                            }
                        }

                        // The datum is the Z of the baseline point at this station with zero
                        // offset and zero elevation. It is cached and passed on with the applied
                        // assembly, so link coordinates are computed against it.
                        double myDatum = myCorridorBaseline.StationOffsetElevationToXYZ(new Point3d(currentStation, 0d, 0d)).Z;
                        corridorView_LastElevationDatum = myDatum;

                        NetApi.GetCalculatedLinksFromAppliedAssembly(myTransaction, myApAsm,
                            out corridorView_CalculatedLinks, out corridorView_CalculatedShapes, out corridorView_CalculatedPoints,
                            myDatum);

                        populate_cbCvSearchList(updateFind);

                        List<double> uniqueCorridorOffsets = new List<double>();

                        // The bounds are only recomputed when links exist. With no links the
                        // offset and elevation fields keep the values from the previous call, and
                        // those values still feed the offset sampling below.
                        if (corridorView_CalculatedLinks.Count > 0)
                        {
                            int index = 0;

                            foreach (var cLink in corridorView_CalculatedLinks)
                            {
                                foreach (Point3d pointBySoe in cLink.PointsBySOE)
                                {
                                    // index counts points across all links, so only the very first
                                    // point seeds the min and max values and every later point can
                                    // only widen them.
                                    if (index == 0)
                                    {
                                        corridorView_MinOffset = pointBySoe.Y;
                                        corridorView_MaxOffset = pointBySoe.Y;
                                        corridorView_MinElevation = pointBySoe.Z;
                                        corridorView_MaxElevation = pointBySoe.Z;
                                    }
                                    else
                                    {
                                        if (pointBySoe.Y < corridorView_MinOffset)
                                        {
                                            corridorView_MinOffset = pointBySoe.Y;
                                        }

                                        if (pointBySoe.Y > corridorView_MaxOffset)
                                        {
                                            corridorView_MaxOffset = pointBySoe.Y;
                                        }

                                        if (pointBySoe.Z < corridorView_MinElevation)
                                        {
                                            corridorView_MinElevation = pointBySoe.Z;
                                        }

                                        if (pointBySoe.Z > corridorView_MaxElevation)
                                        {
                                            corridorView_MaxElevation = pointBySoe.Z;
                                        }
                                    }

                                    index++;
                                    // Offsets are collected by exact double equality, so only
                                    // identical Y values are merged.
                                    if (!uniqueCorridorOffsets.Contains(pointBySoe.Y))
                                    {
                                        uniqueCorridorOffsets.Add(pointBySoe.Y);
                                    }
                                }
                            }

                            // The raw bounds are passed to the viewer helpers, which may adjust
                            // them in place before they are used for the offset grid and world
                            // extents below.
                            CvxViewerTools.CheckViewerMinMaxElevation(ref corridorView_MinElevation, ref corridorView_MaxElevation);
                            CvxViewerTools.CheckAndEqualizeSectionBasedViewerMinMaxOffset(ref corridorView_MinOffset, ref corridorView_MaxOffset);
                        }

                        // The extreme offsets themselves are added so the comparison surface is
                        // sampled at the section's edges as well as at link points.
                        if (!uniqueCorridorOffsets.Contains(corridorView_MinOffset))
                        {
                            uniqueCorridorOffsets.Add(corridorView_MinOffset);
                        }

                        if (!uniqueCorridorOffsets.Contains(corridorView_MaxOffset))
                        {
                            uniqueCorridorOffsets.Add(corridorView_MaxOffset);
                        }

                        // Adds every whole-number offset across 1.5 times the bounds. For example,
                        // bounds of -7.3 and 7.3 give floor(-10.95) = -11 to ceil(10.95) = 11,
                        // which is 23 offsets, minus any already present.
                        for (var i = Math.Floor(corridorView_MinOffset * 1.5); i <= Math.Ceiling(corridorView_MaxOffset * 1.5); i++)
                        {
                            if (!uniqueCorridorOffsets.Contains(i))
                            {
                                uniqueCorridorOffsets.Add(i);
                            }
                        }

                        // Sorting ascending lets the compared ground points run left to right
                        // across the section.
                        uniqueCorridorOffsets.Sort();

                        // The comparison only applies when comparedId opens as a surface; any
                        // other object type leaves corridorView_ComparedPoints empty.
                        if (NetApi.IsValidObjectId(comparedId))
                        {
                            using (Surface mySurface = myTransaction.GetObject(comparedId, OpenMode.ForRead) as Surface)
                            {
                                if (mySurface != null)
                                {
                                    foreach (double offset in uniqueCorridorOffsets)
                                    {
                                        // Each offset is converted to a world XY at this station
                                        // so the surface can be queried there.
                                        Point3d sop = myCorridorBaseline.StationOffsetElevationToXYZ(new Point3d(currentStation, offset, 0d));
                                        try
                                        {
                                            double elevation = mySurface.FindElevationAtXY(sop.X, sop.Y);
                                            // Offsets that fall outside the surface raise
                                            // PointNotOnEntityException and are skipped, so the
                                            // compared profile can have gaps or be empty.
                                            corridorView_ComparedPoints.Add(new Point2d(offset, elevation));
                                        }
                                        catch (PointNotOnEntityException)
                                        {
                                            // ignore exception
                                        }
                                    }
                                }
                            }
                        }

                        // The world positions of the 1.5-times-widened offset extremes, the same
                        // range the offset grid covers, are stored in the picture box's Tag.
                        List<Point3d> worldMinMaxPoints = new List<Point3d>
                        {
                            myCorridorBaseline.StationOffsetElevationToXYZ(new Point3d(currentStation,
                                corridorView_MinOffset * 1.5, 0d)),
                            myCorridorBaseline.StationOffsetElevationToXYZ(new Point3d(currentStation,
                                corridorView_MaxOffset * 1.5, 0d))
                        };
                        pBoxCorridorView.Tag = worldMinMaxPoints;
                    }
                }
            }

            // Reached only when no early return happened; each label shows the default text when
            // no name was found.
            lbCvBaselineName.Text = baselineName;
            lbCvRegionName.Text = regionName;
            lbCvAssemblyName.Text = assemblyName;
        }
        #endregion
    }
}

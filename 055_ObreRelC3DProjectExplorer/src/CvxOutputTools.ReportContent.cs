/*
 * Builds the string rows for report tables from Civil 3D objects of several kinds: corridor
 * baselines, point groups, surfaces, site feature lines, parcels, catchments, pipe networks,
 * pressure networks and sample line groups. Each method first sets its outputs to empty. When the
 * item's UseObjectTable flag and the style's matching column set allow it, the method adds an
 * object-data row. It returns early unless UseSubObjectTable is set, and otherwise fills
 * sub-object rows by switching on SubObjectType. Every database read goes through the caller's
 * Transaction, and every row comes from NetApi detail calls or from ToArray(lStyle) on the wrapper
 * objects those calls return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using ObreRel.C3D.ProjectExplorer;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.DatabaseServices;
using CivilSurface = Autodesk.Civil.DatabaseServices.Surface;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

using Autodesk.AutoCAD.Runtime;

using static ObreRel.C3D.ProjectExplorer.NetApi;
using static ObreRel.C3D.ProjectExplorer.CvxObjectSetUtilities;



namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Returns parallel collections rather than appending to a shared object table. Index i of
        /// regionTableRows and index i of offsetBaselineTableRows describe the same region. When
        /// both the line and point column sets are checked, each reported feature line adds one
        /// entry to subObjectRows and one to subObjectPointRows, so those two lists also line up by
        /// index.
        /// </summary>
        private static void getCorridorBaselineReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, Corridor c3dCorridor, out string[] baselineTableRows, out List<string[]> regionTableRows, out List<List<string[]>> offsetBaselineTableRows, out List<string[]> subObjectRows, out List<List<string[]>> subObjectPointRows)
        {
            // Every output is set to an empty collection before any early return, so callers
            // always receive non-null lists even when the baseline index is invalid or no tables
            // are requested.
            baselineTableRows = [];
            regionTableRows = [];
            offsetBaselineTableRows = [];
            subObjectRows = [];
            subObjectPointRows = [];

            //build filter SubObjectFilterString
            GetObjectSetItemFilterFromCorridor(ts, cvxItem.RawFilterString, out var arrBaselinesAndRegions
                                               , out var baselineIndex, out var baselineRegionIndex, out var offsetBaselineIndex
                                               , out var filterIndex, out var bOnlyBaseline, out var pSetFilter);
                                                        
            //return empty output so we won't end up with an empty borders box
            if (!NetApi.IsValidCorridorBaselineIndex(ts, c3dCorridor, baselineIndex)) { return; }


            // Object Data
            if ((cvxItem.UseObjectTable) && lStyle.CorridorRegionDataColumns.HasCheckedColumns)
            {
                // Indexing Baselines directly depends on the IsValidCorridorBaselineIndex check
                // above having passed; without it an out-of-range filter index would fail here.
                Baseline pBaseline = c3dCorridor.Baselines[baselineIndex];


                //baseline
                baselineTableRows = NetApi.GetCorridorBaselineDetails(ts, c3dCorridor, pBaseline, lStyle, out int baselineId);
                // Null cells are turned into empty strings so the table writer receives only real
                // strings; the baselineId out value is not used further.
                baselineTableRows = replaceNullStringsInRow(baselineTableRows);


                //regions
                foreach (BaselineRegion pBaselineRegion in pBaseline.BaselineRegions) //get all region tables
                {
                    //get region table, replace null values with empty string
                    string[] arrRegionResult = NetApi.GetCorridorRegionDetails(ts, c3dCorridor, pBaseline, pBaselineRegion, lStyle, out int regionId);
                    // Offset baseline rows for this region are gathered into their own list, so
                    // they can be added together with the region row below.
                    List<string[]> offsetBaselineRows = [];
                    //get all its offset baselines 
                    for (int oBasIndex = 0; oBasIndex < pBaselineRegion.OffsetBaselines.Count; oBasIndex++) //baseline regions have offset baselines
                    {
                        OffsetBaseline currOffBas;
                        // Any exception from the indexer skips only that offset baseline, so a
                        // region's offset list can hold fewer rows than OffsetBaselines.Count.
                        try
                        {
                            currOffBas = pBaselineRegion.OffsetBaselines[oBasIndex]; //can be null, so that's why we use try-catch
                        }
                        catch { continue; }

                        string[] arrOffBasResult = GetCorridorOffsetBaselineDetails(ts, c3dCorridor, currOffBas, lStyle, out int offBasId);
                        // Each offset baseline row is null-cleaned just like the region row; the
                        // offBasId out value is discarded.
                        offsetBaselineRows.Add(replaceNullStringsInRow(arrOffBasResult));
                    }

                    // The region row and its offset list are appended in the same iteration, so
                    // the two lists stay index-aligned. A region with no offset baselines still
                    // contributes an empty list.
                    regionTableRows.Add(replaceNullStringsInRow(arrRegionResult));
                    offsetBaselineTableRows.Add(offsetBaselineRows);
                }
            }

            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            // SubObjectType is stored as an int and cast to the corridor enum; a value that
            // matches neither case leaves subObjectRows and subObjectPointRows empty.
            switch ((CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType)
            {
                // Line Data
                case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:

                    // The returned list mixes baseline entries and feature lines, told apart by
                    // IsBaseline. It is restricted by the indices, the baseline/region list and
                    // the filter index derived from the filter string.
                    List<CvxCorridorLine> lineTableList = NetApi.GetCorridorFeatureLinesByBaselineIndex(ts, cvxItem.ObjectId, baselineIndex, baselineRegionIndex
                                                                                                         , offsetBaselineIndex, arrBaselinesAndRegions
                                                                                                         , filterIndex, lStyle, bOnlyBaseline, false);

                    foreach (var flLine in lineTableList)
                    {
                        // A baseline entry is reported only when the filter set bOnlyBaseline, and
                        // is dropped otherwise. Non-baseline lines take the else branch, which
                        // does not check that flag.
                        if (flLine.IsBaseline)
                        {
                            if (bOnlyBaseline) //only add baselines if we want them
                            {
                                if (lStyle.CorridorLineDataColumns.HasCheckedColumns)
                                {
                                    string[] lineRow = replaceNullStringsInRow(flLine.ToArray(lStyle));
                                    // The spread builds a new string array from lineRow, so the
                                    // list holds its own copy of the row.
                                    subObjectRows.Add([.. lineRow]);
                                }

                                if (lStyle.CorridorPointDataColumns.HasCheckedColumns)
                                {
                                    // Baseline points come from a separate query keyed by the
                                    // filter indices rather than by the line object itself.
                                    List<CvxCorridorLinePoint> subObjectPoints = NetApi.GetCorridorBaselinePoints(ts, cvxItem.ObjectId,
                                                                                                                  baselineIndex, baselineRegionIndex,
                                                                                                                  offsetBaselineIndex, lStyle);
                                    List<string[]> pointsRows = [];

                                    if (subObjectPoints.Count > 0)
                                    {
                                        // The compared object is merged into the point list before
                                        // conversion, so anything it sets on the points appears in
                                        // the rows built below. An empty list skips this call
                                        // entirely.
                                        NetApi.AddComparedObjectToCorridorFeatureLinePointsList(ts, cvxItem.ComparedId, subObjectPoints);

                                        foreach (CvxCorridorLinePoint pt in subObjectPoints)
                                        {
                                            pointsRows.Add(pt.ToArray(lStyle));
                                        }
                                    }

                                    // The point list is added even when empty, so each baseline
                                    // row has a matching point entry.
                                    subObjectPointRows.Add(pointsRows);
                                }
                            }
                        }
                        else
                        {
                            if (lStyle.CorridorLineDataColumns.HasCheckedColumns)
                            {
                                string[] lineRow = replaceNullStringsInRow(flLine.ToArray(lStyle));
                                subObjectRows.Add([.. lineRow]);
                            }

                            if (lStyle.CorridorPointDataColumns.HasCheckedColumns)
                            {
                                // Points for an ordinary feature line are found by its
                                // UniqueFeatureLineIndex within the filtered baseline, region and
                                // offset baseline.
                                List<CvxCorridorLinePoint> subObjectPoints = NetApi.GetCorridorFeaturelinePointsListByBaselineAndRegion(ts, cvxItem.ObjectId,
                                                                                                                                        baselineIndex, baselineRegionIndex,
                                                                                                                                        offsetBaselineIndex,
                                                                                                                                        flLine.UniqueFeatureLineIndex, lStyle);
                                List<string[]> pointsRows = [];

                                if (subObjectPoints.Count > 0)
                                {
                                    NetApi.AddComparedObjectToCorridorFeatureLinePointsList(ts, cvxItem.ComparedId, subObjectPoints);

                                    foreach (CvxCorridorLinePoint pt in subObjectPoints)
                                    {
                                        pointsRows.Add(pt.ToArray(lStyle));
                                    }
                                }
                                // An empty pointsRows list is still appended, keeping point
                                // entries aligned with line rows.
                                subObjectPointRows.Add(pointsRows);
                            }
                        }
                    }


                    break;

                // PropertySets
                case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:

                    //property set
                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);


                    break;
            }

            return;
        }
        /// <summary>
        /// Unlike the other object kinds, the property set filter arrives from the caller instead
        /// of being derived from RawFilterString here. The object row is appended to the shared
        /// objectTableContent, which is why it is passed by ref.
        /// </summary>
        private static void getPointGroupReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, ObjectId comparedId, PointGroup c3dPointGroup, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows, CvxPropertySetFilter pSetFilter)
        {
            subObjectRows = [];

            // Object Data
            if (cvxItem.UseObjectTable && lStyle.PointGroupDataColumns.HasCheckedColumns)
            {
                string[] arrResult = NetApi.GetPointGroupProperties(ts, c3dPointGroup, lStyle);
                // The row is null-cleaned and then converted to a List because objectTableContent
                // stores each row as List<string>.
                objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
            }

            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            // SubObjectType is compared as an int against the point group enum values; any other
            // value adds no sub-object rows.
            switch (cvxItem.SubObjectType)
            {
                // CogoPoints		
                case (int)CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:

                    if (lStyle.CogoPointDataColumns.HasCheckedColumns)
                    {
                        // comparedId goes straight into the point query, so compared values are
                        // resolved there rather than merged in afterwards as in the corridor case.
                        var results = NetApi.GetPointGroupPointsList(ts, c3dPointGroup, comparedId, lStyle);

                        foreach (var point in results) { subObjectRows.Add(point.ToArray(lStyle)); }
                    }

                    break;

                // PropertySets
                case (int)CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:

                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
        /// <summary>
        /// The four typed surface arguments only select which query runs. They are tested in the
        /// order TIN, TIN volume, grid, grid volume, and the first non-null one wins. Every query
        /// is then given the untyped mySurface.
        /// </summary>
        private static void getSurfaceReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, CivilSurface mySurface, TinSurface myTinSurface, GridSurface myGridSurface, TinVolumeSurface myTinVolumeSurface, GridVolumeSurface myGridVolumeSurface, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows)
        {
            subObjectRows = [];

            // Get Property Sets Filter
            GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter);


            // Object Data
            if (cvxItem.UseObjectTable && lStyle.SurfaceDataColumns.HasCheckedColumns)
            {
                // The detail queries return a pair whose int array key is not used here; only the
                // string array value becomes the row.
                var rowData = new KeyValuePair<int[], string[]>();

                if (myTinSurface != null)
                {
                    rowData = NetApi.GetTinSurfaceDetailsBySurface(ts, mySurface, lStyle);
                }
                else if (myTinVolumeSurface != null)
                {
                    rowData = NetApi.GetTinVolumeSurfaceDetailsBySurface(ts, mySurface, lStyle);
                }
                else if (myGridSurface != null)
                {
                    rowData = NetApi.GetGridSurfaceDetailsBySurface(ts, mySurface, lStyle);
                }
                else if (myGridVolumeSurface != null)
                {
                    rowData = NetApi.GetGridVolumeSurfaceDetailsBySurface(ts, mySurface, lStyle);
                }

                // The object row is appended to the shared table after null strings are replaced.
                objectTableContent.Add(replaceNullStringsInRow(rowData.Value).ToList());
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            switch (cvxItem.SubObjectType)
            {
                // Triangles/Grids		
                case (int)CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:


                    // Both lists start empty, so the converter chosen below always receives a
                    // non-null list whichever branch ran.
                    var surfaceTrianglesList = new List<CvxSurfaceTriangle>();
                    var surfaceCellsList = new List<CvxSurfaceCell>();

                    //get dictionary
                    if (myTinSurface != null)
                    {
                        // This return leaves the whole method, not just the case, and leaves
                        // subObjectRows empty when no triangle columns are checked.
                        if (!lStyle.SurfaceTriangleDataColumns.HasCheckedColumns)
                        { return; }

                        surfaceTrianglesList = NetApi.GetTinSurfaceTriangleDictionary(ts, mySurface);
                    }
                    else if (myTinVolumeSurface != null)
                    {
                        if (!lStyle.SurfaceTriangleDataColumns.HasCheckedColumns)
                        { return; }
                        // TIN volume surfaces use the same triangle column set and the same row
                        // converter as plain TIN surfaces.
                        surfaceTrianglesList = NetApi.GetTinVolumeSurfaceTriangleDictionary(ts, mySurface);
                    }
                    else if (myGridSurface != null)
                    {
                        if (!lStyle.SurfaceCellDataColumns.HasCheckedColumns)
                        { return; }

                        // Grid and grid volume surfaces are gated by the cell column set instead
                        // of the triangle column set.
                        surfaceCellsList = NetApi.GetGridSurfaceCellDictionary(ts, mySurface);
                    }
                    else if (myGridVolumeSurface != null)
                    {
                        if (!lStyle.SurfaceCellDataColumns.HasCheckedColumns)
                        { return; }
                        surfaceCellsList = NetApi.GetGridVolumeSurfaceCellDictionary(ts, mySurface);
                    }


                    // The surface kind is tested again to pick the converter that matches the list
                    // filled above; if no typed surface is set, both lists stay empty and no rows
                    // are produced.
                    if (myTinSurface != null || myTinVolumeSurface != null)
                    {
                        subObjectRows = getTinSurfaceReportContent(surfaceTrianglesList, lStyle);
                    }
                    else if (myGridSurface != null || myGridVolumeSurface != null)
                    {
                        subObjectRows = getGridSurfaceReportContent(surfaceCellsList, lStyle);
                    }

                    break;


                // PropertySets
                case (int)CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:

                    // Property set rows replace subObjectRows, using the filter derived from the
                    // item's raw filter string at the top of the method.
                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
        /// <summary>
        /// Converts each triangle to one row in list order; an empty list yields an empty result.
        /// </summary>
        private static List<string[]> getTinSurfaceReportContent(List<CvxSurfaceTriangle> local_surfaceTrianglesList, LayoutStyle lStyle)
        {
            var tableRows = new List<string[]>();

            foreach (var row in local_surfaceTrianglesList)
            {
                tableRows.Add(row.ToArray(lStyle));
            }

            return tableRows;
        }
        /// <summary>
        /// Converts each grid cell to one row in list order; an empty list yields an empty result.
        /// </summary>
        private static List<string[]> getGridSurfaceReportContent(List<CvxSurfaceCell> local_surfaceCellsList, LayoutStyle lStyle)
        {
            var tableRows = new List<string[]>();

            foreach (var row in local_surfaceCellsList)
            {
                tableRows.Add(row.ToArray(lStyle));
            }

            return tableRows;
        }
        /// <summary>
        /// The site feature line's site name is looked up first because the details query takes it
        /// as an input alongside the object id.
        /// </summary>
        private static void getSiteFeatureLineReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, ObjectId comparedId, FeatureLine myFeatureLine, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows)
        {
            subObjectRows = [];

            // Get Property Sets Filter
            GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter);


            // Object Data
            if (cvxItem.UseObjectTable && lStyle.SiteFeatureLineDataColumns.HasCheckedColumns)
            {
                // The style's GenericLabelNone text is passed into the site-name lookup.
                var flSiteName = NetApi.GetSiteFeaturelineSiteName(ts, myFeatureLine, lStyle.GenericLabelNone);
                // Both extra out values from the details query are discarded.
                string[] arrResult = NetApi.GetSiteFeatureLineDetailsByObjectId(ts, cvxItem.ObjectId, flSiteName, out _, out _, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            switch (cvxItem.SubObjectType)
            {
                // Points		
                case (int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:

                    // Returning here exits the method with empty sub-object rows when no point
                    // columns are checked.
                    if (!lStyle.SiteFeatureLinePointDataColumns.HasCheckedColumns) { return; }

                    // comparedId is handed to the point query, so compared values arrive already
                    // attached to the returned points.
                    var results = NetApi.GetSiteFeaturelinePointsByFeatureLineId(ts, cvxItem.ObjectId, lStyle, comparedId);

                    foreach (var point in results) { subObjectRows.Add(point.ToArray(lStyle)); }


                    break;


                // PropertySets
                case (int)CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:

                    //property set
                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
        /// <summary>
        /// Follows the same object-then-sub-object pattern as the feature line method, but resolves
        /// the parent site name through ComApi rather than NetApi.
        /// </summary>
        private static void getParcelReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, ObjectId comparedId, Parcel myParcel, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows)
        {
            subObjectRows = [];

            // Get Property Sets Filter
            GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter);



            // Object Data
            if (cvxItem.UseObjectTable && lStyle.ParcelDataColumns.HasCheckedColumns)
            {
                var parentSiteName = ComApi.GetParcelSiteName(myParcel);
                // Both extra out values from the parcel details query are discarded.
                string[] arrResult = NetApi.GetSiteParcelDetailsByObjectId(ts, cvxItem.ObjectId, parentSiteName, out _, out _, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            switch (cvxItem.SubObjectType)
            {
                // Segments		
                case (int)CvxObjectSetItemSubObjectTypeForParcels.Segments:

                    // Returning here exits the method with empty sub-object rows when no segment
                    // columns are checked.
                    if (!lStyle.ParcelSegmentDataColumns.HasCheckedColumns) { return; }

                    // Each returned entry becomes one segment row through ToArray; comparedId is
                    // passed into the query.
                    var results = NetApi.GetSiteParcelPointsDictionary(ts, cvxItem.ObjectId, lStyle, comparedId);

                    foreach (var point in results) { subObjectRows.Add(point.ToArray(lStyle)); }


                    break;


                // PropertySets
                case (int)CvxObjectSetItemSubObjectTypeForParcels.PropertySets:

                    //property set
                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
        /// <summary>
        /// The object table for catchments is gated by CatchmentDataColumns. Flow path segments and
        /// boundary points each depend on their own column set.
        /// </summary>
        private static void getCatchmentReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, Catchment c3dCatchment, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows)
        {
            // Starts empty so every early return yields an empty, non-null list.
            subObjectRows = [];

            // Get Property Sets Filter
            GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter);


            // Object Data
            if (cvxItem.UseObjectTable && lStyle.CatchmentDataColumns.HasCheckedColumns)
            {
                // The parent catchment group name is resolved first and then passed into the
                // details query with the catchment itself.
                var parentCatchmentGroupName = NetApi.GetCatchmentGroupNameFromCatchment(ts, c3dCatchment, lStyle);
                string[] arrResult = NetApi.GetCatchmentDetails(ts, parentCatchmentGroupName, c3dCatchment, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            switch (cvxItem.SubObjectType)
            {

                // FlowPathSegments		
                case (int)CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:

                    if (!lStyle.CatchmentFlowSegmentDataColumns.HasCheckedColumns) { return; }

                    // The flow segment query takes only the object id, with no style or compared
                    // object; column selection happens in ToArray(lStyle).
                    var results = NetApi.GetCatchmentFlowSegments(ts, cvxItem.ObjectId);

                    foreach (var row in results) { subObjectRows.Add(row.ToArray(lStyle)); }

                    break;


                // Boundaries		
                case (int)CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:

                    if (!lStyle.CatchmentBoundaryDataColumns.HasCheckedColumns) { return; }

                    // The boundary point query likewise takes only the object id; the style is
                    // applied per row.
                    var results2 = NetApi.GetCatchmentBoundaryPoints(ts, cvxItem.ObjectId);

                    foreach (var row in results2) { subObjectRows.Add(row.ToArray(lStyle)); }

                    break;


                // PropertySets
                case (int)CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:

                    // Property set rows replace subObjectRows using the filter derived at the top
                    // of the method.
                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
        /// <summary>
        /// Three outputs keep structures, pipes and the remaining kinds (pipe runs or property
        /// sets) in separate tables. The property set filter, the run endpoints and the compared
        /// object are all supplied by the caller.
        /// </summary>
        private static void getPipeNetworkReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, Network myPipeNetwork, ObjectId startId, ObjectId endId, CvxPropertySetFilter pSetFilter, ObjectId comparedId, ref List<List<string>> objectTableContent, out List<string[]> subObjectStructuresRows, out List<string[]> subObjectPipesRows, out List<string[]> subObjectOtherRows)
        {
            subObjectStructuresRows = [];
            subObjectPipesRows = [];
            subObjectOtherRows = [];

            // The part families lookup runs before any gate, so it is fetched even when no table
            // is requested. It is shared by the structure, pipe and pipe run queries.
            Dictionary<string, string> pPartFamiliesDict = NetApi.GetPartFamiliesFromPipeNetworkPartsList(ts, myPipeNetwork);


            // Object Data
            if (cvxItem.UseObjectTable && lStyle.PipeNetworkDataColumns.HasCheckedColumns)
            {
                // The network row is looked up by the item's object id and appended to the shared
                // object table.
                string[] arrResult = NetApi.GetPipeNetworkDetailsByObjectId(ts, cvxItem.ObjectId, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            // Both Structures and Pipes		
            if ((cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes)
            || (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures))
            {
                // The StructuresAndPipes value satisfies both this test and the pipe test below,
                // so both lists are filled for that choice.
                if (lStyle.StructureDataColumns.HasCheckedColumns)
                {
                    var results = NetApi.GetStructureCollectionDetailsByNetworkObjectId(ts, pPartFamiliesDict, lStyle, cvxItem.ObjectId);

                    foreach (CvxStructure pStructure in results) { subObjectStructuresRows.Add(pStructure.ToArray(lStyle)); }
                }
            }


            // Pipes are gated by the gravity pipe column set; with Structures alone this block is
            // skipped.
            if ((cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes)
            || (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes))
            {
                if (lStyle.GravityPipeDataColumns.HasCheckedColumns)
                {
                    var results = NetApi.GetPipeCollectionDetailsByNetworkObjectId(ts, pPartFamiliesDict, lStyle, cvxItem.ObjectId);

                    foreach (CvxPipe pPipe in results) { subObjectPipesRows.Add(pPipe.ToArray(lStyle)); }
                }
            }


            // PipeRuns
            if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun)
            {
                // Returning here exits the method when no pipe run columns are checked, leaving
                // subObjectOtherRows empty.
                if (!lStyle.GravityPipeRunDataColumns.HasCheckedColumns) { return; }
                // A pipe run needs both endpoints; if either id is not valid, no run rows are
                // produced.
                if (!(NetApi.IsValidObjectId(startId) && NetApi.IsValidObjectId(endId))) { return; }

                double dPathLength = 0;
                // dPathLength is passed by ref to the path query but is not read afterwards. Only
                // the returned id list feeds the detail query.
                List<ObjectId> pipePath = NetApi.SetPipeNetworkPipeRunPath(ts, startId, endId, ref dPathLength);

                // Sample points are computed along the resolved pipe path, with the compared
                // object and the part families supplied.
                var results = NetApi.GetPipeNetworkPipeRunDetails(ts, cvxItem.ObjectId, pipePath, comparedId, pPartFamiliesDict, lStyle);

                foreach (CvxPipeRunSamplePoint pPipeRunSample in results) { subObjectOtherRows.Add(pPipeRunSample.ToArray(lStyle)); }
            }


            if (cvxItem.SubObjectType == (int)CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets)
            {
                // Property set rows go into subObjectOtherRows, the same output used for pipe
                // runs, replacing its content.
                subObjectOtherRows = getPropertySetReportContent(ts, cvxItem
                                                                         , pSetFilter, lStyle);
            }
        }
        /// <summary>
        /// alignmentId is used only by the pipe run sample case, and the property set filter comes
        /// from the caller.
        /// </summary>
        private static void getPressureNetworkReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, PressurePipeNetwork c3dNetwork, ObjectId comparedId, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows, CvxPropertySetFilter pSetFilter, ObjectId alignmentId)
        {
            subObjectRows = [];


            // Object Data
            if (cvxItem.UseObjectTable && lStyle.PressureNetworkDataColumns.HasCheckedColumns)
            {
                // The details query takes the network object itself rather than its id.
                string[] arrResult = NetApi.GetPressureNetworkDetailsByObjectId(ts, c3dNetwork, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            switch (cvxItem.SubObjectType)
            {
                case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:


                    // Each sub-object case returns from the whole method when its column set has
                    // nothing checked, leaving subObjectRows empty.
                    if (!lStyle.PressurePipeDataColumns.HasCheckedColumns) { return; }

                    // Pipe rows are queried by the item's object id, with column selection applied
                    // per row by ToArray.
                    var pipes = NetApi.GetPressurePipesByNetworkId(ts, cvxItem.ObjectId, lStyle);

                    foreach (CvxPressurePipe row in pipes) { subObjectRows.Add(row.ToArray(lStyle)); }
                    break;


                case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:


                    if (!lStyle.PressureFittingDataColumns.HasCheckedColumns) { return; }

                    // Fittings follow the same pattern, gated by the fitting column set.
                    var fittings = NetApi.GetPressureFittingsByNetworkId(ts, cvxItem.ObjectId, lStyle);

                    foreach (CvxPressureFitting row in fittings) { subObjectRows.Add(row.ToArray(lStyle)); }
                    break;


                case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:


                    if (!lStyle.PressureAppurtenanceDataColumns.HasCheckedColumns) { return; }

                    // Appurtenances follow the same pattern, gated by the appurtenance column set.
                    var appurtenances = NetApi.GetPressureAppurtenancesByNetworkId(ts, cvxItem.ObjectId, lStyle);

                    foreach (CvxPressureAppurtenance row in appurtenances) { subObjectRows.Add(row.ToArray(lStyle)); }
                    break;


                case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:

                    if (!lStyle.PressurePipeRunDataColumns.HasCheckedColumns) { return; }

                    // Pipe run samples are measured against alignmentId and merged with the
                    // compared object; the extra out value is discarded.
                    var pipeRunSamplePoints = NetApi.GetPressurePipeRunSamplePointsByNetworkId(ts, cvxItem.ObjectId, alignmentId
                                                            , comparedId, lStyle, out _);

                    foreach (CvxPressurePipeRunSample row in pipeRunSamplePoints) { subObjectRows.Add(row.ToArray(lStyle)); }
                    break;




                case (int)CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:


                    //property set
                    subObjectRows = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
        /// <summary>
        /// subObjectSampleLineSections has three levels: one entry per reported sample line, within
        /// it one list per section-point group, and within that one row per point.
        /// </summary>
        private static void getSampleLineGroupReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Transaction ts, SampleLineGroup c3dSampleLineGroup, ObjectId comparedId, ref List<List<string>> objectTableContent, out List<string[]> subObjectContent, out List<List<List<string[]>>> subObjectSampleLineSections)
        {
            subObjectContent = [];
            subObjectSampleLineSections = [];

            // Get Sample Line Group Property Set Filter
            GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out var pSetFilter);


            // Object Data
            if (cvxItem.UseObjectTable && lStyle.SampleLineGroupDataColumns.HasCheckedColumns)
            {
                // The using block disposes the parent alignment object once the group row has been
                // built.
                using (var parentAlignment = NetApi.GetSampleLineGroupParentAlignment(ts, c3dSampleLineGroup))
                {
                    string[] arrResult = NetApi.GetSampleLineGroupProperties(ts, parentAlignment,
                                                                             c3dSampleLineGroup, lStyle);
                    objectTableContent.Add(replaceNullStringsInRow(arrResult).ToList());
                }
            }


            //return if we do not want sub-object data
            if (!cvxItem.UseSubObjectTable) { return; }


            switch (cvxItem.SubObjectType)
            {

                // SampleLines		
                case (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:

                    // Each entry pairs a sample line's ObjectId with its already built details
                    // row.
                    var results = NetApi.GetSampleLineCollectionDetailsBySampleLineGroup(ts, c3dSampleLineGroup, lStyle);

                    foreach (var kv in results)
                    {
                        ObjectId sampleLineId = kv.Key;

                        // The line row and its sections entry are gated by different column sets,
                        // so the two outputs stay index-aligned only when both are checked.
                        if (lStyle.SampleLineDataColumns.HasCheckedColumns) { subObjectContent.Add(replaceNullStringsInRow(kv.Value)); } //add sample line


                        if (lStyle.SampleLinePointDataColumns.HasCheckedColumns)
                        {
                            var sampleLineSections = new List<List<string[]>>();

                            //get all sample line table points grouped by their connection index in a KeyValue Pair
                            foreach (var kv2 in NetApi.GetSectionPointsCollectionBySampleLineObjectId(ts, sampleLineId))
                            {
                                // Each group holds the section points that share one connection
                                // index.
                                List<CvxSampleLineSectionPoint> lineTablePointsList = kv2.Value;

                                if (lineTablePointsList.Count > 0) //only add to result if section point collection contains any points
                                {
                                    // The compared object is merged into the points before
                                    // conversion, so its values appear in the rows built below.
                                    NetApi.AddComparedObjectToSampleLinePointsList(ts, comparedId, lineTablePointsList);

                                    var sectionPoints = new List<string[]>();
                                    foreach (CvxSampleLineSectionPoint linePoint in lineTablePointsList)
                                    {
                                        sectionPoints.Add(linePoint.ToArray(lStyle));
                                    }
                                    sampleLineSections.Add(sectionPoints);
                                }
                            }

                            // The sections list is added even when every group was empty, so the
                            // sample line still has an entry at its position.
                            subObjectSampleLineSections.Add(sampleLineSections);

                        }
                    }


                    break;


                // PropertySets
                case (int)CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:

                    // Property set rows replace subObjectContent and leave
                    // subObjectSampleLineSections empty.
                    subObjectContent = getPropertySetReportContent(ts, cvxItem
                    , pSetFilter, lStyle);

                    break;
            }

            return;
        }
    }
}

/*
 * Turns the rows a user has selected in the explorer's list views into viewport feedback in the
 * active drawing. That feedback is either temporary markers and hatches, or highlighting of real
 * drawing objects, and the same selections can also be resolved into point or ObjectId lists.
 * Every dispatcher reads the list view's content type, then checks whether the view is
 * lvObjectSetItemDetails to choose between the paired _forObjectSets and _forMainUI caches. All
 * marker-based paths share the form's transientViewportMarkers collection and the preference's
 * contextual highlight colour. GetSelectedPointsByContentType and GetSelectedIdsByContentType
 * build lists from the same selections, and DoPanOrZoomToPointsList pans or zooms to a point list
 * under a document lock.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System.Windows.Forms;

using DB = Autodesk.AutoCAD.DatabaseServices;
using AEC = Autodesk.Aec.DatabaseServices;
using AECPROPDATA = Autodesk.Aec.PropertyData.DatabaseServices;
using CADAPPSERV = Autodesk.AutoCAD.ApplicationServices;
using CIVILDB = Autodesk.Civil.DatabaseServices;
using SYSTEM = System;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// THIS METHOD IS USED BY THE MAIN VIRTUAL LIST_VIEW for varying content types!!
        /// 
        /// If there is only going to be one type of content for a list view, then there needs to be a
        /// corresponding private method as pre-existing, to handle it, as invoked from
        /// ListView_ViewportContextualHighlighting_HandleKeyDownOrKeyUp
        /// </summary>
        private void controlViewportHighlightingForVirtualListViewItems(ListView listView, bool isKeyDown)
        {
            // The cast unboxes Tag, so each list view routed here must already carry a
            // CvxListViewContentType in its Tag. A null Tag or a Tag of another type throws rather
            // than falling through. Every branch below ends the method, so at most one handler
            // runs per key event. A content type with no branch leaves the viewport untouched.
            CvxListViewContentType listViewType = (CvxListViewContentType)listView.Tag;
            // Station samples are drawn as transient markers, not as highlighted drawing objects.
            // The key-down flag is forwarded as the highlight state, so the same call serves key
            // down (true) and key up (false) against the shared transientViewportMarkers
            // collection.
            if (listViewType == CvxListViewContentType.AlignmentStationSamples)
            {
                // Comparing the list view instance lets one dispatcher serve both the object-set
                // details view and the main UI view with the same content type. Only the sample
                // dictionary handed over differs between the two calls.
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualStationSample(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        samplesDict: alignmentStationSamples_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    // Main UI counterpart: same marker collection and colour, with
                    // alignmentStationSamples_forMainUI as the source instead of the object-set
                    // cache.
                    CvxListViewTools.HighlightByVirtualStationSample(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        samplesDict: alignmentStationSamples_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                // Returning here keeps the later type checks from running. Every branch except the
                // final one ends the same way.
                return;
            }
            // Alignment entities, alignment PIs, profile entities and profile PVIs go to helpers
            // that receive only the list view and the key flag, with no per-view cache. Both list
            // views therefore take the same call for these types.
            if (listViewType == CvxListViewContentType.AlignmentDesignEntities)
            {
                // HighlightViewportByAlignmentEntities takes the same two arguments as the other
                // single-type helpers in this dispatcher.
                HighlightViewportByAlignmentEntities(listView, isKeyDown);
                return;
            }
            if (listViewType == CvxListViewContentType.AlignmentDesignPIs)
            {
                // Resolved to points by getAlignmentDesignPIPointsFromSelectedItems inside the
                // helper and marked with the contextual colour.
                HighlightViewportByAlignmentPIs(listView, isKeyDown);
                return;
            }
            if (listViewType == CvxListViewContentType.ProfileDesignEntities)
            {
                // The helper reads profile entity points from the selected items and marks them
                // only when at least one point comes back.
                HighlightViewportByProfileEntities(listView, isKeyDown);
                return;
            }
            if (listViewType == CvxListViewContentType.ProfileDesignPVIs)
            {
                // Same shape as the profile entity case, with PVI points from
                // getProfileDesignPVIPointsFromSelectedItems.
                HighlightViewportByProfilePVIs(listView, isKeyDown);
                return;
            }
            if (listViewType == CvxListViewContentType.SuperelevationCriticalStations)
            {
                // Superelevation critical stations, like the cant curves below, become a flat
                // point collection that is marked through
                // NetApi.HighlightViewportByPoint3dCollection.
                HighlightViewportBySuperelevationStations(listView, isKeyDown);
                return;
            }
            if (listViewType == CvxListViewContentType.CantCurves)
            {
                // The helper gathers cant curve points from the selected items alone, so neither
                // list view needs a cache for this type.
                HighlightViewportByCANTCurves(listView, isKeyDown);
                return;
            }
            // Corridor references stand for real drawing objects, so this path highlights by
            // ObjectId rather than by markers. Neither transientViewportMarkers nor the highlight
            // colour is passed. The ObjectId list is built from the view's region cache before the
            // highlight state is applied.
            if (listViewType == CvxListViewContentType.AssemblyCorridorRefs)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    // The object-set cache of assembly-associated corridor regions supplies the
                    // ObjectIds for the rows selected in the details view.
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedCorridorRegions(listView, assemblyAssociatedCorridorRegions_forObjectSets), isKeyDown);
                }
                else
                {
                    // Main UI path: same conversion and highlight, with the main UI region cache.
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedCorridorRegions(listView, assemblyAssociatedCorridorRegions_forMainUI), isKeyDown);
                }
                return;
            }
            // Same ObjectId path as the assembly case, using the base subassembly corridor region
            // caches instead.
            if (listViewType == CvxListViewContentType.BaseSubassemblyCorridorRefs)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedCorridorRegions(listView, baseSubassemblyCorridorRegions_forObjectSets), isKeyDown);
                }
                else
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedCorridorRegions(listView, baseSubassemblyCorridorRegions_forMainUI), isKeyDown);
                }
                return;
            }
            // Feature lines are drawn as temporary polylines. The helper picks the cache per view,
            // as the inline branches here do.
            if (listViewType == CvxListViewContentType.CorridorFeatureLines)
            {
                HighlightViewportByCorridorFeaturelines(listView, isKeyDown);
                return;
            }
            // Only the main UI view produces feature line point markers; the helper returns early
            // for the object-set details view.
            if (listViewType == CvxListViewContentType.CorridorFeatureLinePoints)
            {
                HighlightViewportByCorridorFeaturelinePoints(listView, isKeyDown);
                return;
            }
            // Site feature line points, parcel segments, catchment boundary points, COGO points
            // and both pipe run sample types all follow the same marker pattern. Each picks the
            // view's cache, then draws into the shared marker collection in the contextual colour.
            if (listViewType == CvxListViewContentType.SiteFeatureLinePoints)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    // The point list from the object-set cache is passed as pointsList; every
                    // other argument matches the main UI call.
                    CvxListViewTools.HighlightByVirtualSiteFeatureLinePoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        pointsList: siteFeatureLinePoints_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualSiteFeatureLinePoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        pointsList: siteFeatureLinePoints_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                return;
            }
            // Parcel segments use the same marker helper shape, with segment lists in place of
            // point lists.
            if (listViewType == CvxListViewContentType.ParcelSegments)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualParcelSegment(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        segmentsList: siteParcelSegments_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualParcelSegment(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        segmentsList: siteParcelSegments_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                return;
            }
            // Catchment boundary points are marked from the view's boundary point list.
            if (listViewType == CvxListViewContentType.CatchmentBoundaries)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualCatchmentBdryPoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        pointsList: catchmentBdryPoints_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualCatchmentBdryPoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        pointsList: catchmentBdryPoints_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                return;
            }
            // Surface triangles and cells are shown as hatched faces, not point markers. Face size
            // is fixed inside each helper.
            if (listViewType == CvxListViewContentType.SurfaceTriangles)
            {
                HighlightViewportBySurfaceTriangles(listView, isKeyDown);
                return;
            }
            if (listViewType == CvxListViewContentType.SurfaceCells)
            {
                HighlightViewportBySurfaceCells(listView, isKeyDown);
                return;
            }
            // COGO points are marked as virtual points here. GetSelectedIdsByContentType resolves
            // the same content type to ObjectIds instead.
            if (listViewType == CvxListViewContentType.CogoPoints)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualCogoPoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        pointsList: cogoPoints_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualCogoPoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        pointsList: cogoPoints_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                return;
            }
            // Structures, pipes, pressure pipes, pressure fittings and appurtenances resolve
            // selected rows to ObjectIds from the matching cache. The objects themselves are then
            // highlighted, with no markers involved.
            if (listViewType == CvxListViewContentType.Structures)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedStructures(listView, structures_forObjectSets), isKeyDown);
                }
                else
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedStructures(listView, structures_forMainUI), isKeyDown);
                }
                return;
            }
            if (listViewType == CvxListViewContentType.Pipes)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPipes(listView, pipes_forObjectSets), isKeyDown);
                }
                else
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPipes(listView, pipes_forMainUI), isKeyDown);
                }
                return;
            }
            // Gravity pipe run samples are keyed by dictionary, like station samples, and marked
            // in the contextual colour.
            if (listViewType == CvxListViewContentType.PipeRunPointSamples)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualPipeRunSamplePoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        samplesDict: pipeRunSamples_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualPipeRunSamplePoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        samplesDict: pipeRunSamples_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                return;
            }
            if (listViewType == CvxListViewContentType.PressurePipes)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPressurePipes(listView, pressurePipes_forObjectSets), isKeyDown);
                }
                else
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPressurePipes(listView, pressurePipes_forMainUI), isKeyDown);
                }
                return;
            }
            if (listViewType == CvxListViewContentType.PressureFittings)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPressureFittings(listView, pressureFittings_forObjectSets), isKeyDown);
                }
                else
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPressureFittings(listView, pressureFittings_forMainUI), isKeyDown);
                }
                return;
            }
            if (listViewType == CvxListViewContentType.PressureAppurtenances)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPressureAppurtenances(listView, pressureAppurtenances_forObjectSets), isKeyDown);
                }
                else
                {
                    CvxListViewTools.HighlightByObjectIdList(getObjectIdListFromSelectedPressureAppurtenances(listView, pressureAppurtenances_forMainUI), isKeyDown);
                }
                return;
            }
            // Pressure pipe run samples mirror the gravity pipe run case with their own
            // dictionaries and helper.
            if (listViewType == CvxListViewContentType.PressurePipeRunSamples)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualPressurePipeRunSamplePoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        samplesDict: pressurePipeRunSamples_forObjectSets,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualPressurePipeRunSamplePoint(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        myDbObjects: transientViewportMarkers,
                        samplesDict: pressurePipeRunSamples_forMainUI,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
                return;
            }
            // Section points have only a main UI cache, and the helper ignores the object-set
            // details view.
            if (listViewType == CvxListViewContentType.SampleLineSectionPoints)
            {
                HighlightViewportBySampleLineSectionPoints(listView, isKeyDown);
                return;
            }
            // Block references take no marker collection or colour, so nothing is added to
            // transientViewportMarkers for them. No return follows because this is the final check
            // and the method ends anyway.
            if (listViewType == CvxListViewContentType.BlockReferences)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    CvxListViewTools.HighlightByVirtualBlockReference(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        blocksList: blockReferences_forObjectSets);
                }
                else
                {
                    CvxListViewTools.HighlightByVirtualBlockReference(
                        listView: listView,
                        highlightStatus: isKeyDown,
                        blocksList: blockReferences_forMainUI);
                }
            }
        }

        /// <summary>
        /// Marks the points derived from the selected cant curve rows, using the shared marker
        /// collection and the preference colour.
        /// </summary>
        private void HighlightViewportByCANTCurves(ListView listView, bool isKeyDown)
        {
            // Works on whichever drawing is active in the MDI when the event arrives, not on a
            // drawing bound to the form.
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            // The transaction stays open while points are gathered and is disposed without Commit,
            // which in AutoCAD aborts it, so it only frames reads. Every highlight helper below
            // uses this same pattern.
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                Point3dCollection col = getCantCurvePointsFromSelectedItems(listView);
                // An empty result makes no marker call at all. On key down or key up alike, the
                // markers already in transientViewportMarkers are then left as they were.
                if (col.Count > 0)
                {
                    NetApi.HighlightViewportByPoint3dCollection(
                        myPoints: col,
                        myHighlightState: isKeyDown,
                        markers: transientViewportMarkers,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
            }
        }

        /// <summary>
        /// Highlights selected corridor feature lines as temporary polylines drawn from point
        /// collections taken from the view's corridor line cache.
        /// </summary>
        private void HighlightViewportByCorridorFeaturelines(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                // Each view reads only its own corridor line cache, so indices selected in one
                // view are never applied to the other view's data here.
                if (listView == lvObjectSetItemDetails)
                {
                    List<Point3dCollection> p3dcList = getCorridorFeatureLineSegmentsFromSelectedIndices(listView, corridorLines_forObjectSets);
                    // The outer list's Count decides whether a call is made. A list that holds
                    // only empty collections still reaches NetApi.HighlightViewportByPolylines.
                    if (p3dcList.Count > 0)
                    {
                        NetApi.HighlightViewportByPolylines(
                            pointCollectionList: p3dcList,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
                else
                {
                    // Main UI path; the marker and colour arguments match the object-set call.
                    List<Point3dCollection> p3dcList = getCorridorFeatureLineSegmentsFromSelectedIndices(listView, corridorLines_forMainUI);
                    if (p3dcList.Count > 0)
                    {
                        NetApi.HighlightViewportByPolylines(
                            pointCollectionList: p3dcList,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Marks selected corridor feature line points, but only when the rows come from the main
        /// UI view.
        /// </summary>
        private void HighlightViewportByCorridorFeaturelinePoints(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                if (listView == lvObjectSetItemDetails)
                {
                    // Returning inside the using still disposes the transaction, so the early exit
                    // for the object-set view leaves nothing open.
                    return;
                }
                else
                {
                    // getCorridorFeatureLinePointsFromSelectedItems takes no cache argument, so
                    // the main UI view's own selected items supply the points.
                    Point3dCollection col = getCorridorFeatureLinePointsFromSelectedItems(listView);
                    if (col.Count > 0)
                    {
                        NetApi.HighlightViewportByPoint3dCollection(
                            myPoints: col,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Hatches the selected surface triangles. The collection is flat, and vertsPerFace: 3
        /// groups it into faces, so two selected triangles arrive as six points and become two
        /// hatched faces.
        /// </summary>
        private void HighlightViewportBySurfaceTriangles(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                // The view decides which triangle cache the selected indices refer to; the hatch
                // settings are identical in both branches.
                if (listView == lvObjectSetItemDetails)
                {
                    Point3dCollection col = getTrianglePointsFromSelectedIndices(listView, surfaceTriangles_forObjectSets);
                    // With no selected triangles the hatch call is skipped, and existing markers
                    // stay in place.
                    if (col.Count > 0)
                    {
                        NetApi.HighlightViewportWithHatchingToPoint3dCollection(
                            myPoints: col,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            vertsPerFace: 3,
                            highlightColor: preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
                else
                {
                    Point3dCollection col = getTrianglePointsFromSelectedIndices(listView, surfaceTriangles_forMainUI);
                    if (col.Count > 0)
                    {
                        NetApi.HighlightViewportWithHatchingToPoint3dCollection(
                            myPoints: col,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            vertsPerFace: 3,
                            highlightColor: preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Hatches the selected surface cells. vertsPerFace: 4 groups the flat collection in fours,
        /// so three selected cells arrive as twelve points and become three faces.
        /// </summary>
        private void HighlightViewportBySurfaceCells(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                if (listView == lvObjectSetItemDetails)
                {
                    // Cell points come from the view's own cell cache; the object-set and main UI
                    // caches are never mixed.
                    Point3dCollection col = getCellPointsFromSelectedIndices(listView, surfaceCells_forObjectSets);
                    if (col.Count > 0)
                    {
                        NetApi.HighlightViewportWithHatchingToPoint3dCollection(
                            myPoints: col,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            vertsPerFace: 4,
                            highlightColor: preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
                else
                {
                    Point3dCollection col = getCellPointsFromSelectedIndices(listView, surfaceCells_forMainUI);
                    if (col.Count > 0)
                    {
                        NetApi.HighlightViewportWithHatchingToPoint3dCollection(
                            myPoints: col,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            vertsPerFace: 4,
                            highlightColor: preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the selected sample line section points, but only for the main UI view.
        /// </summary>
        private void HighlightViewportBySampleLineSectionPoints(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                if (listView == lvObjectSetItemDetails)
                {
                    // There is no object-set cache for section points, so the details view gets no
                    // markers. The transaction is disposed on the way out.
                    return;
                }
                else
                {
                    // sampleLineSectionPoints_forMainUI is the only section point cache read
                    // anywhere in these methods.
                    Point3dCollection col = getSampleLineSectionPointsFromSelectedIndices(listView, sampleLineSectionPoints_forMainUI);
                    if (col.Count > 0)
                    {
                        NetApi.HighlightViewportByPoint3dCollection(
                            myPoints: col,
                            myHighlightState: isKeyDown,
                            markers: transientViewportMarkers,
                            highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the points of the selected superelevation critical stations, built from the
        /// selected items without a per-view cache.
        /// </summary>
        private void HighlightViewportBySuperelevationStations(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                Point3dCollection col = getSuperelevationCriticalStationPointsFromSelectedItems(listView);
                if (col.Count > 0)
                {
                    NetApi.HighlightViewportByPoint3dCollection(
                        myPoints: col,
                        myHighlightState: isKeyDown,
                        markers: transientViewportMarkers,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
            }
        }

        /// <summary>
        /// Marks the selected profile PVIs, using the same read-only transaction and empty-result
        /// guard as the other point helpers.
        /// </summary>
        private void HighlightViewportByProfilePVIs(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                Point3dCollection col = getProfileDesignPVIPointsFromSelectedItems(listView);
                if (col.Count > 0)
                {
                    NetApi.HighlightViewportByPoint3dCollection(
                        myPoints: col,
                        myHighlightState: isKeyDown,
                        markers: transientViewportMarkers,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
            }
        }

        /// <summary>
        /// Marks the points of the selected profile design entities; an empty result leaves the
        /// viewport as it is.
        /// </summary>
        private void HighlightViewportByProfileEntities(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                Point3dCollection col = getProfileDesignEntityPointsFromSelectedItems(listView);
                if (col.Count > 0)
                {
                    NetApi.HighlightViewportByPoint3dCollection(
                        myPoints: col,
                        myHighlightState: isKeyDown,
                        markers: transientViewportMarkers,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
            }
        }

        /// <summary>
        /// Marks the selected alignment PIs. The dispatcher and GetSelectedPointsByContentType both
        /// use getAlignmentDesignPIPointsFromSelectedItems for this type.
        /// </summary>
        private void HighlightViewportByAlignmentPIs(ListView listView, bool isKeyDown)
        {
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
            {
                Point3dCollection col = getAlignmentDesignPIPointsFromSelectedItems(listView);
                if (col.Count > 0)
                {
                    NetApi.HighlightViewportByPoint3dCollection(
                        myPoints: col,
                        myHighlightState: isKeyDown,
                        markers: transientViewportMarkers,
                        highlightColor: this.preferencesStyle.ContextualHighlightColor.Color);
                }
            }
        }

        /// <summary>
        /// THIS METHOD IS USED BY THE MAIN VIRTUAL LIST_VIEW for varying content types!!
        /// 
        /// If there is only going to be one type of content for a list view, then there needs to be a
        /// corresponding private method as pre-existing, to handle it, as invoked from
        /// ListView_ViewportContextualHighlighting_HandleKeyDownOrKeyUp
        /// </summary>
        /// <returns>point3d list</returns>
        private List<Point3d> GetSelectedPointsByContentType(ListView listView, CvxListViewContentType contentType)
        {
            // Filled only at the end, by copying from points, so each branch just has to assign
            // one Point3dCollection.
            List<Point3d> pointsList = new List<Point3d>();
            // Starting from an empty collection means an unmatched content type, or section points
            // on the object-set view, produces an empty list rather than a failure.
            Point3dCollection points = new Point3dCollection();
            // Only content types whose selection maps to coordinates appear here. Corridor
            // references, COGO points, structures, pipes and pressure network parts are absent and
            // yield an empty list; they are covered by GetSelectedIdsByContentType.
            // BlockReferences appears in both methods.
            if (contentType == CvxListViewContentType.AlignmentStationSamples)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    points = getAlignmentStationSamplePointsFromSelectedIndices(listView, alignmentStationSamples_forObjectSets);
                }
                else
                {
                    points = getAlignmentStationSamplePointsFromSelectedIndices(listView, alignmentStationSamples_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.AlignmentDesignEntities)
            {
                // Alignment design entities use getAlignmentSubEntityPointsFromSelectedItems here,
                // while their highlight goes through HighlightViewportByAlignmentEntities.
                points = getAlignmentSubEntityPointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.AlignmentDesignPIs)
            {
                points = getAlignmentDesignPIPointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.SuperelevationCriticalStations)
            {
                points = getSuperelevationCriticalStationPointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.CantCurves)
            {
                points = getCantCurvePointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.ProfileDesignEntities)
            {
                points = getProfileDesignEntityPointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.ProfileDesignPVIs)
            {
                points = getProfileDesignPVIPointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.CorridorFeatureLines)
            {
                // Feature lines come back here as one flat Point3dCollection from
                // getPointsFromCorridorFeatureLinesFromSelectedIndices. This differs from the list
                // of collections used for the polyline highlight.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getPointsFromCorridorFeatureLinesFromSelectedIndices(listView, corridorLines_forObjectSets);
                }
                else
                {
                    points = getPointsFromCorridorFeatureLinesFromSelectedIndices(listView, corridorLines_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.CorridorFeatureLinePoints)
            {
                points = getCorridorFeatureLinePointsFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.BlockReferences)
            {
                // Block references resolve to points here from the selected items alone.
                // GetSelectedIdsByContentType resolves them to ObjectIds through the per-view
                // caches.
                points = getBlockReferencesFromSelectedItems(listView);
            }
            else if (contentType == CvxListViewContentType.SiteFeatureLinePoints)
            {
                // Site feature line points use the same per-view lists that the marker highlight
                // uses.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getSiteFeatureLinePointsFromSelectedIndices(listView, siteFeatureLinePoints_forObjectSets);
                }
                else
                {
                    points = getSiteFeatureLinePointsFromSelectedIndices(listView, siteFeatureLinePoints_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.ParcelSegments)
            {
                // Parcel segments are reduced to points from the view's segment list.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getSiteParcelSegmentsFromSelectedIndices(listView, siteParcelSegments_forObjectSets);
                }
                else
                {
                    points = getSiteParcelSegmentsFromSelectedIndices(listView, siteParcelSegments_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.CatchmentBoundaries)
            {
                // Catchment boundary points come from the view's boundary point list.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getCatchmentBoundaryPointsFromSelectedIndices(listView, catchmentBdryPoints_forObjectSets);
                }
                else
                {
                    points = getCatchmentBoundaryPointsFromSelectedIndices(listView, catchmentBdryPoints_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.SampleLineSectionPoints)
            {
                // No object-set cache exists for section points. The details view therefore leaves
                // points empty, and the method returns an empty list.
                if (listView != lvObjectSetItemDetails) // extra caution
                {
                    points = getSampleLineSectionPointsFromSelectedIndices(listView, sampleLineSectionPoints_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.SurfaceTriangles)
            {
                // Triangle points are the same flat collection the hatch highlight receives, three
                // points per selected triangle.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getTrianglePointsFromSelectedIndices(listView, surfaceTriangles_forObjectSets);
                }
                else
                {
                    points = getTrianglePointsFromSelectedIndices(listView, surfaceTriangles_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.SurfaceCells)
            {
                // Cell points are the same flat collection the hatch highlight receives, four
                // points per selected cell.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getCellPointsFromSelectedIndices(listView, surfaceCells_forObjectSets);
                }
                else
                {
                    points = getCellPointsFromSelectedIndices(listView, surfaceCells_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.PipeRunPointSamples)
            {
                // Gravity pipe run samples are read from the dictionary cache that belongs to the
                // list view.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getPointsCollectionFromSelectedPipeRunSamplePoints(listView, pipeRunSamples_forObjectSets);
                }
                else
                {
                    points = getPointsCollectionFromSelectedPipeRunSamplePoints(listView, pipeRunSamples_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.PressurePipeRunSamples)
            {
                // Pressure pipe run samples use their own dictionaries and their own conversion
                // method.
                if (listView == lvObjectSetItemDetails)
                {
                    points = getPointsCollectionFromSelectedPressurePipeRunSamplePoints(listView, pressurePipeRunSamples_forObjectSets);
                }
                else
                {
                    points = getPointsCollectionFromSelectedPressurePipeRunSamplePoints(listView, pressurePipeRunSamples_forMainUI);
                }
            }
            // Copies the points into a List<Point3d> in their original order. Duplicates are kept,
            // so a vertex repeated across faces appears once per face.
            foreach (Point3d pt3d in points)
            {
                pointsList.Add(pt3d);
            }
            // The returned list is never null; it is empty when nothing matched or nothing was
            // selected.
            return pointsList;
        }

        /// <summary>
        /// THIS METHOD IS USED BY THE MAIN VIRTUAL LIST_VIEW for varying content types!!
        /// 
        /// If there is only going to be one type of content for a list view, then there needs to be a
        /// corresponding private method as pre-existing, to handle it, as invoked from
        /// HandleZoomButtonClicked3dPointListViewItems
        /// </summary>
        /// <returns>object id list</returns>
        private List<ObjectId> GetSelectedIdsByContentType(ListView listView, CvxListViewContentType contentType)
        {
            // Starts empty, so an unmatched content type returns a list with Count 0 rather than
            // null.
            List<ObjectId> objectIdList = new List<ObjectId>();
            // Only content types whose rows stand for real drawing objects are listed. Point-only
            // types, such as station samples or surface triangles, fall through to the empty list.
            if (contentType == CvxListViewContentType.AssemblyCorridorRefs)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedCorridorRegions(listView, assemblyAssociatedCorridorRegions_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedCorridorRegions(listView, assemblyAssociatedCorridorRegions_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.BaseSubassemblyCorridorRefs)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedCorridorRegions(listView, baseSubassemblyCorridorRegions_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedCorridorRegions(listView, baseSubassemblyCorridorRegions_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.CogoPoints)
            {
                // COGO points resolve through getObjectIdListFromSelectedPoints here, while the
                // highlight dispatcher marks them as virtual points instead.
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedPoints(listView, cogoPoints_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedPoints(listView, cogoPoints_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.Structures)
            {
                // Structures use the same ObjectId conversion as the highlight dispatcher, so both
                // act on identical objects.
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedStructures(listView, structures_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedStructures(listView, structures_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.Pipes)
            {
                // Pipes resolve from the per-view pipe caches, matching the highlight path.
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedPipes(listView, pipes_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedPipes(listView, pipes_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.PressurePipes)
            {
                // Pressure pipes, fittings and appurtenances below each use their own cache pair
                // and conversion method.
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedPressurePipes(listView, pressurePipes_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedPressurePipes(listView, pressurePipes_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.PressureFittings)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedPressureFittings(listView, pressureFittings_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedPressureFittings(listView, pressureFittings_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.PressureAppurtenances)
            {
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedPressureAppurtenances(listView, pressureAppurtenances_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedPressureAppurtenances(listView, pressureAppurtenances_forMainUI);
                }
            }
            else if (contentType == CvxListViewContentType.BlockReferences)
            {
                // Block references pick a per-view cache here, whereas the point path above reads
                // them from the selected items alone.
                if (listView == lvObjectSetItemDetails)
                {
                    objectIdList = getObjectIdListFromSelectedBlockReferences(listView, blockReferences_forObjectSets);
                }
                else
                {
                    objectIdList = getObjectIdListFromSelectedBlockReferences(listView, blockReferences_forMainUI);
                }
            }
            // The list holds ObjectIds for the selected rows of one content type only; no
            // cross-type merging takes place.
            return objectIdList;
        }

        /// <summary>
        /// Static, so it depends only on its arguments and the active document. scaleFactor passes
        /// straight through to CvxZoomTools.ZoomOrPanToPoint3dList.
        /// </summary>
        private static void DoPanOrZoomToPointsList(bool status, List<Point3d> pointsList, double scaleFactor)
        {
            // When status is false, nothing is locked, opened or moved.
            if (!status)
            {
                return; // terminate early
            }
            // Targets whichever document is active in the MDI at the moment of the call.
            CADAPPSERV.Document doc = CADAPPSERV.Application.DocumentManager.MdiActiveDocument;
            // AutoCAD requires a document lock when a document is changed outside a command
            // context, as from a form's handler. The using releases the lock only after the inner
            // transaction has been disposed.
            using (doc.LockDocument())
            {
                using (DB.Transaction tx = doc.Database.TransactionManager.StartTransaction())
                {
                    // The open transaction is passed in, so the zoom or pan runs inside it rather
                    // than opening its own.
                    CvxZoomTools.ZoomOrPanToPoint3dList(tx, pointsList, scaleFactor);
                    // Unlike the highlight helpers, this transaction is committed, so changes made
                    // by ZoomOrPanToPoint3dList within it are kept rather than aborted on dispose.
                    tx.Commit();
                }
            }
        }
    }
}

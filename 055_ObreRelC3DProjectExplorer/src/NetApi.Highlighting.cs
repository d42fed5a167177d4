/*
 * Draws temporary highlight graphics in the active AutoCAD drawing for lists of samples, points,
 * segments and polylines, and highlights or unhighlights the underlying drawing entities. Each
 * public entry point follows the same path: check that there is an active document, lock it, open
 * a transaction and the current TransientManager, and then either build marker, line, polyline or
 * polygon drawables or call ClearTransientGraphics. Every drawable goes into the caller's markers
 * collection and is passed to the TransientManager. The caller should keep one markers collection
 * per highlight and pass the same instance to the later call with myHighlightState false. A second
 * "on" call does not clear anything first, so without an "off" call in between, new graphics are
 * added to those already in the collection. Marker sizes follow the current view height through
 * SetMarkerScaleByCurrentViewport.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using AcAp = Autodesk.AutoCAD.ApplicationServices;
using AcEd = Autodesk.AutoCAD.EditorInput;
using AcGe = Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AcGi = Autodesk.AutoCAD.GraphicsInterface;
using AcCm = Autodesk.AutoCAD.Colors;

using System.Windows;
using System.Drawing;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Sets or clears the selection-style highlight on each drawing entity in entityIds,
        /// reading each object through the given transaction. Only the pipe-run methods call it,
        /// and they call it for both states, so the same list of ids turns the highlight on and
        /// later off.
        /// </summary>
        private static void highlightInViewportByObjectIdList(AcDb.Transaction ts, List<AcDb.ObjectId> entityIds, bool doHighlight)
        {
            // Any exception, for example from GetObject on an erased or foreign object, is
            // swallowed by the empty catch below. It also ends the loop, so ids after the failing
            // one keep their previous highlight state and the caller is not told.
            try
            {
                foreach (AcDb.ObjectId acObjId in entityIds)
                {
                    // Ids that fail IsValidObjectId are skipped without being opened.
                    if (IsValidObjectId(acObjId))
                    {
                        // The "as" cast yields null for objects that are not entities, such as
                        // table records, and those are skipped by the null check.
                        using (AcDb.Entity ent = ts.GetObject(acObjId, AcDb.OpenMode.ForRead) as AcDb.Entity)
                        {
                            if (ent == null)
                            {
                                continue;
                            }

                            if (doHighlight)
                            {
                                ent.Highlight();
                            }
                            else
                            {
                                ent.Unhighlight();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Highlights alignment station samples: for each sample it draws a filled, labelled point
        /// marker turned by the sample's bearing. Where the sample has a compared location, it also
        /// draws a dimension line from the sample to that location, annotated with
        /// ComparedOffsetXY. With myHighlightState false, it removes everything recorded in
        /// _markers instead.
        /// </summary>
        internal static void HighlightViewportByStationSample(List<CvxAlignmentStationSample> stationSamples, bool myHighlightState, AcDb.DBObjectCollection _markers, Color highlightColor)
        {
            // Returns silently with no open drawing or no active document, so the graphics are not
            // drawn and _markers is left untouched.
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            // The document lock, the transaction and the transient manager are all scoped with
            // using blocks around both branches, and the transaction is committed in each branch
            // before these are released.
            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        // True builds new graphics and false clears the ones held in _markers; the
                        // two branches never run in the same call.
                        if (myHighlightState)
                        {
                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)
                            // A fresh, empty IntegerCollection is created per call and passed to
                            // every add helper here. All markers from one call therefore share the
                            // same viewport list.
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (CvxAlignmentStationSample stationSample in stationSamples)
                            {
                                // The sample's Z is dropped, so markers sit in the XY plane at
                                // elevation 0 whatever the sample's elevation.
                                AcGe.Point3d sourcePoint = new AcGe.Point3d(
                                        stationSample.Coordinate.X,
                                        stationSample.Coordinate.Y,
                                        0
                                    );

                                // The station sample passes its own Bearing, while the pipe-run
                                // methods pass 0 and the point-list methods pass 0.5 in this same
                                // argument slot.
                                addPointMarkerToTransientGraphics(ts, tm, transIds, _markers, 
                                    sourcePoint, 
                                    stationSample.Bearing,
                                    true,//fillMarker
                                    true,//addlabel
                                    highlightColor, //highlightColor
                                    markerSize //markerSize
                                );

                                // The dimension line is drawn only when both compared coordinates
                                // are numbers. Unlike the parcel and feature-line methods, the
                                // offset value itself is not checked here, so a NaN or zero
                                // ComparedOffsetXY is still passed on.
                                if (!double.IsNaN(stationSample.ComparedXY.X) && !double.IsNaN(stationSample.ComparedXY.Y))
                                {
                                    AcGe.Point3d targetPoint = new AcGe.Point3d(stationSample.ComparedXY.X, stationSample.ComparedXY.Y, 0);

                                    // The target is flattened to Z 0 like the source, so the
                                    // dimension runs in plan.
                                    addDimensionLineToTransientGraphics(ts, tm, _markers, transIds, ref sourcePoint, ref targetPoint, highlightColor, markerSize, stationSample.ComparedOffsetXY);
                                }                            
                            }
                        }
                        else
                        {
                            // Clearing relies on _markers being the same collection that an
                            // earlier call with myHighlightState true filled.
                            ClearTransientGraphics(ts, tm, _markers);
                        }

                        // The transaction is committed in both branches, so any object opened or
                        // changed through ts during drawing or clearing is kept.
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights gravity pipe-run sample points. It highlights the owning entities, then draws
        /// a filled, labelled point marker at each sample with bearing 0, and it draws no dimension
        /// lines. The entity highlight is applied on the "on" call and removed on the "off" call,
        /// before the transient graphics are added or cleared.
        /// </summary>
        internal static void HighlightViewportByPipeRunSamplePoints(List<CvxPipeRunSamplePoint> stationSamples, bool myHighlightState, AcDb.DBObjectCollection _markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        //get list of object ids
                        List<AcDb.ObjectId> objIdList = new List<AcDb.ObjectId>();
                        // Builds a distinct list of entity ids so each entity is highlighted once.
                        // For example, samples on ids A, A, B give the list A, B. The Contains
                        // check scans the list for every sample.
                        foreach (CvxPipeRunSamplePoint stationSample in stationSamples)
                        {
                            if (!objIdList.Contains(stationSample.ObjectId))
                            {
                                objIdList.Add(stationSample.ObjectId);
                            }
                        }
                        //Hilite the entity also
                        highlightInViewportByObjectIdList(ts, objIdList, myHighlightState);

                        // The entity highlight has already been set or cleared above for both
                        // states; this branch only deals with transient markers.
                        if (myHighlightState)
                        {

                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (CvxPipeRunSamplePoint stationSample in stationSamples)
                            {
                                // Flattened to Z 0 as in the station-sample method.
                                AcGe.Point3d sourcePoint = new AcGe.Point3d(
                                        stationSample.Coordinate.X,
                                        stationSample.Coordinate.Y,
                                        0
                                    );

                                // A bearing of 0 is passed for every pipe-run sample, so all
                                // markers share one orientation.
                                addPointMarkerToTransientGraphics(ts, tm, transIds, _markers,
                                    sourcePoint,
                                    0,
                                    true,//fillMarker
                                    true,//addlabel
                                    highlightColor, //highlightColor
                                    markerSize //markerSize
                                );

                            }
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, _markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights pressure pipe-run samples in the same way as gravity pipe runs. It
        /// deduplicates and highlights the owning entities for both states, then adds a marker with
        /// bearing 0 at each sample when turning on, or clears _markers when turning off.
        /// </summary>
        internal static void HighlightViewportByPressurePipeRunSamplePoints(List<CvxPressurePipeRunSample> stationSamples, bool myHighlightState, AcDb.DBObjectCollection _markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        //get list of object ids
                        List<AcDb.ObjectId> objIdList = new List<AcDb.ObjectId>();
                        // Same deduplication as for gravity pipe runs: one entry per distinct
                        // ObjectId, in first-seen order.
                        foreach (CvxPressurePipeRunSample stationSample in stationSamples)
                        {
                            if (!objIdList.Contains(stationSample.ObjectId))
                            {
                                objIdList.Add(stationSample.ObjectId);
                            }
                        }
                        //Hilite the entity also
                        highlightInViewportByObjectIdList(ts, objIdList, myHighlightState);

                        if (myHighlightState)
                        {

                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (CvxPressurePipeRunSample stationSample in stationSamples)
                            {
                                AcGe.Point3d sourcePoint = new AcGe.Point3d(
                                        stationSample.Coordinate.X,
                                        stationSample.Coordinate.Y,
                                        0
                                    );

                                // As with gravity runs, no compared location is drawn for pressure
                                // samples, only the point marker.
                                addPointMarkerToTransientGraphics(ts, tm, transIds, _markers,
                                    sourcePoint,
                                    0,
                                    true,//fillMarker
                                    true,//addlabel
                                    highlightColor, //highlightColor
                                    markerSize //markerSize
                                );

                            }
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, _markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a marker size equal to 5% of the world-space height of the current view, so
        /// markers look about the same size on screen at any zoom. It only reads view state and
        /// changes nothing, despite its name. For example, a view showing 400 drawing units
        /// vertically gives 0.05 × 400 = 20.
        /// </summary>
        internal static double SetMarkerScaleByCurrentViewport(AcAp.Document acadDoc)
        {
            AcEd.Editor ed = acadDoc.Editor;
            // SCREENSIZE holds the current viewport size in pixels as a Point2d of width and
            // height.
            AcGe.Point2d screensize = (AcGe.Point2d)AcAp.Application.GetSystemVariable("SCREENSIZE");

            System.Windows.Point minScreenPoint = new System.Windows.Point(0, 0);
            // The two corners of the viewport in screen pixels are (0,0) and (width, height); the
            // int cast drops fractional pixels.
            System.Windows.Point maxScreenPoint = new System.Windows.Point((int)screensize.X, (int)screensize.Y);

            // Both screen corners are converted to world coordinates, so their Y difference is the
            // height of the view in drawing units.
            AcGe.Point3d minWcsPoint = ed.PointToWorld(minScreenPoint, 0);
            AcGe.Point3d maxWcsPoint = ed.PointToWorld(maxScreenPoint, 0);

            // We can simply multiply the current viewport height by a scalar to get something usefully large enough for the graphic
            // You can adjust the multiplier to taste..
            double markerSize = 0.05 * Math.Abs(minWcsPoint.Y - maxWcsPoint.Y);

            // Math.Abs makes the result positive whichever way screen Y maps to world Y.
            return markerSize;
        }

        /// <summary>
        /// Highlights parcel segments: each segment is drawn as a line from its start to its end
        /// coordinate. When a segment has a usable non-zero compared offset, a marker is added at
        /// its start and a dimension line is drawn to the compared point. Marker size is computed
        /// once per call and shared by all segments.
        /// </summary>
        internal static void HighlightViewportByParcelSegment(List<CvxSiteParcelSegment> cvxSegments, bool myHighlightState, AcDb.DBObjectCollection markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)

                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (CvxSiteParcelSegment segment in cvxSegments)
                            {
                                // These points keep their own Z; the line is not flattened to 0 as
                                // the markers of the other methods are.
                                AcGe.Point3d sourcePoint = segment.StartCoordinate;
                                AcGe.Point3d targetPoint = segment.EndCoordinate;

                                // The segment line is drawn for every segment, whether or not the
                                // compared data below is present.
                                addLineToTransientGraphics(ts, tm, markers, transIds, ref sourcePoint, ref targetPoint, highlightColor);

                                // A NaN offset means no comparison for this segment, so only the
                                // line is drawn.
                                if (!double.IsNaN(segment.ComparedOffsetXY) )
                                {
                                    // A zero offset is skipped along with NaN coordinates, so
                                    // segments that match their compared location exactly get no
                                    // marker or dimension.
                                    if (!double.IsNaN(segment.ComparedXY.X) 
                                        && !double.IsNaN(segment.ComparedXY.Y)
                                        && segment.ComparedOffsetXY != 0
                                        )
                                    {
                                        // The marker goes at the segment start, which is also
                                        // where the dimension line begins.
                                        addPointMarkerToTransientGraphics(ts, tm, transIds, markers,
                                        sourcePoint,
                                        0,
                                        true,//fillMarker
                                        true,//addlabel
                                        highlightColor, //highlightColor
                                        markerSize //markerSize
                                    );

                                        AcGe.Point3d comparedPoint = new AcGe.Point3d(segment.ComparedXY.X, segment.ComparedXY.Y, 0);
                                        // The compared point is placed at Z 0 while sourcePoint
                                        // keeps the segment's Z, so for raised segments the
                                        // dimension joins points at different elevations.
                                        addDimensionLineToTransientGraphics(ts, tm, markers, transIds, ref sourcePoint, ref comparedPoint, highlightColor, markerSize, segment.ComparedOffsetXY);
                                    }
                                        
                                }
                            }
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights feature-line points with a filled, labelled marker each. A dimension line to
        /// the compared location is added only when the offset is a non-zero number and both
        /// compared coordinates are numbers.
        /// </summary>
        internal static void HighlightViewportBySiteFeatureLinePoints(List<CvxSiteFeatureLinePoint> pointsList, bool myHighlightState, AcDb.DBObjectCollection markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (CvxSiteFeatureLinePoint point in pointsList)
                            {
                                AcGe.Point3d sourcePoint = new AcGe.Point3d(point.Coordinate.X, point.Coordinate.Y, 0);

                                // The fixed value 0.5 is passed in the argument slot where station
                                // samples pass their bearing.
                                addPointMarkerToTransientGraphics(ts, tm, transIds, markers,
                                        sourcePoint,
                                        0.5,
                                        true,//fillMarker
                                        true,//addlabel
                                        highlightColor, //highlightColor
                                        markerSize //markerSize
                                    );

                                // The checks match the parcel-segment rules: NaN offset, NaN
                                // coordinates or an offset of exactly 0 all skip the dimension
                                // line.
                                if (!double.IsNaN(point.ComparedOffsetXY) )
                                {
                                    if (!double.IsNaN(point.ComparedXY.X)
                                        && !double.IsNaN(point.ComparedXY.Y)
                                        && point.ComparedOffsetXY != 0
                                        )
                                    {
                                        AcGe.Point3d targetPoint = new AcGe.Point3d(point.ComparedXY.X, point.ComparedXY.Y, 0);
                                        // Source and target are both at Z 0 here, so the dimension
                                        // lies flat in the plan.
                                        addDimensionLineToTransientGraphics(ts, tm, markers, transIds, ref sourcePoint, ref targetPoint, highlightColor, markerSize, point.ComparedOffsetXY);
                                    }
                                }
                            }
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights catchment boundary points with a filled, labelled marker each, using the 0.5
        /// value and view-based size like the feature-line points, and no dimension lines.
        /// </summary>
        internal static void HighlightViewportByCatchmentBdryPoints(List<CvxCatchmentBdryPoint> pointsList, bool myHighlightState, AcDb.DBObjectCollection markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (CvxCatchmentBdryPoint point in pointsList)
                            {
                                AcGe.Point3d sourcePoint = new AcGe.Point3d(point.Coordinate.X, point.Coordinate.Y, 0);

                                // One marker is added per boundary point; duplicate points produce
                                // stacked markers because nothing here deduplicates them.
                                addPointMarkerToTransientGraphics(ts, tm, transIds, markers,
                                        sourcePoint,
                                        0.5,
                                        true,//fillMarker
                                        true,//addlabel
                                        highlightColor, //highlightColor
                                        markerSize //markerSize
                                    );
                            }
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights a set of paths by drawing each point collection as an open 3D polyline in the
        /// highlight colour. No marker size is needed here, so the view is not measured.
        /// </summary>
        internal static void HighlightViewportByPolylines(List<AcGe.Point3dCollection> pointCollectionList, bool myHighlightState, AcDb.DBObjectCollection markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (AcGe.Point3dCollection pointCollection in pointCollectionList)
                            {
                                // Collections with fewer than two points cannot form a polyline
                                // and are skipped without any message.
                                if (pointCollection.Count > 1)
                                {
                                    addPolylineToTransientGraphics(ts, tm, markers, transIds, pointCollection, highlightColor);
                                }
                            }             
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Draws one transient line between the two points, or clears markers when myHighlightState
        /// is false. The points are used with their own Z values.
        /// </summary>
        internal static void HighlightViewportByLine(AcGe.Point3d sourcePoint, AcGe.Point3d targetPoint, bool myHighlightState, AcDb.DBObjectCollection markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            addLineToTransientGraphics(ts, tm, markers, transIds, ref sourcePoint, ref targetPoint, highlightColor);
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Highlights arbitrary points with a filled, labelled marker each, sized from the current
        /// view and using the same 0.5 value as the feature-line points.
        /// </summary>
        internal static void HighlightViewportByPoint3dCollection(AcGe.Point3dCollection myPoints, bool myHighlightState, AcDb.DBObjectCollection markers, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            // set markers to visually regulated size based on current viewport height
                            double markerSize = SetMarkerScaleByCurrentViewport(acadDoc);//(Do not need to dispose editor as it is property of document)
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            foreach (AcGe.Point3d point in myPoints)
                            {
                                // Z is reset to 0 so the marker is drawn in plan even for raised
                                // points.
                                AcGe.Point3d sourcePoint = new AcGe.Point3d(point.X, point.Y, 0);

                                addPointMarkerToTransientGraphics(ts, tm, transIds, markers,
                                        sourcePoint,
                                        0.5,
                                        true,//fillMarker
                                        true,//addlabel
                                        highlightColor, //highlightColor
                                        markerSize //markerSize
                                    );
                            }
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Splits myPoints into consecutive groups of vertsPerFace points and draws each group as a
        /// closed polygon. For example, 8 points with vertsPerFace 4 give two polygons, from points
        /// 0–3 and 4–7. Callers must pass vertsPerFace of at least 1 and a point count that is a
        /// whole multiple of it.
        /// </summary>
        internal static void HighlightViewportWithHatchingToPoint3dCollection(AcGe.Point3dCollection myPoints, bool myHighlightState, AcDb.DBObjectCollection markers, int vertsPerFace, Color highlightColor)
        {
            if (AcAp.Application.DocumentManager.Count == 0 || AcAp.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }
            AcAp.Document acadDoc = AcAp.Application.DocumentManager.MdiActiveDocument;

            using (acadDoc.LockDocument())
            {
                using (AcDb.Transaction ts = acadDoc.Database.TransactionManager.StartTransaction())
                {
                    using (AcGi.TransientManager tm = AcGi.TransientManager.CurrentTransientManager)
                    {
                        if (myHighlightState)
                        {
                            AcGe.IntegerCollection transIds = new AcGe.IntegerCollection();

                            // i moves forward one whole group per pass. With a count that is not a
                            // multiple, the last group reads past the end of myPoints.
                            for (int i = 0; i < myPoints.Count; i += vertsPerFace)
                            {
                                List<AcGe.Point2d> points = new List<AcGe.Point2d>();    
                                for (int v = 0; v < vertsPerFace; v++)
                                {
                                    // Only X and Y are kept, because the polygon is a 2D polyline
                                    // in the XY plane.
                                    points.Add(new AcGe.Point2d(myPoints[i + v].X, myPoints[i + v].Y));
                                }

                                // Each group becomes its own polygon; neighbouring groups are not
                                // merged.
                                addHatchedPolygonToTransientGraphics(ts, tm, markers, transIds, points.ToArray(), highlightColor);
                            }
                                
                        }
                        else
                        {
                            ClearTransientGraphics(ts, tm, markers);
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a closed lightweight polyline from the given 2D points in the highlight colour,
        /// records it in markers, and shows it as a transient. The block table and model space are
        /// opened through the transaction, but the polyline is not appended to model space, so it
        /// exists only as a transient drawable.
        /// </summary>
        private static void addHatchedPolygonToTransientGraphics(AcDb.Transaction ts, AcGi.TransientManager tm, AcDb.DBObjectCollection markers, AcGe.IntegerCollection intCol, AcGe.Point2d[] sourcePoints, Color highlightColor)
        {
            AcDb.Database db = AcAp.Application.DocumentManager.MdiActiveDocument.Database;
            {
                using (AcDb.BlockTable bt = ts.GetObject(db.BlockTableId, AcDb.OpenMode.ForRead) as AcDb.BlockTable)
                {
                    using (AcDb.BlockTableRecord btr = ts.GetObject(bt[AcDb.BlockTableRecord.ModelSpace], AcDb.OpenMode.ForWrite) as AcDb.BlockTableRecord)
                    {
                        // The capacity is set to the vertex count; the Z-axis normal keeps the
                        // polygon in the XY plane.
                        AcDb.Polyline polyGraphic = new AcDb.Polyline(sourcePoints.Length)
                        {
                            Normal = AcGe.Vector3d.ZAxis,
                            Color = AcCm.Color.FromColor(highlightColor)
                        };

                        foreach (AcGe.Point2d point in sourcePoints)
                        {
                            // Each vertex is inserted at index 0, so the polyline holds the points
                            // in reverse order. For example, A, B, C is stored as C, B, A, which
                            // is the same outline once closed. The bulge of 0.0 makes every edge
                            // straight.
                            polyGraphic.AddVertexAt(0, point, 0.0, -1.0, -1.0);
                        }
                        //close it
                        polyGraphic.Closed = true;

                        // Adding the polyline to markers keeps a reference for
                        // ClearTransientGraphics in a later "off" call.
                        markers.Add(polyGraphic);
                        // Registered with the shared TransientMode and the viewport list that the
                        // calling method created for this call.
                        tm.AddTransient(polyGraphic, TransientMode, 128, intCol);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a coloured Line between the two points, records it in markers and shows it as a
        /// transient. The points are passed by ref but are not changed here.
        /// </summary>
        private static void addLineToTransientGraphics(AcDb.Transaction ts, AcGi.TransientManager tm, AcDb.DBObjectCollection markers, AcGe.IntegerCollection intCol, ref AcGe.Point3d sourcePoint, ref AcGe.Point3d targetPoint, Color highlightColor)
        {
            AcDb.Line lineGraphic = new AcDb.Line(sourcePoint, targetPoint)
            {
                Color = AcCm.Color.FromColor(highlightColor)
            };
            // Adding the line to markers lets the later "off" call find it for
            // ClearTransientGraphics.
            markers.Add(lineGraphic);
            tm.AddTransient(lineGraphic, TransientMode, 128, intCol);
        }

        /// <summary>
        /// Creates an open 3D polyline through all given points in the highlight colour, records it
        /// in markers and shows it as a transient. The caller has already ensured there are at
        /// least two points.
        /// </summary>
        private static void addPolylineToTransientGraphics(AcDb.Transaction ts, AcGi.TransientManager tm, AcDb.DBObjectCollection markers, AcGe.IntegerCollection intCol, AcGe.Point3dCollection points, Color highlightColor)
        {
            // SimplePoly gives straight segments through the points in their given order, and
            // false leaves the path open, so the last point is not joined back to the first.
            AcDb.Polyline3d lineGraphic = new AcDb.Polyline3d(AcDb.Poly3dType.SimplePoly, points, false)
            {
                Color = AcCm.Color.FromColor(highlightColor)
            };
            markers.Add(lineGraphic);
            tm.AddTransient(lineGraphic, TransientMode, 128, intCol);
        }

    }

}

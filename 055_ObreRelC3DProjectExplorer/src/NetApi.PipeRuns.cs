/*
 * Builds along-the-run data for an ordered path of part ids through a Civil 3D pipe network, where
 * every pipe is preceded in the list by the structure it is entered from.
 * GetPipeNetworkPipeRunDetails walks the list once and keeps a running distance. Each structure
 * becomes one sample at that distance. Each pipe is sampled at interval stations and then adds its
 * 2D center-to-center length to the distance. GetPipeNetworkPipeRunProfiles opens its own
 * transaction and resolves the path between two structures. It then produces profile geometry as
 * (distance, elevation) points and an elevation range for a viewer. DecidePipeDirectionOnPipeRun
 * is shared by both paths: a pipe entered from its end structure flips parameters, bearings, slope
 * signs and which end elevation comes first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Returns one sample per structure and several per pipe, in run order, with stations
        /// measured from 0 at the first part. Every part is opened in the caller's transaction ts.
        /// The network only supplies the reference-object flag. An empty partIds returns an empty
        /// list without opening anything.
        /// </summary>
        internal static List<CvxPipeRunSamplePoint> GetPipeNetworkPipeRunDetails(Transaction ts, ObjectId networkId, List<ObjectId> partIds, ObjectId comparedSurfaceId, Dictionary<string, string> partFamilyNameDictionary, LayoutStyle lStyle)
        {
            // Spacing of the pipe samples, in the same units as Length2DCenterToCenter; the format
            // strings below are applied with the invariant culture.
            double networkPathInterval = lStyle.PipeNetworkRunInterval;
            string strStationFormat = lStyle.StrStationDisplayFormat;
            string strNumberFormat = lStyle.StrWorldDisplayFormat;
            string strElevationFormat = lStyle.StrElevationDisplayFormat;

            List<CvxPipeRunSamplePoint> myNetworkPoints = new List<CvxPipeRunSamplePoint>();
            if (partIds.Count == 0) { return myNetworkPoints; }

            // If the id does not open as a Network, nothing is sampled and the empty list is
            // returned.
            using (Network network = ts.GetObject(networkId, OpenMode.ForRead) as Network)
            {
                if (network != null)
                {
                    // Read once and copied onto every sample, whether it comes from a structure or
                    // a pipe.
                    bool isReferenceObject = network.IsReferenceObject;

                    // Opened once for the whole run and may be null; each later use is guarded by
                    // a null check, and samples then carry an empty compared name.
                    using (Surface comparedSurface = getPipeNetworkComparedSurface(ts, comparedSurfaceId))
                    {
                        string comparedSurfaceName = String.Empty;
                        if (comparedSurface != null) { comparedSurfaceName = comparedSurface.Name; }
                        // Running station: the start of the current pipe, which is also the
                        // station of the structure just before it. Only pipes advance it, so
                        // structures sit exactly at pipe joints.
                        double myCurrentDistanceAlongNetworkPath = 0.0;

                        // Each id is tried as a Structure and then as a Pipe; the as-casts give
                        // null for the other kind, so at most one block handles it and other
                        // object types are skipped silently.
                        for (int i = 0; i < partIds.Count; i++)
                        {
                            ObjectId id = partIds[i];
                            // A skipped id still keeps its index, so neighbour lookups through i-1
                            // and i+1 still see it.
                            if (!IsValidObjectId(id)) { continue; }

                            using (Structure c3dStructure = ts.GetObject(id, OpenMode.ForRead) as Structure)
                            {
                                if (c3dStructure != null)
                                {
                                    // The whole list and the index i are passed so the structure
                                    // can read the in and out elevations of its neighbouring pipes
                                    // on the run.
                                    CvxPipeRunSamplePoint point = GetPipeRunSamplePointFromStructure(ts, partIds, partFamilyNameDictionary, lStyle, strStationFormat, strNumberFormat, strElevationFormat, isReferenceObject, comparedSurface, comparedSurfaceName, myCurrentDistanceAlongNetworkPath, i, c3dStructure);
                                    myNetworkPoints.Add(point);
                                }
                            }

                            using (Pipe myPipe = ts.GetObject(id, OpenMode.ForRead) as Pipe)
                            {
                                if (myPipe != null)
                                {
                                    // Not in a using block; it is disposed by hand after all
                                    // stations of this pipe are produced.
                                    Surface referenceSurface = getPipeReferenceSurface(ts, myPipe);
                                    string surfaceName = lStyle.GenericLabelNone;
                                    if (referenceSurface != null) { surfaceName = referenceSurface.Name; }

                                    // A pipe is never expected first in partIds: the part before
                                    // it is the structure the run arrives from, and comparing it
                                    // with the pipe's start structure decides the walking
                                    // direction.
                                    ObjectId previousStructureObjectId = partIds[i - 1];
                                    bool isReversed = DecidePipeDirectionOnPipeRun(ts, myPipe, previousStructureObjectId);
                                    string myPartDescription = getPipePartDescription(ts, partFamilyNameDictionary, myPipe);

                                    double myInFlowSlope = 0.0;
                                    double myDirection = 0.0;
                                    // The stored Slope is kept when the walking direction matches
                                    // the flow direction and negated otherwise. For example, a
                                    // StartToEnd pipe walked from its start keeps Slope, while an
                                    // EndToStart pipe walked the same way negates it.
                                    if (isReversed)
                                    {
                                        // Walking a pipe from its end turns the bearing by pi
                                        // radians; the sum is not wrapped back into 0 to 2pi.
                                        myDirection = myPipe.Bearing + Math.PI;
                                        myInFlowSlope = (myPipe.FlowDirection == FlowDirectionType.EndToStart) ? myPipe.Slope : -myPipe.Slope;
                                    }
                                    else
                                    {
                                        myDirection = myPipe.Bearing + 0.0;
                                        myInFlowSlope = (myPipe.FlowDirection == FlowDirectionType.EndToStart) ? -myPipe.Slope : myPipe.Slope;
                                    }

                                    string myPartName = myPipe.Name.ToString();
                                    string myPartSizeName = getPipePartSizeName(ts, myPipe);

                                    PartDataRecord myPDR = myPipe.PartData;
                                    PartContextType[] contexts = myPDR.GetSupportedContexts();

                                    // Pipe size strings are formatted with the elevation display
                                    // format and the contexts supported by this part's data
                                    // record.
                                    string myInnerWidth = getPipeInnerDiameterOrWidthString(ts, strElevationFormat, myPDR, contexts);
                                    string myInnerHeight = getPipeInnerHeightString(ts, strElevationFormat, myPDR, contexts);
                                    string myWallThickness = getPipeWallThicknessString(ts, strElevationFormat, myPDR, contexts);
                                    string myShape = CvxLocalize.PipeSweptShapeEnumToText(myPipe.CrossSectionalShape, contexts);
                                    // Horizontal center-to-center length; it sets the station span
                                    // of this pipe and is the divisor that turns a station into a
                                    // curve parameter.
                                    double pipeLength = myPipe.Length2DCenterToCenter;
                                    // Invert and crown are the centerline Z minus and plus this
                                    // half height; a centerline of 100.0 with inner height 0.6
                                    // gives invert 99.7 and crown 100.3.
                                    double belowInvertOfCrown = (myPipe.InnerHeight * 0.5);

                                    // Candidate stations from this pipe's start station to its end
                                    // station at the layout interval; the final false argument is
                                    // passed through as is.
                                    IEnumerable<double> sampleStations = CvxAlignmentExtensions.GetIntervalStationRange(myCurrentDistanceAlongNetworkPath, myCurrentDistanceAlongNetworkPath + pipeLength, networkPathInterval, false);
                                    // Evaluated once per pipe and shared by all of its samples.
                                    string[] myViolations = getPipeRuleViolations(ts, myPipe, lStyle);
                                    foreach (double station in sampleStations)
                                    {
                                        // The start station would duplicate the sample of the
                                        // preceding structure, so it is dropped; a station equal
                                        // to the pipe end is kept if the range yields it.
                                        if (station == myCurrentDistanceAlongNetworkPath) { continue; }
                                        // Fraction of the pipe walked so far; the code treats
                                        // parameters 0 and 1 as the pipe's start and end. For a
                                        // pipe starting at station 100 with length 40, station 110
                                        // gives theta 0.25, which becomes parameter 0.75 when the
                                        // pipe is walked from its end.
                                        double theta = (station - myCurrentDistanceAlongNetworkPath) / pipeLength;
                                        double parameterAtStation = isReversed ? 1.0 - theta : theta;
                                        Point3d pointAtStation = myPipe.GetPointAtParam(parameterAtStation);

                                        // An arc pipe has no single bearing, so direction is NaN
                                        // for this and every later sample of this pipe; the next
                                        // pipe starts again from its own bearing.
                                        if (myPipe.SubEntityType == PipeSubEntityType.Arc2D)
                                        {
                                            myDirection = double.NaN;
                                        }

                                        // Coordinates and all three elevations come from the point
                                        // on the pipe curve at this station; InnerLength is left
                                        // empty for pipes.
                                        CvxPipeRunSamplePoint p = new CvxPipeRunSamplePoint(DomainType.Pipes, myPipe.ObjectId)
                                        {
                                            PartName = myPartName,
                                            Station = station,
                                            FormattedStationString = station.ToString(strStationFormat, CultureInfo.InvariantCulture),
                                            PartType = (int)myPipe.PartType,
                                            SweptShape = myShape,
                                            SubEnitityType = (int)myPipe.SubEntityType,
                                            PathRadius = myPipe.Radius,
                                            Coordinate = new Point2d(pointAtStation.X, pointAtStation.Y),
                                            ReferenceSurfaceName = surfaceName,
                                            InvertElevation = pointAtStation.Z - belowInvertOfCrown,
                                            CenterlineElevation = pointAtStation.Z,
                                            CrownElevation = pointAtStation.Z + belowInvertOfCrown,
                                            Slope = myInFlowSlope,
                                            Direction = myDirection,
                                            InnerWidth = myInnerWidth,
                                            InnerLength = string.Empty,
                                            InnerHeight = myInnerHeight,
                                            WallThickness = myWallThickness,
                                            PartDescription = myPartDescription,
                                            PartSizeName = myPartSizeName,
                                            ComparedName = comparedSurfaceName,
                                            AutoCADHandle = myPipe.Handle.ToString(),
                                            Violations = myViolations,
                                            IsReferenceObject = isReferenceObject
                                        };

                                        // Cover depth is surface elevation minus crown; a surface
                                        // at 102.0 over a crown of 100.3 gives 1.7. A point
                                        // outside the surface throws PointNotOnEntityException,
                                        // which leaves both reference values at the sample's
                                        // defaults.
                                        if (referenceSurface != null)
                                        {
                                            try
                                            {
                                                p.ReferenceSurfaceZ = referenceSurface.FindElevationAtXY(pointAtStation.X, pointAtStation.Y);
                                                p.ReferenceSurfaceCoverDepth = p.ReferenceSurfaceZ - (pointAtStation.Z + belowInvertOfCrown);
                                            }
                                            catch (Autodesk.Civil.PointNotOnEntityException) { }
                                        }

                                        // Compared values use the stored 2D coordinate, and the
                                        // offset is measured against the crown, not the
                                        // centerline.
                                        if (comparedSurface != null)
                                        {
                                            p.ComparedZ = GetComparedSurfaceElevationatXY(comparedSurface, p.Coordinate.X, p.Coordinate.Y);
                                            p.ComparedOffsetZ = getOffsetZForComparedPoint(p.ComparedZ, p.CrownElevation);
                                            p.ComparedSlope = getComparedSurfaceSlopeAtXY(comparedSurface, p.ComparedZ, p.Coordinate.X, p.Coordinate.Y);
                                        }

                                        myNetworkPoints.Add(p);

                                    }
                                    // Advanced after all samples, so the next structure and the
                                    // next pipe's first station both equal this pipe's end
                                    // station.
                                    myCurrentDistanceAlongNetworkPath = myCurrentDistanceAlongNetworkPath + pipeLength;
                                    if (referenceSurface != null) { referenceSurface.Dispose(); }
                                }
                            }


                        }

                    }
                }
            }
            return myNetworkPoints;

        }

        /// <summary>
        /// Builds the single sample for a structure at the current run station. i is the
        /// structure's position in partIds, and the parts at i-1 and i+1 are the pipes the run uses
        /// to enter and leave it.
        /// </summary>
        private static CvxPipeRunSamplePoint GetPipeRunSamplePointFromStructure(Transaction ts, List<ObjectId> partIds, Dictionary<string, string> partFamilyNameDictionary, LayoutStyle lStyle, string strStationFormat, string strNumberFormat, string strElevationFormat, bool isReference, Surface comparedSurface, string comparedSurfaceName, double myCurrentDistanceAlongNetworkPath, int i, Structure c3dStructure)
        {
            string referenceSurfaceName = lStyle.GenericLabelNone;
            double referenceSurfaceZ = double.NaN;
            // Opened and disposed here. With no reference surface, the name falls back to the
            // layout's "none" label and the elevation stays NaN.
            using (Surface s = getStructureReferenceSurface(ts, c3dStructure))
            {
                if (s != null)
                {
                    referenceSurfaceName = s.Name;
                    referenceSurfaceZ = GetStructureSurfaceElevation(ts, s, c3dStructure);
                }
            } 
            PartDataRecord structureDataRecord = c3dStructure.PartData;
            PartContextType[] contextTypeArray = structureDataRecord.GetSupportedContexts();

            // Direction comes from the structure rotation, and Slope is not set. The compared
            // elevation is read with the same helper used for the reference elevation, while the
            // compared offset is always NaN.
            CvxPipeRunSamplePoint point = new CvxPipeRunSamplePoint(DomainType.Structures, c3dStructure.ObjectId)
            {
                PartName = c3dStructure.Name.ToString(),
                Station = myCurrentDistanceAlongNetworkPath,
                FormattedStationString = myCurrentDistanceAlongNetworkPath.ToString(strStationFormat, CultureInfo.InvariantCulture),
                PartType = (int)c3dStructure.PartType,
                SweptShape = CvxLocalize.StructureBoundingShapeTypeEnumToText(c3dStructure.BoundingShape, contextTypeArray),
                Coordinate = new Point2d(c3dStructure.Easting, c3dStructure.Northing),
                ReferenceSurfaceName = referenceSurfaceName,
                ReferenceSurfaceZ = referenceSurfaceZ,
                Direction = c3dStructure.Rotation,
                InnerWidth = getStructureInnerDiameterOrWidth(ts, strElevationFormat, structureDataRecord, contextTypeArray),
                InnerLength = getStructureInnerLength(ts, strElevationFormat, structureDataRecord, contextTypeArray),
                InnerHeight = getStructureRimToSumpHeight(ts, strNumberFormat, c3dStructure, contextTypeArray),
                WallThickness = getStructureWallThickness(ts, strElevationFormat, structureDataRecord, contextTypeArray),
                PartDescription = getStructurePartDescription(ts, partFamilyNameDictionary, c3dStructure),
                PartSizeName = getStructurePartSizeName(ts, c3dStructure),
                AutoCADHandle = c3dStructure.Handle.ToString(),
                Violations = getStructureRuleViolations(ts, c3dStructure, strElevationFormat, lStyle.ElevationDecimalPlaces),
                IsReferenceObject = isReference,
                ComparedName = comparedSurfaceName,
                ComparedZ = GetStructureSurfaceElevation(ts, comparedSurface, c3dStructure),
                ComparedOffsetZ = double.NaN,
            };

            // Maps each pipe leaving the structure to three values, stored as invert, centerline
            // and crown elevation at this structure.
            Dictionary<ObjectId, double[]> outPipes = getStructureOutboundPipes(ts, c3dStructure);
            // The next part is checked first and the previous part second, so when both neighbours
            // are outbound, the previous pipe's values overwrite those of the next pipe.
            if (partIds.Count > i + 1 && outPipes.ContainsKey(partIds[i + 1]))
            {
                point.InvertElevationOut = outPipes[partIds[i + 1]][0];
                point.CenterlineElevationOut = outPipes[partIds[i + 1]][1];
                point.CrownElevationOut = outPipes[partIds[i + 1]][2];
            }
            if (i - 1 >= 0 && outPipes.ContainsKey(partIds[i - 1]))
            {
                point.InvertElevationOut = outPipes[partIds[i - 1]][0];
                point.CenterlineElevationOut = outPipes[partIds[i - 1]][1];
                point.CrownElevationOut = outPipes[partIds[i - 1]][2];
            }
            // Same lookup for pipes entering the structure. For a run A, S, B where A enters S and
            // B leaves it, the In fields come from A and the Out fields from B. At the first or
            // last structure only one neighbour exists, so one side can stay unset.
            Dictionary<ObjectId, double[]> inPipes = getStructureInboundPipes(ts, c3dStructure);
            if (partIds.Count > i + 1 && inPipes.ContainsKey(partIds[i + 1]))
            {
                point.InvertElevationIn = inPipes[partIds[i + 1]][0];
                point.CenterlineElevationIn = inPipes[partIds[i + 1]][1];
                point.CrownElevationIn = inPipes[partIds[i + 1]][2];
            }
            if (i - 1 >= 0 && inPipes.ContainsKey(partIds[i - 1]))
            {
                point.InvertElevationIn = inPipes[partIds[i - 1]][0];
                point.CenterlineElevationIn = inPipes[partIds[i - 1]][1];
                point.CrownElevationIn = inPipes[partIds[i - 1]][2];
            }

            return point;
        }

        /// <summary>
        /// Fills every ref output with profile data for the run between two structures of a
        /// network, using a new transaction on the active document's database. All outputs are
        /// reset first, so any failed check leaves empty collections, zero stations and elevations,
        /// horizontal scale 1 and vertical scale equal to the exaggeration.
        /// </summary>
        internal static void GetPipeNetworkPipeRunProfiles(ObjectId networkId, ObjectId startStructureId, ObjectId endStructureId, ObjectId comparedSurfaceId, double _networkViewScaleExaggeration, ref double _networkViewHorizScale, ref double _networkViewVertScale, ref Dictionary<ObjectId, List<Point2d[]>> _networkPipeOutlinesDictionary, ref Dictionary<ObjectId, List<Point2d[]>> _networkStructureOutlinesDictionary, ref Dictionary<ObjectId, List<Point2d>> _networkStructureCenterlinesDictionary, ref Dictionary<ObjectId, Point2d[]> _networkPipeCenterlinesDictionary, ref List<Point2d> _networkReferenceSurfacePointsList, ref double _networkStartStation, ref double _networkEndStation, ref double _networkMinElevation, ref double _networkMaxElevation, ref double _networkLength, ref List<List<Point2d>> _networkPathCoverZonesPointsList, ref List<Point2d> _networkComparedSurfacePointsList, ref List<ObjectId> _networkPathIds)
        {

            _networkPathIds = new List<ObjectId>();
            _networkPipeOutlinesDictionary = new Dictionary<ObjectId, List<Point2d[]>>();
            _networkStructureOutlinesDictionary = new Dictionary<ObjectId, List<Point2d[]>>();
            _networkStructureCenterlinesDictionary = new Dictionary<ObjectId, List<Point2d>>();
            _networkPipeCenterlinesDictionary = new Dictionary<ObjectId, Point2d[]>();
            _networkReferenceSurfacePointsList = new List<Point2d>();
            _networkComparedSurfacePointsList = new List<Point2d>();
            _networkPathCoverZonesPointsList = new List<List<Point2d>>();
            _networkStartStation = 0.0;
            _networkEndStation = 0.0;
            _networkMinElevation = 0.0;
            _networkMaxElevation = 0.0;
            _networkViewHorizScale = 1.0;
            // Horizontal scale is fixed at 1, so the vertical scale equals the exaggeration
            // factor; 5.0 gives 5.0.
            _networkViewVertScale = _networkViewHorizScale * _networkViewScaleExaggeration;
            _networkLength = 0.0;

            // The id must be valid and its object class must be Network; this is checked without
            // opening the object.
            if (!IsValidObjectId(networkId) || networkId.ObjectClass != RXObject.GetClass(typeof(Network)))
            {
                return;
            }
            // A run needs two different structures, so equal ids return the reset outputs.
            if (!IsValidObjectId(startStructureId) || !IsValidObjectId(endStructureId) || startStructureId == endStructureId)
            {
                return;
            }
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Both ends must open as Structure; if either does not, the method returns with
                // the reset outputs.
                bool DbTypesMatch = true;
                using (Structure c3dStructure = ts.GetObject(startStructureId, OpenMode.ForRead) as Structure)
                {
                    if (c3dStructure == null) { DbTypesMatch = false; }
                }
                using (Structure c3dStructure = ts.GetObject(endStructureId, OpenMode.ForRead) as Structure)
                {
                    if (c3dStructure == null) { DbTypesMatch = false; }
                }
                if (DbTypesMatch == false)
                {
                    return;
                }
                // Resolves the ordered part list between the two structures and writes the run
                // length through ref; an empty list stops the build here.
                _networkPathIds = SetPipeNetworkPipeRunPath(ts, startStructureId, endStructureId, ref _networkLength);
                if (_networkPathIds.Count == 0)
                {
                    return;
                }
                // The outline builder also receives the length by ref, and the end station below
                // uses the value left after both calls.
                getPipeNetworkProfileForPipeRun(ts, _networkPathIds, ref _networkLength, ref _networkPipeOutlinesDictionary, ref _networkStructureOutlinesDictionary);
                _networkStructureCenterlinesDictionary = getStructureCenterlinesForPipeRun(ts, _networkPathIds);
                _networkPipeCenterlinesDictionary = getPipeCenterlinesForPipeRun(ts, _networkPathIds);
                // Also fills the cover-zone point lists through ref, which is why the network id
                // is passed.
                _networkReferenceSurfacePointsList = getReferenceSurfaceProfileForPipeRun(ts, networkId, _networkPathIds, ref _networkPathCoverZonesPointsList);
                _networkComparedSurfacePointsList = getComparedSurfaceProfileForPipeRun(ts, _networkPathIds, comparedSurfaceId);

                // Stations run from 0 at the start structure to the run length, matching the
                // distance positions used by the centerline builders.
                _networkStartStation = 0.0;
                _networkEndStation = _networkLength;

                // Bounds come from pipe outlines, structure centerlines, pipe centerlines and
                // reference surface points; structure outlines and the compared surface profile do
                // not widen them.
                GetPipeNetworkMinMaxElevation(_networkPipeOutlinesDictionary, _networkStructureCenterlinesDictionary,
                                    _networkPipeCenterlinesDictionary, _networkReferenceSurfacePointsList,
                                    ref _networkMinElevation, ref _networkMaxElevation);

            }
            // Reached only after a complete build, because every earlier return leaves the method
            // before this adjustment.
            CvxViewerTools.CheckViewerMinMaxElevation(ref _networkMinElevation, ref _networkMaxElevation);
        }

        /// <summary>
        /// Scans four collections to widen the min and max elevation. The first pipe outline point
        /// seeds both bounds. If there are no pipe outline points, the incoming values act as the
        /// seed, so with the caller's zeros the range always includes 0.
        /// </summary>
        private static void GetPipeNetworkMinMaxElevation(Dictionary<ObjectId, List<Point2d[]>> _networkPipeOutlinesDictionary, Dictionary<ObjectId, List<Point2d>> _networkStructureCenterlinesDictionary, Dictionary<ObjectId, Point2d[]> _networkPipeCenterlinesDictionary, List<Point2d> _networkReferenceSurfacePointsList, ref double _networkMinElevation, ref double _networkMaxElevation)
        {
 
            int count = 0;
            foreach (KeyValuePair<ObjectId, List<Point2d[]>> p2dArrays in _networkPipeOutlinesDictionary)
            {
                foreach (Point2d[] p2da in p2dArrays.Value)
                {
                    foreach (Point2d p2d in p2da)
                    {
                        // count only counts pipe outline points, so seeding happens exactly once,
                        // at the very first one.
                        if (count == 0)
                        {
                            _networkMinElevation = p2d.Y;
                            _networkMaxElevation = p2d.Y;
                        }
                        else
                        {
                            if (p2d.Y < _networkMinElevation) { _networkMinElevation = p2d.Y; }
                            if (p2d.Y > _networkMaxElevation) { _networkMaxElevation = p2d.Y; }
                        }
                        count++;
                    }
                }
            }

            // The later collections can only widen the bounds and never reseed them.
            foreach (KeyValuePair<ObjectId, List<Point2d>> p2ds in _networkStructureCenterlinesDictionary)
            {
                foreach (Point2d p2d in p2ds.Value)
                {
                    if (p2d.Y < _networkMinElevation) { _networkMinElevation = p2d.Y; }
                    if (p2d.Y > _networkMaxElevation) { _networkMaxElevation = p2d.Y; }
                }
            }

            foreach (KeyValuePair<ObjectId, Point2d[]> p2d in _networkPipeCenterlinesDictionary)
            {
                foreach (Point2d pOINT in p2d.Value)
                {
                    if (pOINT.Y < _networkMinElevation) { _networkMinElevation = pOINT.Y; }
                    if (pOINT.Y > _networkMaxElevation) { _networkMaxElevation = pOINT.Y; }
                }
            }

            foreach (Point2d p2d in _networkReferenceSurfacePointsList)
            {
                if (p2d.Y < _networkMinElevation) { _networkMinElevation = p2d.Y; }
                if (p2d.Y > _networkMaxElevation) { _networkMaxElevation = p2d.Y; }
            }
        }

        /// <summary>
        /// Returns true when the run does not enter the pipe from its start structure; for a run
        /// S1, P, S2 where P starts at S2, the result is true. The transaction is not used.
        /// </summary>
        internal static bool DecidePipeDirectionOnPipeRun(Transaction ts, Pipe myPipe, ObjectId _previousStructureObjectId)
        {
            bool isReversed = false;
            if (_previousStructureObjectId != myPipe.StartStructureId)
            {
                isReversed = !isReversed;
            }
            return isReversed;
        }

        /// <summary>
        /// Gives each structure a vertical segment at its run distance, with rim first and then
        /// sump; junction structures get only the rim point. Distance starts at 0 and grows by each
        /// pipe's 2D length, so S1, a 30-long pipe, S2 places S1 at 0 and S2 at 30.
        /// </summary>
        private static Dictionary<ObjectId, List<Point2d>> getStructureCenterlinesForPipeRun(Transaction ts, List<ObjectId> myParts)
        {
            Dictionary<ObjectId, List<Point2d>> outDictionary = new Dictionary<ObjectId, List<Point2d>>();

            double targetDistancePos = 0.0;
            for (int i = 0; i < myParts.Count; i++)
            {
                ObjectId id = myParts[i];
                using (Structure structure = ts.GetObject(id, OpenMode.ForRead) as Structure)
                {
                    if (structure != null)
                    {
                        List<Point2d> tempP2ds = new List<Point2d>();
                        tempP2ds.Add(new Point2d(targetDistancePos, structure.RimElevation.Value));
                        if (structure.PartType != PartType.StructJunction)
                        {
                            tempP2ds.Add(new Point2d(targetDistancePos, structure.SumpElevation.Value));
                        }
                        // Dictionary.Add throws on a repeated key, so a structure listed twice in
                        // the run ends the build with an exception.
                        outDictionary.Add(id, tempP2ds);
                    }
                }

                using (Pipe pipe = ts.GetObject(id, OpenMode.ForRead) as Pipe)
                {
                    if (pipe != null)
                    {
                        targetDistancePos = targetDistancePos + pipe.Length2DCenterToCenter;
                    }
                }

            }
            return outDictionary;
        }

        /// <summary>
        /// Gives each pipe a two-point profile line from its run start distance to its run end
        /// distance. It uses the Z of the end the run enters first, and like the details method it
        /// expects the part before each pipe to be its entry structure.
        /// </summary>
        private static Dictionary<ObjectId, Point2d[]> getPipeCenterlinesForPipeRun(Transaction ts, List<ObjectId> myParts)
        {
            Dictionary<ObjectId, Point2d[]> outDictionary = new Dictionary<ObjectId, Point2d[]>();

            double targetDistancePos = 0.0;
            for (int i = 0; i < myParts.Count; i++)
            {
                ObjectId id = myParts[i];
                using (Pipe pipe = ts.GetObject(id, OpenMode.ForRead) as Pipe)
                {
                    if (pipe != null)
                    {
                        ObjectId previousStructureObjectId = myParts[i - 1];
                        bool isReversed = DecidePipeDirectionOnPipeRun(ts, pipe, previousStructureObjectId);

                        Point2d[] tempP2ds = new Point2d[2];
                        // A reversed pipe lists its end point's Z first; a 25-long pipe at
                        // distance 40 entered from its end yields (40, EndZ) and (65, StartZ).
                        if (isReversed)
                        {
                            tempP2ds[0] = new Point2d(targetDistancePos, pipe.EndPoint.Z);
                            tempP2ds[1] = new Point2d(targetDistancePos + pipe.Length2DCenterToCenter, pipe.StartPoint.Z);
                        }
                        else
                        {
                            tempP2ds[0] = new Point2d(targetDistancePos, pipe.StartPoint.Z);
                            tempP2ds[1] = new Point2d(targetDistancePos + pipe.Length2DCenterToCenter, pipe.EndPoint.Z);
                        }

                        outDictionary.Add(id, tempP2ds);
                        targetDistancePos = targetDistancePos + pipe.Length2DCenterToCenter;
                    }
                }

            }

            return outDictionary;
        }

    }
}

/*
 * Turns Civil 3D pressure-network objects into the explorer's own Cvx records, reading everything
 * through a transaction the caller supplies. Fittings and appurtenances are copied field by field.
 * They share a single cached Alignment, which the caller passes by ref so that parts on the same
 * alignment open it only once. Pipe runs are listed per network and sorted by name, and each run's
 * parts are turned into station/elevation segments along the run's alignment. Straight pipes give
 * one segment, pipes with vertical cut segments give one segment per cut, and vertical-curve pipes
 * give ten chords on a circle. The sample-point entry ties these together: it picks the first run
 * on the alignment, builds its segments, and hands them on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using Telerik.WinControls.UI;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using cap = Autodesk.AutoCAD.ApplicationServices;
using acd = Autodesk.AutoCAD.DatabaseServices;
using ae = Autodesk.Aec;
using cvd = Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region Pressure Fittings

        /// <summary>
        /// Builds the flat record for one fitting. c3dCachedAlignment is read and may be replaced,
        /// so a caller looping over many fittings keeps at most one alignment open at a time and
        /// must dispose the last one itself.
        /// </summary>
        internal static CvxPressureFitting GetPressureFittingDetails(Transaction ts, cvd.PressureFitting c3dFitting, ref Alignment c3dCachedAlignment, LayoutStyle lStyle)
        {
            // Violations starts as an empty array rather than null, so consumers can enumerate it
            // without a null check.
            CvxPressureFitting cvxFitting = new CvxPressureFitting(c3dFitting.ObjectId, (int)c3dFitting.PartType)
            {
                Name = c3dFitting.Name,
                Description = SanitizeDescriptionValue(c3dFitting.Description, lStyle),
                RenderMaterial = c3dFitting.Material,
                InsertionCoordinate = c3dFitting.Position,
                PartDescription = c3dFitting.PartDescription,
                AutoCADHandle = c3dFitting.Handle.ToString(),
                PropertySetCount = getPropertySetCount(ts, c3dFitting),
                Violations = new string[0],
                Connections = c3dFitting.ConnectionCount,
                IsReferenceObject = c3dFitting.IsReferenceSubObject
            };

            // Only Bend parts get resultant horizontal and vertical angles; for other part types
            // the angle properties keep whatever CvxPressureFitting initialises them to.
            if (c3dFitting.PartType == PressurePartType.Bend)
            {
                cvxFitting.HorizontalAngle = c3dFitting.ResultantHorizontalAngle;
                cvxFitting.VerticalAngle = c3dFitting.ResultantVerticalAngle;
            }

            // Alignment
            if (IsValidObjectId(c3dFitting.ReferenceAlignmentId))
            {
                // The alignment is opened only when nothing is cached yet or the cached one is a
                // different object. A run of consecutive parts on the same alignment therefore
                // reuses one opened object.
                if (c3dCachedAlignment == null)
                {
                    c3dCachedAlignment = ts.GetObject(c3dFitting.ReferenceAlignmentId, OpenMode.ForRead) as Alignment;
                }
                else if (c3dFitting.ReferenceAlignmentId != c3dCachedAlignment.ObjectId)
                {
                    // A reference id that is not an Alignment makes the cast give null, which
                    // clears the cache and skips the station block below.
                    c3dCachedAlignment = ts.GetObject(c3dFitting.ReferenceAlignmentId, OpenMode.ForRead) as Alignment;
                }
                // Ok, we've got an Alignment, so continue...
                if (c3dCachedAlignment != null)
                {
                    // The name comes from the fitting itself; the cached alignment only acts as a
                    // gate proving that the reference resolves.
                    cvxFitting.ReferenceAlignmentName = c3dFitting.ReferenceAlignmentName;
                    // Reading insertion station or offset can throw, and the exception is
                    // swallowed. If the station read fails, neither value is set and the formatted
                    // string below is built from Station's prior value. If only the offset read
                    // fails, Station is already set.
                    try
                    {
                        cvxFitting.Station = c3dFitting.InsertionPointStation;
                        cvxFitting.Offset = c3dFitting.InsertionPointOffset;
                    }
                    catch { }
                    // Formatting runs whenever the alignment resolved, even if the try block above
                    // failed.
                    cvxFitting.FormattedStationString = ts.GetFormattedStationStringWithRangeChecks(c3dCachedAlignment, cvxFitting.Station, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }
            }

            // Ref Surface
            if (IsValidObjectId(c3dFitting.ReferenceSurfaceId))
            {
                cvxFitting.ReferenceSurfaceName = c3dFitting.ReferenceSurfaceName;
            }

            // ObjectStyle
            if (IsValidObjectId(c3dFitting.StyleId))
            {
                cvxFitting.ObjectStyleName = c3dFitting.StyleName;
            }

            // Nominal Diameter
            if (c3dFitting.PartData.GetProperty(nominalDiameterId).Value != null)
            {
                // The nominal diameter property is looked up a second time here and stored as
                // text, so any value type is accepted as long as it is not null.
                cvxFitting.NominalDiameterDescription = (c3dFitting.PartData.GetProperty(nominalDiameterId).Value).ToString();
            }

            return cvxFitting;
        }
        #endregion

        #region Pressure Appurtenances

        /// <summary>
        /// Reads every appurtenance of one network and returns them sorted by name. An invalid
        /// network id, or an id that is not a pressure network, gives an empty list.
        /// </summary>
        internal static List<CvxPressureAppurtenance> GetPressureAppurtenancesByNetworkId(Transaction ts, ObjectId networkId, LayoutStyle lStyle)
        {
            List<CvxPressureAppurtenance> cvxAppurtenances = new List<CvxPressureAppurtenance>();
            if (!IsValidObjectId(networkId)) { return cvxAppurtenances; }
            // The as-cast may yield null; a using block on null simply skips disposal, and the
            // null check below guards the work.
            using (cvd.PressurePipeNetwork c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as cvd.PressurePipeNetwork)
            {
                if (c3dNetwork != null)
                {
                    using (ObjectIdCollection c3dAppurtenanceIds = c3dNetwork.GetAppurtenanceIds())
                    {
                        // One alignment cache is shared across the whole loop and handed to each
                        // detail call by ref. This is what lets neighbouring appurtenances on the
                        // same alignment avoid reopening it.
                        Alignment c3dCachedAlignment = null;
                        foreach (ObjectId appurtenanceId in c3dAppurtenanceIds)
                        {
                            if (IsValidObjectId(appurtenanceId))
                            {
                                using (PressureAppurtenance c3dAppurtenance = ts.GetObject(appurtenanceId, OpenMode.ForRead) as PressureAppurtenance)
                                {
                                    cvxAppurtenances.Add(GetPressureAppurtenanceDetails(ts, c3dAppurtenance, ref c3dCachedAlignment, lStyle));
                                }
                            }
                        }
                        // Disposes only the alignment still cached when the loop ends.
                        if (c3dCachedAlignment != null) { c3dCachedAlignment.Dispose(); }
                    }
                }
            }
            // Sorting happens after the transaction work, so the result order does not depend on
            // the network's internal id order.
            cvxAppurtenances.Sort(new CvxPressureAppurtenanceNameAlphanumericComparer());
            return cvxAppurtenances;
        }

        /// <summary>
        /// Same field mapping and alignment caching as the fitting version, minus the Bend angles.
        /// The ref alignment follows the same ownership rule: the caller disposes what is left in
        /// it.
        /// </summary>
        internal static CvxPressureAppurtenance GetPressureAppurtenanceDetails(Transaction ts, PressureAppurtenance c3dAppurtenance, ref Alignment c3dCachedAlignment, LayoutStyle lStyle)
        {
            CvxPressureAppurtenance cvxAppurtenance = new CvxPressureAppurtenance(c3dAppurtenance.ObjectId, (int)c3dAppurtenance.PartType)
            {
                Name = c3dAppurtenance.Name,
                Description = SanitizeDescriptionValue(c3dAppurtenance.Description, lStyle),
                RenderMaterial = c3dAppurtenance.Material,
                InsertionCoordinate = c3dAppurtenance.Position,
                PartDescription = c3dAppurtenance.PartDescription,
                AutoCADHandle = c3dAppurtenance.Handle.ToString(),
                PropertySetCount = getPropertySetCount(ts, c3dAppurtenance),
                Violations = new string[0],
                Connections = c3dAppurtenance.ConnectionCount,
                IsReferenceObject = c3dAppurtenance.IsReferenceSubObject
            };

            // Alignment
            if (IsValidObjectId(c3dAppurtenance.ReferenceAlignmentId))
            {
                // Replaces the cache only on a missing or different alignment id, so the caller's
                // loop keeps one open alignment per stretch of parts.
                if (c3dCachedAlignment == null)
                {
                    c3dCachedAlignment = ts.GetObject(c3dAppurtenance.ReferenceAlignmentId, OpenMode.ForRead) as Alignment;
                }
                else if (c3dAppurtenance.ReferenceAlignmentId != c3dCachedAlignment.ObjectId)
                {
                    c3dCachedAlignment = ts.GetObject(c3dAppurtenance.ReferenceAlignmentId, OpenMode.ForRead) as Alignment;
                }
                // Ok, we've got an Alignment, so continue...
                if (c3dCachedAlignment != null)
                {
                    cvxAppurtenance.ReferenceAlignmentName = c3dAppurtenance.ReferenceAlignmentName;
                    // A failed station or offset read is ignored, and the formatted station below
                    // is still produced from whatever Station holds.
                    try
                    {
                        cvxAppurtenance.Station = c3dAppurtenance.InsertionPointStation;
                        cvxAppurtenance.Offset = c3dAppurtenance.InsertionPointOffset;
                    }
                    catch { }
                    cvxAppurtenance.FormattedStationString = ts.GetFormattedStationStringWithRangeChecks(c3dCachedAlignment, cvxAppurtenance.Station, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }
            }

            // Ref Surface
            if (IsValidObjectId(c3dAppurtenance.ReferenceSurfaceId))
            {
                cvxAppurtenance.ReferenceSurfaceName = c3dAppurtenance.ReferenceSurfaceName;
            }

            // ObjectStyle
            if (IsValidObjectId(c3dAppurtenance.StyleId))
            {
                cvxAppurtenance.ObjectStyleName = c3dAppurtenance.StyleName;
            }

            // Nominal Diameter
            if (c3dAppurtenance.PartData.GetProperty(nominalDiameterId).Value != null)
            {
                cvxAppurtenance.NominalDiameterDescription = (c3dAppurtenance.PartData.GetProperty(nominalDiameterId).Value).ToString();
            }

            return cvxAppurtenance;
        }
        #endregion

        #region PressurePipeRuns

        /// <summary>
        /// Convenience overload that opens its own transaction on the active drawing. The
        /// transaction is disposed without Commit, which ends it without writing anything; that is
        /// enough because everything here only reads.
        /// </summary>
        internal static List<CvxPressurePipeRun> GetPressurePipeRunsByNetworkId(ObjectId networkId, LayoutStyle lStyle)
        {
            List<CvxPressurePipeRun> cvxPipeRuns = new List<CvxPressurePipeRun>();
            // Requires an active document. With no drawing open, MdiActiveDocument is null and
            // this line throws.
            using (Transaction ts = (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database).TransactionManager.StartTransaction())
            {
                cvxPipeRuns = GetPressurePipeRunsByNetworkId(ts, networkId, lStyle);
            }
            return cvxPipeRuns;
        }


        /// <summary>
        /// Lists the pipe runs of one pressure network and sorts them by name. An invalid id, a
        /// non-network object, or a network without runs gives an empty list.
        /// </summary>
        internal static List<CvxPressurePipeRun> GetPressurePipeRunsByNetworkId(Transaction ts, ObjectId networkId, LayoutStyle lStyle)
        {
            List<CvxPressurePipeRun> cvxPipeRuns = new List<CvxPressurePipeRun>();
            if (!IsValidObjectId(networkId)) { return cvxPipeRuns; }
            // The id-to-name map of alignments is built once per network and shared by every run.
            // Each run can then resolve its alignment name by lookup instead of opening the
            // alignment.
            Dictionary<ObjectId, string> c3dAlignments = GetAlignmentDictionary(ts, false);
            using (PressurePipeNetwork c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                // HasPipeRun is checked before touching PipeRuns, so networks without runs skip
                // the enumeration entirely.
                if (c3dNetwork != null && c3dNetwork.HasPipeRun)
                {
                    foreach (PressurePipeRun c3dPipeRun in c3dNetwork.PipeRuns)
                    {
                        // The network id is passed along so each run record knows the network it
                        // came from.
                        cvxPipeRuns.Add(GetPressurePipeRunDetails(ts, networkId, c3dPipeRun, c3dAlignments, lStyle));
                    }
                }
            }
            cvxPipeRuns.Sort(new CvxPressurePipeRunNameAlphanumericComparer());
            return cvxPipeRuns;
        }

        /// <summary>
        /// Builds one run record. Alignment and profile fields are filled only when the referenced
        /// object can be resolved, and otherwise keep CvxPressurePipeRun's defaults.
        /// </summary>
        internal static CvxPressurePipeRun GetPressurePipeRunDetails(Transaction ts, ObjectId networkId, PressurePipeRun c3dPipeRun, Dictionary<ObjectId, string> c3dAlignments, LayoutStyle lStyle)
        {
            // The vertical offset type is stored as its integer value, like the part types
            // elsewhere in this file.
            CvxPressurePipeRun cvxPipeRun = new CvxPressurePipeRun(c3dPipeRun.Name, c3dPipeRun.VerticalOffset, (int)c3dPipeRun.VerticalOffsetType, networkId)
            {
                PartIds = GetPressurePipeRunPartIds(ts, c3dPipeRun),
                Violations = new string[0],
            };

            // check if pipe run has plan alignment
            if (IsValidObjectId(c3dPipeRun.AlignmentId) && c3dAlignments.ContainsKey(c3dPipeRun.AlignmentId))
            {
                // An alignment id not found in the shared dictionary is left unset, even if the id
                // itself is valid.
                cvxPipeRun.AlignmentId = c3dPipeRun.AlignmentId;
                cvxPipeRun.AlignmentName = c3dAlignments[c3dPipeRun.AlignmentId];
            }

            // check if pipe run has profile
            if (IsValidObjectId(c3dPipeRun.ProfileId))
            {
                // Profiles are opened, unlike alignments, because their names are not
                // pre-collected. An id that does not cast to Profile leaves both profile fields
                // untouched.
                using (Profile c3dProfile = ts.GetObject(c3dPipeRun.ProfileId, OpenMode.ForRead) as Profile)
                {
                    if (c3dProfile != null)
                    {
                        cvxPipeRun.ProfileId = c3dPipeRun.ProfileId;
                        cvxPipeRun.ProfileName = c3dProfile.Name;
                    }
                }
            }

            // The reference profile is resolved independently of the design profile, so a run can
            // carry either, both or neither.
            if (IsValidObjectId(c3dPipeRun.ReferenceProfileId))
            {
                using (Profile c3dProfile = ts.GetObject(c3dPipeRun.ReferenceProfileId, OpenMode.ForRead) as Profile)
                {
                    if (c3dProfile != null)
                    {
                        cvxPipeRun.ReferenceProfileId = c3dPipeRun.ReferenceProfileId;
                        cvxPipeRun.ReferenceProfileName = c3dProfile.Name;
                    }
                }
            }

            return cvxPipeRun;
        }

        /// <summary>
        /// Returns every valid part id of the run in the run's own order, pipes and fittings alike.
        /// Invalid ids are dropped without any placeholder, so list positions do not line up with
        /// the raw collection.
        /// </summary>
        internal static List<ObjectId> GetPressurePipeRunPartIds(Transaction ts, PressurePipeRun c3dPipeRun)
        {
            ObjectIdCollection ids3d = c3dPipeRun.GetPartIds();
            List<ObjectId> cvxIds = new List<ObjectId>();
            foreach (ObjectId id in ids3d)
            {
                if (IsValidObjectId(id))
                {
                    cvxIds.Add(id);
                }
            }
            return cvxIds;
        }

        /// <summary>
        /// Like the part-id list, but keeps only ids whose runtime class is exactly PressurePipe.
        /// </summary>
        internal static List<ObjectId> GetPressurePipeRunPipeIds(Transaction ts, PressurePipeRun c3dPipeRun)
        {
            ObjectIdCollection ids3d = c3dPipeRun.GetPartIds();
            List<ObjectId> cvxIds = new List<ObjectId>();
            foreach (ObjectId id in ids3d)
            {
                if (IsValidObjectId(id))
                {
                    // Care only about PressurePipes
                    if (id.ObjectClass == RXClass.GetClass(typeof(PressurePipe)))
                    {
                        // The class test compares RXClass objects for equality, so only objects
                        // whose class is exactly PressurePipe match; a derived class would not.
                        cvxIds.Add(id);
                    }
                }
            }
            return cvxIds;
        }

        /// <summary>
        /// Opens each valid part to read its display name, skipping ids that are not pressure
        /// parts, so the array can be shorter than the part-id collection.
        /// </summary>
        internal static string[] GetPressurePipeRunPartNames(Transaction ts, PressurePipeRun c3dPipeRun)
        {
            ObjectIdCollection partIds = c3dPipeRun.GetPartIds();
            List<string> partsNames = new List<string>();

            foreach (ObjectId id in partIds)
            {
                if (IsValidObjectId(id))
                {
                    // Each part is disposed right after its name is read, so only one part object
                    // is held at a time.
                    using (PressurePart pressPart = ts.GetObject(id, OpenMode.ForRead) as PressurePart)
                    {
                        if (pressPart != null)
                        {
                            partsNames.Add(pressPart.Name);
                        }
                    }
                }
            }

            return partsNames.ToArray();
        }

        #endregion

        #region PressurePipeRunSegments

        /// <summary>
        /// Turns a run's parts into station/elevation segments along the given alignment. Ids that
        /// are not pressure pipes cast to null and are skipped, so fittings in partIds contribute
        /// nothing here.
        /// </summary>
        internal static List<CvxPressurePipeRunSegment> GetPipeStationRangesforPressurePipeRun(Transaction ts, List<ObjectId> partIds, ObjectId alignmentId)
        {
            List<CvxPressurePipeRunSegment> cvxPipeStationRanges = new List<CvxPressurePipeRunSegment>();
            // The alignment is opened once for all parts and must cast to Alignment; a wrong id
            // leaves c3dAlignment null.
            using (Alignment c3dAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                foreach (ObjectId id in partIds)
                {
                    using (PressurePipe c3dPipe = ts.GetObject(id, OpenMode.ForRead) as PressurePipe)
                    {
                        if (c3dPipe != null)
                        {
                            // Calculate start and end station
                            double startStation = double.NaN;
                            // Offsets are computed only because StationOffset demands them; the
                            // segments use stations alone.
                            double dummyOffset = 0;
                            double endStation = double.NaN;
                            double endDummyOffset = 0;

                            // Both pipe ends are projected onto the alignment in plan using X and
                            // Y. If either projection throws, the error is swallowed and at least
                            // one station stays NaN.
                            try
                            {
                                c3dAlignment.StationOffset(c3dPipe.StartPoint.X, c3dPipe.StartPoint.Y, ref startStation, ref dummyOffset);
                                c3dAlignment.StationOffset(c3dPipe.EndPoint.X, c3dPipe.EndPoint.Y, ref endStation, ref endDummyOffset);
                            }
                            catch { }
                            // A pipe is left out whenever either end failed to project, so one bad
                            // pipe removes its span from the output without stopping the loop.
                            if (!double.IsNaN(startStation) && !double.IsNaN(endStation))
                            {
                                // Cut-length segments take priority over a vertical curve. Only a
                                // pipe with neither becomes the single straight segment below.
                                if (c3dPipe.HasVerticalSegments)
                                {
                                    cvxPipeStationRanges.AddRange(getPressurePipeSegmentsFromCutLengths(ts, c3dPipe, startStation));
                                }
                                else if (c3dPipe.IsVerticalCurve)
                                {
                                    cvxPipeStationRanges.AddRange(getPressurePipeSegmentsFromVerticalCurve(ts, c3dPipe, startStation, endStation));
                                }
                                else
                                {
                                    // A straight pipe is one segment with index 0. It runs between
                                    // the projected end stations, uses the pipe's own end
                                    // elevations, and has NaN as its vertical radius to mark the
                                    // absence of a curve.
                                    cvxPipeStationRanges.Add(new CvxPressurePipeRunSegment(c3dPipe.ObjectId, 0)
                                    {
                                        StartStation = startStation,
                                        EndStation = endStation,
                                        StartCenterlineElevation = c3dPipe.StartElevation,
                                        EndCenterlineElevation = c3dPipe.EndElevation,
                                        InnerPipeRadius = c3dPipe.InnerDiameter / 2,
                                        OuterPipeRadius = c3dPipe.OuterDiameter / 2,
                                        VerticalRadius = double.NaN
                                    });
                                }
                            }
                        }
                    }
                }
            }
            return cvxPipeStationRanges;
        }

        /// <summary>
        /// Spreads a pipe's vertical cut segments along the run. Each segment's start and end
        /// parameters are scaled by the pipe's 2D centre-to-centre length and added to the pipe's
        /// start station.
        /// </summary>
        private static List<CvxPressurePipeRunSegment> getPressurePipeSegmentsFromCutLengths(Transaction ts, PressurePipe c3dPipe, double pipeStartStationOnPipeRun)
        {
            List<CvxPressurePipeRunSegment> cvxPipeSegments = new List<CvxPressurePipeRunSegment>();

            if (c3dPipe.HasVerticalSegments)
            {
                PipeVerticalSegment[] vertSegs = c3dPipe.GetVerticalSegments();
                // For example, a pipe of 2D length 50 starting at station 100 with a segment from
                // parameter 0.2 to 0.6 yields stations 110 to 130.
                var pipeLength = c3dPipe.Length2DCenterToCenter;
                int segmentCount = -1;
                foreach (PipeVerticalSegment pvs in vertSegs)
                {
                    segmentCount++;
                    // The parameters are treated as fractions of the pipe length. The projected
                    // end station is not used, so the last segment ends at start station plus the
                    // scaled length.
                    var segmentStartDistFromPipeStart = pipeLength * pvs.StartParameter;
                    var segmentEndDistFromPipeStart = pipeLength * pvs.EndParameter;

                    // Segment indices count up from 0 in the order GetVerticalSegments returns
                    // them, so a segment's index pairs with the pipe's object id.
                    double segmentStartStationOnPipeRun = pipeStartStationOnPipeRun + segmentStartDistFromPipeStart;
                    double segmentEndStationOnPipeRun = pipeStartStationOnPipeRun + segmentEndDistFromPipeStart;

                    cvxPipeSegments.Add(new CvxPressurePipeRunSegment(c3dPipe.ObjectId, segmentCount)
                    {
                        StartStation = segmentStartStationOnPipeRun,
                        EndStation = segmentEndStationOnPipeRun,
                        StartCenterlineElevation = pvs.StartElevation,
                        EndCenterlineElevation = pvs.EndElevation,
                        InnerPipeRadius = c3dPipe.InnerDiameter / 2,
                        OuterPipeRadius = c3dPipe.OuterDiameter / 2,
                        VerticalRadius = double.NaN
                    });
                }
            }
            return cvxPipeSegments;
        }

        /// <summary>
        /// Approximates a vertical-curve pipe as ten straight chords lying on a circle through both
        /// pipe ends, in the station/elevation plane. The vertical radius is carried on every
        /// chord.
        /// </summary>
        private static List<CvxPressurePipeRunSegment> getPressurePipeSegmentsFromVerticalCurve(Transaction ts, PressurePipe c3dPipe, double pipeStartStation /*on pipe run*/, double pipeEndStation /*on pipe run*/)
        {
            List<CvxPressurePipeRunSegment> cvxPipeSegments = new List<CvxPressurePipeRunSegment>();

            if (c3dPipe.IsVerticalCurve)
            {
                double verticalRadius = c3dPipe.VerticalRadius;
                bool isSag = c3dPipe.IsVerticalSag;

                // Returns no segments when twice the absolute radius is shorter than the pipe's 3D
                // length. In that case no circle of that radius can span the pipe, and the arcsine
                // in the centre calculation would have no real value.
                if (Math.Abs(verticalRadius) * 2 < c3dPipe.Length3DCenterToCenter)
                {
                    return cvxPipeSegments;
                }

                double startElevation = c3dPipe.StartElevation;
                double endElevation = c3dPipe.EndElevation;

                // The centre sits on the perpendicular bisector of the chord between the two end
                // points, on the side chosen by isSag.
                Point2d centerPoint = getVerticalCurveCenterPoint(pipeStartStation, pipeEndStation, startElevation, endElevation, verticalRadius, isSag);

                // Both vectors point from a pipe end to the centre. Their linear blend at fraction
                // t therefore points from the chord point at t to the centre.
                Vector2d startVector = centerPoint - new Point2d(pipeStartStation, startElevation);
                Vector2d endVector = centerPoint - new Point2d(pipeEndStation, endElevation);

                // A fixed count of ten chords, each given its index i as the segment number.
                int segmentsCount = 10;
                for (int i = 0; i < segmentsCount; i++)
                {
                    // t1 and t2 bound chord i in tenths of the straight line between the pipe
                    // ends. Equal steps along that line give unequal arc angles once projected
                    // onto the circle.
                    double t1 = (1.0 / segmentsCount) * i;
                    double t2 = (1.0 / segmentsCount) * (i + 1);

                    // interpolated vector
                    Vector2d iV1 = new Vector2d(startVector.X + (endVector.X - startVector.X) * t1, startVector.Y + (endVector.Y - startVector.Y) * t1);
                    Vector2d iV2 = new Vector2d(startVector.X + (endVector.X - startVector.X) * t2, startVector.Y + (endVector.Y - startVector.Y) * t2);

                    // Each break point is the chord point pushed onto the circle along its ray
                    // from the centre. With ends (0,0) and (10,0), radius 10 and a sag curve, the
                    // centre is (5, 8.66). At t = 0.5 the vector is (0, 8.66), and the point is
                    // (5, 8.66 − 10) = (5, −1.34), the low point of the sag.
                    Point2d startPoint = centerPoint - ((iV1 / iV1.Length) * verticalRadius);
                    Point2d endPoint = centerPoint - ((iV2 / iV2.Length) * verticalRadius);

                    cvxPipeSegments.Add(new CvxPressurePipeRunSegment(c3dPipe.ObjectId, i)
                    {
                        StartStation = startPoint.X,
                        StartCenterlineElevation = startPoint.Y,
                        EndStation = endPoint.X,
                        EndCenterlineElevation = endPoint.Y,
                        InnerPipeRadius = c3dPipe.InnerDiameter / 2,
                        OuterPipeRadius = c3dPipe.OuterDiameter / 2,
                        VerticalRadius = verticalRadius
                    });
                }
            }
            return cvxPipeSegments;
        }

        /// <summary>
        /// Returns the centre of the circle of the given radius through two station/elevation
        /// points. Sag puts the centre above the chord, crest below it.
        /// </summary>
        private static Point2d getVerticalCurveCenterPoint(double startStation, double endStation, double startElevation, double endElevation, double verticalRadius, bool isSagCurve)
        {
            // Chord from start to end; dividing its components by the chord length gives the unit
            // direction used for the perpendicular below.
            Vector2d vector = new Vector2d(endStation - startStation, endElevation - startElevation);
            double chordLength = Math.Sqrt((vector.X * vector.X) + (vector.Y * vector.Y));
            // Half the angle the chord subtends at the centre, since half the chord over the
            // radius is its sine. The chord must not exceed twice the radius, or the result is
            // NaN.
            double halfAngle = Math.Asin(chordLength / (2 * verticalRadius));
            // Distance from the chord midpoint to the centre. For a chord of 10 and a radius of 10
            // it is 10 × cos 30° ≈ 8.66.
            double radiusOffset = verticalRadius * Math.Cos(halfAngle);
            double cx, cy;

            // The offset is applied along the perpendicular (−dy, dx) divided by the chord length.
            // For a chord running with increasing station, that perpendicular points upward, so
            // sag adds it and crest subtracts it.
            if (isSagCurve)
            {
                cx = startStation + (vector.X / 2) - (radiusOffset * (vector.Y / chordLength));
                cy = startElevation + (vector.Y / 2) + (radiusOffset * (vector.X / chordLength));
            }
            else
            {
                // Crest case of the same example: the centre is (5, −8.66), so the circle bulges
                // upward between the ends.
                cx = startStation + (vector.X / 2) + (radiusOffset * (vector.Y / chordLength));
                cy = startElevation + (vector.Y / 2) - (radiusOffset * (vector.X / chordLength));
            }
            return new Point2d(cx, cy);
        }

        /// <summary>
        /// Maps each non-pipe sample to its part type and three numbers: station, centreline
        /// elevation and the largest outer diameter among connected pipes that belong to this run.
        /// </summary>
        internal static Dictionary<ObjectId, KeyValuePair<PressurePartType, double[]>> GetPartStationAndTypeforPressurePipeRun(Transaction ts, List<ObjectId> partIds, List<CvxPressurePipeRunSample> cvxSamples)
        {
            Dictionary<ObjectId, KeyValuePair<PressurePartType, double[]>> cvxDictChainageNDiam = new Dictionary<ObjectId, KeyValuePair<PressurePartType, double[]>>();

            foreach (CvxPressurePipeRunSample sample in cvxSamples)
            {
                // Samples whose domain is Pipe are skipped entirely; every other sample gets an
                // entry, even if its part cannot be opened.
                if (sample.PartDomain != (int)PressurePartDomain.Pipe)
                {
                    double highestDiameter = 0;
                    string pressFittingName = string.Empty;

                    // The part is opened from the sample's id; an id that is not a pressure part
                    // leaves the diameter at 0 and the name empty.
                    using (PressurePart c3dPart = ts.GetObject(sample.ObjectId, OpenMode.ForRead) as PressurePart)
                    {
                        // Connection scanning is skipped for parts whose type is PressureFitting,
                        // which leaves their stored diameter at 0.
                        if (c3dPart != null && c3dPart.PartType != PressurePartType.PressureFitting)
                        {
                            pressFittingName = c3dPart.Name;

                            // Walks every connection slot by index; each connection object is
                            // disposed after use.
                            for (int i = 0; i < c3dPart.ConnectionCount; i++)
                            {
                                using (PressurePartConnection con = c3dPart.GetConnectionAt(i))
                                {
                                    // Only pipes listed in partIds count, so connections to pipes
                                    // outside this run never raise the diameter.
                                    if (partIds.Contains(con.ConnectedId))
                                    {
                                        using (PressurePipe connectedPipe = ts.GetObject(con.ConnectedId, OpenMode.ForRead) as PressurePipe)
                                        {
                                            if (connectedPipe != null)
                                            {
                                                // Keeps the maximum, so a part joining 150 and 200
                                                // outer-diameter pipes stores 200.
                                                if (connectedPipe.OuterDiameter > highestDiameter)
                                                {
                                                    highestDiameter = connectedPipe.OuterDiameter;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Dictionary.Add throws if two samples carry the same object id. The array
                    // order is station, elevation, diameter.
                    cvxDictChainageNDiam.Add(sample.ObjectId, new KeyValuePair<PressurePartType, double[]>((PressurePartType)sample.PartType, new double[] { sample.Station, sample.CenterlineElevation, highestDiameter }));
                }
            }

            return cvxDictChainageNDiam;
        }

        #endregion

        #region PressurePipeRunSamples

        /// <summary>
        /// Finds the first pipe run in the network that uses the given alignment, builds its
        /// station segments, and returns its sample points. partCount reports how many part ids
        /// that run has, and is 0 when nothing is found.
        /// </summary>
        internal static List<CvxPressurePipeRunSample> GetPressurePipeRunSamplePointsByNetworkId(Transaction ts, ObjectId networkId, ObjectId pipeRunAlignmentId, ObjectId comparedId, LayoutStyle lStyle, out int partCount)
        {
            List<CvxPressurePipeRunSample> cvxSamplepoints = new List<CvxPressurePipeRunSample>();
            partCount = 0;
            // Either invalid id returns an empty list with partCount already set to 0, so the out
            // parameter is always assigned.
            if (!IsValidObjectId(networkId)) { return cvxSamplepoints; }
            if (!IsValidObjectId(pipeRunAlignmentId)) { return cvxSamplepoints; }
            using (PressurePipeNetwork c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                using (Alignment c3dAlignment = ts.GetObject(pipeRunAlignmentId, OpenMode.ForRead) as Alignment)
                {
                    // Runs on other alignments are skipped. Only the first matching run is
                    // processed, because of the break below.
                    foreach (PressurePipeRun c3dPipeRun in c3dNetwork.PipeRuns)
                    {
                        if (c3dPipeRun.AlignmentId != pipeRunAlignmentId) { continue; }
                        // Get PartIds
                        List<ObjectId> partIds = new List<ObjectId>();
                        // Every id from the run is copied without validity filtering, unlike
                        // GetPressurePipeRunPartIds, so partCount includes any invalid ids.
                        foreach (ObjectId id in c3dPipeRun.GetPartIds())
                        {
                            partIds.Add(id);
                        }
                        // Get Station ranges
                        List<CvxPressurePipeRunSegment> pipeStationRanges = GetPipeStationRangesforPressurePipeRun(ts, partIds, c3dPipeRun.AlignmentId);
                        // Get cvxSamples
                        cvxSamplepoints = GetPressurePipeRunSamplePoints(c3dPipeRun.Name, pipeRunAlignmentId, c3dPipeRun.ProfileId, c3dPipeRun.ReferenceProfileId, comparedId, partIds, pipeStationRanges, lStyle);
                        // The count covers pipes and fittings together, since the segment step
                        // above ignored fittings but this list kept them.
                        partCount = partIds.Count;
                        // Stops after the first matching run, so additional runs on the same
                        // alignment are never sampled.
                        break;
                    }
                }
            }
            return cvxSamplepoints;
        }
        #endregion
    }
}

/*
 * Wraps a Civil 3D alignment database object as a Dynamo node class, reading and editing it
 * through TheAlignment, a cast of the inherited AcObject. Read members open related objects such
 * as profiles, profile views, sample line groups and sites, and wrap each in its own node type.
 * Station queries turn the raw station, offset and bearing values from the alignment API into
 * Dynamo points, vectors, coordinate systems, and dictionaries whose keys match their MultiReturn
 * names. The edit members call UpgradeOpen, set properties, call DowngradeOpen, then return this
 * so graph calls can be chained. ByPoints builds or rebuilds an alignment of fixed lines through
 * CommonConstruct, which takes a create callback and an update callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using DynaPoint = Autodesk.DesignScript.Geometry.Point;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class Alignment : CivilObject
    {
        #region private constructors

        /// <summary>
        /// Casts the inherited AcObject with as, so it yields null if the wrapped object is not a
        /// Civil alignment; every member below dereferences it without a check.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.Alignment TheAlignment
        {
            get { return AcObject as Autodesk.Civil.DatabaseServices.Alignment; }
        }

        /// <summary>
        /// Tolerance passed to PointLocation and StationOffset by CoordinateSystemByStationOffset
        /// and StationOffsetByPoint; PointAtStationOffset passes the same value as a literal.
        /// </summary>
        private readonly double _tolerance = 0.00001;
        internal Alignment(Autodesk.Civil.DatabaseServices.Alignment alignment, bool isDynamoOwned) : base(alignment, isDynamoOwned) {}

        #endregion

        #region Public Methods
        public override string ToString()
        {
            return
                $"Alignment(Name = {TheAlignment.Name}, Type = {TheAlignment.AlignmentType})";
        }

        /// <summary>
        /// Geometry export is refused on purpose and the message points the user to the
        /// Alignment.PolyCurve node; the PolyCurve property below is the route that converts the
        /// base curve.
        /// </summary>
        protected override DesignScript.Geometry.Geometry DoExportGeometry()
        {
            throw new NotImplementedException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "Alignment.PolyCurve"));
        }

        /// <summary>
        /// Builds a fresh list on each read, opening each profile id read-only inside its own
        /// DocumentContext; ids that do not open as a Profile are skipped, so the count can be
        /// lower than the id count.
        /// </summary>
        public IList<Profile> Profiles
        {
            get
            {
                var profiles = new List<Profile>();

                using (var tx = new DocumentContext(AcDatabase))
                {
                    foreach (var profId in TheAlignment.GetProfileIds())
                    {
                        var prof =
                            tx.Transaction.GetObject(profId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                        if (prof != null)
                        {
                            profiles.Add(new Profile(prof, false));
                        }
                    }
                    return profiles;
                }

            }
        }

        /// <summary>
        /// Returns the first profile whose name equals the argument exactly (ordinal,
        /// case-sensitive ==), or null when none matches; blank or whitespace names throw before
        /// the database is touched.
        /// </summary>
        public Profile ProfileByName(string profileName)
        {
            if (string.IsNullOrWhiteSpace(profileName))
            {
                throw new ArgumentNullException("profileName");
            }

            Profile prof = null;
            using (var tx = new DocumentContext(AcDatabase))
            {
                foreach (var profId in TheAlignment.GetProfileIds())
                {
                    var dbprof =
                        tx.Transaction.GetObject(profId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                    if (dbprof != null && dbprof.Name == profileName)
                    {
                        prof = new Profile(dbprof, false);
                        break;
                    }
                }
            }
            return prof;
        }

        /// <summary>
        /// Origin is the plan point at the given station and offset with Z forced to 0; the axes
        /// come from the bearing returned by the same PointLocation call, so DirectionAtStation
        /// reuses this method for its tangent.
        /// </summary>
        public CoordinateSystem CoordinateSystemByStationOffset(double station, double offset = 0.0)
        {
            double x = 0, y = 0, bearing = 0;
            // PointLocation writes easting, northing and bearing through the ref arguments; the
            // zero initial values are only placeholders the call overwrites.
            TheAlignment.PointLocation(station, offset, _tolerance, ref x, ref y, ref bearing);

            var ySin = Math.Sin(bearing);
            var yCos = Math.Cos(bearing);
            // The Y axis is (cos b, sin b). A bearing of 0 points Y to +X, and a bearing of π/2
            // points it to +Y.
            var vectorY = Vector.ByCoordinates(yCos, ySin, 0);
            // The X axis is Y turned a quarter turn clockwise, so it points to the right of
            // travel. For b = π/2, X = (1, 0). X × Y gives +Z, so the system is right-handed.
            var vectorX = Vector.ByCoordinates(ySin, -yCos, 0);
            return CoordinateSystem.ByOriginVectors(
                Autodesk.DesignScript.Geometry.Point.ByCoordinates(x, y, 0), vectorX, vectorY);
        }

        /// <summary>
        /// Each true flag ORs one StationTypes bit into a set that starts empty; for example the
        /// defaults give GeometryPoint | Major, so the list holds geometry points plus the regular
        /// stations every interval.
        /// </summary>
        public IList<double> Stations(double interval, bool includeGeometryPoints = true, bool includeStationsAtInterval = true,
            bool includePIPoints = false, bool includeSuperelevationCriticalPoints = false,
            bool includeStationEquations = false)
        {
            StationTypes stationTypes = new StationTypes();

            if (includeGeometryPoints)
            {
                stationTypes = stationTypes | StationTypes.GeometryPoint;
            }

            if (includeStationsAtInterval)
            {
                stationTypes = stationTypes | StationTypes.Major;
            }

            if (includePIPoints)
            {
                stationTypes = stationTypes | StationTypes.IPPoint;
            }

            if (includeSuperelevationCriticalPoints)
            {
                stationTypes = stationTypes | StationTypes.SuperTransPoint;
            }

            if (includeStationEquations)
            {
                stationTypes = stationTypes | StationTypes.StationEquation;
            }

            // Grouping on RawStation keeps one entry per exact station value, so a geometry point
            // and an interval station both at 100.0 yield a single 100.0; the result is then
            // sorted ascending.
            var sortedStations =
                TheAlignment.GetStationSet(stationTypes, interval)
                    .ToList()
                    .GroupBy(i => i.RawStation)
                    .Select(j => j.FirstOrDefault())
                    .OrderBy(i => i.RawStation);

            var stationList = new List<double>();
            stationList.AddRange(sortedStations.Select(stat => stat.RawStation));

            return stationList;
        }

        /// <summary>
        /// The dictionary keys below must match the MultiReturn names exactly, since Dynamo maps
        /// output ports by those strings.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Use Criteria-Based Design", "Use Design Criteria File",
            "Design Criteria File", "Use Design Check Set", "Design Check Set" })]
        public Dictionary<string, object> DesignCriteria()
        {
            return new Dictionary<string, object>
            {
                { "Use Criteria-Based Design", TheAlignment.UseDesignSpeed },
                { "Use Design Criteria File", TheAlignment.UseDesignCriteriaFile },
                { "Design Criteria File", TheAlignment.CriteriaFileName },
                { "Use Design Check Set", TheAlignment.UseDesignCheckSet },
                { "Design Check Set", TheAlignment.DesignCheckSetName }
            };
        }

        /// <summary>
        /// The check set and criteria file flags are only left on when a non-blank name is given;
        /// for example useDesignCheckSet = true with an empty name ends with UseDesignCheckSet =
        /// false.
        /// </summary>
        public Alignment SetDesignCriteria(
            bool useCriteriaBasedDesign,
            bool useDesignCriteriaFile,
            string designCriteriaFile,
            bool useDesignCheckSet,
            string designCheckSetName
            )
        {
            // Writes need the object open for write; DowngradeOpen at the end returns it to read
            // mode for the wrapper's later reads.
            TheAlignment.UpgradeOpen();
            TheAlignment.UseDesignSpeed = useCriteriaBasedDesign;
            TheAlignment.UseDesignCheckSet = useDesignCheckSet;
            if (!string.IsNullOrWhiteSpace(designCheckSetName))
            {
                // FindCheckSetId resolves the name through the document's design check set
                // collection; the id is assigned only when the name is non-blank.
                TheAlignment.DesignCheckSetId = FindCheckSetId(designCheckSetName);
            }
            else
            {
                TheAlignment.UseDesignCheckSet = false;
            }

            TheAlignment.UseDesignCriteriaFile = useDesignCriteriaFile;
            if (!string.IsNullOrWhiteSpace(designCriteriaFile))
            {
                TheAlignment.CriteriaFileName = designCriteriaFile;
            }
            else
            {
                TheAlignment.UseDesignCriteriaFile = false;
            }
            TheAlignment.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// For the start and end points of this alignment, scans the reference alignments and
        /// keeps, per end, the tuple chosen by the process lambda; a 30-degree angular check and a
        /// 20-unit range decide which reference wins.
        /// </summary>
        [MultiReturn(new[] { "Alignment", "Start Alignment", "Start Alignment Station", "Start Alignment Offset",
            "End Alignment", "End Alignment Station", "End Alignment Offset" })]
        public Dictionary<string, object> NearestAlignment(IList<Alignment> referenceAlignments)
        {
            // setup variables
            var maxDistance = 20.0;
            // Start and end positions are taken at offset 0 with tolerance 0, on the alignment's
            // own centreline at its first and last station.
            double startEasting = 0, startNorthing = 0, startBearing = 0, endEasting = 0, endNorthing = 0, endBearing = 0;

            TheAlignment.PointLocation(TheAlignment.StartingStation, 0, 0,
                ref startEasting, ref startNorthing, ref startBearing);

            TheAlignment.PointLocation(TheAlignment.EndingStation, 0, 0,
                ref endEasting, ref endNorthing, ref endBearing);

            // The lambda receives the current best tuple and returns either a new tuple for this
            // reference alignment or the one it was given, so folding it over the list keeps a
            // running best.
            Func<Alignment, double, double, double, Tuple<double, double, Alignment>, Tuple<double, double, Alignment>> process =
                (c3dAlign, ptEast, ptNorth, ptBrg, stnOffsetAlignment) =>
                {
                    double stationValue = double.NaN, offsetValue = double.NaN;
                    bool isTangent = false;
                    var ptAlignment = c3dAlign.InternalDBObject as Autodesk.Civil.DatabaseServices.Alignment;

                    // StationOffsetAcceptOutOfRange still returns values for points beyond the
                    // reference alignment's station range, so an end point past the other
                    // alignment's end can still be matched.
                    ptAlignment.StationOffsetAcceptOutOfRange(ptEast, ptNorth, ref offsetValue,
                        ref stationValue, ref isTangent);

                    double tempEast = 0, tempNorth = 0, tempBrg = 0;
                    ptAlignment.PointLocation(offsetValue, stationValue, 0, ref tempEast, ref tempNorth,
                        ref tempBrg);

                    // find closest alignment within range and fail when different angle
                    var offsetAbs = Math.Abs(stationValue);
                    if (offsetAbs > 0.0 && offsetAbs < maxDistance && offsetAbs < Math.Abs(stnOffsetAlignment.Item2))
                    {
                        // Both bearings are turned into unit vectors in the XY plane by rotating
                        // +X about Z; the length of their cross product is the sine of the angle
                        // between them, which is compared with π/6.
                        var vector = new Vector3d(1.0, 0.0, 0.0);
                        vector = vector.RotateBy(tempBrg, Vector3d.ZAxis);
                        var vector1 = new Vector3d(1.0, 0.0, 0.0);
                        vector1 = vector1.RotateBy(ptBrg, Vector3d.ZAxis);

                        if (vector.CrossProduct(vector1).Length < Math.PI / 6.0)
                            // 30 degrees in radians
                        {
                            return Tuple.Create(offsetValue, stationValue, c3dAlign);
                        }
                    }

                    return stnOffsetAlignment;
                };

            // A seed second item of 999 is larger than maxDistance, so the first candidate that
            // passes the range check replaces it; when no reference qualifies, the alignment stays
            // null and the numbers stay 0 and 999.
            var resultStart = Tuple.Create(0.0, 999.0, default(Alignment));
            var resultEnd = Tuple.Create(0.0, 999.0, default(Alignment));

            foreach (var refAlign in referenceAlignments)
            {
                // Matching is by name, so any reference with the same name as this alignment is
                // skipped, not only this instance.
                if (refAlign.Name == TheAlignment.Name)
                {
                    // the reference set mustn't include the alignment of this node
                    continue;
                }

                resultStart = process(refAlign, startEasting, startNorthing, startBearing, resultStart);
                resultEnd = process(refAlign, endEasting, endNorthing, endBearing, resultEnd);
            }

            // Item1 of each tuple is reported as Station and Item2 as Offset.
            return new Dictionary<string, object>
            {
                {"Alignment", this},
                {"Start Alignment", resultStart.Item3},
                {"Start Alignment Station", resultStart.Item1},
                {"Start Alignment Offset", resultStart.Item2},
                {"End Alignment", resultEnd.Item3},
                {"End Alignment Station", resultEnd.Item1},
                {"End Alignment Offset", resultEnd.Item2},
            };
        }

        /// <summary>
        /// Only X and Y of the point are used; Z is ignored. StationOffset writes the results back
        /// through ref arguments using the shared tolerance.
        /// </summary>
        [MultiReturn(new[] { "Station", "Offset" })]
        public Dictionary<string, double> StationOffsetByPoint(DynaPoint point)
        {
            ArgumentNullException.ThrowIfNull(point, nameof(point));

            double station = 0, offset = 0;
            double e = point.X, n = point.Y;

            TheAlignment.StationOffset(e, n, _tolerance, ref station, ref offset);

            return new Dictionary<string, double>
            {
                {"Station", station},
                {"Offset", offset}
            };
        }

        public string FormatStation(double station)
        {
            return TheAlignment.GetStationStringWithEquations(station);
        }

        /// <summary>
        /// The Y axis of the station coordinate system is the unit tangent (cos b, sin b) at offset
        /// 0, so the returned vector has length 1 and Z = 0.
        /// </summary>
        public Vector DirectionAtStation(double station)
        {
            var coordSystem = CoordinateSystemByStationOffset(station);
            return coordSystem.YAxis;
        }

        /// <summary>
        /// Each IP station's location is rebuilt as a 2D Dynamo point, so any Z in Location is
        /// dropped; the order follows the station set returned by GetStationSet.
        /// </summary>
        public IList<DynaPoint> PIPoints
        {
            get
            {
                var piPointStations = new List<DynaPoint>();
                var stations = TheAlignment.GetStationSet(StationTypes.IPPoint);

                foreach (Station station in stations)
                {
                    var temp = station.Location;
                    piPointStations.Add(DynaPoint.ByCoordinates(temp.X, temp.Y));
                }

                return piPointStations;
            }
        }

        /// <summary>
        /// Each child offset alignment id is resolved through its handle string into the node
        /// wrapper type by SelectionByQuery, and the result is cast with as before being added.
        /// </summary>
        public List<Alignment> OffsetAlignments
        {
            get
            {
                var childIds = new List<Alignment>();

                var ids = TheAlignment.GetChildOffsetAlignmentIds();

                foreach (var aId in ids)
                {
                    var align =
                        SelectionByQuery.GetObjectByObjectHandle(aId.Handle.ToString(), AcDatabase) as
                            Alignment;
                    childIds.Add(align);
                }

                return childIds;
            }
        }

        [MultiReturn(new[]
        {
            "Left Outside Shoulder", "Left Outside Lane", "Left Inside Lane",
            "Left Inside Shoulder", "Right Inside Shoulder", "Right Inside Lane", "Right Outside Lane",
            "Right Outside Shoulder"
        })]
        public Dictionary<string, double> CrossSlopeAtStation(double station, bool applySmoothing = false)
        {
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.LeftInnerLane, applySmoothing, out var _leftInnerLane); 
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.LeftInnerShoulder, applySmoothing, out var _leftInnerShoulder);
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.LeftOuterLane, applySmoothing, out var _leftOuterLane);
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.LeftOuterShoulder, applySmoothing, out var _leftOuterShoulder);
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.RightInnerLane, applySmoothing, out var _rightInnerLane);
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.RightInnerShoulder, applySmoothing, out var _rightInnerShoulder);
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.RightOuterLane, applySmoothing, out var _rightOuterLane);
            GetSlopeAtStation(station, SuperelevationCrossSegmentType.RightOuterShoulder, applySmoothing, out var _rightOuterShoulder);
        
            // Outputs are ordered from the left outer shoulder across to the right outer shoulder,
            // matching the MultiReturn list, not the order of the queries above.
            return new Dictionary<string, double>
            {
                {"Left Outside Shoulder", _leftOuterShoulder},
                {"Left Outside Lane", _leftOuterLane},
                {"Left Inside Lane", _leftInnerLane},
                {"Left Inside Shoulder", _leftInnerShoulder},
                {"Right Inside Shoulder", _rightInnerShoulder},
                {"Right Inside Lane", _rightInnerLane},
                {"Right Outside Lane", _rightOuterLane},
                {"Right Outside Shoulder", _rightOuterShoulder}
            };
        }

        [MultiReturn(new[]
        {
            "Applied Cant", "Left Rail Elevation Difference", "Right Rail Elevation Difference", "Pivot",
            "Design Speed", "Curve Radius", "Equilibrium Cant", "Cant Deficiency",
            "Cant Ratio", "Cant Gradient", "Equilibrium Cant Gradient", "Cant Deficiency Gradient",
            "Vertical Speed", "Equilibrium Cant Vertical Speed", "Cant Deficiency Vertical Speed", "Lateral Acceleration",
            "Cant Jerk"
        })]
        public Dictionary<string, object> CantInfoAtStation(double station)
        {
            var cantInfo = TheAlignment.RailAlignmentInfo.GetCantInfoAtStation(station);
            return new Dictionary<string, object>
            {
                {"Applied Cant", cantInfo.AppliedCANT},
                {"Left Rail Elevation Difference", cantInfo.LeftRailElevationDifference},
                {"Right Rail Elevation Difference", cantInfo.RightRailElevationDifference},
                {"Pivot", cantInfo.Pivot.ToString()},
                {"Design Speed", cantInfo.DesignSpeed},
                {"Curve Radius", cantInfo.CurveRadius},
                {"Equilibrium Cant", cantInfo.EquilibriumCant},
                {"Cant Deficiency", cantInfo.CantDeficiency},
                {"Cant Ratio", cantInfo.CantRatio},
                {"Cant Gradient", cantInfo.CantGradient},
                {"Equilibrium Cant Gradient", cantInfo.EquilibriumCantGradient},
                {"Cant Deficiency Gradient", cantInfo.CantDeficiencyGradient},
                {"Vertical Speed", cantInfo.VerticalSpeed},
                {"Equilibrium Cant Vertical Speed", cantInfo.EquilibriumCantVerticalSpeed},
                {"Cant Deficiency Vertical Speed", cantInfo.CantDeficiencyVerticalSpeed},
                {"Lateral Acceleration", cantInfo.LateralAcceleration},
                {"Cant Jerk", cantInfo.CantJerk}
            };
        }

        /// <summary>
        /// Linear scan by entity order that returns the first position whose entity Equals the
        /// argument, or -1 when the entity is not in this alignment.
        /// </summary>
        internal int GetEntityIndex(Autodesk.Civil.DatabaseServices.AlignmentEntity ent)
        {
            for (var i = 0; i < TheAlignment.Entities.Count; i++)
            {
                if (TheAlignment.Entities.GetEntityByOrder(i).Equals(ent))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Groups arc and spiral sub-entities into runs that begin at a geometry point of a start
        /// type and end at one of an end type; line sub-entities are skipped entirely and never
        /// appear in any group.
        /// </summary>
        public List<List<AlignmentSubEntity>> SubEntitiesByPIs
        {
            get
            {
                var returnList = new List<List<AlignmentSubEntity>>();
                var currentList = new List<AlignmentSubEntity>();
                var isCollectingPoints = false;
                var starts = new List<AlignmentGeometryPointStationType>
                {
                    // The types of geometry points at a starting station
                    AlignmentGeometryPointStationType.StartTangent,
                    AlignmentGeometryPointStationType.CurveToSpiral,
                    AlignmentGeometryPointStationType.NormalTie,
                    AlignmentGeometryPointStationType.Pi,
                    AlignmentGeometryPointStationType.AlignmentBeginning
                };

                var ends = new List<AlignmentGeometryPointStationType>
                {
                    // The types of geometry points at a ending station
                    AlignmentGeometryPointStationType.EndTangent,
                    AlignmentGeometryPointStationType.SpiralToCurve,
                    AlignmentGeometryPointStationType.NormalTie,
                    AlignmentGeometryPointStationType.Pi,
                    AlignmentGeometryPointStationType.AlignmentEnd
                };

                // Only the raw stations of the geometry points are kept; NormalTie and Pi appear
                // in both type lists, so such a station counts as both a start and an end.
                var stationObjs = TheAlignment.GetStationSet(StationTypes.GeometryPoint);
                var criticalStarts = new List<double>();
                var criticalEnds = new List<double>();

                foreach (var station in stationObjs)
                {
                    if (starts.Contains(station.GeometryStationType))
                    {
                        criticalStarts.Add(station.RawStation);
                    }

                    if (ends.Contains(station.GeometryStationType))
                    {
                        criticalEnds.Add(station.RawStation);
                    }
                }

                // Walks sub-entities in entity order. A sub-entity whose StartStation is a
                // critical start opens a new list, replacing any list still being collected, and
                // one whose EndStation is a critical end closes and stores the list; station
                // matches use exact double equality.
                for (var i = 0; i < TheAlignment.Entities.Count; i++)
                {
                    var alignEnt = TheAlignment.Entities.GetEntityByOrder(i);
                    for (var j = 0; j < alignEnt.SubEntityCount; j++)
                    {
                        var subEnt = alignEnt[j];

                        if (subEnt.SubEntityType == AlignmentSubEntityType.Line)
                        {
                            continue;
                        }

                        // This add runs before the start test, so a sub-entity that both continues
                        // an open run and starts a new one goes into the old list before that list
                        // is replaced.
                        if (isCollectingPoints)
                        {
                            currentList.Add(SubEntity(alignEnt, subEnt, i, j));
                        }

                        if (criticalStarts.Contains(subEnt.StartStation))
                        {
                            isCollectingPoints = true;
                            currentList = new List<AlignmentSubEntity> { SubEntity(alignEnt, subEnt, i, j) };
                        }

                        // Example: an arc starting at a start station and ending at an end station
                        // opens and closes in the same pass and yields the one-item group [arc].
                        if (criticalEnds.Contains(subEnt.EndStation))
                        {
                            isCollectingPoints = false;
                            returnList.Add(currentList);
                        }
                    }
                }

                // A run still open after the last sub-entity is kept as a final group, not
                // dropped.
                if (isCollectingPoints)
                {
                    returnList.Add(currentList);
                }

                return returnList;
            }
        }

        /// <summary>
        /// Same PointLocation call as CoordinateSystemByStationOffset, but only the plan position
        /// is kept; the bearing is discarded and the point has Z = 0.
        /// </summary>
        public DynaPoint PointAtStationOffset(double station, double offset = 0)
        {
            double e = 0;
            double n = 0;
            double dir = 0;
            TheAlignment.PointLocation(station,
                offset,
                0.00001,
                ref e,
                ref n,
                ref dir);

            return DynaPoint.ByCoordinates(e, n);
        }

        public double EndStation => TheAlignment.EndingStation;

        /// <summary>
        /// StartPoint and EndPoint come from the AutoCAD Curve base of the alignment, converted
        /// with ToDyn.
        /// </summary>
        public DynaPoint StartPoint => ((Autodesk.AutoCAD.DatabaseServices.Curve)TheAlignment).StartPoint.ToDyn();

        public DynaPoint EndPoint => ((Autodesk.AutoCAD.DatabaseServices.Curve)TheAlignment).EndPoint.ToDyn();

        public double InstantaneousRadiusAtStation(double station)
        {
            return TheAlignment.GetInstantaneousRadius(station);
        }

        public bool HasRoundabouts => TheAlignment.HasRoundabout;

        /// <summary>
        /// Imports the label set style into the alignment.
        /// </summary>
        /// <param name="labelSetName">Name of the label set style that will be applied to the alignment.</param>
        public Alignment ImportLabelSet(string labelSetName)
        {
            TheAlignment.UpgradeOpen();
            TheAlignment.ImportLabelSet(labelSetName);
            TheAlignment.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Calls the API's RenumerateTags inside the usual write-open bracket and returns the same
        /// wrapper.
        /// </summary>
        public Alignment RenumberTags()
        {
            TheAlignment.UpgradeOpen();
            TheAlignment.RenumerateTags();
            TheAlignment.DowngradeOpen();
            return this;
        }

        public double Length => TheAlignment.Length;

        public DynaPoint ReferencePoint => TheAlignment.ReferencePoint.ToDyn();

        /// <summary>
        /// Set the given reference point to an alignment.
        /// </summary>
        public Alignment SetReferencePoint(DynaPoint referencePoint)
        {
            TheAlignment.UpgradeOpen();
            TheAlignment.ReferencePoint = referencePoint.ToAc2d();
            TheAlignment.DowngradeOpen();
            return this;
        }

        public double ReferencePointStation => TheAlignment.ReferencePointStation;

        /// <summary>
        /// Sets the station value assigned at the reference point; ByPoints uses the same property
        /// to apply its startStation argument.
        /// </summary>
        public Alignment SetReferencePointStation(double referencePointStation)
        {
            TheAlignment.UpgradeOpen();
            TheAlignment.ReferencePointStation = referencePointStation;
            TheAlignment.DowngradeOpen();
            return this;
        }

        public double StartStation => TheAlignment.StartingStation;

        /// <summary>
        /// Create an alignment of fixed lines through the given points
        /// </summary>
        /// <search>
        /// polycurve
        /// </search>
        public static Alignment ByPoints(List<DynaPoint> points, string name, double startStation = 0,
            string type = "Centerline", string description = "")
        {
            ArgumentNullException.ThrowIfNull(points, nameof(points));
            ArgumentOutOfRangeException.ThrowIfLessThan(points.Count, 2);
            if (points.Count != DynaPoint.PruneDuplicates(points.ToArray(), 0.001).Length)
            {
                throw new ArgumentException(Resources.Resources.ALIGNMENT_BYPOINTS_DUPLICATE_POINTS_FOUND);
            }

            // Default a civil doc for the settings
            Autodesk.Civil.ApplicationServices.CivilDocument civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database);

            string alignLayer = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.Alignment);

            // Style and label set ids come from the document's alignment settings, falling back to
            // the first style or label set in the document when the setting is null.
            ObjectId styleId = civilDoc.Settings.GetSettings<SettingsAlignment>().StyleSettings.AlignmentStyleId.Value;
            if (styleId == ObjectId.Null)
                styleId = civilDoc.Styles.AlignmentStyles[0];

            ObjectId labelSetId =
                civilDoc.Settings.GetSettings<SettingsAlignment>().StyleSettings.AlignmentLabelSetId.Value;
            if (labelSetId == ObjectId.Null)
                labelSetId = civilDoc.Styles.LabelSetStyles.AlignmentLabelSetStyles[0];

            // The type string is matched case-insensitively, so "rail" and "Rail" both parse; a
            // name that is not an AlignmentType member throws here, before anything is created.
            var aType = (AlignmentType)Enum.Parse(typeof(AlignmentType), type, true);

            //Verify there is not an alignment with the same name!
            bool nameIsUsed = false; // variable to manatin results of check inside RunOnDoc which is another thread

            // The first callback creates a new alignment and the second one fills it; the second
            // one also receives existing = true when an earlier alignment is being reused.
            var align = CommonConstruct<Alignment, Autodesk.Civil.DatabaseServices.Alignment>(alignLayer, Document.Current, ctx =>
            {
                //Check for existing objects with the same name
                if (Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Alignment))).Contains(name))
                {
                    // Returning null leaves creation to fail quietly inside CommonConstruct; the
                    // flag carries the reason out so the exception can be thrown after the call.
                    nameIsUsed = true;
                    return null;
                }

                var layerId = Civil3DUtility.EnsureDefaultLayer(ctx, SettingsObjectLayerType.Alignment);

                var alignId = Autodesk.Civil.DatabaseServices.Alignment.Create(civilDoc, name, ObjectId.Null, layerId,
                    styleId, labelSetId, aType);

                return ctx.Transaction.GetObject(alignId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Alignment;
            },
            (ctx, aAlignment, existing) =>
            {
                if (existing)
                {   // Object was created before, now update an existing...
                    // Renaming an existing alignment only goes ahead when no other alignment has
                    // the new name; otherwise the update returns false and the old geometry is
                    // left as it was.
                    if (aAlignment.Name != name)
                    {
                        if (!Selection.GetCivilObjectNames(RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Alignment)))
                                .Contains(name))
                        {
                            aAlignment.Name = name;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                //delete the original entities
                for (int i = aAlignment.Entities.Count - 1; i >= 0; i--)
                {
                    aAlignment.Entities.RemoveAt(i);
                }

                //Create the new entities
                var previousPt = points.First();
                // Each step joins the previous point to the current one, so the lines chain end to
                // end in list order.
                for (var i = 1; i < points.Count; i++)
                {
                    var pt = points[i];
                    aAlignment.Entities.AddFixedLine(previousPt.ToAc(), pt.ToAc());
                    previousPt = pt;
                }

                aAlignment.Description = description;
                aAlignment.StyleId = styleId;
                // The startStation argument is applied as the reference point station.
                aAlignment.ReferencePointStation = startStation;
                aAlignment.AlignmentType = aType;

                return true;
            });

            if (nameIsUsed)
            {
                throw new InvalidOperationException(
                    String.Format(Resources.Resources.ALIGNMENT_BYPOINTS_ALIGNMENT_0_ALREADY_EXISTS, name));
            }
            else
            {
                return align;
            }
        }

        [MultiReturn(new[] { "Distance", "Station" })]
        public Dictionary<string, double?> DistanceToAlignment(double station, Alignment otherAlignment)
        {
            double distance = 0.0, otherStation = 0.0;
            var side = AlignmentSide.FirstSide;
            try
            {
                TheAlignment.DistanceToAlignment(station, otherAlignment.InternalDBObject as Autodesk.Civil.DatabaseServices.Alignment, side, ref distance, ref otherStation);
                return new Dictionary<string, double?>
                {
                    {"Distance", distance},
                    {"Station", otherStation}
                };
            }
            catch
            {
                return new Dictionary<string, double?>
                {
                    {"Distance", null},
                    {"Station", null}
                };
            }
        }

        /// <summary>
        /// Converts the base curve and casts with as, so the result is null when the converted
        /// curve is not a PolyCurve.
        /// </summary>
        public PolyCurve PolyCurve => TheAlignment.BaseCurve.ToCurve() as PolyCurve;

        /// <summary>
        /// Update the alignment
        /// </summary>
        /// <returns name="Alignment">Alignment object</returns>
        public Alignment Update()
        {
            TheAlignment.UpgradeOpen();
            TheAlignment.Update();
            TheAlignment.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Wraps each CANT curve in list order in a new CantCurve; CantCurveAtStation iterates this
        /// property.
        /// </summary>
        public IList<CantCurve> CantCurves
        {
            get
            {
                List<CantCurve> curves = new List<CantCurve>();

                foreach (CANTCurve curve in TheAlignment.CANTCurves)
                {
                    curves.Add(new CantCurve(curve));
                }

                return curves.ToList();
            }
        }

        public string CreationMode
        {
            get
            {
                return TheAlignment.CreationMode.ToString();
            }
        }

        /// <summary>
        /// Each entity is wrapped with its order index. A failure at one index is swallowed and
        /// that entity is left out, so indices in the list can have gaps; the entity is passed on
        /// cast with as to AlignmentCurve.
        /// </summary>
        public IList<AlignmentEntity> Entities
        {
            get
            {
                var ents = new List<AlignmentEntity>();

                for (int i = 0; i < TheAlignment.Entities.Count; i++)
                {
                    try
                    {
                        Autodesk.Civil.DatabaseServices.AlignmentEntity entity = TheAlignment.Entities.GetEntityByOrder(i);
                        if (entity != null)
                        {
                            ents.Add(new AlignmentEntity(TheAlignment, entity as AlignmentCurve, i));
                        }
                    }
                    catch { }
                }

                return ents;
            }
        }

        /// <summary>
        /// Each profile view id is opened read-only through ObjectId.GetObject rather than a local
        /// transaction, and wrapped in list order.
        /// </summary>
        public IList<ProfileView> ProfileViews
        {
            get
            {
                var profileViews = new List<ProfileView>();
                var profileViewIDs = TheAlignment.GetProfileViewIds();
                foreach (ObjectId pvId in profileViewIDs)
                {
                    Autodesk.Civil.DatabaseServices.ProfileView tempPV = pvId.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.ProfileView;
                    profileViews.Add(new ProfileView(tempPV, false));
                }

                return profileViews;
            }
        }


        /// <summary>
        /// Get a list of the SampleLineGroups in the Alignment
        /// </summary>
        /// <returns name="sampleLineGroups">List of SampleLineGroups</returns>
        public IList<SampleLineGroup> SampleLineGroups
        {
            get
            {
                // Opens each sample line group read-only and wraps it; SampleLineGroupByName
                // searches this list.
                var sampleLineGroups = new List<SampleLineGroup>();
                TheAlignment.GetSampleLineGroupIds();
                foreach (ObjectId slgId in TheAlignment.GetSampleLineGroupIds())
                {
                    Autodesk.Civil.DatabaseServices.SampleLineGroup tempLineGroup =
                        slgId.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLineGroup;
                    sampleLineGroups.Add(new SampleLineGroup(tempLineGroup, false));
                }

                return sampleLineGroups;
            }
        }

        public Site Site
        {
            get
            {
                // Returns null when the SiteId lookup does not give a Site object.
                var site = AutoCADUtility.GetAutoCADObjectById(TheAlignment.SiteId) as Autodesk.Civil.DatabaseServices.Site;

                if (site != null)
                {
                    return new Site(site, false);
                }

                return null;
            }
        }
        [NodeCategory("Query")]
        public List<SuperelevationCurve> SuperelevationCurves()
        {
            List<SuperelevationCurve> curves = new List<SuperelevationCurve>();

            var curveCollection = TheAlignment.SuperelevationCurves;
            for (int i = 0; i < curveCollection.Count; i++)
            {
                var curve = curveCollection[i];
                curves.Add(new SuperelevationCurve(curve));
            }

            return curves;
        }

        /// <summary>
        /// Gets the track width of the alignment.
        /// </summary>
        /// <returns>Track width.</returns>
        [NodeCategory("Query")]
        public double TrackWidth()
        {
            // Throws for any alignment type other than Rail, before RailAlignmentInfo is read.
            if (TheAlignment.AlignmentType != AlignmentType.Rail)
            {
                throw new ArgumentException(Resources.Resources.ALIGNMENT_TRACKWIDTH_NOT_A_RAIL_ALIGNMENT);
            }

            return TheAlignment.RailAlignmentInfo.TrackWidth;
        }

        /// <summary>
        /// Gets the type of an alignment.
        /// </summary>
        /// <returns>Type with description.</returns>
		[NodeCategory("Query")]
        [MultiReturn(new[] { "Type", "Description" })]
        public Dictionary<string, string> Type()
        {
            // The description lookup uses AlignmentTypeDictionary, whose entries cover Centerline,
            // CurbReturn, Offset, Rail and Utility; the indexer throws KeyNotFoundException for
            // any other type.
            return new Dictionary<string, string>
            {
                {"Type", TheAlignment.AlignmentType.ToString()},
                {"Description", AlignmentTypeDictionary[TheAlignment.AlignmentType]}
            };
        }

        /// <summary>
        /// Sets the type of an alignment, <see cref="AlignmentType"/>.
        /// </summary>
        /// <param name="type">Type, <see cref="AlignmentType"/>.</param>
        /// <returns>Alignment object.</returns>
        public Alignment SetType(string type)
        {
            TheAlignment.UpgradeOpen();
            // Case-insensitive generic parse of the type name; an unknown name throws
            // ArgumentException.
            TheAlignment.AlignmentType = Enum.Parse<AlignmentType>(type, true);
            TheAlignment.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the rail track width for an alignment.
        /// </summary>
        /// <param name="trackWidth">Rail track width.</param>
        /// <returns>Alignment object.</returns>
        public Alignment SetTrackWidth(double trackWidth)
        {
            // Same Rail check as TrackWidth, done before the object is opened for write.
            if (TheAlignment.AlignmentType != AlignmentType.Rail)
            {
                throw new ArgumentException(Resources.Resources.ALIGNMENT_TRACKWIDTH_NOT_A_RAIL_ALIGNMENT);
            }

            TheAlignment.UpgradeOpen();
            TheAlignment.RailAlignmentInfo.TrackWidth = trackWidth;
            TheAlignment.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Rebuilds Entities on each call and returns the first entity whose inclusive station
        /// range holds the station; at a shared boundary such as 150.0 ending one entity and
        /// starting the next, the earlier entity wins. Returns null outside every range.
        /// </summary>
        public AlignmentEntity EntityAtStation(double station)
        {
            foreach (AlignmentEntity ent in Entities)
            {
                if (ent.StartStation <= station && station <= ent.EndStation)
                {
                    return ent;
                }
            }

            return null;
        }

        /// <summary>
        /// Same inclusive first-match search over CantCurves; returns null when no curve covers the
        /// station.
        /// </summary>
        public CantCurve CantCurveAtStation(double station)
        {
            foreach (CantCurve curve in CantCurves)
            {
                if (curve.StartStation <= station && station <= curve.EndStation)
                {
                    return curve;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the API collection directly and wraps only the matching curve; the range test is
        /// inclusive at both ends.
        /// </summary>
        public SuperelevationCurve SuperelevationCurveAtStation(double station)
        {
            var sCurves = TheAlignment.SuperelevationCurves;
            for (int i = 0; i < sCurves.Count; i++)
            {
                var curve = sCurves[i];

                if (curve.StartStation <= station && station <= curve.EndStation)
                {
                    return new SuperelevationCurve(curve);
                }
            }

            return null;
        }

        /// <summary>
        /// Exact, case-sensitive name comparison, returning the first match or null.
        /// </summary>
        public SampleLineGroup SampleLineGroupByName(string sampleLineGroupName)
        {
            foreach (SampleLineGroup group in SampleLineGroups)
            {
                if (group.Name == sampleLineGroupName)
                {
                    return group;
                }
            }

            return null;
        }

        /// <summary>
        /// Keyed by object, so the boxed AlignmentType values used by Type() match these entries by
        /// enum value equality.
        /// </summary>
        public static readonly ImmutableDictionary<object,string> AlignmentTypeDictionary =
            ImmutableDictionary<object, string>.Empty
                .Add(AlignmentType.Centerline, Resources.Resources.ALIGNMENT_TYPE_CENTERLINE)
                .Add(AlignmentType.CurbReturn, Resources.Resources.ALIGNMENT_TYPE_CURBRETURN)
                .Add(AlignmentType.Offset, Resources.Resources.ALIGNMENT_TYPE_OFFSET)
                .Add(AlignmentType.Rail, Resources.Resources.ALIGNMENT_TYPE_RAIL)
                .Add(AlignmentType.Utility, Resources.Resources.ALIGNMENT_TYPE_UTILITY);

        #region Private methods

        /// <summary>
        /// Returns the id of the named design check set when it opens as an
        /// AlignmentDesignCheckSet, otherwise ObjectId.Null; the set is opened read-only inside a
        /// DocumentContext on this alignment's database.
        /// </summary>
        private ObjectId FindCheckSetId(string name)
        {
            var returnValue = ObjectId.Null;

            using (var tx = new DocumentContext(TheAlignment.Database))
            {
                var civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(tx.Document.Database);
                var styleObj = tx.Transaction.GetObject(civilDoc.Styles.AlignmentDesignCheckSets[name], OpenMode.ForRead, false) as Autodesk.Civil.DatabaseServices.Styles.AlignmentDesignCheckSet;
                if (styleObj != null)
                {
                    return styleObj.ObjectId;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Starts with NaN so a failed query leaves a recognizable value; the return value reports
        /// success, though CrossSlopeAtStation relies only on the out value.
        /// </summary>
        private bool GetSlopeAtStation(double station, SuperelevationCrossSegmentType segment, bool applySmoothing, out double slope)
        {
            slope = double.NaN;
            try
            {
                slope = TheAlignment.GetCrossSlopeAtStation(station, segment, applySmoothing);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Picks the wrapper type from SubEntityType with a direct cast; any other type gets the
        /// base AlignmentSubEntity wrapper. Both indices are passed on so the wrapper can locate
        /// the sub-entity again.
        /// </summary>
        private AlignmentSubEntity SubEntity(Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity, Autodesk.Civil.DatabaseServices.AlignmentSubEntity se, int index,
            int seIndex)
        {
            switch (se.SubEntityType)
            {
                case AlignmentSubEntityType.Line:
                    return new AlignmentSubEntityLine(TheAlignment, alignmentEntity, (Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine)se, index, seIndex);
                case AlignmentSubEntityType.Arc:
                    return new AlignmentSubEntityArc(TheAlignment, alignmentEntity, (Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc)se, index, seIndex);
                case AlignmentSubEntityType.Spiral:
                    return new AlignmentSubEntitySpiral(TheAlignment, alignmentEntity, (Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral)se, index, seIndex);
            }

            return new AlignmentSubEntity(TheAlignment, alignmentEntity, se, index, seIndex);
        }
        #endregion

        #endregion
    }
}

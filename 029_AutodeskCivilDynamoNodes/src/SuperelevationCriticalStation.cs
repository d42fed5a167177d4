/*
 * Wraps a Civil 3D superelevation critical station for Dynamo graphs. It exposes the station's
 * value, type, description, cross slopes and smoothing lengths as query nodes, and offers edits
 * that can be chained. Each edit reaches the parent alignment through the Alignment property,
 * upgrades it to write, changes the wrapped station, downgrades it, and returns the same wrapper.
 * Segment arguments arrive as strings and are parsed case-insensitively into the cross segment
 * enum. CrossSlopes and SmoothingLengths open the parent alignment in a transaction and fill fixed
 * eight-key dictionaries, using null for segments without data, while static tables map enum
 * values to localized display strings.
 */
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// The constructor is internal and the class is not partial, so only code in this assembly can
    /// create an instance. Public members read from or write to the wrapped database station.
    /// </summary>
    public class SuperelevationCriticalStation
    {
        /// <summary>
        /// Every member reads or writes through this database-side station. The constructor sets
        /// it, but the field is not readonly, so code in the assembly can replace it later.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.SuperelevationCriticalStation TheSuperelevationCriticalStation;

        internal SuperelevationCriticalStation(Autodesk.Civil.DatabaseServices.SuperelevationCriticalStation sc)
        {
            TheSuperelevationCriticalStation = sc;
        }

        /// <summary>
        /// Any station type other than Manual gives an empty string rather than its stored
        /// transition text. A caller therefore cannot tell an empty manual description from a
        /// station with an automatic type.
        /// </summary>
        public string Description => TheSuperelevationCriticalStation.StationType == Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.Manual ? TheSuperelevationCriticalStation.TransitionDescription : "";

        public SuperelevationCriticalStation SetDescription(string description)
        {
            // This guard matches the Description getter, so only Manual stations take new text.
            // Any other type throws InvalidOperationException before the alignment is opened for
            // write, so nothing is changed.
            if (!(TheSuperelevationCriticalStation.StationType == Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.Manual))
            {
                throw new InvalidOperationException(Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATIONCRITICALSTATION_SETDESCRIPTION_ONLY_WORKS_ON_MANUAL_STATIONS);
            }

            // The wrapped station can only be changed while the parent alignment is open for
            // write, so the upgrade must come before the assignment and the downgrade after it.
            // Each use of this.Alignment looks up the parent by id again and builds a new wrapper.
            this.Alignment.InternalDBObject.UpgradeOpen();
            TheSuperelevationCriticalStation.TransitionDescription = description;
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public SuperelevationCriticalStation ClearSegmentParameters(string crossSlopeSegment)
        {
            // Because case is ignored, "leftoutsidelane" and "LeftOutsideLane" both parse. An
            // unknown name throws ArgumentException here, before the alignment is upgraded. A
            // numeric string such as "2" also parses, to the enum value 2.
            var csSegment = Enum.Parse<Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType>(crossSlopeSegment, ignoreCase: true);
            this.Alignment.InternalDBObject.UpgradeOpen();
            TheSuperelevationCriticalStation.BreakSegment(csSegment);
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// This returns the negation of IsGradeBreak for the parsed segment.
        /// </summary>
        public bool IsRateOfChangeConstant(string crossSlopeSegment)
        {
            // Only a read follows, so the alignment is not upgraded here. A bad segment name
            // throws ArgumentException before any grade-break lookup.
            var csSegment = Enum.Parse<Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType>(crossSlopeSegment, ignoreCase: true);
            return !TheSuperelevationCriticalStation.IsGradeBreak(csSegment);
        }

        public SuperelevationCriticalStation MakeRateOfChangeConstant(string crossSlopeSegment)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();
            var csSegment = Enum.Parse<Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType>(crossSlopeSegment, ignoreCase: true);
            // Only a segment that has a grade break right now can be made constant. On a segment
            // that is already constant the call throws InvalidOperationException, so two calls in
            // a row on the same segment fail the second time.
            if (TheSuperelevationCriticalStation.IsGradeBreak(csSegment))
            {
                TheSuperelevationCriticalStation.RemoveGradeBreak(csSegment);
            }
            else
            {
                throw new InvalidOperationException(Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATIONCRITICALSTATION_MAKERATEOFCHANGECONSTANT_THE_RATE_OF_CHANGE_IS_ALREADY_CONSTANT);
            }
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public SuperelevationCriticalStation SetSmoothingLength(string crossSlopeSegment, double smoothingLength)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();
            var csSegment = Enum.Parse<Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType>(crossSlopeSegment, ignoreCase: true);
            // The smoothing length goes to the database object unchanged, with no range check in
            // this method.
            TheSuperelevationCriticalStation.SetSmoothingLength(csSegment, smoothingLength);
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public double Station => TheSuperelevationCriticalStation.Station;

        public SuperelevationCriticalStation SetStation(double station)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();
            // The station is rounded to 8 decimal places before it is stored, e.g. 1250.123456789
            // becomes 1250.12345679. Math.Round defaults to round-half-to-even for exact
            // midpoints.
            TheSuperelevationCriticalStation.Station = Math.Round(station, 8);
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Returns the raw enum name together with its localized text. The text comes from
        /// SuperelevationStationTypeDictionary, so a station type missing from that table throws
        /// KeyNotFoundException.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Station Type", "Description" })]
        public Dictionary<string, string> StationType()
        {
            return new() { { "Station Type", TheSuperelevationCriticalStation.StationType.ToString() }, { "Description", SuperelevationStationTypeDictionary[TheSuperelevationCriticalStation.StationType] } };
        }

        /// <summary>
        /// Gives the enum member name of the region type, not localized text.
        /// </summary>
        public string TransitionRegionType => TheSuperelevationCriticalStation.TransitionRegionType.ToString();

        /// <summary>
        /// Reads all eight segment cross slopes at this station's own station value. The result
        /// always has the eight keys listed here, and any segment the alignment cannot supply is
        /// null.
        /// </summary>
        [MultiReturn(new[] { "Left Outside Shoulder", "Left Outside Lane", "Left Inside Lane", "Left Inside Shoulder", "Right Inside Shoulder", "Right Inside Lane", "Right Outside Lane", "Right Outside Shoulder" })]
        public Dictionary<string, double?> CrossSlopes(bool applySmoothing = false)
        {
            // The transaction is opened on the parent alignment's own database, and every slope is
            // read from the alignment object obtained through it.
            using (DocumentContext c = new(this.Alignment.InternalDBObject.Database))
            {
                var alignment = c.Transaction.GetObject(TheSuperelevationCriticalStation.ParentAlignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                // The as-cast gives null when the parent id does not resolve to a Civil alignment,
                // and in that case the whole node returns null instead of a dictionary.
                if (alignment is null)
                {
                    return null;
                }

                // Every slope starts as null, so a segment whose read fails, or is never
                // attempted, stays null in the result.
                double? rightOutsideShoudlerCrossSlope = null;
                double? rightOutsideLaneCrossSlope = null;
                double? leftOutsideLaneCrossSlope = null;
                double? leftOutsideShoulderCrossSlope = null;
                double? leftInsideLaneCrossSlope = null;
                double? leftInsideShoulderCrossSlope = null;
                double? rightInsideShoulderCrossSlope = null;
                double? rightInsideLaneCrossSlope = null;

                // The four outside segments are read as one group. The first
                // InvalidOperationException ends the group and logs one info message: values
                // already read are kept and the rest stay null. For example, if LeftOutsideLane
                // throws, LeftOutsideShoulder keeps its value and both right outside values stay
                // null.
                try
                {
                    leftOutsideShoulderCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftOutsideShoulder, applySmoothing);
                    leftOutsideLaneCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftOutsideLane, applySmoothing);
                    rightOutsideLaneCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightOutsideLane, applySmoothing);
                    rightOutsideShoudlerCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightOutsideShoulder, applySmoothing);
                }
                catch (InvalidOperationException)
                {
                    DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATIONCRITICALSTATION_CROSSSLOPES_NO_SUPERELEVATION_DATA);
                }

                // The inside lanes are read before the inside shoulders. If a lane read throws
                // InvalidOperationException, the shoulder reads are skipped and only the two-lane
                // message is logged, so all four inside values stay null.
                try
                {
                    leftInsideLaneCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftInsideLane, applySmoothing);
                    rightInsideLaneCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightInsideLane, applySmoothing);
                    // This nesting means the inside shoulders are tried only after both inside
                    // lanes succeed. A shoulder failure logs the undivided-roadway message and
                    // keeps the two lane values. Exception types other than
                    // InvalidOperationException are not caught in this method.
                    try
                    {
                        leftInsideShoulderCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftInsideShoulder, applySmoothing);
                        rightInsideShoulderCrossSlope = alignment.GetCrossSlopeAtStation(TheSuperelevationCriticalStation.Station, Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightInsideShoulder, applySmoothing);
                    }
                    catch (InvalidOperationException)
                    {
                        DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATIONCRITICALSTATION_CROSSSLOPES_UNDIVIDED_ROADWAY_WITH_NO_INSIDE_SHOULDER_SUPERELEVATION_DATA);
                    }
                }
                catch (InvalidOperationException)
                {
                    DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATIONCRITICALSTATION_CROSSSLOPES_TWO_LANE_ROADWAY_WITH_NO_INSIDE_LANE_OR_SHOULDER_SUPERELEVATION_DATA);
                }

                // These keys must stay identical to the MultiReturn names above, because Dynamo
                // uses those names as the node's output port keys.
                return new Dictionary<string, double?> { { "Left Outside Shoulder", leftOutsideShoulderCrossSlope },
                                                            {"Left Outside Lane", leftOutsideLaneCrossSlope },
                                                            {"Left Inside Lane", leftInsideLaneCrossSlope },
                                                            {"Left Inside Shoulder", leftInsideShoulderCrossSlope },
                                                            {"Right Inside Shoulder", rightInsideShoulderCrossSlope },
                                                            {"Right Inside Lane", rightInsideLaneCrossSlope },
                                                            {"Right Outside Lane", rightOutsideLaneCrossSlope },
                                                            {"Right Outside Shoulder",  rightOutsideShoudlerCrossSlope},
                };
            }
        }

        /// <summary>
        /// Gets the stored smoothing length for each of the eight segments from the wrapped
        /// station. A segment whose lookup fails gets null instead of making the whole node fail.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Left Outside Shoulder", "Left Outside Lane", "Left Inside Lane", "Left Inside Shoulder", "Right Inside Shoulder", "Right Inside Lane", "Right Outside Lane", "Right Outside Shoulder" })]
        public Dictionary<string, double?> SmoothingLengths()
        {
            using (DocumentContext dc = new(this.Alignment.InternalDBObject.Database))
            {
                var alignment = dc.Transaction.GetObject(TheSuperelevationCriticalStation.ParentAlignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                // As in CrossSlopes, returns null when the parent id does not resolve to a Civil
                // alignment.
                if (alignment is null)
                {
                    return null;
                }
                // Each segment has its own try/catch that catches every exception type, so a
                // failure affects only that one key. Unlike CrossSlopes, no message is logged.
                var dictionary = new Dictionary<string, double?>();
                try
                {
                    dictionary.Add("Left Outside Shoulder", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftOutsideShoulder));
                }
                catch
                {
                    dictionary.Add("Left Outside Shoulder", null);
                }
                try
                {
                    dictionary.Add("Left Outside Lane", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftOutsideLane));
                }
                catch
                {
                    dictionary.Add("Left Outside Lane", null);
                }
                try
                {
                    dictionary.Add("Left Inside Lane", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftInsideLane));
                }
                catch
                {
                    dictionary.Add("Left Inside Lane", null);
                }
                try
                {
                    dictionary.Add("Left Inside Shoulder", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftInsideShoulder));
                }
                catch
                {
                    dictionary.Add("Left Inside Shoulder", null);
                }
                try
                {
                    dictionary.Add("Right Inside Shoulder", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightInsideShoulder));
                }
                catch
                {
                    dictionary.Add("Right Inside Shoulder", null);
                }
                try
                {
                    dictionary.Add("Right Inside Lane", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightInsideLane));
                }
                catch
                {
                    dictionary.Add("Right Inside Lane", null);
                }
                try
                {
                    dictionary.Add("Right Outside Lane", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightOutsideLane));
                }
                catch
                {
                    dictionary.Add("Right Outside Lane", null);
                }
                try
                {
                    dictionary.Add("Right Outside Shoulder", TheSuperelevationCriticalStation.GetSmoothingLength(Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightOutsideShoulder));
                }
                catch
                {
                    dictionary.Add("Right Outside Shoulder", null);
                }
                // When the alignment resolves, the dictionary always has exactly eight keys, added
                // once each in MultiReturn order, so Add never meets a duplicate key.
                return dictionary;
            }
        }

        public SuperelevationCurve SuperelevationCurve
        {
            get
            {
                // The curve is found by its name, not by an id.
                var curveName = TheSuperelevationCriticalStation.SuperelevationCurveName;
                var alignment = AutoCADUtility.GetAutoCADObjectById(TheSuperelevationCriticalStation.ParentAlignmentId);
                if (!(alignment is Autodesk.Civil.DatabaseServices.Alignment))
                {
                    return null;
                }
                var civilAlignment = (Autodesk.Civil.DatabaseServices.Alignment)alignment;
                // Returns a new wrapper around the first curve whose name matches exactly
                // (case-sensitive, ordinal string equality). It returns null if no curve matches.
                // If two curves share a name, the first one in the alignment's enumeration order
                // wins.
                return civilAlignment.SuperelevationCurves.Where(curve => curve.Name == curveName).Select(curve => new SuperelevationCurve(curve)).FirstOrDefault();
            }
        }

        public Alignment Alignment
        {
            get
            {
                // The parent is looked up by id on every access and null is returned if it is not
                // a Civil alignment. Every edit method dereferences this property, so edits need
                // the parent to resolve.
                var alignment = AutoCADUtility.GetAutoCADObjectById(TheSuperelevationCriticalStation.ParentAlignmentId);
                if (!(alignment is Autodesk.Civil.DatabaseServices.Alignment))
                {
                    return null;
                }

                return new Alignment((Autodesk.Civil.DatabaseServices.Alignment)alignment, false);
            }
        }

        public SuperelevationCriticalStation SetCrossSlope(string crossSlopeSegment, double crossSlope)
        {
            this.Alignment.InternalDBObject.UpgradeOpen();
            // The slope value is passed to SetSlope as given. A bad segment name throws
            // ArgumentException after the alignment has been upgraded.
            var csSegment = Enum.Parse<Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType>(crossSlopeSegment, ignoreCase: true);
            TheSuperelevationCriticalStation.SetSlope(csSegment, crossSlope);
            this.Alignment.InternalDBObject.DowngradeOpen();

            return this;
        }

        public override string ToString()
        {
            // Uses the current document's database, not the alignment's own database. An
            // open-close transaction is enough here because the method only reads.
            using (var t = Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction())
            {
                // The parent alignment is opened for read before the station's properties are
                // read. The return value is not needed.
                t.GetObject(TheSuperelevationCriticalStation.ParentAlignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var station = TheSuperelevationCriticalStation.Station;
                var stationType = TheSuperelevationCriticalStation.StationType;
                t.Commit();
                // F3 shows three decimals, e.g. a station of 1250.12345679 prints as "1250.123".
                // The interpolation uses the current culture, so the decimal separator can be a
                // comma.
                return $"SuperelevationCriticalStation(Type = {stationType}, Station = {station:F3})";
            }
        }

        /// <summary>
        /// The keys are typed as object and hold boxed enum values. A lookup must pass the enum
        /// value itself, because its name as a string, such as "LeftOutsideLane", will not match.
        /// The table has one entry for each of the eight segments that CrossSlopes reads.
        /// </summary>
        public static readonly ImmutableDictionary<object, String> SuperelevationCrossSegmentsDictionary = new Dictionary<object, String>
        {
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftOutsideShoulder] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_LEFT_OUT_SHOULDER_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftOutsideLane] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_LEFT_OUT_LANE_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftInsideLane] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_LEFT_IN_LANE_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.LeftInsideShoulder] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_LEFT_IN_SHOULDER_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightInsideShoulder] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_RIIGHT_IN_SHOULDER_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightInsideLane] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_RIIGHT_IN_LANE_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightOutsideLane] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_RIIGHT_OUT_LANE_CROSS_SLOPE,
            [Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType.RightOutsideShoulder] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CROSS_SLOPE_TYPE_RIIGHT_OUT_SHOULDER_CROSS_SLOPE
        }.ToImmutableDictionary();

        /// <summary>
        /// StationType() looks up every station type in this table, so each type must have an
        /// entry. Manual is assigned twice, and because the indexer initializer overwrites, the
        /// later assignment replaces the earlier with the same text and no duplicate-key exception
        /// is thrown.
        /// </summary>
        public static readonly ImmutableDictionary<object, String> SuperelevationStationTypeDictionary = new Dictionary<object, String>
        {
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.BeginAlignment] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_BEGIN_ALIGNMENT,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.BeginFullSuper] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_BEGIN_FULLSUPER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.BeginNormalCrown] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_BEGIN_NORMALCROWN,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.BeginNormalShoulder] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_BEGIN_NORMALSHOULDER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.BeginShoulderRollover] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_BEGIN_SHOULDERROLLOVER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.EndAlignment] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_END_ALIGNMENT,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.EndFullSuper] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_END_FULLSUPER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.EndNormalCrown] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_END_NORMAL_CROWN,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.EndNormalShoulder] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_END_NORMAL_SHOULDER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.EndShoulderRollover] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_END_SHOULDER_ROLLOVER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.LevelCrown] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_LEVEL_CROWN,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.LowShoulderMatch] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_LOW_SHOULDER_MATCH,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.Manual] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_MANUAL,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.ReverseCrown] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_REVERSE_CROWN,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.ShoulderBreakover] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_SHOULDER_BREAKOVER,
            [Autodesk.Civil.DatabaseServices.SuperelevationCriticalStationType.Manual] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_CRITICAL_STATION_MANUAL,
        }.ToImmutableDictionary();

        /// <summary>
        /// Holds localized text for the three attainment region types, keyed the same way by boxed
        /// enum values.
        /// </summary>
        public static readonly ImmutableDictionary<object, String> AttainmentRegionTypeDictionary = new Dictionary<object, String>
        {
            [Autodesk.Civil.DatabaseServices.SuperelevationAttainmentRegionType.Auto] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_ATTAINMENT_REGION_TYPE_AUTO,
            [Autodesk.Civil.DatabaseServices.SuperelevationAttainmentRegionType.Begin] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_ATTAINMENT_REGION_TYPE_BEGIN,
            [Autodesk.Civil.DatabaseServices.SuperelevationAttainmentRegionType.End] = Autodesk.Civil.DynamoNodes.Resources.Resources.SUPERELEVATION_ATTAINMENT_REGION_TYPE_END
        }.ToImmutableDictionary();
    }
}

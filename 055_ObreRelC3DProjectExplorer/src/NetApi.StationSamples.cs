/*
 * Gathers the stations along a Civil 3D alignment where values are sampled, and turns each one
 * into a sample object. The stations come from the alignment ends, tangent points between
 * sub-entities, fixed intervals per sub-entity type, profile geometry points and sample line
 * stations. All steps write into one shared dictionary keyed by station. The first step to add a
 * station sets its alignment point type, and later steps only add missing stations or annotate
 * existing samples. Design speeds and rail cant data are copied onto the collected samples, and
 * SortStationSamples then orders them, numbers them and empties the dictionary, so it has to run
 * last.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region First Band Of Functions To Extract Station Samples

        /// <summary>
        /// Creates the samples for the alignment's first and last stations and, when a profile is
        /// given, marks them as profile start or end points if the profile ends coincide with them.
        /// A coincident profile end is removed from profilePoints so that
        /// AddProfileStationsToStationSamplesList does not handle that station a second time.
        /// subEntities must hold at least one item, because First and Last throw on an empty list.
        /// </summary>
        private static void AddAlignmentStartAndEndToStationSamplesList(Transaction ts, Alignment c3dAlignment, Autodesk.Civil.DatabaseServices.Profile c3dProfile, LayoutStyle lStyle, List<CvxAlignmentSubEntity> subEntities, List<CvxProfileEntity> profileEntities, CvxStationRangeHelper rangeHelper
            , ref Dictionary<double, CvxProfilePointType> profilePoints
            , ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples)
        {
            //First
            CvxAlignmentStationSample beginSample = CvxAlignmentExtensions.CreateStationSample(ts, c3dAlignment, subEntities.First(), subEntities.First().StartStation, CvxAlignmentPointType.AlignmentStartPoint, lStyle, c3dProfile, profileEntities, rangeHelper);
            // The end sample is taken at the last sub-entity's EndStation, in the same way that
            // the begin sample uses the first sub-entity's StartStation.
            CvxAlignmentStationSample endSample = CvxAlignmentExtensions.CreateStationSample(ts, c3dAlignment, subEntities.Last(), subEntities.Last().EndStation, CvxAlignmentPointType.AlignmentEndPoint, lStyle, c3dProfile, profileEntities, rangeHelper);
            if (c3dProfile != null)
            {
                // Only the sample's profile type is changed here. The sample keeps its alignment
                // start type, so one station carries both roles.
                if (rangeHelper.IsCoincidentStartStation())
                {
                    beginSample.ProfilePointType = CvxProfilePointType.ProfileStartPoint;
                    // The matching entries are copied to a list first, because removing keys from
                    // a dictionary while enumerating it throws.
                    var t = profilePoints.Where(x => x.Value == CvxProfilePointType.ProfileStartPoint).ToList();
                    foreach (var value in t)
                    {
                        profilePoints.Remove(value.Key);
                    }
                }
                if (rangeHelper.IsCoincidentEndStation())
                {
                    endSample.ProfilePointType = CvxProfilePointType.ProfileEndPoint;
                    var t = profilePoints.Where(x => x.Value == CvxProfilePointType.ProfileEndPoint).ToList();
                    foreach (var value in t)
                    {
                        profilePoints.Remove(value.Key);
                    }
                }
            }
            // The keys are the alignment's own StartingStation and EndingStation, not the
            // sub-entity stations used to build the samples. Add throws when a key already exists,
            // so this step needs a dictionary that holds neither station yet, and it fails if both
            // stations are equal.
            unsortedSamples.Add(c3dAlignment.StartingStation, beginSample);
            unsortedSamples.Add(c3dAlignment.EndingStation, endSample);
        }

        /// <summary>
        /// Adds one sample at the start of each sub-entity after the first, typed by the geometry
        /// point found at that station. The step is skipped when there is a single sub-entity or
        /// tangent points are turned off.
        /// </summary>
        private static void AddAlignmentEntityStartStationsToStationSamplesList(Transaction ts, Alignment c3dAlignment, List<CvxAlignmentSubEntity> subEntities, LayoutStyle lStyle, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples, bool showAlignmentTangentPoints
            , Autodesk.Civil.DatabaseServices.Profile c3dProfile, List<CvxProfileEntity> profileEntities, CvxStationRangeHelper rangeHelper)
        {
            if (subEntities.Count <= 1 || !showAlignmentTangentPoints)
            {
                return;
            }
            // This is a list rather than a dictionary, so several geometry points may share one
            // station. Each match is removed from the list so that no geometry point is used
            // twice.
            var gPoints = GetAlignmentGeometryPoints(ts, c3dAlignment);
            // Index 0 is skipped because the first sub-entity starts at the alignment start, which
            // already has its own sample.
            for (int i = 1; i < subEntities.Count; i++)
            {
                // A station that already has a sample keeps the type given to it earlier. For
                // example, it is never demoted from alignment start to tangent point.
                if (unsortedSamples.ContainsKey(subEntities[i].StartStation))
                {
                    continue;
                }
                if (subEntities[i].SubEntityType == CvxAlignmentSubEntityType.Unknown)
                {
                    continue;
                }
                CvxAlignmentPointType sType = CvxAlignmentPointType.AlignmentTangentPointGeneric;
                // The first geometry point close to the start station supplies the type. If none
                // is close, the sample stays a generic tangent point.
                foreach (var kvp in gPoints)
                {
                    var station = kvp.Key;
                    var type = kvp.Value;
                    if (CvxUtilities.IsDifferenceMinimal(station, subEntities[i].StartStation))
                    {
                        sType = type;
                        // Removing an item from the list ends this enumeration at once through the
                        // break. Going on with the foreach after Remove would throw.
                        gPoints.Remove(kvp);
                        break;
                    }
                }
                unsortedSamples.Add(subEntities[i].StartStation, CvxAlignmentExtensions.CreateStationSample(ts, c3dAlignment, subEntities[i], subEntities[i].StartStation, sType, lStyle, c3dProfile, profileEntities, rangeHelper));
            }
        }

        /// <summary>
        /// Adds samples at regular intervals inside each known sub-entity, using an interval that
        /// depends on whether the sub-entity is an arc, a line or a spiral.
        /// </summary>
        private static void AddAlignmentRegularIntervalsToStationSamplesList(Transaction ts, Alignment c3dAlignment, List<CvxAlignmentSubEntity> subEntities, LayoutStyle lStyle, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples
            , Autodesk.Civil.DatabaseServices.Profile c3dProfile, List<CvxProfileEntity> profileEntities, CvxStationRangeHelper rangeHelper)
        {
            foreach (var item in subEntities)
            {
                if (item.SubEntityType == CvxAlignmentSubEntityType.Unknown)
                {
                    continue;
                }
                double regularInterval = 0;
                // Sub-entity types other than these three keep an interval of 0.
                switch (item.SubEntityType)
                {
                    case CvxAlignmentSubEntityType.Arc:
                        regularInterval = rangeHelper.CurveInterval;
                        break;
                    case CvxAlignmentSubEntityType.Line:
                        regularInterval = rangeHelper.LineInterval;
                        break;
                    case CvxAlignmentSubEntityType.Spiral:
                        regularInterval = rangeHelper.SpiralInterval;
                        break;
                    default:
                        break;
                }
                // The stations come from GetIntervalStationRange for this sub-entity's span at the
                // chosen interval.
                var x = CvxAlignmentExtensions.GetIntervalStationRange(item.StartStation, item.EndStation, regularInterval, false).ToList();
                foreach (var val in x)
                {
                    // Interval stations never overwrite an existing sample, so start, end and
                    // tangent samples keep their types. An interval station that falls exactly on
                    // a tangent point is not duplicated.
                    if (!unsortedSamples.ContainsKey(val))
                    {
                        unsortedSamples.Add(val, CvxAlignmentExtensions.CreateStationSample(ts, c3dAlignment, item, val, CvxAlignmentPointType.None, lStyle, c3dProfile, profileEntities, rangeHelper));
                    }
                }
            }
        }

        /// <summary>
        /// Puts the profile points from myProfileStationAndType onto the samples. A station that
        /// already has a sample gets its profile type set, and any other station gets a new sample
        /// of alignment type None.
        /// </summary>
        private static void AddProfileStationsToStationSamplesList(Transaction ts, Alignment c3dAlignment, List<CvxAlignmentSubEntity> subEntities, LayoutStyle lStyle, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples
            , Autodesk.Civil.DatabaseServices.Profile c3dProfile, List<CvxProfileEntity> profileEntities, CvxStationRangeHelper rangeHelper, Dictionary<double, CvxProfilePointType> myProfileStationAndType)
        {
            if (c3dProfile == null)
            {
                return;
            }
            foreach (var item in subEntities)
            {
                if (item.SubEntityType == CvxAlignmentSubEntityType.Unknown)
                {
                    continue;
                }
                foreach (var vp in myProfileStationAndType)
                {
                    var type = vp.Value;
                    var val = vp.Key;
                    // Each sub-entity covers the half-open range [StartStation, EndStation), so a
                    // station on a shared boundary belongs only to the next sub-entity. With
                    // sub-entities 0–100 and 100–250, station 100 goes to the second one. A
                    // station equal to the last EndStation matches no sub-entity here.
                    if (val < item.StartStation || val >= item.EndStation)
                    {
                        continue;
                    }
                    // An existing sample keeps its alignment point type and only gains the profile
                    // type. A later profile type overwrites an earlier one at the same station.
                    if (unsortedSamples.ContainsKey(val))
                    {
                        unsortedSamples[val].ProfilePointType = type;
                        continue;
                    }
                    var s= CvxAlignmentExtensions.CreateStationSample(ts, c3dAlignment, item, val, CvxAlignmentPointType.None, lStyle, c3dProfile, profileEntities, rangeHelper);
                    s.ProfilePointType = type;
                    unsortedSamples.Add(val, s);
                }
            }
        }

        /// <summary>
        /// Adds the stations of the sample lines in the group given by slgFilterId, and stores the
        /// group name and sample line name on the matching samples.
        /// </summary>
        private static void AddSampleLineStationsByAlignmentSubEntity(Transaction ts, Alignment c3dAlignment, List<CvxAlignmentSubEntity> subEntities, LayoutStyle lStyle, ObjectId slgFilterId, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples
            , Autodesk.Civil.DatabaseServices.Profile c3dProfile, List<CvxProfileEntity> profileEntities, CvxStationRangeHelper rangeHelper)
        {
            // Returns station-to-name pairs and passes back the group name through the out
            // parameter, which is shared by every sample written below.
            var stationsAndSampleLineNames = GetSampleLineStationsBySampleLineGroupId(ts, c3dAlignment, slgFilterId, out string sampleLineGroupName);
            foreach (var item in subEntities)
            {
                if (item.SubEntityType == CvxAlignmentSubEntityType.Unknown)
                {
                    continue;
                }
                foreach (var station in stationsAndSampleLineNames)
                {
                    double sampleLineStation = station.Key;
                    // Sample lines before this sub-entity are skipped here. Sample lines past its
                    // end are skipped further down, so each station is handled by the sub-entity
                    // that contains it.
                    if (sampleLineStation < item.StartStation)
                    {
                        continue;
                    }
                    var sampleLineName = station.Value;
                    // A sample line at the alignment end only annotates the existing end sample,
                    // which is keyed by EndingStation. This check runs for every sub-entity that
                    // starts at or before that station, so the same names may be written more than
                    // once.
                    if (rangeHelper.IsAlignmentEndStationCoincidentWith(sampleLineStation))
                    {
                        if (unsortedSamples.TryGetValue(c3dAlignment.EndingStation, out var endSample))
                        {
                            endSample.SampleLineGroupName = sampleLineGroupName;
                            endSample.SampleLineName = sampleLineName;
                        }
                        continue;
                    }
                    else if (sampleLineStation >= item.EndStation)
                    {
                        continue;
                    }

                    // An existing sample keeps any specific alignment point type it already has.
                    // Only samples of type None, such as interval or profile stations, are
                    // relabelled as sample line stations.
                    if (unsortedSamples.TryGetValue(sampleLineStation, out var sample))
                    {
                        sample.SampleLineGroupName = sampleLineGroupName;
                        sample.SampleLineName = sampleLineName;
                        if (sample.AlignmentPointType == CvxAlignmentPointType.None)
                        {
                            sample.AlignmentPointType = CvxAlignmentPointType.SampleLineStation;
                        }
                    }
                    else
                    {
                        var s = CvxAlignmentExtensions.CreateStationSample(ts, c3dAlignment, item, sampleLineStation, CvxAlignmentPointType.SampleLineStation, lStyle, c3dProfile, profileEntities, rangeHelper);
                        s.SampleLineGroupName = sampleLineGroupName;
                        s.SampleLineName = sampleLineName;
                        unsortedSamples.Add(sampleLineStation, s);
                    }
                }
            }
        }
        #endregion

        #region Helper Functions For Getting Profile Stations

        /// <summary>
        /// Builds the station-to-type map of profile points that later steps put onto the samples.
        /// It returns an empty map for a missing profile or a profile without entities. The profile
        /// start is added first, then tangent points, the profile end, high and low points, and
        /// curve interval stations. Every step after the start uses TryAdd or a ContainsKey check,
        /// so the earliest type stored for a station is kept.
        /// </summary>
        private static Dictionary<double, CvxProfilePointType> GetProfileGeomteryPoints(Autodesk.Civil.DatabaseServices.Profile c3dProfile, bool showIntermediateProfileTangentPoints, bool showProfileHighLowPoints, bool useProfileCurveInterval, double profileCurveInterval, CvxStationRangeHelper rangeHelper)
        {
            Dictionary<double, CvxProfilePointType> queryProfileStationAndType = new Dictionary<double, CvxProfilePointType>();
            if (c3dProfile == null)
            {
                return queryProfileStationAndType;
            }
            if (c3dProfile.Entities.Count == 0)
            {
                return queryProfileStationAndType;
            }
            //Adding start and end of profile
            if (rangeHelper.IsCoincidentStartStation())
            {
                // When the profile starts where the alignment starts, the alignment's start
                // station is used as the key, so the point lines up with the begin sample's
                // station.
                queryProfileStationAndType.Add(rangeHelper.AlignmentStartStation, CvxProfilePointType.ProfileStartPoint);
            }
            else
            {
                queryProfileStationAndType.Add(rangeHelper.ProfileStartStation, CvxProfilePointType.ProfileStartPoint);
            }
            // Tangent points are the start stations of every profile entity except the first.
            if (showIntermediateProfileTangentPoints)
            {
                GetStartStationsOfProfileEntities(c3dProfile, ref queryProfileStationAndType);
            }
            if (rangeHelper.IsCoincidentEndStation())
            {
                // TryAdd keeps a type that was stored earlier at the same station instead of
                // throwing.
                queryProfileStationAndType.TryAdd(rangeHelper.AlignmentEndStation, CvxProfilePointType.ProfileEndPoint);
            }
            else
            {
                queryProfileStationAndType.TryAdd(rangeHelper.ProfileEndStation, CvxProfilePointType.ProfileEndPoint);
            }
            // High and low points are added after the ends, so a crest or sag that lies on a
            // profile end keeps the end type.
            if (showProfileHighLowPoints)
            {
                GetSagAndCrestStationsForFGProfileEntities(c3dProfile, ref queryProfileStationAndType);
            }
            // Interval stations come last and never replace a more specific type that was stored
            // earlier.
            if (useProfileCurveInterval)
            {
                GetIntervaledStationsFromCurvedFGProfileEntities(c3dProfile, profileCurveInterval, ref queryProfileStationAndType);
            }
            return queryProfileStationAndType;
        }

        #endregion

        #region Helper Functions For Getting Design Speeds

        /// <summary>
        /// Sets a formatted design speed on each sample when design speeds are requested and the
        /// alignment defines at least one.
        /// </summary>
        private static void AddDesignSpeedsToStationSamples(Transaction ts, Alignment c3dAlignment, bool getDesignSpeeds, LayoutStyle lStyle, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples)
        {
            if (getDesignSpeeds)
            {
                var designSpeedPoints = GetDesignSpeedsFromAlignment(ts, c3dAlignment);
                if (designSpeedPoints.Count > 0)
                {
                    foreach (var sample in unsortedSamples.Values)
                    {
                        // Returns NaN for samples that lie before the first design speed station.
                        // Those samples keep whatever FormattedDesignSpeed they had before.
                        double speed = GetDesignSpeedAtStation(designSpeedPoints, sample.Station);
                        if (!double.IsNaN(speed))
                        {
                            // The value is formatted with the layout style's display format under
                            // the invariant culture, so the decimal separator does not depend on
                            // the machine's locale.
                            sample.FormattedDesignSpeed = speed.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
        }

        #endregion

        #region End Functions To Extract Station Samples

        /// <summary>
        /// Returns the samples in ascending station order and numbers them from 0 in that order.
        /// When isStationRangeFilter is set, it keeps only stations within startStationRange to
        /// endStationRange, both ends included.
        /// </summary>
        private static List<CvxAlignmentStationSample> SortStationSamples(bool isStationRangeFilter, double startStationRange, double endStationRange, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples)
        {
            var sortedSamples = new List<CvxAlignmentStationSample>();
            // The keys are copied into an array because a Dictionary's enumeration order is not
            // sorted.
            double[] stationValuesArray = new double[unsortedSamples.Count];
            int x = 0;
            foreach (var item in unsortedSamples)
            {
                stationValuesArray[x] = item.Key;
                x++;
            }          
            Array.Sort(stationValuesArray);
            int i = -1;
            // i starts at -1 so that the first sample added gets PointIndex 0.
            if (isStationRangeFilter)
            {
                foreach (var station in stationValuesArray)
                {
                    if (station < startStationRange)
                    {
                        continue;
                    }
                    // The array is sorted, so once a station passes the end of the range no later
                    // one can fall inside it, and the loop stops. With stations 0, 50, 100, 150
                    // and a range of 40 to 120, only 50 and 100 are kept, with indexes 0 and 1.
                    if (station > endStationRange)
                    {
                        break;
                    }
                    i++;
                    // Samples outside the filter range get no PointIndex here and are left out of
                    // the result.
                    unsortedSamples[station].PointIndex = i;
                    sortedSamples.Add(unsortedSamples[station]);
                }
            }
            else
            {
                foreach (var station in stationValuesArray)
                {
                    i++;
                    unsortedSamples[station].PointIndex = i;
                    sortedSamples.Add(unsortedSamples[station]);
                }
            }
            // The caller's dictionary is emptied, so the returned list is the only place the
            // samples remain. Any step that works on the dictionary has to run before this one.
            unsortedSamples.Clear();
            return sortedSamples;
        }

        /// <summary>
        /// Copies cant and related rail values onto each sample when the alignment is a rail
        /// alignment.
        /// </summary>
        private static void AddRailAlignmentInfoToStationSamples(Alignment c3dAlignment, ref Dictionary<double, CvxAlignmentStationSample> unsortedSamples)
        {
            if (c3dAlignment.AlignmentType != AlignmentType.Rail)
            {
                return;
            }
            // All stations are requested in one call, in the dictionary's key order.
            var cants = c3dAlignment.RailAlignmentInfo.GetCantInfoAtStations(unsortedSamples.Keys);
            // The results are matched to samples by position, so a different count would pair the
            // wrong values. In that case no sample gets rail data.
            if (cants.Length != unsortedSamples.Count)
            {
                return;
            }
            for (int i = 0; i < unsortedSamples.Count; i++)
            {
                // ElementAt follows the same enumeration order as Keys above, as long as the
                // dictionary is not changed in between. This is what makes cants[i] belong to this
                // sample.
                var sample = unsortedSamples.ElementAt(i).Value;
                var cantInfo = cants[i];
                sample.RailAlignmentPivotType = CvxUtilities.ConvertRailAlignmentPivotType(cantInfo.Pivot);
                sample.AppliedCant = cantInfo.AppliedCANT;
                sample.RailElevationDifferenceLeft = cantInfo.LeftRailElevationDifference;
                sample.RailElevationDifferenceRight = cantInfo.RightRailElevationDifference;
                sample.LateralAcceleration = cantInfo.LateralAcceleration;
                sample.CantGradient = cantInfo.CantGradient;
                sample.EquilibriumCant = cantInfo.EquilibriumCant;
                sample.EquilibriumCantGradient = cantInfo.EquilibriumCantGradient;
                sample.EquilibriumCantVerticalSpeed = cantInfo.EquilibriumCantVerticalSpeed;
                sample.CantDeficiency = cantInfo.CantDeficiency;
                sample.CantDeficiencyGradient = cantInfo.CantDeficiencyGradient;
                sample.CantDeficiencyVerticalSpeed = cantInfo.CantDeficiencyVerticalSpeed;
                sample.CantRatio = cantInfo.CantRatio;
                sample.CantJerk = cantInfo.CantJerk;
                sample.VerticalSpeed = cantInfo.VerticalSpeed;
            }
        }

        #endregion

        #region Sub Functions

        /// <summary>
        /// Finds the design speed in effect at a station, which is the value of the greatest design
        /// speed station at or before it. Returns NaN for a NaN station or a station before every
        /// design speed.
        /// </summary>
        private static double GetDesignSpeedAtStation(SortedDictionary<double, double> designSpeeds, double station)
        {
            double result = double.NaN;
            if (double.IsNaN(station))
            {
                return result;
            }
            // The keys of a SortedDictionary come out in ascending order, so FindLast below
            // returns the greatest station that is not past the sample.
            var speedStations = designSpeeds.Keys.ToList();
            if (speedStations.Exists(item => item <= station))
            {
                // With speeds {0: 50, 300: 80}, station 250 gives 50, station 300 gives 80, and
                // station -10 gives NaN because Exists is false.
                result = designSpeeds[speedStations.FindLast(item => item <= station)];
            }
            return result;
        }


        /// <summary>
        /// Copies the alignment's design speeds into a map sorted by station, which
        /// GetDesignSpeedAtStation relies on.
        /// </summary>
        private static SortedDictionary<double, double> GetDesignSpeedsFromAlignment(Transaction ts, Alignment c3dAlignment)
        {
            SortedDictionary<double, double> designSpeedPoints = new SortedDictionary<double, double>();
            var speeds = c3dAlignment.DesignSpeeds;
            foreach (DesignSpeed speed in speeds)
            {
                // When two design speeds share a station, the one enumerated later replaces the
                // earlier value.
                if (designSpeedPoints.ContainsKey(speed.Station))
                {
                    designSpeedPoints[speed.Station] = speed.Value;
                    continue;
                }
                designSpeedPoints.Add(speed.Station, speed.Value);
            }
            return designSpeedPoints;
        }

        /// <summary>
        /// Lists the alignment's geometry points with their stations and maps the kind of junction
        /// at each one to a tangent point type.
        /// </summary>
        private static List<KeyValuePair<double, CvxAlignmentPointType>> GetAlignmentGeometryPoints(Transaction ts, Alignment c3dAlignment)
        {
            var query = new List<KeyValuePair<double, CvxAlignmentPointType>>();
            // The sub-entity stations are matched against these points by IsDifferenceMinimal
            // rather than exact equality.
            var allStaions = c3dAlignment.GetStationSet(StationTypes.GeometryPoint);
            foreach (Station sta in allStaions)
            {
                // Simple curve end, simple line end and simple line start points are left out.
                // These are not junction points between two elements.
                if ((sta.GeometryStationType == AlignmentGeometryPointStationType.SimpleCurveEnd)
                    || (sta.GeometryStationType == AlignmentGeometryPointStationType.SimpleLineEnd)
                    || (sta.GeometryStationType == AlignmentGeometryPointStationType.SimpleLineStart))
                {
                    continue;
                }
                // Any geometry point type not named in the switch stays a generic tangent point.
                CvxAlignmentPointType type = CvxAlignmentPointType.AlignmentTangentPointGeneric;
                switch (sta.GeometryStationType)
                {
                    case AlignmentGeometryPointStationType.LineLineIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointTanTan;
                        break;
                    case AlignmentGeometryPointStationType.LineCurveIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointTanCurve;
                        break;
                    case AlignmentGeometryPointStationType.CurveLineIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointCurveTan;
                        break;
                    case AlignmentGeometryPointStationType.CurveCurveCompoundIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointCurveCompCurve;
                        break;
                    case AlignmentGeometryPointStationType.CurveCurveReverseIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointCurveRevCurve;
                        break;
                    case AlignmentGeometryPointStationType.LineSpiralIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointTanSpiral;
                        break;
                    case AlignmentGeometryPointStationType.SpiralLineIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointSpiralTan;
                        break;
                    case AlignmentGeometryPointStationType.CurveSpiralIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointCurveSpiral;
                        break;
                    case AlignmentGeometryPointStationType.SpiralCurveIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointSpiralCurve;
                        break;
                    case AlignmentGeometryPointStationType.SpiralSpiralCompoundIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointSpiralCompSpiral;
                        break;
                    case AlignmentGeometryPointStationType.SpiralSpiralReverseIntersection:
                        type = CvxAlignmentPointType.AlignmentTangentPointSpiralRevSpiral;
                        break;
                    default:
                        break;
                }
                // RawStation is used as the key, which is the value compared with the sub-entity
                // start stations.
                query.Add(new KeyValuePair<double, CvxAlignmentPointType>(sta.RawStation, type));
            }
            return query;
        }

        /// <summary>
        /// Adds stations at the given interval inside each curved entity of a finished ground
        /// profile, typed as curve interval points. Profiles of any other type add nothing.
        /// </summary>
        private static void GetIntervaledStationsFromCurvedFGProfileEntities(Autodesk.Civil.DatabaseServices.Profile c3dProfile, double profileCurveInterval, ref Dictionary<double, CvxProfilePointType> myProfileStationAndType)
        {
            if (c3dProfile.ProfileType == ProfileType.FG || c3dProfile.ProfileType == ProfileType.FinishedGrade)
            {
                for (int i = 0; i < c3dProfile.Entities.Count; i++)
                {
                    using (var profileEntity = c3dProfile.Entities[i])
                    {
                        // Tangent entities, including those with auto curves, are skipped, so only
                        // curve entities are subdivided.
                        if ((profileEntity.EntityType == ProfileEntityType.TangentTangent) || (profileEntity.EntityType == ProfileEntityType.TangentTangentWithAutoCurve))
                        {
                            continue;
                        }
                        // The stations come from GetIntervalStationRange over the entity's own
                        // start and end stations.
                        var x = CvxAlignmentExtensions.GetIntervalStationRange(profileEntity.StartStation, profileEntity.EndStation, profileCurveInterval, false).ToList();
                        foreach (var val in x)
                        {
                            // Stations that already have a type keep it, so interval points never
                            // hide tangent, end or high and low points.
                            if (!myProfileStationAndType.ContainsKey(val))
                            {
                                myProfileStationAndType.Add(val, CvxProfilePointType.CurveIntervalPoint);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one high or low point for each curved entity of a finished ground profile, typed as
        /// a crest or sag point.
        /// </summary>
        private static void GetSagAndCrestStationsForFGProfileEntities(Autodesk.Civil.DatabaseServices.Profile c3dProfile, ref Dictionary<double, CvxProfilePointType> myProfileStationAndType)
        {
            if (c3dProfile.ProfileType == ProfileType.FG || c3dProfile.ProfileType == ProfileType.FinishedGrade)
            {
                for (int i = 0; i < c3dProfile.Entities.Count; i++)
                {
                    using (var profileEntity = c3dProfile.Entities[i])
                    {
                        if ((profileEntity.EntityType == ProfileEntityType.TangentTangent) || (profileEntity.EntityType == ProfileEntityType.TangentTangentWithAutoCurve))
                        {
                            continue;
                        }
                        // For a non-tangent entity that is not circular, symmetric parabolic or
                        // asymmetric parabolic, the point falls back to the entity start station
                        // with the crest type.
                        double station = profileEntity.StartStation;
                        CvxProfilePointType type = CvxProfilePointType.CurveCrestPoint;
                        // For circular and parabolic curves, the curve's own high or low point
                        // station is used. Its type follows the curve type, where Crest gives a
                        // crest point and any other curve type gives a sag point.
                        if (profileEntity.EntityType == ProfileEntityType.Circular)
                        {
                            ProfileCircular circular = profileEntity as ProfileCircular;
                            station = circular.HighLowPointStation;
                            if (circular.CurveType == VerticalCurveType.Crest)
                            {
                                type = CvxProfilePointType.CurveCrestPoint;
                            }
                            else
                            {
                                type = CvxProfilePointType.CurveSagPoint;
                            }
                        }
                        if (profileEntity.EntityType == ProfileEntityType.ParabolaSymmetric)
                        {
                            ProfileParabolaSymmetric curve = profileEntity as ProfileParabolaSymmetric;
                            station = curve.HighLowPointStation;
                            if (curve.CurveType == VerticalCurveType.Crest)
                            {
                                type = CvxProfilePointType.CurveCrestPoint;
                            }
                            else
                            {
                                type = CvxProfilePointType.CurveSagPoint;
                            }
                        }
                        if (profileEntity.EntityType == ProfileEntityType.ParabolaAsymmetric)
                        {
                            ProfileParabolaAsymmetric curve = profileEntity as ProfileParabolaAsymmetric;
                            station = curve.HighLowPointStation;
                            if (curve.CurveType == VerticalCurveType.Crest)
                            {
                                type = CvxProfilePointType.CurveCrestPoint;
                            }
                            else
                            {
                                type = CvxProfilePointType.CurveSagPoint;
                            }
                        }
                        // TryAdd keeps a type that was stored earlier at the same station, such as
                        // a tangent point.
                        myProfileStationAndType.TryAdd(station, type);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the start station of every profile entity except the first, and types each one by
        /// the pair formed with the entity before it. Profiles of type EG and empty profiles add
        /// nothing.
        /// </summary>
        private static void GetStartStationsOfProfileEntities(Autodesk.Civil.DatabaseServices.Profile c3dProfile, ref Dictionary<double, CvxProfilePointType> myProfileStationAndType)
        {
            if ((c3dProfile.ProfileType == ProfileType.EG) || (c3dProfile.Entities.Count <= 0))
            {
                return;
            }
            // The first entity is looked up by id so it can be skipped. Its start is the profile
            // start, which the caller has already added.
            using (var firstEntity = c3dProfile.Entities.EntityAtId(c3dProfile.Entities.FirstEntity))
            {
                for (int i = 0; i < c3dProfile.Entities.Count; i++)
                {
                    using (var activeEntity = c3dProfile.Entities[i])
                    {
                        // If either entity cannot be obtained, that entity is skipped without
                        // adding a station.
                        if (activeEntity == null || (firstEntity == null))
                        {
                            continue;
                        }
                        if (activeEntity.EntityId == firstEntity.EntityId)
                        {
                            continue;
                        }
                        // The generic type stays when the previous entity cannot be read or the
                        // pair of types is not classified below, for example when
                        // TangentTangentWithAutoCurve is involved.
                        CvxProfilePointType type = CvxProfilePointType.EntityTangentPointGeneric;
                        bool b = false;
                        uint prevEntityId = 0;
                        // Any exception thrown while reading EntityBefore is swallowed. The flag b
                        // then stays false, and the entity keeps the generic type.
                        try
                        {
                            prevEntityId = activeEntity.EntityBefore;
                            b = true;
                        }
                        catch
                        {
                        }
                        if (b)
                        {
                            using (var prevEntity = c3dProfile.Entities.EntityAtId(prevEntityId))
                            {
                                if (prevEntity != null)
                                {
                                    var activeEntityType = activeEntity.EntityType;
                                    var prevEntityType = prevEntity.EntityType;
                                    if (prevEntityType == ProfileEntityType.TangentTangent && activeEntityType == ProfileEntityType.TangentTangent)
                                    {
                                        type = CvxProfilePointType.EntityTangentPointLabelTanTan;
                                    }
                                    // The pair is classified by whether each entity is a tangent
                                    // or one of the three curve kinds, giving a tangent–tangent,
                                    // tangent–curve or curve–tangent point.
                                    if (prevEntityType == ProfileEntityType.TangentTangent && (activeEntityType == ProfileEntityType.ParabolaSymmetric || activeEntityType == ProfileEntityType.Circular || activeEntityType == ProfileEntityType.ParabolaAsymmetric))
                                    {
                                        type = CvxProfilePointType.EntityTangentPointLabelTanCurve;
                                    }
                                    if (prevEntityType != ProfileEntityType.TangentTangent && (prevEntityType == ProfileEntityType.ParabolaSymmetric || prevEntityType == ProfileEntityType.Circular || prevEntityType == ProfileEntityType.ParabolaAsymmetric) && activeEntityType == ProfileEntityType.TangentTangent)
                                    {
                                        type = CvxProfilePointType.EntityTangentPointLabelCurveTan;
                                    }
                                    // When two curves meet, the kind of junction depends on their
                                    // curve types, which are read from the concrete curve class of
                                    // each entity.
                                    if (prevEntityType != ProfileEntityType.TangentTangent && (prevEntityType == ProfileEntityType.ParabolaSymmetric || prevEntityType == ProfileEntityType.Circular || prevEntityType == ProfileEntityType.ParabolaAsymmetric) && (activeEntityType == ProfileEntityType.ParabolaSymmetric || activeEntityType == ProfileEntityType.Circular || activeEntityType == ProfileEntityType.ParabolaAsymmetric))
                                    {
                                        var prevCurveType = VerticalCurveType.Crest;
                                        var curCurveType = VerticalCurveType.Crest;
                                        switch (prevEntityType)
                                        {
                                            case ProfileEntityType.Circular:
                                                prevCurveType = (prevEntity as ProfileCircular).CurveType;
                                                break;
                                            case ProfileEntityType.ParabolaAsymmetric:
                                                prevCurveType = (prevEntity as ProfileParabolaAsymmetric).CurveType;
                                                break;
                                            case ProfileEntityType.ParabolaSymmetric:
                                                prevCurveType = (prevEntity as ProfileParabolaSymmetric).CurveType;
                                                break;
                                        }
                                        switch (activeEntityType)
                                        {
                                            case ProfileEntityType.Circular:
                                                curCurveType = (activeEntity as ProfileCircular).CurveType;
                                                break;
                                            case ProfileEntityType.ParabolaAsymmetric:
                                                curCurveType = (activeEntity as ProfileParabolaAsymmetric).CurveType;
                                                break;
                                            case ProfileEntityType.ParabolaSymmetric:
                                                curCurveType = (activeEntity as ProfileParabolaSymmetric).CurveType;
                                                break;
                                        }
                                        // Two curves of the same type, such as crest and crest,
                                        // form a compound curve point. A crest next to a sag forms
                                        // a reverse curve point.
                                        type = curCurveType == prevCurveType ? CvxProfilePointType.EntityTangentPointLabelCurveCompCurve : CvxProfilePointType.EntityTangentPointLabelCurveRevCurve;
                                    }
                                }
                            }
                        }
                        // Only the first type stored for a station is kept, so the profile start
                        // that was stored earlier is not overwritten.
                        double station = activeEntity.StartStation;
                        if (!myProfileStationAndType.ContainsKey(station))
                        {
                            myProfileStationAndType.Add(station, type);
                        }
                    }
                }
            }
        }
        #endregion
    }
}

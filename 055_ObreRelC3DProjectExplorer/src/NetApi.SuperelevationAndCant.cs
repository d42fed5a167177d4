/*
 * Reads Civil 3D profile, superelevation and cant data through a transaction supplied by the
 * caller and copies it into the program's Cvx objects for listing; it also gathers the assembly
 * ids used by corridor baseline regions. The internal entry points open a profile or alignment by
 * id. They return an empty list for an invalid id, a wrong object type or an alignment with no
 * entities. Otherwise they convert each source item, format its station with the layout style and
 * locate it on the alignment, then apply an optional station filter with inclusive bounds. Cant
 * curves are built in stages: curve header, critical stations sorted into in and out regions,
 * region extents, added begin and end stations, then one design speed per curve. Property reads
 * that the API may refuse are wrapped so that a missing value leaves the default instead of ending
 * the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Windows.Forms;
using SuperelevationCrossSegmentType = Autodesk.Civil.DatabaseServices.SuperelevationCrossSegmentType;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Copies the grades and pass-through points of a tangent profile entity into the Cvx
        /// entity; the caller must pass an entity that really is a ProfileTangent, or the cast
        /// throws InvalidCastException.
        /// </summary>
        private static void GetProfileTangentProperties(ProfileEntity profileEntity, CvxProfileEntity cvxEntity)
        {
            var c3dTangent = (ProfileTangent)profileEntity;
            // A tangent has a single grade, so start and end grade get the same value.
            cvxEntity.StartGrade = c3dTangent.Grade;
            cvxEntity.EndGrade = c3dTangent.Grade;
            cvxEntity.EntityConstraintType2 = CvxUtilities.ConvertProfileEntityParameterConstraint(profileEntity.Constraint2);
            // Which pass-through points are copied depends on how the tangent is fixed:
            // ThroughPoints copies both, ThroughPoint1 copies point 1 only when the second
            // constraint is Length, and ThroughPoint2 copies point 2 only when it is Grade. Any
            // other combination leaves both points untouched.
            switch (c3dTangent.Constraint1)
            {
                case ProfileEntityConstraintType.ThroughPoints:
                {
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dTangent.ThroughPoint1Station, c3dTangent.ThroughPoint1Elevation);
                    cvxEntity.PassThroughPoint2 = new Point2d(c3dTangent.ThroughPoint2Station, c3dTangent.ThroughPoint2Elevation);
                    break;
                }
                case ProfileEntityConstraintType.ThroughPoint1:
                {
                    if (c3dTangent.Constraint2 == ProfileEntityParameterConstraint.Length)
                    {
                        cvxEntity.PassThroughPoint1 = new Point2d(c3dTangent.ThroughPoint1Station, c3dTangent.ThroughPoint1Elevation);
                    }
                    break;
                }
                case ProfileEntityConstraintType.ThroughPoint2:
                {
                    if (c3dTangent.Constraint2 == ProfileEntityParameterConstraint.Grade)
                    {
                        cvxEntity.PassThroughPoint2 = new Point2d(c3dTangent.ThroughPoint2Station, c3dTangent.ThroughPoint2Elevation);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Runs every design check attached to the entity, ignoring curves, and appends one
        /// tooltip-formatted line for each check that does not pass. The returned array holds the
        /// items already in itmViolations followed by the new ones, so callers pass in the existing
        /// violations to extend them.
        /// </summary>
        private static string[] GetProfileEntityDesignChecks(ProfileEntity profileEntity, List<string> itmViolations)
        {
            foreach (var profileEntityCheck in profileEntity.DesignChecks())
            {
                var isProfileSlopeOk = false;
                // The default message is "violated"; it is replaced below only when validation
                // throws.
                var violationMessageString = Localizer.GetString("NETA_Violation_Design_Check_Violated");

                try
                {
                    // An ArgumentException leaves isProfileSlopeOk false, so the check is still
                    // reported, now with the "inconsistent" message.
                    isProfileSlopeOk = profileEntity.ValidateDesignCheck(profileEntityCheck, ProfileApplyCurveType.IgnoreCurves);
                }
                catch (ArgumentException)
                {
                    violationMessageString = Localizer.GetString("NETA_Violation_Design_Check_Inconsistent");
                }

                if (isProfileSlopeOk)
                {
                    continue;
                }

                // The result reads as the message followed by the check name in double quotes, for
                // example: <message> "MinGrade".
                var formattedViolationString = $"{violationMessageString} \"{profileEntityCheck.Name}\"";
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(formattedViolationString));
            }

            return itmViolations.ToArray();
        }

        /// <summary>
        /// With the filter on, the entity must lie wholly inside the range, bounds included. For a
        /// range of 100 to 500, an entity from 50 to 200 is rejected and one from 100 to 500 is
        /// kept.
        /// </summary>
        private static bool IsProfileEntityWithinStationRange(CvxProfileEntity cvxEntity, bool isStationRangeFilter,
            double startStationRange, double endStationRange)
        {
            if (!isStationRangeFilter)
            {
                return true;
            }

            return isStationRangeFilter && startStationRange <= cvxEntity.StartStation &&
                   endStationRange >= cvxEntity.EndStation;
        }

        /// <summary>
        /// Builds one CvxProfilePVI per PVI of a finished-ground or existing-ground profile; any
        /// other profile type, an invalid id or a missing alignment gives an empty list. Each PVI
        /// gets a formatted station, its curve data or its grades, a point located on the parent
        /// alignment, and finally a design speed.
        /// </summary>
        internal static List<CvxProfilePVI> GetProfilePVIListByProfileID(Transaction ts, ObjectId profileId, LayoutStyle lStyle
            , bool isStationRangeFilter, double startStationRange, double endStationRange)
        {
            var result = new List<CvxProfilePVI>();
            if (!IsValidObjectId(profileId))
            {
                return result;
            }

            // Disposing the object opened from the transaction ends this wrapper only; the
            // transaction itself still belongs to the caller.
            using (var c3dPviProfile = ts.GetObject(profileId, OpenMode.ForRead) as Profile)
            {
                if (c3dPviProfile != null
                    && (c3dPviProfile.ProfileType == ProfileType.FG || c3dPviProfile.ProfileType == ProfileType.EG))
                {
                    using (var c3dPviAlignment = ts.GetObject(c3dPviProfile.AlignmentId, OpenMode.ForRead) as Alignment)
                    {
                        if (c3dPviAlignment != null)
                        {
                            // The index starts at -1 and is raised before use, so the first PVI
                            // gets 0. It counts every PVI, including those the station filter
                            // drops later, so indices follow the profile's own order.
                            var pviIndex = -1;
                            foreach (var profilePVI in c3dPviProfile.PVIs)
                            {
                                pviIndex++;
                                var cvxProfilePvi = new CvxProfilePVI(pviIndex) { PVIStation = profilePVI.RawStation };
                                cvxProfilePvi.FormattedPVIStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dPviAlignment,
                                                                    cvxProfilePvi.PVIStation, lStyle.StrStationDisplayFormat,
                                                                    lStyle.AlignmentStationFormat);
                                cvxProfilePvi.EntityType = CvxUtilities.ConvertProfileEntityType(profilePVI.PVIType);
                                // The three curve branches cast VerticalCurve to the type the
                                // converted PVI type points to; a mismatch between the two would
                                // throw here.
                                switch (cvxProfilePvi.EntityType)
                                {
                                    case CvxProfileSubEntityType.Circular:
                                    {
                                        using (var c3dPviEntity = (ProfileCircular) profilePVI.VerticalCurve)
                                        {
                                            cvxProfilePvi.CurveType = CvxUtilities.ConvertProfileCurveType(c3dPviEntity.CurveType);
                                            cvxProfilePvi.Length = c3dPviEntity.Length;
                                            cvxProfilePvi.K = c3dPviEntity.K;
                                            // Sag curves get a negative radius and crest curves a
                                            // positive one, so the sign tells the curve direction
                                            // in the list.
                                            cvxProfilePvi.Radius = c3dPviEntity.CurveType == VerticalCurveType.Sag
                                                ? -c3dPviEntity.Radius : c3dPviEntity.Radius;
                                            cvxProfilePvi.GradeIn = profilePVI.GradeIn;
                                            cvxProfilePvi.GradeOut = profilePVI.GradeOut;
                                            // Grade change is stored as an absolute value,
                                            // whatever the curve direction.
                                            cvxProfilePvi.GradeChange = Math.Abs(c3dPviEntity.GradeChange);
                                            // The PVI's existing violations are copied into a new
                                            // list, so the design-check lines are added after
                                            // them.
                                            cvxProfilePvi.Violations = GetProfileEntityDesignChecks(profilePVI.VerticalCurve, cvxProfilePvi.Violations.ToList());
                                        }
                                        break;
                                    }
                                    case CvxProfileSubEntityType.ParabolaAsymmetric:
                                    {
                                        using (var k3dPviEntity = (ProfileParabolaAsymmetric) profilePVI.VerticalCurve)
                                        {
                                            cvxProfilePvi.CurveType = CvxUtilities.ConvertProfileCurveType(k3dPviEntity.CurveType);
                                            cvxProfilePvi.Length = k3dPviEntity.Length;
                                            cvxProfilePvi.K = k3dPviEntity.K;
                                            // An asymmetric parabola has no single radius, so
                                            // Radius is left unset and the two part lengths are
                                            // stored instead.
                                            cvxProfilePvi.AsymmetricLength1 = k3dPviEntity.AsymmetricLength1;
                                            cvxProfilePvi.AsymmetricLength2 = k3dPviEntity.AsymmetricLength2;
                                            cvxProfilePvi.GradeIn = profilePVI.GradeIn;
                                            cvxProfilePvi.GradeOut = profilePVI.GradeOut;
                                            cvxProfilePvi.GradeChange = Math.Abs(k3dPviEntity.GradeChange);
                                            cvxProfilePvi.Violations = GetProfileEntityDesignChecks(profilePVI.VerticalCurve, cvxProfilePvi.Violations.ToList());
                                        }
                                        break;
                                    }
                                    case CvxProfileSubEntityType.ParabolaSymmetric:
                                    {
                                        using (var k3dPviEntity = (ProfileParabolaSymmetric)profilePVI.VerticalCurve)
                                        {
                                            cvxProfilePvi.CurveType = CvxUtilities.ConvertProfileCurveType(k3dPviEntity.CurveType);
                                            cvxProfilePvi.Length = k3dPviEntity.Length;
                                            cvxProfilePvi.K = k3dPviEntity.K;
                                            cvxProfilePvi.Radius = k3dPviEntity.CurveType == VerticalCurveType.Sag
                                                ? -k3dPviEntity.Radius : k3dPviEntity.Radius;
                                            cvxProfilePvi.GradeIn = profilePVI.GradeIn;
                                            cvxProfilePvi.GradeOut = profilePVI.GradeOut;
                                            cvxProfilePvi.GradeChange = Math.Abs(k3dPviEntity.GradeChange);
                                            cvxProfilePvi.Violations = GetProfileEntityDesignChecks(profilePVI.VerticalCurve, cvxProfilePvi.Violations.ToList());
                                        }
                                        break;
                                    }
                                    default:
                                    {
                                        // A PVI without a vertical curve may have no incoming or
                                        // outgoing grade (InvalidOperationException is caught for
                                        // either), so each grade is read in its own try and a
                                        // failure only skips that value.
                                        try
                                        {
                                            cvxProfilePvi.GradeIn = profilePVI.GradeIn;
                                        }
                                        catch (InvalidOperationException)
                                        {
                                            // ignore
                                        }

                                        try
                                        {
                                            cvxProfilePvi.GradeOut = profilePVI.GradeOut;
                                        }
                                        catch (InvalidOperationException)
                                        {
                                            // ignore
                                        }

                                        // The grade change is computed only when neither grade is
                                        // NaN. For example, in 2% and out -1% give |(-1) - 2| =
                                        // 3%.
                                        if (!double.IsNaN(cvxProfilePvi.GradeOut) && !double.IsNaN(cvxProfilePvi.GradeIn))
                                        {
                                            cvxProfilePvi.GradeChange = Math.Abs(cvxProfilePvi.GradeOut - cvxProfilePvi.GradeIn);
                                        }

                                        break;
                                    }
                                }

                                double northing = double.NaN;
                                double easting = double.NaN;

                                // Any failure to locate the station on the alignment gives NaN
                                // coordinates, so the PVI is still listed, only without a
                                // location.
                                try
                                {
                                    c3dPviAlignment.PointLocation(cvxProfilePvi.PVIStation, 0.0, ref northing, ref easting);
                                }
                                catch
                                {
                                    northing = double.NaN;
                                    easting = double.NaN;
                                }

                                // Northing goes into the first component and easting into the
                                // second, with the PVI elevation as the third.
                                cvxProfilePvi.Coordinate = new Point3d(northing, easting, profilePVI.Elevation);

                                if (IsProfilePviWithinStationRange(cvxProfilePvi, isStationRangeFilter, startStationRange, endStationRange))
                                {
                                    result.Add(cvxProfilePvi);
                                }
                            }

                            // Design speeds are applied only after filtering, so only the PVIs
                            // that are kept receive them, and only when the alignment has at least
                            // one design speed.
                            var designSpeeds = GetDesignSpeedsFromAlignment(ts, c3dPviAlignment);
                            if (designSpeeds.Count > 0)
                            {                            
                                for (int i = 0; i < result.Count; i++)
                                {
                                    var cvxProfilePvi = result[i];
                                    cvxProfilePvi.DesignSpeed = GetDesignSpeedAtStation(designSpeeds, cvxProfilePvi.PVIStation);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same inclusive test as for entities, but on the single PVI station: with range 100 to
        /// 500, PVIs at 100 and 500 are kept and one at 500.01 is not.
        /// </summary>
        private static bool IsProfilePviWithinStationRange(CvxProfilePVI cvxProfilePvi, bool isStationRangeFilter,
            double startStationRange, double endStationRange)
        {
            if (!isStationRangeFilter)
            {
                return true;
            }

            return isStationRangeFilter && startStationRange <= cvxProfilePvi.PVIStation &&
                   endStationRange >= cvxProfilePvi.PVIStation;
        }

        /// <summary>
        /// Converts each superelevation critical station of the alignment into a
        /// CvxSuperelevationCriticalStation with its formatted station, curve name, types, location
        /// and the slope and smoothing length of all eight lane and shoulder cross segments. An
        /// invalid id, a non-alignment or an alignment with no entities gives an empty list.
        /// </summary>
        internal static List<CvxSuperelevationCriticalStation> GetSuperelevationCriticalStationsListByAlignmentId(Transaction ts,
            ObjectId alignmentId, LayoutStyle lStyle, bool isStationRangeFilter, double startStationRange, double endStationRange)
        {
            var result = new List<CvxSuperelevationCriticalStation>();
            if (!IsValidObjectId(alignmentId))
            {
                return result;
            }

            using (var c3dAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                if (c3dAlignment == null)
                {
                    return result;
                }

                // An alignment with no entities is returned empty before the superelevation
                // collection is read.
                if (c3dAlignment.Entities.Count == 0)
                {
                    return result;
                }

                var stationIdx = 0;
                foreach (SuperelevationCriticalStation c3dSuperStation in c3dAlignment.SuperelevationCriticalStations)
                {
                    // The station index rises for every critical station, filtered or not, so it
                    // reflects the position in the alignment's collection.
                    var cvxSuperStation = new CvxSuperelevationCriticalStation(stationIdx, 0);
                    cvxSuperStation.Station = c3dSuperStation.Station;
                    cvxSuperStation.FormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                                                                c3dSuperStation.Station,
                                                                lStyle.StrStationDisplayFormat,
                                                                lStyle.AlignmentStationFormat);
                    cvxSuperStation.CurveName = c3dSuperStation.SuperelevationCurveName;
                    cvxSuperStation.TransitionDescription = c3dSuperStation.TransitionDescription;
                    cvxSuperStation.StationType = CvxUtilities.ConvertSuperelevationStationType(c3dSuperStation.StationType);
                    cvxSuperStation.TransitionRegionType =
                        CvxUtilities.ConvertSuperelevationTransitionRegionType(c3dSuperStation.TransitionRegionType);

                    double northing = double.NaN;
                    double easting = double.NaN;

                    try
                    {
                        c3dAlignment.PointLocation(c3dSuperStation.Station, 0.0, ref northing, ref easting);
                    }
                    catch
                    {
                        northing = double.NaN;
                        easting = double.NaN;
                    }

                    // As with PVIs, a failed location gives a point with NaN northing and easting
                    // instead of dropping the station.
                    cvxSuperStation.Location = new Point2d(northing, easting);

                    // Each of the eight slope reads and eight smoothing-length reads below has its
                    // own try, so a cross segment the station does not define
                    // (InvalidOperationException) leaves only that field at its default.
                    try
                    {
                        cvxSuperStation.LeftInsideLaneSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.LeftInLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftOutsideLaneSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.LeftOutLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftInsideShoulderSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.LeftInShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftOutsideShoulderSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.LeftOutShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightInsideLaneSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.RightInLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightOutsideLaneSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.RightOutLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightInsideShoulderSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.RightInShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightOutsideShoulderSlope =
                            c3dSuperStation.GetSlope(SuperelevationCrossSegmentType.RightOutShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftInsideLaneLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.LeftInLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftOutsideLaneLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.LeftOutLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftInsideShoulderLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.LeftInShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.LeftOutsideShoulderLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.LeftOutShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightInsideLaneLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.RightInLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightOutsideLaneLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.RightOutLaneCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightInsideShoulderLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.RightInShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    try
                    {
                        cvxSuperStation.RightOutsideShoulderLength =
                            c3dSuperStation.GetSmoothingLength(SuperelevationCrossSegmentType.RightOutShoulderCrossSlope);
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }

                    stationIdx++;

                    // The range test is made after the whole station is built, so filtered
                    // stations have still been read.
                    if (IsStationValueWithinStationRange(cvxSuperStation.Station, isStationRangeFilter, startStationRange, endStationRange))
                    {
                        result.Add(cvxSuperStation);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inclusive test of one station value; with the filter off every value passes.
        /// </summary>
        private static bool IsStationValueWithinStationRange(double stationValue, bool isStationRangeFilter,
            double startStationRange, double endStationRange)
        {
            if (!isStationRangeFilter)
            {
                return true;
            }

            return isStationRangeFilter && startStationRange <= stationValue && endStationRange >= stationValue;
        }

        /// <summary>
        /// Returns the number of cant curves, or 0 when the alignment has no entities or no
        /// assigned superelevation. Like the list method, it stops the caller's timer whenever a
        /// collection is returned.
        /// </summary>
        internal static int GetCANTCurvesCountFromAlignment(Transaction ts, Alignment c3dAlignment, ref Timer timerObjectModified)
        {
            var canetCurves = GetCANTCurvesCollectionFromAlignment(ts, c3dAlignment, ref timerObjectModified);
            if (canetCurves == null)
            {
                return 0;
            }

            return canetCurves.Count;
        }

        /// <summary>
        /// Returns the cant curve collection only for an alignment that has entities and whose
        /// superelevation type is Assigned; otherwise null, and callers test for null.
        /// </summary>
        private static CANTCurveCollection GetCANTCurvesCollectionFromAlignment(Transaction ts, Alignment c3dAlignment, ref Timer timerObjectModified)
        {
            if (c3dAlignment.Entities.Count == 0)
            {
                return null;
            }

            if (c3dAlignment.SuperelevationType != SuperelevationType.Assigned)
            {
                return null;
            }

            var canetCurves = c3dAlignment.CANTCurves;

            // The timer is stopped only on the path that returns a collection; both early null
            // returns leave it running.
            timerObjectModified.Stop();

            return canetCurves;
        }

        /// <summary>
        /// Builds the cant curves of an alignment. Each curve whose start and end both pass the
        /// station filter gets its critical stations sorted into in and out transition regions. The
        /// extent of each region is taken from those stations, a begin or end cant curve station is
        /// then added, and every station in the curve gets the curve's design speed.
        /// </summary>
        internal static List<CvxCantCurve> GetCantCurvesListByAlignmentId(Transaction ts, ObjectId alignmentId,
            bool isStationRangeFilter, double startStationRange, double endStationRange,
            LayoutStyle lStyle, ref Timer timerObjectModified)
        {
            var result = new List<CvxCantCurve>();
            if (!IsValidObjectId(alignmentId))
            {
                return result;
            }

            using (var c3dAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                if (c3dAlignment == null)
                {
                    return result;
                }

                var canetCurves = GetCANTCurvesCollectionFromAlignment(ts, c3dAlignment, ref timerObjectModified);
                if (canetCurves == null)
                {
                    return result;
                }
                
                // Design speeds are read once per alignment and shared by all curves in the loop
                // below.
                var designSpeeds = GetDesignSpeedsFromAlignment(ts, c3dAlignment);

                foreach (CANTCurve c3dCantCurve in canetCurves)
                {
                    // Both ends must pass the filter, so a curve that only partly overlaps the
                    // range is skipped. For a range of 100 to 500, a curve from 450 to 520 is
                    // dropped.
                    if (!IsStationValueWithinStationRange(c3dCantCurve.StartStation, isStationRangeFilter,
                            startStationRange, endStationRange) ||
                        !IsStationValueWithinStationRange(c3dCantCurve.EndStation, isStationRangeFilter,
                            startStationRange, endStationRange))
                    {
                        continue;
                    }

                    var canetCurve = GetCANTCurve(ts, c3dAlignment, c3dCantCurve, lStyle);

                    foreach (CANTCriticalStation c3dCantStation in c3dCantCurve.CANTCriticalStations)
                    {
                        if (c3dCantStation.StationType == SuperelevationCriticalStationType.BeginSuperelevationTransition ||
                            c3dCantStation.StationType == SuperelevationCriticalStationType.EndSuperelevationTransition)
                        {
                            // skip the begin/end transition since this is associated with super transtion (non-cant curve)
                            continue;
                        }

                        // A station whose region type is neither In nor Out is added to neither
                        // region and so does not appear in the result.
                        var canetCritStation = GetCANTCriticalStation(ts, c3dAlignment, c3dCantStation, lStyle);
                        if (canetCritStation.TransitionRegionType == CvxSuperelevationTransitionRegionType.In)
                        {
                            canetCurve.TransitionInRegion.CriticalStations.Add(canetCritStation);
                        }

                        if (canetCritStation.TransitionRegionType == CvxSuperelevationTransitionRegionType.Out)
                        {
                            canetCurve.TransitionOutRegion.CriticalStations.Add(canetCritStation);
                        }
                    }
                    // The region extents are computed before the begin and end cant curve stations
                    // are added, so they span only the critical stations from the API collection.
                    GetCANTTransitionRegionStationRange(ts, c3dAlignment, canetCurve.TransitionInRegion, lStyle);
                    GetCANTTransitionRegionStationRange(ts, c3dAlignment, canetCurve.TransitionOutRegion, lStyle);
                    
                    // At this point, will need to insert the begin and end cant curve details since this
                    // data is missing from the above collection.
                    if (canetCurve.TransitionInRegion.CriticalStations.Count > 0)
                    {
                        var canetBeginCurveCritStation = CreateCANTCurveCriticalStation(ts, c3dAlignment, c3dCantCurve,
                            CvxSuperelevationStationType.BeginCantCurve, CvxSuperelevationTransitionRegionType.In, lStyle);
                        canetCurve.TransitionInRegion.CriticalStations.Add(canetBeginCurveCritStation);
                    }

                    if (canetCurve.TransitionOutRegion.CriticalStations.Count > 0)
                    {
                        var canetEndCurveCritStation = CreateCANTCurveCriticalStation(ts, c3dAlignment, c3dCantCurve,
                            CvxSuperelevationStationType.EndCantCurve, CvxSuperelevationTransitionRegionType.Out, lStyle);
                        canetCurve.TransitionOutRegion.CriticalStations.Add(canetEndCurveCritStation);
                    }

                    // Speeds are assigned after the added stations are in the lists, so those
                    // stations receive the same value too.
                    var curveDesignSpeedMax = GetCANTCurveDesignSpeed(canetCurve, designSpeeds);
                    foreach (var criticalStation in canetCurve.TransitionInRegion.CriticalStations)
                    {
                        criticalStation.DesignSpeed = curveDesignSpeedMax;
                    }

                    foreach (var criticalStation in canetCurve.TransitionOutRegion.CriticalStations)
                    {
                        criticalStation.DesignSpeed = curveDesignSpeedMax;
                    }

                    result.Add(canetCurve);
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the design speeds in ascending station order. The speed in effect at the curve
        /// start is the last one at or before StartStation, and it is then raised by any higher
        /// speed that starts inside the curve. Example: speeds {0: 80, 150: 100, 250: 60, 400: 120}
        /// and a curve from 200 to 300 give 80, then 100, then 60 which is not higher, then a stop
        /// at 400, so the result is 100. With no speed at or before the start and none inside the
        /// curve, the result is NaN.
        /// </summary>
        private static double GetCANTCurveDesignSpeed(CvxCantCurve curve, SortedDictionary<double, double> designSpeeds)
        {
            var designSpeed = double.NaN;
            
            foreach (var speedStation in designSpeeds.Keys)
            {
                var speedValue = designSpeeds[speedStation];

                if (speedStation <= curve.StartStation)
                {
                    designSpeed = speedValue;
                    continue;
                }

                // Keys are sorted, so the first station past the curve end ends the search.
                if (speedStation > curve.EndStation)
                {
                    break;
                }

                if (double.IsNaN(designSpeed) || speedValue > designSpeed)
                {
                    designSpeed = speedValue;
                }
            }

            return designSpeed;
        }

        /// <summary>
        /// Sets the region's start and end point, station and formatted station from its lowest and
        /// highest critical stations. An empty region is left unchanged.
        /// </summary>
        private static void GetCANTTransitionRegionStationRange(Transaction ts, Alignment c3dAlignment,
            CvxCantTransitionRegion cvxCantRegion, LayoutStyle lStyle)
        {
            if (cvxCantRegion.CriticalStations.Count > 0)
            {
                // OrderBy is deferred, so First and Last each enumerate and sort the list again;
                // the list must not change between the two calls.
                var stationsByOrderAsc = cvxCantRegion.CriticalStations
                    .OrderBy(i => i.Station);
                var startCriticalStation = stationsByOrderAsc.First();
                
                cvxCantRegion.StartPoint = startCriticalStation.Location;
                cvxCantRegion.StartStation = startCriticalStation.Station;
                cvxCantRegion.FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                    startCriticalStation.Station, lStyle.StrStationDisplayFormat,
                    lStyle.AlignmentStationFormat);

                var endCriticalStation = stationsByOrderAsc.Last();
                                
                cvxCantRegion.EndPoint = endCriticalStation.Location;
                cvxCantRegion.EndStation = endCriticalStation.Station;
                cvxCantRegion.FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                    endCriticalStation.Station, lStyle.StrStationDisplayFormat,
                    lStyle.AlignmentStationFormat);
            }
        }

        /// <summary>
        /// Creates the curve header only: name, start and end points, stations and formatted
        /// stations. The transition regions are filled in by the caller afterwards.
        /// </summary>
        private static CvxCantCurve GetCANTCurve(Transaction ts, Alignment c3dAlignment, CANTCurve c3dCurve, LayoutStyle lStyle)
        {
            var cvxCurve = new CvxCantCurve
            {
                CurveName = c3dCurve.Name,
                StartPoint = CvxAlignmentExtensions.GetAlignmentPointLocationByStation(ts, c3dAlignment,
                    c3dCurve.StartStation),
                StartStation = c3dCurve.StartStation,
                FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                    c3dCurve.StartStation,
                    lStyle.StrStationDisplayFormat,
                    lStyle.AlignmentStationFormat),
                EndPoint = CvxAlignmentExtensions.GetAlignmentPointLocationByStation(ts, c3dAlignment,
                    c3dCurve.EndStation),
                EndStation = c3dCurve.EndStation,
                FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                    c3dCurve.EndStation,
                    lStyle.StrStationDisplayFormat,
                    lStyle.AlignmentStationFormat),
            };

            return cvxCurve;
        }

        /// <summary>
        /// Copies one API cant critical station into a CvxCantCriticalStation, including all of its
        /// cant, gradient, speed and jerk values.
        /// </summary>
        private static CvxCantCriticalStation GetCANTCriticalStation(Transaction ts, Alignment c3dAlignment,
            CANTCriticalStation c3dCantStation, LayoutStyle lStyle)
        {
            var cvxCritStation = new CvxCantCriticalStation
            {
                CurveName = c3dCantStation.CANTCurveName,
                TransitionDescription = c3dCantStation.TransitionDescription,
                Location = CvxAlignmentExtensions.GetAlignmentPointLocationByStation(ts, c3dAlignment, c3dCantStation.Station),
                Station = c3dCantStation.Station,
                FormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                    c3dCantStation.Station,
                    lStyle.StrStationDisplayFormat,
                    lStyle.AlignmentStationFormat),
                StationType = CvxUtilities.ConvertSuperelevationStationType(c3dCantStation.StationType),
                TransitionRegionType =
                    CvxUtilities.ConvertSuperelevationTransitionRegionType(c3dCantStation.TransitionRegionType),
                AppliedCant = c3dCantStation.AppliedCANT,
                CantDeficiency = c3dCantStation.CantDeficiency,
                CantGradient = c3dCantStation.CantGradient,
                EquilibriumCant = c3dCantStation.EquilibriumCant,
                LateralAcceleration = c3dCantStation.LateralAcceleration,
                VerticalSpeed = c3dCantStation.VerticalSpeed,
                CantRatio = c3dCantStation.CantRatio,
                EquilibriumCantGradient = c3dCantStation.EquilibriumCantGradient,
                CantDeficiencyGradient = c3dCantStation.CantDeficiencyGradient,
                EquilibriumCantVerticalSpeed = c3dCantStation.EquilibriumCantVerticalSpeed,
                CantDeficiencyVerticalSpeed = c3dCantStation.CantDeficiencyVerticalSpeed,
                CantJerk = c3dCantStation.CantJerk,
            };

            // Reading the curve radius can throw InvalidOperationException, for example where the
            // station has no radius to report; the radius then keeps its default.
            try
            {
                cvxCritStation.CurveRadius = c3dCantStation.CurveRadius;
            }
            catch (InvalidOperationException)
            {
                // ignore
            }

            return cvxCritStation;
        }

        /// <summary>
        /// Builds a begin or end cant curve station that the API collection does not provide.
        /// BeginCantCurve takes the curve's start station; any other station type takes its end
        /// station. The region type is taken as given.
        /// </summary>
        private static CvxCantCriticalStation CreateCANTCurveCriticalStation(Transaction ts, Alignment c3dAlignment, CANTCurve c3dCurve,
            CvxSuperelevationStationType superStationType, CvxSuperelevationTransitionRegionType regionType, LayoutStyle lStyle)
        {
            var curveStation = superStationType == CvxSuperelevationStationType.BeginCantCurve
                ? c3dCurve.StartStation
                : c3dCurve.EndStation;

            var canetCritStation = new CvxCantCriticalStation
            {
                CurveName = c3dCurve.Name,
                TransitionDescription = string.Empty,
                Location = CvxAlignmentExtensions.GetAlignmentPointLocationByStation(ts, c3dAlignment, curveStation),
                Station = curveStation,
                FormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment,
                    curveStation, lStyle.StrStationDisplayFormat,
                    lStyle.AlignmentStationFormat),
                StationType = superStationType,
                TransitionRegionType = regionType,
            };

            // The radius is the alignment's instantaneous radius at that station; any failure
            // leaves it at its default.
            try
            {
                canetCritStation.CurveRadius = c3dAlignment.GetInstantaneousRadius(curveStation);
            }
            catch
            {
            }

            return canetCritStation;
        }

        /// <summary>
        /// Returns the rail track width only for an alignment with assigned superelevation;
        /// otherwise, or if reading the rail information fails for any reason, it returns NaN.
        /// </summary>
        private static double GetTrackWidthByAlignmentId(Transaction ts, Alignment c3dAlignment)
        {
            var trackWidth = double.NaN;

            if (c3dAlignment.SuperelevationType != SuperelevationType.Assigned)
            {
                return trackWidth;
            }

            try
            {
                trackWidth = c3dAlignment.RailAlignmentInfo.TrackWidth;
            }
            catch
            {
            }

            return trackWidth;
        }

        /// <summary>
        /// A cant ratio within the minimal difference of zero is shown as an empty string; any
        /// other value, NaN included, goes through the ratio display format.
        /// </summary>
        internal static string GetCantRatioString(double cantRatio, LayoutStyle lStyle)
        {
            if (CvxUtilities.IsDifferenceMinimal(cantRatio, 0.0))
            {
                return string.Empty;
            }

            return CvxUtilities.DoubleValueOrNaNToString(cantRatio,
                lStyle.StrRatioDisplayFormat);
        }

        /// <summary>
        /// Collects the assembly id of every baseline region in every corridor of the active Civil
        /// document. Invalid corridor or assembly ids, and ids that do not open as corridors, are
        /// skipped. Nothing checks for repeats before adding, so an assembly used by several
        /// regions is added once per region. If there is no active document the collection is
        /// empty.
        /// </summary>
        internal static ObjectIdCollection GetReferencedAssembliesCollectionFromCurrentDrawing(Transaction ts)
        {
            var result = new ObjectIdCollection();
            var c3dCurrentDrawing = CivilApplication.ActiveDocument;
            if (c3dCurrentDrawing == null)
            {
                return result;
            }

            // The corridor id collection is disposed once the walk ends; the corridors themselves
            // are opened through the caller's transaction.
            using (var corridorCollection = c3dCurrentDrawing.CorridorCollection)
            {
                foreach (ObjectId corridorId in corridorCollection)
                {
                    if (!IsValidObjectId(corridorId))
                    {
                        continue;
                    }

                    using (var c3dCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor)
                    {
                        if (c3dCorridor == null)
                        {
                            continue;
                        }

                        foreach (Autodesk.Civil.DatabaseServices.Baseline c3dBaseline in c3dCorridor.Baselines)
                        {
                            foreach (Autodesk.Civil.DatabaseServices.BaselineRegion c3dBaselineRegion in c3dBaseline
                                         .BaselineRegions)
                            {
                                if (!IsValidObjectId(c3dBaselineRegion.AssemblyId))
                                {
                                    continue;
                                }

                                result.Add(c3dBaselineRegion.AssemblyId);
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}

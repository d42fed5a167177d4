/*
 * Gathers Civil 3D alignment and profile data for the project explorer: it counts rail-related
 * alignments, fills one row of display strings per alignment or profile, and builds station-sample
 * lists for a grid or a profile view. Each method reads drawing objects for read only, through a
 * transaction the caller passes in or one it starts itself. Station sampling runs as a fixed
 * pipeline. Sub-entities and profile entities are gathered, a station-range helper carries the
 * per-geometry intervals, several Add steps merge stations into a dictionary keyed by station, and
 * SortStationSamples turns that dictionary into the returned list. The LayoutStyle argument
 * supplies column counts, display formats, placeholder labels and the interval and visibility
 * switches.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.Linq;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{  
    internal static partial class NetApi
    {
        /// <summary>
        /// Counts the alignments in the active Civil document that are rail alignments or use
        /// rail-bank superelevation.
        /// </summary>
        internal static int GetRailSpecificAlignmentsCount()
        {
            int railSpecificAlignmentsCount = 0;

            // The transaction is disposed without Commit, so this read-only pass ends without
            // leaving changes in the database.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (ObjectIdCollection alignmentIds = CivilApplication.ActiveDocument.GetAlignmentIds())
                {
                    foreach (ObjectId alignmentId in alignmentIds)
                    {
                        // Erased or otherwise invalid IDs are skipped, so they never reach
                        // GetObject.
                        if (!IsValidObjectId(alignmentId))
                            continue;

                        // The "as" cast yields null for any object that is not an Alignment, and
                        // the null check below skips it.
                        using (Alignment curAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (curAlignment != null)
                            {
                                // Either condition is enough. An alignment that is both a rail
                                // type and rail-banked still adds only one to the count.
                                if (curAlignment.AlignmentType == AlignmentType.Rail || curAlignment.SuperelevationType == SuperelevationType.RailBank)
                                {
                                    railSpecificAlignmentsCount++;
                                }
                            }
                        }
                    }
                }
            }

            return railSpecificAlignmentsCount;
        }

        /// <summary>
        /// Builds one grid row for an alignment. The array length comes from
        /// AlignmentDataColumns.Count and indexes 0 to 19 are written, so the style must define at
        /// least 20 columns. A null alignment returns the array with every cell still null.
        /// </summary>
        internal static string[] GetAlignmentPropertiesByObjectId(Transaction ts, Alignment c3dAlignment, LayoutStyle lStyle)
        {
            string[] celldata = new string[lStyle.AlignmentDataColumns.Count];
            if (c3dAlignment != null)
            {
                // The import xrecord array is read at indexes 0 to 3 below, so it must hold at
                // least four strings: 3 goes to column 13, 2 to 14, the file name of 1 to 15, and
                // 0 to 16.
                string[] xrecords = GetImportXrecordsByObjectId(ts, c3dAlignment.ObjectId);

                string strSuperDesignCheckSetName = string.Empty;
                // The check-set name is looked up only when the alignment has at least one design
                // speed, design speeds and check sets are both switched on, and the check-set ID
                // is valid. In every other case the cell falls back to the "none" label.
                if (c3dAlignment.DesignSpeeds.Count > 0 && c3dAlignment.UseDesignSpeed && c3dAlignment.UseDesignCheckSet && IsValidObjectId(c3dAlignment.DesignCheckSetId))
                {
                    using (AlignmentDesignCheckSet adcs = ts.GetObject(c3dAlignment.DesignCheckSetId, OpenMode.ForRead) as AlignmentDesignCheckSet)
                    {
                        if (adcs != null)
                        {
                            strSuperDesignCheckSetName = adcs.Name;
                        }
                    }
                }

                if (string.IsNullOrEmpty(strSuperDesignCheckSetName))
                {
                    strSuperDesignCheckSetName = lStyle.GenericLabelNone;
                }

                string siteName = GetAlignmentSiteName(ts, c3dAlignment, lStyle.GenericLabelNone);

                string alignmentStyleName = string.Empty;
                // ObjectId.GetObject opens the style through the database's top transaction rather
                // than through ts directly.
                ObjectId alignmentStyleID = c3dAlignment.StyleId;
                if (IsValidObjectId(c3dAlignment.StyleId))
                {
                    using (AlignmentStyle alignmentStyle = alignmentStyleID.GetObject(OpenMode.ForRead) as AlignmentStyle)
                    {
                        if (alignmentStyle != null)
                        {
                            alignmentStyleName = alignmentStyle.Name;
                        }
                    }
                }

                if (string.IsNullOrEmpty(alignmentStyleName))
                {
                    alignmentStyleName = lStyle.GenericLabelNone;
                }

                double trackWidth = GetTrackWidthByAlignmentId(ts, c3dAlignment);
                // A NaN track width, which the track-width helper returns when no width applies,
                // leaves column 19 empty instead of showing "NaN".
                string trackWidthText = double.IsNaN(trackWidth) ? string.Empty : trackWidth.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);

                celldata[0] = c3dAlignment.Name.ToString();
                celldata[1] = SanitizeDescriptionValue(c3dAlignment.Description, lStyle);
                celldata[2] = alignmentStyleName;
                celldata[3] = CvxStringConversions.ConvertAlignmentTypeToString(c3dAlignment.AlignmentType);
                celldata[4] = siteName;
                // Start and end stations go through the transaction's range-checked formatter,
                // using both the display format string and the alignment station format.
                celldata[5] = ts.GetFormattedStationStringWithRangeChecks(c3dAlignment, c3dAlignment.StartingStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                celldata[6] = ts.GetFormattedStationStringWithRangeChecks(c3dAlignment, c3dAlignment.EndingStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                celldata[7] = c3dAlignment.Length.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                celldata[8] = c3dAlignment.Entities.Count.ToString();
                // Columns 9 to 11 hold minimum elevation, maximum elevation and offset in profile
                // rows, so they stay empty for an alignment.
                celldata[9] = string.Empty;
                celldata[10] = string.Empty;
                celldata[11] = string.Empty;
                celldata[12] = strSuperDesignCheckSetName;
                celldata[13] = xrecords[3];
                celldata[14] = xrecords[2];
                // Only the file name is shown. For example, "dir\sub\file.ext" becomes "file.ext".
                celldata[15] = System.IO.Path.GetFileName(xrecords[1]);
                celldata[16] = xrecords[0];
                celldata[17] = c3dAlignment.Handle.ToString();
                celldata[18] = getPropertySetCount(ts, c3dAlignment).ToString();
                celldata[19] = trackWidthText;
            }
            return celldata;
        }

        /// <summary>
        /// Resolves an entity ID to its alignment. A profile gives its parent alignment ID, an
        /// alignment gives its own ID, and anything else gives ObjectId.Null.
        /// </summary>
        internal static ObjectId GetAlignmentIdByAlignmentorProfileId(Transaction ts, ObjectId entityId)
        {
            ObjectId resultObjectId = ObjectId.Null;

            using (Profile prf = ts.GetObject(entityId, OpenMode.ForRead) as Profile)
            {
                if (prf != null)
                {
                    resultObjectId = prf.AlignmentId;
                }
            }

            // The profile is tested first. If entityId is not a profile, or is a profile whose
            // AlignmentId is Null, control falls through to the alignment test.
            if (resultObjectId != ObjectId.Null)
            {
                return resultObjectId;
            }

            using (Alignment aln = ts.GetObject(entityId, OpenMode.ForRead) as Alignment)
            {
                if (aln != null)
                {
                    resultObjectId = entityId;
                }
            }

            return resultObjectId;
        }

        /// <summary>
        /// Builds one grid row for a profile, using the same column layout as the alignment row.
        /// Site and import data come from the parent alignment, so c3dAlignment must be non-null
        /// whenever c3dProfile is.
        /// </summary>
        internal static string[] GetProfilePropertiesByObjectId(Transaction ts, Alignment c3dAlignment, Profile c3dProfile, LayoutStyle lStyle)
        {
            string[] celldata = new string[lStyle.AlignmentDataColumns.Count];
            if (c3dProfile != null)
            {
                // The xrecords are read from the alignment's ID, not the profile's, so columns 13
                // to 16 repeat the parent alignment's import data.
                string[] xrecords = GetImportXrecordsByObjectId(ts, c3dAlignment.ObjectId);
                // Nothing assigns this variable afterwards, so column 12 is always empty in
                // profile rows.
                string strSuperDesignCheckSetName = string.Empty;
                string siteName = GetAlignmentSiteName(ts, c3dAlignment, lStyle.GenericLabelNone);
                CvxStationRangeHelper stationRangeHelper = new CvxStationRangeHelper(c3dAlignment, c3dProfile);

                string alignmentStartStationStr;
                // When the profile starts where the alignment starts, the alignment's own starting
                // station is formatted. Otherwise the profile's starting station is used. The end
                // station below follows the same rule.
                if (stationRangeHelper.IsCoincidentStartStation())
                {
                    alignmentStartStationStr = ts.GetFormattedStationStringWithRangeChecks(c3dAlignment, c3dAlignment.StartingStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }
                else
                {
                    alignmentStartStationStr = ts.GetFormattedStationStringWithRangeChecks(c3dAlignment, c3dProfile.StartingStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }

                string profileEndStationStr;
                if (stationRangeHelper.IsCoincidentEndStation())
                {
                    profileEndStationStr = ts.GetFormattedStationStringWithRangeChecks(c3dAlignment, c3dAlignment.EndingStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }
                else
                {
                    profileEndStationStr = ts.GetFormattedStationStringWithRangeChecks(c3dAlignment, c3dProfile.EndingStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                }

                string profileStyleName = string.Empty;
                ObjectId profileStyleID = c3dProfile.StyleId;
                if (IsValidObjectId(c3dProfile.StyleId))
                {
                    using (ProfileStyle profileStyle = profileStyleID.GetObject(OpenMode.ForRead) as ProfileStyle)
                    {
                        if (profileStyle != null)
                        {
                            profileStyleName = profileStyle.Name;
                        }
                    }
                }

                if (string.IsNullOrEmpty(profileStyleName))
                {
                    profileStyleName = lStyle.GenericLabelNone;
                }

                // A profile with an empty name is shown with the style's "no name" label rather
                // than a blank cell.
                string profileName = CvxUtilities.NameToStringWithEmptyReplacement(c3dProfile.Name, lStyle.GenericLabelNoName);

                celldata[0] = profileName;
                celldata[1] = SanitizeDescriptionValue(c3dProfile.Description, lStyle);
                celldata[2] = profileStyleName;
                celldata[3] = CvxStringConversions.ConvertProfileTypeToString(c3dProfile.ProfileType);
                celldata[4] = siteName;
                celldata[5] = alignmentStartStationStr;
                celldata[6] = profileEndStationStr;
                celldata[7] = c3dProfile.Length.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                celldata[8] = GetProfileEntitiesCount(c3dProfile).ToString();
                // Elevations use the elevation display format, while length and offset use the
                // world format, all with invariant culture so the decimal separator is always a
                // dot.
                celldata[9] = c3dProfile.ElevationMin.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                celldata[10] = c3dProfile.ElevationMax.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                celldata[11] = c3dProfile.Offset.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                celldata[12] = strSuperDesignCheckSetName;
                celldata[13] = xrecords[3];
                celldata[14] = xrecords[2];
                celldata[15] = System.IO.Path.GetFileName(xrecords[1]);
                celldata[16] = xrecords[0];
                celldata[17] = c3dProfile.Handle.ToString();
                celldata[18] = getPropertySetCount(ts, c3dProfile).ToString();
            }
            return celldata;
        }

        /// <summary>
        /// Returns the alignment's site name, or strNone when the site ID is invalid. A site name
        /// that throws while being read gives an empty string rather than strNone.
        /// </summary>
        internal static string GetAlignmentSiteName(Transaction ts, Alignment c3dAlignment, string strNone)
        {
            if (!IsValidObjectId(c3dAlignment.SiteId))
                return strNone;

            string siteName;

            // Reading SiteName may throw. The exception is swallowed so that one bad site cannot
            // stop a whole grid fill.
            try
            {
                siteName = c3dAlignment.SiteName;
            }
            catch (Exception)
            {
                siteName = string.Empty;
            }

            return siteName;
        }

        /// <summary>
        /// Collects the names of all profiles on an alignment except the excluded one. Passing
        /// ObjectId.Null excludes nothing, because invalid IDs are skipped before the comparison.
        /// Duplicate names are kept in the order the alignment lists them.
        /// </summary>
        private static string[] getProfileNamesFromAlignmentId(Transaction ts, ObjectId alignmentId, ObjectId excludedProfileId)
        {
            List<string> resultList = new List<string>();
            using (Alignment curAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                if (curAlignment != null)
                {
                    foreach (ObjectId profileId in curAlignment.GetProfileIds())
                    {
                        if (!IsValidObjectId(profileId))
                            continue;

                        if (excludedProfileId == profileId)
                            continue;

                        using (Profile curProfile = ts.GetObject(profileId, OpenMode.ForRead) as Profile)
                        {
                            if (curProfile != null)
                            {
                                resultList.Add(curProfile.Name);
                            }
                        }
                    }
                }
            }
            return resultList.ToArray();
        }

        /// <summary>
        /// Returns an empty list for a null alignment, an alignment with no entities or an
        /// alignment of zero length. Otherwise it forwards every argument to GetStationSamples,
        /// which also returns empty when alignmentSubEntities is empty.
        /// </summary>
        internal static List<CvxAlignmentStationSample> GetAlignmentStationSamples(Transaction ts, Alignment c3dAlignment, Profile c3dProfile, ObjectId comparedId, bool isStationRangeFilter, double startStationRange, double endStationRange, LayoutStyle lStyle, ObjectId slgFilterId, List<CvxAlignmentSubEntity> alignmentSubEntities, List<CvxProfileEntity> profileEntities)
        {
            List<CvxAlignmentStationSample> resultStationSamplesList = new List<CvxAlignmentStationSample>();
            if(c3dAlignment == null || c3dAlignment.Entities.Count == 0 || c3dAlignment.Length == 0)
            {
                return resultStationSamplesList;
            }

            resultStationSamplesList = NetApi.GetStationSamples(ts, c3dAlignment, c3dProfile, comparedId, slgFilterId, isStationRangeFilter, startStationRange, endStationRange, lStyle, alignmentSubEntities, profileEntities);
            
            return resultStationSamplesList;
        }

        /// <summary>
        /// Produces one station-sample list per usable profile, keyed by the profile ID and its
        /// type, for drawing a profile view.
        /// </summary>
        internal static List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>> GetProfileViewStationSamples(Transaction ts, Alignment c3dAlignment, List<ObjectId> profileIds, LayoutStyle lStyle)
        {
            List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>> resultStationSamplesDictionary = new List<KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>>();
            if (c3dAlignment == null)
            {
                return resultStationSamplesDictionary;
            }

            if (c3dAlignment.Entities.Count == 0 || c3dAlignment.Length == 0)
            {
                return resultStationSamplesDictionary;
            }

            // With no profiles, a single entry keyed by ObjectId.Null and the default ProfileType
            // holds samples of the alignment alone, with all alignment intervals off.
            if(profileIds.Count == 0)
            {
                List<CvxAlignmentStationSample> c3dStationSamplesList = GetStationSamplesForProfileView(ts, c3dAlignment, null, 0.0, 0.0, 0.0, false, lStyle);
                resultStationSamplesDictionary.Add(new KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>(new KeyValuePair<ObjectId, ProfileType>(ObjectId.Null, default(ProfileType)), c3dStationSamplesList));
                return resultStationSamplesDictionary;
            }

            foreach (ObjectId profileId in profileIds)
            {
                // Invalid IDs and objects that are not profiles add no entry, so the result can be
                // shorter than profileIds.
                if (!IsValidObjectId(profileId))
                    continue;

                using (Profile curProfile = ts.GetObject(profileId, OpenMode.ForRead) as Profile)
                {
                    if (curProfile != null)
                    {
                        bool useAlignmentIntervals = false;
                        double curveInterval = 0.0;
                        double tangentInterval = 0.0;
                        double spiralInterval = 0.0;
                        // Only finished-ground (FG) profiles sample at the alignment intervals.
                        // The two local swaps cancel out in the call below. For example, with a
                        // curve interval of 10 and a tangent interval of 25, the callee's
                        // alignmentCurveInterval receives 10 and its alignmentTangentInterval
                        // receives 25.
                        if (curProfile.ProfileType == ProfileType.FG)
                        {
                            useAlignmentIntervals = true;
                            curveInterval = lStyle.AlignmentIntervalTangent;
                            tangentInterval = lStyle.AlignmentIntervalCurve;
                            spiralInterval = lStyle.AlignmentIntervalSpiral;
                        }

                        List<CvxAlignmentStationSample> c3dStationSamplesList = GetStationSamplesForProfileView(ts, c3dAlignment, curProfile, tangentInterval, curveInterval, spiralInterval, useAlignmentIntervals, lStyle);

                        // Samples whose ProfileEntityIndex is -2 are passed over. At a -1 sample,
                        // the one before it becomes the profile end point if its index is zero or
                        // more. At -3 the scan stops, so later samples keep their point types.
                        for(int i = 0; i < c3dStationSamplesList.Count; i++)
                        {
                            if (c3dStationSamplesList[i].ProfileEntityIndex != -2)
                            {
                                if (c3dStationSamplesList[i].ProfileEntityIndex == -1)
                                {
                                    if (i != 0 && c3dStationSamplesList[i - 1].ProfileEntityIndex >= 0)
                                    {
                                        c3dStationSamplesList[i - 1].ProfilePointType = CvxProfilePointType.ProfileEndPoint;
                                    }
                                }
                                else if (c3dStationSamplesList[i].ProfileEntityIndex == -3)
                                {
                                    break;
                                }
                            }
                        }

                        resultStationSamplesDictionary.Add(new KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>>(new KeyValuePair<ObjectId, ProfileType>(profileId, curProfile.ProfileType), c3dStationSamplesList));
                    }
                }
            }
            return resultStationSamplesDictionary;
        }

        /// <summary>
        /// Lists the alignment's profiles that have at least one entity and returns, through the
        /// out parameters, the combined elevation range and the alignment's station extents for
        /// sizing a profile view.
        /// </summary>
        internal static List<ObjectId> GetProfileViewContentsFromAlignment(Transaction ts, Alignment c3dAlignment, out double profileView_MinElevation, out double profileView_MaxElevation,
            out double profileView_StartStation, out double profileView_EndStation, out double profileView_Length)
        {
            List<ObjectId> filteredProfileIds = new List<ObjectId>();
            // These defaults (-2 to 2 in elevation, 0 to 200 in station) are what a null alignment
            // returns, and the elevation pair remains in use if no profile qualifies.
            profileView_MinElevation = -2.0;
            profileView_MaxElevation = 2.0;
            profileView_StartStation = 0.0;
            profileView_EndStation = 200.0;
            profileView_Length = 200.0;
            if (c3dAlignment == null)
            {
                return filteredProfileIds;
            }

            profileView_StartStation = c3dAlignment.StartingStation;
            profileView_EndStation = c3dAlignment.EndingStation;
            profileView_Length = c3dAlignment.Length;

            int usedProfilesCount = 0;
            using (ObjectIdCollection profileIds = c3dAlignment.GetProfileIds())
            {
                foreach (ObjectId profileId in profileIds)
                {
                    if (!IsValidObjectId(profileId))
                        continue;

                    using (Profile curProfile = ts.GetObject(profileId, OpenMode.ForRead) as Profile)
                    {
                        // Profiles without entities are left out of both the returned list and the
                        // elevation range.
                        if (curProfile != null && curProfile.Entities.Count > 0)
                        {
                            // The first qualifying profile seeds the range, so the -2 and 2
                            // defaults never widen real data. Later profiles only extend it. For
                            // example, ranges of 10 to 20 and 5 to 15 give 5 to 20.
                            if (usedProfilesCount == 0)
                            {
                                profileView_MinElevation = curProfile.ElevationMin;
                                profileView_MaxElevation = curProfile.ElevationMax;
                            }
                            else
                            {
                                if (curProfile.ElevationMin < profileView_MinElevation)
                                {
                                    profileView_MinElevation = curProfile.ElevationMin;
                                }
                                if (curProfile.ElevationMax > profileView_MaxElevation)
                                {
                                    profileView_MaxElevation = curProfile.ElevationMax;
                                }
                            }

                            filteredProfileIds.Add(profileId);
                            usedProfilesCount++;
                        }
                    }
                }
            }

            // The viewer helper may adjust the pair after the loop. It is also applied to the
            // defaults when no profile qualified.
            CvxViewerTools.CheckViewerMinMaxElevation(ref profileView_MinElevation, ref profileView_MaxElevation);

            return filteredProfileIds;
        }

        /// <summary>
        /// Main sampling pipeline for the station grid. Each Add step merges stations into one
        /// dictionary keyed by station value, so each exact station appears once.
        /// SortStationSamples then orders and range-filters the entries.
        /// </summary>
        private static List<CvxAlignmentStationSample> GetStationSamples(Transaction ts, Alignment c3dAlignment, Profile c3dProfile, ObjectId comparedId, ObjectId slgFilterId, bool isStationRangeFilter, double startStationRange, double endStationRange, LayoutStyle lStyle, List<CvxAlignmentSubEntity> subEntities, List<CvxProfileEntity> profileEntities)
        {
            if (subEntities.Count == 0)
            {
                return new List<CvxAlignmentStationSample>();
            }

            double tangentInterval = lStyle.AlignmentIntervalTangent;
            double curveInterval = lStyle.AlignmentIntervalCurve;
            double spiralInterval = lStyle.AlignmentIntervalSpiral;
            // With the lock on, curve and spiral use the tangent interval. For example, tangent
            // 25, curve 10 and spiral 5 become 25 for all three.
            if (lStyle.UseAlignmentIntervalLock)
            {
                curveInterval = spiralInterval = tangentInterval;
            }

            // An interval whose Use switch is off is passed as 0.0 to the helper.
            CvxStationRangeHelper stationRangeHelper = new CvxStationRangeHelper(c3dAlignment, c3dProfile)
            {
                CurveInterval = lStyle.UseAlignmentCurveInterval ? curveInterval : 0.0,
                LineInterval = lStyle.UseAlignmentLineInterval ? tangentInterval : 0.0,
                SpiralInterval = lStyle.UseAlignmentSpiralInterval ? spiralInterval : 0.0,
            };

            #region Create a station samples list
            bool showProfileTangentPoints = false;
            if (c3dProfile != null)
            {
                // Tangent points are shown only for existing-ground (EG) and File profiles. For
                // every other type, or when there is no profile, they stay off whatever the style
                // says.
                if(c3dProfile.ProfileType == ProfileType.EG || c3dProfile.ProfileType == ProfileType.File)
                {
                    showProfileTangentPoints = lStyle.ShowProfileTangentPoints;
                }
            }

            Dictionary<double, CvxProfilePointType> profileGeometryPoints = GetProfileGeomteryPoints(c3dProfile, showProfileTangentPoints, lStyle.ShowProfileHighLowPoints, lStyle.UseProfileCurveInterval, lStyle.ProfileIntervalCurve, stationRangeHelper);
            Dictionary<double, CvxAlignmentStationSample> allStationSamples = new Dictionary<double, CvxAlignmentStationSample>();

            // Start and end stations are added first. profileGeometryPoints is passed by ref, so
            // this step can change the set that AddProfileStationsToStationSamplesList reads
            // later.
            AddAlignmentStartAndEndToStationSamplesList(ts, c3dAlignment, c3dProfile, lStyle, subEntities, profileEntities, stationRangeHelper, ref profileGeometryPoints, ref allStationSamples);

            // When a valid sample-line group is given and the filter type is
            // OverrideCalculatedStations, the entity, profile and interval stations are skipped.
            // Only start and end, sample-line, design-speed and rail stations remain.
            if (!(IsValidObjectId(slgFilterId) && lStyle.CalculatedStationsFilterType == CvxCalculatedStationsFilterType.OverrideCalculatedStations))
            {
                AddAlignmentEntityStartStationsToStationSamplesList(ts, c3dAlignment, subEntities, lStyle, ref allStationSamples, lStyle.ShowAlignmentTangentPoints, c3dProfile, profileEntities, stationRangeHelper);
                AddProfileStationsToStationSamplesList(ts, c3dAlignment, subEntities, lStyle, ref allStationSamples, c3dProfile, profileEntities, stationRangeHelper, profileGeometryPoints);
                AddAlignmentRegularIntervalsToStationSamplesList(ts, c3dAlignment, subEntities, lStyle, ref allStationSamples, c3dProfile, profileEntities, stationRangeHelper);
            }

            // Sample-line stations, design speeds and rail information are added after the
            // calculated stations, whichever filter branch was taken.
            AddSampleLineStationsByAlignmentSubEntity(ts, c3dAlignment, subEntities, lStyle, slgFilterId, ref allStationSamples, c3dProfile, profileEntities, stationRangeHelper);
            AddDesignSpeedsToStationSamples(ts, c3dAlignment, true, lStyle, ref allStationSamples);
            AddRailAlignmentInfoToStationSamples(c3dAlignment, ref allStationSamples);
            #endregion

            // The range filter is applied only here, after every station has been collected.
            List<CvxAlignmentStationSample> filteredStationSamples = SortStationSamples(isStationRangeFilter, startStationRange, endStationRange, ref allStationSamples);

            // The compared object is evaluated against the filtered list, so only the samples that
            // remain are processed.
            AddComparedObjectToAlignmentStationSamplesList(ts, c3dAlignment, filteredStationSamples, comparedId, lStyle);

            return filteredStationSamples;
        }

        /// <summary>
        /// Simplified pipeline for profile views. Sub-entities and profile entities are gathered
        /// here without a station range, and tangent points, high and low points and profile-curve
        /// sampling are always on. There are no sample lines, design speeds, rail info, compared
        /// object or range filter. c3dProfile may be null, as in the no-profile case above.
        /// </summary>
        private static List<CvxAlignmentStationSample> GetStationSamplesForProfileView(Transaction ts, Alignment c3dAlignment, Profile c3dProfile, double alignmentCurveInterval, double alignmentTangentInterval, double alignmentSpiralInterval, bool useAlignmentIntervals, LayoutStyle lStyle)
        {
            List<CvxAlignmentSubEntity> subEntities = GetAlignmentSubEntitiesListByAlignment(ts, c3dAlignment, lStyle, false, 0.0, 0.0);
            if (subEntities.Count == 0)
            {
                return new List<CvxAlignmentStationSample>();
            }

            List<CvxProfileEntity> profileEntities = GetProfileEntitiesListByProfile(ts, c3dProfile, lStyle, false, 0.0, 0.0);

            CvxStationRangeHelper stationRangeHelper = new CvxStationRangeHelper(c3dAlignment, c3dProfile) 
            { 
                CurveInterval = useAlignmentIntervals ? alignmentCurveInterval : 0.0,
                LineInterval = useAlignmentIntervals ? alignmentTangentInterval : 0.0,
                SpiralInterval = useAlignmentIntervals ? alignmentSpiralInterval : 0.0,
            };

            // Profile curves are sampled every 10 units in views, independent of the style's
            // ProfileIntervalCurve.
            double profileCurveInterval = 10.0;
            Dictionary<double, CvxProfilePointType> profileGeometryPoints = GetProfileGeomteryPoints(c3dProfile, true, true, true, profileCurveInterval, stationRangeHelper);
            Dictionary<double, CvxAlignmentStationSample> allStationSamples = new Dictionary<double, CvxAlignmentStationSample>();

            AddAlignmentStartAndEndToStationSamplesList(ts, c3dAlignment, c3dProfile, lStyle, subEntities, profileEntities, stationRangeHelper, ref profileGeometryPoints, ref allStationSamples);
            // The fixed true argument shows alignment tangent points in every profile view,
            // whatever ShowAlignmentTangentPoints says.
            AddAlignmentEntityStartStationsToStationSamplesList(ts, c3dAlignment, subEntities, lStyle, ref allStationSamples, true, c3dProfile, profileEntities, stationRangeHelper);
            AddProfileStationsToStationSamplesList(ts, c3dAlignment, subEntities, lStyle, ref allStationSamples, c3dProfile, profileEntities, stationRangeHelper, profileGeometryPoints);
            AddAlignmentRegularIntervalsToStationSamplesList(ts, c3dAlignment, subEntities, lStyle, ref allStationSamples, c3dProfile, profileEntities, stationRangeHelper);

            // Passing false with zero bounds keeps every collected station after sorting.
            List<CvxAlignmentStationSample> filteredStationSamples = SortStationSamples(false, 0.0, 0.0, ref allStationSamples);

            return filteredStationSamples;
        }
    }
}

/*
 * Converts Civil 3D alignment sub-entities and layout profile entities into the program's Cvx
 * records. For alignment arcs, it copies only the pass-through points and directions that fit the
 * parent entity's type or parameter constraint. It also gathers design-check violations as
 * localized tooltip strings and decides whether a record lies inside a station range. For FG and
 * File profiles, it walks the entity chain from FirstEntity through EntityAfter. Each entity
 * becomes a CvxProfileEntity with stations, plan coordinates, type-specific geometry and
 * violations, and the range filter is applied afterwards. Design speeds and tangency checks run
 * only once the whole list is built, because they read neighbouring records and alignment-wide
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using CivilApplication = Autodesk.Civil.ApplicationServices.CivilApplication;
using CivilDocument = Autodesk.Civil.ApplicationServices.CivilDocument;

namespace ObreRel.C3D.ProjectExplorer
{
	internal static partial class NetApi
	{
        /// <summary>
        /// Get arc sub-entity passthrough properties from its parent object
        /// </summary>
        /// <param name="c3dArc"></param>
        /// <param name="cvxSubEntityArc"></param>
        private static void GetArcSubEntityPassthroughPointProperties(AlignmentSubEntityArc c3dArc, ref CvxAlignmentSubEntity cvxSubEntityArc)
        {
            // A parent that is a single Arc entity is decided by its own parameter constraint, not
            // by a grouping. It is handed to GetArcEntityPassthroughPointProperties, and the
            // return skips the parent-type switch below.
            if (cvxSubEntityArc.ParentEntityType == CvxAlignmentEntityType.Arc)
            {
                GetArcEntityPassthroughPointProperties(c3dArc, ref cvxSubEntityArc);
                return;
            }
            // For compound parents, the parent type alone decides which arc points are read. The
            // line, spiral, multi-segment and listed compound groups copy nothing, so
            // cvxSubEntityArc keeps whatever pass-through values it already held.
            switch (cvxSubEntityArc.ParentEntityType)
            {
                case CvxAlignmentEntityType.CurveCurveReverseCurve:
                case CvxAlignmentEntityType.CurveLineCurve:
                case CvxAlignmentEntityType.CurveReverseCurve:
                case CvxAlignmentEntityType.Line:
                case CvxAlignmentEntityType.LineSpiral:
                case CvxAlignmentEntityType.MultipleSegments:
                case CvxAlignmentEntityType.Spiral:
                case CvxAlignmentEntityType.SpiralCurveSpiral:
                case CvxAlignmentEntityType.SpiralLine:
                case CvxAlignmentEntityType.SpiralLineSpiral:
                case CvxAlignmentEntityType.SpiralSpiral:
                case CvxAlignmentEntityType.SpiralSpiralCurveSpiralSpiral:
                    break;
                case CvxAlignmentEntityType.CurveSpiral:
                case CvxAlignmentEntityType.SpiralCurveSpiralCurveSpiral:
                case CvxAlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral:
                    // An InvalidOperationException from the property read is swallowed.
                    // PassThroughPoint1 then keeps its previous value and the conversion of the
                    // remaining sub-entities goes on.
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                // SpiralCurve groups read PassThroughPoint3, while the CurveSpiral-style groups
                // above read PassThroughPoint1.
                case CvxAlignmentEntityType.SpiralCurve:
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint3 = c3dArc.PassThroughPoint3;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                case CvxAlignmentEntityType.CurveSpiralSpiral:
                case CvxAlignmentEntityType.SpiralSpiralCurve:
                    // Both points share one try block. If point 1 throws, point 2 is never read.
                    // If point 2 throws, point 1 has already been stored.
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                        cvxSubEntityArc.PassThroughPoint2 = c3dArc.PassThroughPoint2;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get arc entity passthrough properties from sub-entities
        /// </summary>
        /// <param name="c3dArc"></param>
        /// <param name="cvxSubEntityArc"></param>
        private static void GetArcEntityPassthroughPointProperties(AlignmentSubEntityArc c3dArc, ref CvxAlignmentSubEntity cvxSubEntityArc)
        {
            // The parent's parameter constraint decides which of the three pass-through points,
            // and which directions, are copied into the record.
            switch (cvxSubEntityArc.ParentEntityParameterConstraintType)
            {
                // Center-based constraints expose a single pass-through point, so only
                // PassThroughPoint1 is copied.
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_CenterPassThroughPoint:
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_CenterRadius:
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                // This branch copies the same single point as the center-based branch above.
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_PassThrough:
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_Radius:
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_PassThroughDirection:
                    // With a FloatOnNext parent, the arc's first point and its direction go into
                    // the "1" fields. With a FloatOnPrev parent, the second block below fills the
                    // "3" point and the "2" direction instead.
                    if (cvxSubEntityArc.ParentEntityConstraintType == CvxAlignmentEntityConstraintType.FloatOnNext)
                    {
                        try
                        {
                            cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                            cvxSubEntityArc.DirectionAtThroughtPoint1 = c3dArc.DirectionAtPoint1;
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                    // The FloatOnNext case has already been handled above, so this exit leaves
                    // every constraint type except FloatOnPrev. The two blocks therefore never
                    // both run for one arc.
                    if (cvxSubEntityArc.ParentEntityConstraintType != CvxAlignmentEntityConstraintType.FloatOnPrev)
                    {
                        break;
                    }
                    try
                    {
                        // PassThroughPoint3 pairs with DirectionAtPoint2 here, and the value is
                        // stored in DirectionAtThroughtPoint2.
                        cvxSubEntityArc.PassThroughPoint3 = c3dArc.PassThroughPoint3;
                        cvxSubEntityArc.DirectionAtThroughtPoint2 = c3dArc.DirectionAtPoint2;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_PassThroughHoldEnd:
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_PassThroughRadius:
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_RadiusAndLength:
                    // This follows the same FloatOnNext / FloatOnPrev split as the direction case,
                    // but copies only points and no directions.
                    if (cvxSubEntityArc.ParentEntityConstraintType == CvxAlignmentEntityConstraintType.FloatOnNext)
                    {
                        try
                        {
                            cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                    if (cvxSubEntityArc.ParentEntityConstraintType != CvxAlignmentEntityConstraintType.FloatOnPrev)
                    {
                        break;
                    }
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint3 = c3dArc.PassThroughPoint3;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_ThreePoints:
                    // All three points are read in one try. A throw on point 2 leaves point 1 set
                    // and points 2 and 3 at their previous values.
                    try
                    {
                        cvxSubEntityArc.PassThroughPoint1 = c3dArc.PassThroughPoint1;
                        cvxSubEntityArc.PassThroughPoint2 = c3dArc.PassThroughPoint2;
                        cvxSubEntityArc.PassThroughPoint3 = c3dArc.PassThroughPoint3;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                // A best-fit arc copies no points. Constraint types not listed here also fall
                // through, because the switch has no default.
                case CvxAlignmentEntityParameterConstraintType.ArcConstraint_BestFitArc:
                    break;
            }
        }

        /// <summary>Return violations for alignment line</summary>
        /// <param name="c3dSubEntity"><c>AlignmentSubEntityLine</c> subentity</param>
        /// <param name="itmViolations">existing violations collection</param>
        /// <returns>string array of violations</returns>
        private static String[] GetAlignmentSubEntityLineDesignChecks(AlignmentSubEntityLine c3dSubEntity, List<String> itmViolations)
        {
            // The generic checks append to the caller's itmViolations list and return an array.
            // ToList then copies that array, and lines add no checks of their own.
            List<String> tempItmViolations = GetAlignmentSubEntityDesignChecks(c3dSubEntity, itmViolations).ToList();

            return tempItmViolations.ToArray();
        }

        /// <summary>Return violations for alignment arc</summary>
        /// <param name="c3dSubEntity"><c>AlignmentSubEntityArc</c> subentity</param>
        /// <param name="itmViolations">existing violations collection</param>
        /// <param name="lStyle">the layout style</param>
        /// <returns>string array of violations</returns>
        private static String[] GetAlignmentSubEntityArcDesignChecks(AlignmentSubEntityArc c3dSubEntity, List<String> itmViolations, LayoutStyle lStyle)
        {
            // The generic checks write into itmViolations, but the radius violation below goes
            // only into this copy. The returned array has it, while the caller's list does not.
            List<String> tempItmViolations = GetAlignmentSubEntityDesignChecks(c3dSubEntity, itmViolations).ToList();
            // The bare catch swallows any failure while reading or formatting the radii. The
            // result then still contains the generic violations.
            try
            {
                // For example, Radius 150 with MinimumRadius 200 adds one entry. Both values are
                // formatted with StrWorldDisplayFormat under the invariant culture and then
                // wrapped for the tooltip.
                if (c3dSubEntity.Radius < c3dSubEntity.MinimumRadius)
                {
                    String tempViolation = string.Format(Localizer.GetString("NETA_Violation_Minimum_Radius_Violated"),
                        c3dSubEntity.Radius.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture),
                        c3dSubEntity.MinimumRadius.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture));
                    tempItmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(tempViolation));
                }
            }
            catch
            { }
            return tempItmViolations.ToArray();
        }

        /// <summary>Return violations for alignment spiral</summary>
        /// <param name="c3dSubEntity"><c>AlignmentSubEntitySpiral</c> subentity</param>
        /// <param name="itmViolations">existing violations collection</param>
        /// <returns>string array of violations</returns>
        private static String[] GetAlignmentSubEntitySpiralDesignChecks(AlignmentSubEntitySpiral c3dSubEntity, List<String> itmViolations)
        {
            // Spirals, like lines, add no checks beyond the generic design checks.
            List<String> tempItmViolations = GetAlignmentSubEntityDesignChecks(c3dSubEntity, itmViolations).ToList();

            return tempItmViolations.ToArray();
        }

        /// <summary>Return violations for alignment sub-entity</summary>
        /// <param name="c3dSubEntity"><c>AlignmentSubEntity</c> sub-entity</param>
        /// <param name="itmViolations">existing violations collection</param>
        /// <returns>string array of violations</returns>
        private static String[] GetAlignmentSubEntityDesignChecks(AlignmentSubEntity c3dSubEntity, List<String> itmViolations)
        {
            // Each design check attached to the sub-entity is validated on its own, so one failing
            // check doesn't stop the rest.
            foreach (AlignmentDesignCheck tempCheck in c3dSubEntity.DesignChecks())
            {
                // The flag starts false, so a check whose validation throws ArgumentException is
                // reported as failed. Its label is switched from "violated" to "inconsistent".
                bool tempIsDesignCheckValid = false;
                string tempViolationType = Localizer.GetString("NETA_Violation_Design_Check_Violated");
                try
                {
                    tempIsDesignCheckValid = c3dSubEntity.ValidateDesignCheck(tempCheck);
                }
                catch (ArgumentException)
                {
                    tempViolationType = Localizer.GetString("NETA_Violation_Design_Check_Inconsistent");
                }
                if (!tempIsDesignCheckValid)
                {
                    // This gives text such as: violated-label: "check name". The label comes from
                    // the localizer and the name from the design check.
                    String temp = string.Format("{0}: \"{1}\"", tempViolationType, tempCheck.Name);
                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(temp));
                }
            }

            // The returned array holds every entry in itmViolations, including any that were
            // already there before this call.
            return itmViolations.ToArray();
        }

        /// <summary>
        /// Checks to see if alignment sub entity is within station range
        /// </summary>
        /// <param name="cvxSubEntity"></param>
        /// <param name="isStationRangeFilter"></param>
        /// <param name="startStationRange"></param>
        /// <param name="endStationRange"></param>
        /// <returns></returns>
        private static bool IsAlignmentSubEntityWithinStationRange(CvxAlignmentSubEntity cvxSubEntity,
            bool isStationRangeFilter,
            double startStationRange,
            double endStationRange)
        {
            // When filtering is off, every sub-entity is kept, whatever the range values are.
            if (!isStationRangeFilter)
            {
                return true;
            }

            // The sub-entity must lie wholly inside the range, with the ends included. For a range
            // of 100–500, a span of 100–500 passes, but 90–200 fails because it starts before 100.
            // The isStationRangeFilter term is always true at this point.
            return isStationRangeFilter &&
                (startStationRange <= cvxSubEntity.StartStation) &&
                (endStationRange >= cvxSubEntity.EndStation);
        }


        // Profile Entities

        /// <summary>
        /// Gets all profile entities in a given profile
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="profileId"></param>
        /// <param name="lStyle"></param>
        /// <param name="isStationRangeFilter"></param>
        /// <param name="startStationRange"></param>
        /// <param name="endStationRange"></param>
        /// <returns></returns>
        internal static List<CvxProfileEntity> GetProfileEntitiesListByProfileId(Transaction ts, ObjectId profileId, LayoutStyle lStyle, bool isStationRangeFilter = false, double startStationRange = 0, double endStationRange = 0)
        {
            // An invalid id returns an empty list without touching the transaction.
            if (!IsValidObjectId(profileId))
            {
                return new List<CvxProfileEntity>();
            }

            // If the object is not a Profile, the cast gives null, and the callee returns an empty
            // list. The profile is disposed after the list is built, and the list holds only Cvx
            // records.
            using (Profile c3dProfile = ts.GetObject(profileId, OpenMode.ForRead) as Profile)
            {
                return GetProfileEntitiesListByProfile(ts, c3dProfile, lStyle, isStationRangeFilter, startStationRange, endStationRange);
            }
        }

        /// <summary>
        /// Gets the ordered entity count for layout profiles while preserving the standard profile API elsewhere
        /// </summary>
        /// <param name="c3dProfile"></param>
        /// <returns></returns>
        private static int GetProfileEntitiesCount(Profile c3dProfile)
        {
            // FG and File profiles are counted by walking their chain, which can give fewer than
            // Entities.Count if reading a successor fails partway. All other profile types use
            // Entities.Count directly.
            if (c3dProfile == null)
            {
                return 0;
            }

            if (c3dProfile.ProfileType == ProfileType.FG || c3dProfile.ProfileType == ProfileType.File)
            {
                return GetOrderedProfileEntityIds(c3dProfile).Count;
            }

            return c3dProfile.Entities.Count;
        }

        /// <summary>
        /// Gets layout-profile entity object ids in construction order.
        /// </summary>
        /// <param name="c3dProfile"></param>
        /// <returns></returns>
        internal static List<uint> GetOrderedProfileEntityIds(Profile c3dProfile)
        {
            List<uint> rtnEntityIds = new List<uint>();
            // Only FG and File profiles are walked. Every other type, and null, gives an empty
            // list.
            if (c3dProfile == null || (c3dProfile.ProfileType != ProfileType.FG && c3dProfile.ProfileType != ProfileType.File))
            {
                return rtnEntityIds;
            }

            // Entities.Count caps the number of steps, so the walk returns at most Count ids even
            // if the EntityAfter links lead back to an earlier entity.
            int tempEntityCount = c3dProfile.Entities.Count;
            if (tempEntityCount == 0)
            {
                return rtnEntityIds;
            }

            // The walk starts at FirstEntity and follows EntityAfter, which gives construction
            // order rather than the collection's own order.
            uint tempEntityId = c3dProfile.Entities.FirstEntity;
            for (int i = 0; i < tempEntityCount; i++)
            {
                // The id is stored before its entity is opened. An entity whose EntityAfter read
                // throws is therefore still in the result.
                rtnEntityIds.Add(tempEntityId);

                // Each entity is disposed as soon as its successor id has been read. On the last
                // step, the successor read still happens but its value is never used.
                using (ProfileEntity tempEntity = c3dProfile.Entities.EntityAtId(tempEntityId))
                {
                    try
                    {
                        // Any exception while reading the successor ends the walk, and the ids
                        // gathered so far are returned.
                        tempEntityId = tempEntity.EntityAfter;
                    }
                    catch
                    {
                        break;
                    }
                }
            }

            return rtnEntityIds;
        }

        /// <summary>
        /// Gets all profile entities in a given profile
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="c3dProfile"></param>
        /// <param name="lStyle"></param>
        /// <param name="isStationRangeFilter"></param>
        /// <param name="startStationRange"></param>
        /// <param name="endStationRange"></param>
        /// <returns></returns>
        internal static List<CvxProfileEntity> GetProfileEntitiesListByProfile(Transaction ts, Profile c3dProfile, LayoutStyle lStyle, bool isStationRangeFilter = false, double startStationRange = 0, double endStationRange = 0)
        {
            List<CvxProfileEntity> rtnEntitiesList = new List<CvxProfileEntity>();
            // This uses the same FG/File filter as GetOrderedProfileEntityIds, so other profile
            // types return an empty list before the alignment is opened.
            if (c3dProfile == null || (c3dProfile.ProfileType != ProfileType.FG && c3dProfile.ProfileType != ProfileType.File))
            {
                return rtnEntitiesList;
            }

            List<uint> orderedEntityIds = GetOrderedProfileEntityIds(c3dProfile);
            if (orderedEntityIds.Count > 0)
            {
                // The parent alignment is opened once and shared by every entity. It is used for
                // station strings, plan coordinates and design speeds.
                using (Alignment c3dAlignment = ts.GetObject(c3dProfile.AlignmentId, OpenMode.ForRead) as Alignment)
                {
                    // The counter starts at -1 and is raised before use, so the first entity gets
                    // index 0. Indexes count every entity in the chain, including those the range
                    // filter later drops, so the returned list can have gaps such as 0, 1, 4.
                    int tempCtr = -1;
                    foreach (uint tempId in orderedEntityIds)
                    {
                        tempCtr++;
                        using (ProfileEntity c3dProfileEntity = c3dProfile.Entities.EntityAtId(tempId))
                        {
                            // The record's index is its position in construction order, and it
                            // also carries the Civil 3D entity id.
                            CvxProfileEntity cvxProfileEntity = new CvxProfileEntity(tempCtr, c3dProfileEntity.EntityId)
                            {
                                EntityType = CvxUtilities.ConvertProfileEntityType(c3dProfileEntity.EntityType),
                                EntityConstraintType1 = CvxUtilities.ConvertProfileEntityConstraintType(c3dProfileEntity.Constraint1),
                                StartStation = c3dProfileEntity.StartStation,
                                EndStation = c3dProfileEntity.EndStation,
                                FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dProfileEntity.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
                                FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dProfileEntity.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
                                Length = c3dProfileEntity.Length,
                                HighestDesignSpeed = c3dProfileEntity.HighestDesignSpeed,
                            };

                            // Easting and northing start as NaN. If PointLocation fails at this
                            // station, the start coordinate keeps NaN in X and Y, but it still
                            // gets its elevation from the profile.
                            double tempStartNorthing = double.NaN;
                            double tempStartEasting = double.NaN;
                            try
                            {
                                // An offset of 0 asks for the point on the alignment itself at the
                                // entity's start station. The result is written to easting first,
                                // then northing.
                                c3dAlignment.PointLocation(c3dProfileEntity.StartStation, 0, ref tempStartEasting, ref tempStartNorthing);
                            }
                            catch
                            {
                                tempStartEasting = double.NaN;
                                tempStartNorthing = double.NaN;
                            }
                            // The coordinate combines the plan position from the alignment (X
                            // easting, Y northing) with the profile elevation as Z.
                            cvxProfileEntity.StartCoordinate = new Point3d(tempStartEasting, tempStartNorthing, c3dProfileEntity.StartElevation);

                            // The end coordinate follows the same NaN-on-failure rule as the start
                            // coordinate.
                            double tempEndNorthing = double.NaN;
                            double tempEndEasting = double.NaN;
                            try
                            {
                                c3dAlignment.PointLocation(c3dProfileEntity.EndStation, 0, ref tempEndEasting, ref tempEndNorthing);
                            }
                            catch
                            {
                                tempEndEasting = double.NaN;
                                tempEndNorthing = double.NaN;
                            }
                            cvxProfileEntity.EndCoordinate = new Point3d(tempEndEasting, tempEndNorthing, c3dProfileEntity.EndElevation);

                            // The type-specific methods fill grades, curve data and pass-through
                            // points. A type outside these four keeps the record's default values.
                            switch (c3dProfileEntity.EntityType)
                            {
                                case ProfileEntityType.Circular:
                                    GetProfileCircularProperties(ts, lStyle, c3dAlignment, c3dProfileEntity, cvxProfileEntity);
                                    break;
                                case ProfileEntityType.ParabolaAsymmetric:
                                    GetProfileParabolaAsymmetricProperties(ts, lStyle, c3dAlignment, c3dProfileEntity, cvxProfileEntity);
                                    break;
                                case ProfileEntityType.ParabolaSymmetric:
                                    GetProfileParabolaSymmetricProperties(ts, lStyle, c3dAlignment, c3dProfileEntity, cvxProfileEntity);
                                    break;
                                case ProfileEntityType.Tangent:
                                    GetProfileTangentProperties(c3dProfileEntity, cvxProfileEntity);
                                    break;
                                default:
                                    break;
                            }

                            // Pass-through points store station in X. A point whose X is NaN is
                            // treated as unset, so only the points filled above get a formatted
                            // station string.
                            if (!double.IsNaN(cvxProfileEntity.PassThroughPoint1.X))
                            {
                                cvxProfileEntity.FormattedThroughPoint1StationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, cvxProfileEntity.PassThroughPoint1.X, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                            }
                            if (!double.IsNaN(cvxProfileEntity.PassThroughPoint2.X))
                            {
                                cvxProfileEntity.FormattedThroughPoint2StationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, cvxProfileEntity.PassThroughPoint2.X, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                            }
                            if (!double.IsNaN(cvxProfileEntity.PassThroughPoint3.X))
                            {
                                cvxProfileEntity.FormattedThroughPoint3StationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, cvxProfileEntity.PassThroughPoint3.X, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                            }

                            // The record's current violations are passed in as a new list, and the
                            // array that comes back replaces them.
                            cvxProfileEntity.Violations = GetProfileEntityDesignChecks(c3dProfileEntity, cvxProfileEntity.Violations.ToList());

                            // The range filter runs only after the full conversion, so dropped
                            // entities still cost the coordinate, geometry and design-check work.
                            if (IsProfileEntityWithinStationRange(
                                cvxProfileEntity,
                                isStationRangeFilter,
                                startStationRange,
                                endStationRange))
                            {
                                rtnEntitiesList.Add(cvxProfileEntity);
                            }
                        }
                    }

                    // Attach alignment design speeds.
                    SortedDictionary<double, double> tempAlignmentDesignSpeeds = GetDesignSpeedsFromAlignment(ts, c3dAlignment);
                    // Speeds are looked up at the start and end stations of the kept entities
                    // only. If the alignment has no design speeds, both fields keep their
                    // defaults.
                    if (tempAlignmentDesignSpeeds.Count > 0)
                    {
                        for (int i = 0; i < rtnEntitiesList.Count; i++)
                        {
                            CvxProfileEntity tempEnt = rtnEntitiesList[i];
                            tempEnt.StartDesignSpeed = GetDesignSpeedAtStation(tempAlignmentDesignSpeeds, tempEnt.StartStation);
                            tempEnt.EndDesignSpeed = GetDesignSpeedAtStation(tempAlignmentDesignSpeeds, tempEnt.EndStation);
                        }
                    }
                }
            }

            // Tangency is checked on the filtered list. When the range filter drops entities, each
            // kept record is compared with its neighbour in this list, not necessarily with its
            // neighbour in the chain.
            CheckTangencyBetweenProfileEntities(rtnEntitiesList);

            return rtnEntitiesList;
        }

        /// <summary>
        /// Check for tangency between profile entities
        /// </summary>
        /// <param name="rtnEntitiesList"></param>
        private static void CheckTangencyBetweenProfileEntities(List<CvxProfileEntity> rtnEntitiesList)
        {
            // Each joint is tested from both sides, so one mismatch gives two entries. For
            // example, an EndGrade of 0.02 followed by a StartGrade of 0.03 marks the first entity
            // "not tangent with next" and the second "not tangent with previous".
            for (int i = 0; i < rtnEntitiesList.Count; i++)
            {
                CvxProfileEntity cvxProfileEntity = rtnEntitiesList[i];
                List<string> tempItmViolations = cvxProfileEntity.Violations.ToList();
                // The first record has no previous joint and the last has no next joint. A
                // single-entity list therefore gets no tangency entries.
                if (i > 0)
                {
                    if (!CvxUtilities.IsDifferenceMinimal(cvxProfileEntity.StartGrade, rtnEntitiesList[i - 1].EndGrade))
                    {
                        tempItmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_Entity_not_tangent_with_previous")));
                    }
                }
                if (i + 1 < rtnEntitiesList.Count)
                {
                    if (!CvxUtilities.IsDifferenceMinimal(cvxProfileEntity.EndGrade, rtnEntitiesList[i + 1].StartGrade))
                    {
                        tempItmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_Entity_not_tangent_with_next")));
                    }
                }
                // The violations array is replaced, not appended to in place, so entries added
                // earlier stay at the front.
                cvxProfileEntity.Violations = tempItmViolations.ToArray();
            }
        }

        /// <summary>
        /// Gets profile parabola symmetric properties
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="lStyle"></param>
        /// <param name="c3dAlignment"></param>
        /// <param name="profileEntity"></param>
        /// <param name="cvxEntity"></param>
        private static void GetProfileParabolaSymmetricProperties(Transaction ts, LayoutStyle lStyle, Alignment c3dAlignment, ProfileEntity profileEntity, CvxProfileEntity cvxEntity)
        {
            // The caller calls this only for ParabolaSymmetric entities, which the direct cast
            // depends on. Any other runtime type would throw InvalidCastException.
            ProfileParabolaSymmetric c3dParabola = (ProfileParabolaSymmetric)profileEntity;

            cvxEntity.CurveType = CvxUtilities.ConvertProfileCurveType(c3dParabola.CurveType);
            cvxEntity.StartGrade = c3dParabola.GradeIn;
            cvxEntity.EndGrade = c3dParabola.GradeOut;
            cvxEntity.GradeChange = c3dParabola.GradeChange;
            cvxEntity.HighLowPoint = new Point2d(c3dParabola.HighLowPointStation, c3dParabola.HighLowPointElevation);
            cvxEntity.FormattedHighLowStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dParabola.HighLowPointStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxEntity.K = c3dParabola.K;
            cvxEntity.M = c3dParabola.M;
            cvxEntity.PVIPoint = new Point2d(c3dParabola.PVIStation, c3dParabola.PVIElevation);
            cvxEntity.FormattedPVIStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dParabola.PVIStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            // Sag curves store a negative radius and other curve types a positive one. For
            // example, a sag radius of 3000 is stored as -3000.
            cvxEntity.Radius = (c3dParabola.CurveType == VerticalCurveType.Sag) ? -c3dParabola.Radius : c3dParabola.Radius;
            cvxEntity.TangentOffsetAtPVI = c3dParabola.TangentOffsetAtPVI;
            // Constraint2, together with Constraint1 in the ElevationKValue case, decides which
            // ThroughPoint values are copied. Points that are not copied keep their previous
            // values, which can leave them out of the station formatting later.
            cvxEntity.EntityConstraintType2 = CvxUtilities.ConvertProfileEntityParameterConstraint(profileEntity.Constraint2);
            switch (c3dParabola.Constraint2)
            {
                case EntityVerticalConstraintType.ElevationKValue:
                    // A Fixed curve takes points 1 and 3. A curve floating on either neighbour
                    // takes only point 1.
                    switch (cvxEntity.EntityConstraintType1)
                    {
                        case CvxProfileEntityConstraintType.Fixed:
                            cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                            cvxEntity.PassThroughPoint3 = new Point2d(c3dParabola.ThroughPoint3Station, c3dParabola.ThroughPoint3Elevation);
                            break;
                        case CvxProfileEntityConstraintType.FloatOnNext:
                        case CvxProfileEntityConstraintType.FloatOnPrev:
                            cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                            break;
                        default:
                            break;
                    }
                    break;
                case EntityVerticalConstraintType.ElevationPoint:
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                    break;
                case EntityVerticalConstraintType.ElevationPointHighLow:
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                    cvxEntity.PassThroughPoint2 = new Point2d(c3dParabola.ThroughPoint2Station, c3dParabola.ThroughPoint2Elevation);
                    cvxEntity.PassThroughPoint3 = new Point2d(c3dParabola.ThroughPoint3Station, c3dParabola.ThroughPoint3Elevation);
                    break;
                case EntityVerticalConstraintType.ElevationPointPoint:
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                    cvxEntity.PassThroughPoint2 = new Point2d(c3dParabola.ThroughPoint2Station, c3dParabola.ThroughPoint2Elevation);
                    // Each grade read has its own try block. If one throws
                    // InvalidOperationException, the other grade is still read.
                    try
                    {
                        cvxEntity.GradeAtThroughPoint1 = c3dParabola.GradeAtThroughPoint1;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    try
                    {
                        cvxEntity.GradeAtThroughPoint2 = c3dParabola.GradeAtThroughPoint2;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    break;
                case EntityVerticalConstraintType.ElevationPointPointPoint:
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                    cvxEntity.PassThroughPoint2 = new Point2d(c3dParabola.ThroughPoint2Station, c3dParabola.ThroughPoint2Elevation);
                    cvxEntity.PassThroughPoint3 = new Point2d(c3dParabola.ThroughPoint3Station, c3dParabola.ThroughPoint3Elevation);
                    break;
                case EntityVerticalConstraintType.ElevationPointRadius:
                case EntityVerticalConstraintType.ElevationPointRadiusHighLow:
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                    break;
                case EntityVerticalConstraintType.ElevationPointSlope:
                case EntityVerticalConstraintType.StationSlope:
                    cvxEntity.PassThroughPoint1 = new Point2d(c3dParabola.ThroughPoint1Station, c3dParabola.ThroughPoint1Elevation);
                    // This grade read has no try block, unlike the ElevationPointPoint branch, so
                    // any exception it raises leaves this method.
                    cvxEntity.GradeAtThroughPoint1 = c3dParabola.GradeAtThroughPoint1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets profile parabola asymmetric properties
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="lStyle"></param>
        /// <param name="c3dAlignment"></param>
        /// <param name="profileEntity"></param>
        /// <param name="cvxEntity"></param>
        private static void GetProfileParabolaAsymmetricProperties(Transaction ts, LayoutStyle lStyle, Alignment c3dAlignment, ProfileEntity profileEntity, CvxProfileEntity cvxEntity)
        {
            // Asymmetric parabolas set no M, Radius, Constraint2 or pass-through points. Those
            // fields keep whatever the record already held.
            ProfileParabolaAsymmetric c3dParabolaAsym = (ProfileParabolaAsymmetric)profileEntity;

            // The two lengths are the asymmetric lengths that the entity reports.
            cvxEntity.AsymmetricLength1 = c3dParabolaAsym.AsymmetricLength1;
            cvxEntity.AsymmetricLength2 = c3dParabolaAsym.AsymmetricLength2;
            cvxEntity.CurveType = CvxUtilities.ConvertProfileCurveType(c3dParabolaAsym.CurveType);
            cvxEntity.StartGrade = c3dParabolaAsym.GradeIn;
            cvxEntity.EndGrade = c3dParabolaAsym.GradeOut;
            cvxEntity.GradeChange = c3dParabolaAsym.GradeChange;
            cvxEntity.HighLowPoint = new Point2d(c3dParabolaAsym.HighLowPointStation, c3dParabolaAsym.HighLowPointElevation);
            cvxEntity.FormattedHighLowStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dParabolaAsym.HighLowPointStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxEntity.K = c3dParabolaAsym.K;
            cvxEntity.PVIPoint = new Point2d(c3dParabolaAsym.PVIStation, c3dParabolaAsym.PVIElevation);
            cvxEntity.FormattedPVIStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dParabolaAsym.PVIStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxEntity.TangentOffsetAtPVI = c3dParabolaAsym.TangentOffsetAtPVI;
        }

        /// <summary>
        /// Gets profile circular properties
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="lStyle"></param>
        /// <param name="c3dAlignment"></param>
        /// <param name="profileEntity"></param>
        /// <param name="cvxEntity"></param>
        private static void GetProfileCircularProperties(Transaction ts, LayoutStyle lStyle, Alignment c3dAlignment, ProfileEntity profileEntity, CvxProfileEntity cvxEntity)
        {
            // The caller dispatches only Circular entities here. The fields filled match the
            // symmetric parabola's, but no pass-through points are copied.
            ProfileCircular c3dCurve = (ProfileCircular)profileEntity;

            cvxEntity.CurveType = CvxUtilities.ConvertProfileCurveType(c3dCurve.CurveType);
            cvxEntity.StartGrade = c3dCurve.GradeIn;
            cvxEntity.EndGrade = c3dCurve.GradeOut;
            cvxEntity.GradeChange = c3dCurve.GradeChange;
            cvxEntity.HighLowPoint = new Point2d(c3dCurve.HighLowPointStation, c3dCurve.HighLowPointElevation);
            cvxEntity.FormattedHighLowStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dCurve.HighLowPointStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxEntity.K = c3dCurve.K;
            cvxEntity.M = c3dCurve.M;
            cvxEntity.PVIPoint = new Point2d(c3dCurve.PVIStation, c3dCurve.PVIElevation);
            cvxEntity.FormattedPVIStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dCurve.PVIStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            // This uses the same sign rule as symmetric parabolas: a sag radius is stored
            // negative.
            cvxEntity.Radius = (c3dCurve.CurveType == VerticalCurveType.Sag) ? -c3dCurve.Radius : c3dCurve.Radius;
            cvxEntity.TangentOffsetAtPVI = c3dCurve.TangentOffsetAtPVI;
            cvxEntity.EntityConstraintType2 = CvxUtilities.ConvertProfileEntityParameterConstraint(c3dCurve.Constraint2);
        }
    }
}

/*
 * Reads Civil 3D alignments inside a caller-supplied transaction and turns their geometry into
 * CvxAlignmentPI lists and filled-in CvxAlignmentSubEntity objects. A PI list is built from three
 * station sets in a fixed order. It then gets start and end directions, is filtered by point type,
 * is matched against arc and spiral sub-entities by PI location, gets design speeds, and finally
 * gets straight-line distances to its neighbours. The sub-entity property methods copy station,
 * point and curve values from line, spiral and arc sub-entities, then run the matching design
 * checks. Arcs and spirals share one handedness rule: a curve judged counterclockwise gets
 * negative radii, and a clockwise one keeps them positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// C3D Interface and wrapper for populating CXv Project Explorer.
    /// </summary>
    internal static partial class NetApi
    {
        #region "Spiral Related"

        /// <summary>
        /// Works out the turning direction of a spiral sub-entity. For a spiral whose parent entity
        /// floats on the next entity, the side of the start-to-end chord on which the spiral PI
        /// point lies decides it. Any other spiral uses its stored Direction. The result feeds the
        /// radius signs in GetSpiralRadiusInOutAsSignedValues and the Clockwise value of spiral
        /// sub-entities.
        /// </summary>
        internal static CvxSubEntityIsClockwise GetSpiralSubEntityClockwiseParameter(AlignmentEntity c3dEntity,
            AlignmentSubEntitySpiral c3dSubEntitySpiral)
        {
            // Only these two parent entity types can count as floating here; a spiral whose parent
            // is of any other type always falls through to the stored Direction.
            var spiralEntityTypes = new[]
            {
                AlignmentEntityType.Spiral,
                AlignmentEntityType.SpiralSpiral
            };

            var isFloatingSpiralEntity = spiralEntityTypes.Contains(c3dEntity.EntityType) &&
                                         c3dEntity.Constraint1 == AlignmentConstraintType.FloatOnNext;

            if (isFloatingSpiralEntity)
            {
                var startPoint = c3dSubEntitySpiral.StartPoint;
                var endPoint = c3dSubEntitySpiral.EndPoint;
                var pi = c3dSubEntitySpiral.SPIPoint;

                // This is the 2D cross product of (PI − start) and (end − start). Example: start
                // (0,0), end (10,0), PI (5,2) gives 5·0 − 2·10 = −20. That is negative, so the
                // result is Yes: the path runs east, bends at a PI to its left and turns right.
                var determinant = (pi.X - startPoint.X) * (endPoint.Y - startPoint.Y) -
                                  (pi.Y - startPoint.Y) * (endPoint.X - startPoint.X);

                if (determinant > 0)
                    return CvxSubEntityIsClockwise.No;
                // A zero determinant means the PI point lies on the chord line itself, for example
                // PI (5,0) in the case above, and then no direction can be chosen, so None is
                // returned.
                return determinant < 0 ? CvxSubEntityIsClockwise.Yes : CvxSubEntityIsClockwise.None;
            }

            // Any Direction value other than Clockwise maps to No, so this branch never yields
            // None.
            return c3dSubEntitySpiral.Direction == SpiralDirectionType.Clockwise
                ? CvxSubEntityIsClockwise.Yes
                : CvxSubEntityIsClockwise.No;
        }

        /// <summary>
        /// Copies the spiral's RadiusIn and RadiusOut into the ref arguments, overwriting whatever
        /// the caller passed. It negates them only when the spiral is judged counterclockwise,
        /// which matches the arc rule of a negative radius for counterclockwise curves.
        /// </summary>
        private static void GetSpiralRadiusInOutAsSignedValues(AlignmentEntity c3dEntity,
            AlignmentSubEntitySpiral c3dSpiral, ref double radiusIn, ref double radiusOut)
        {
            radiusIn = c3dSpiral.RadiusIn;
            radiusOut = c3dSpiral.RadiusOut;

            // Yes and None both leave the radii positive; only a definite No goes on to the
            // negation.
            if (GetSpiralSubEntityClockwiseParameter(c3dEntity, c3dSpiral) != CvxSubEntityIsClockwise.No) return;

            // An infinite radius marks the tangent end of a spiral and stays +∞. Example: RadiusIn
            // +∞ and RadiusOut 500 on a counterclockwise spiral come back as +∞ and −500.
            if (!double.IsPositiveInfinity(radiusIn))
                radiusIn = -radiusIn;

            if (!double.IsPositiveInfinity(radiusOut))
                radiusOut = -radiusOut;
        }

        #endregion

        /// <summary>
        /// Builds the PI list for one alignment. Stations are collected, directions set at the
        /// start and end points, the list is filtered by PI type, and curve values are attached
        /// from matching arc and spiral sub-entities. Design speeds and neighbour distances are
        /// added last. An invalid id gives an empty list, and so does an object that is not an
        /// Alignment or has no entities.
        /// </summary>
        internal static List<CvxAlignmentPI> GetAlignmentPIListByAlignmentId(Transaction ts, ObjectId alignmentId,
            LayoutStyle lStyle, bool isStationRangeFilter, double startStationRange, double endStationRange,
            CvxAlignmentPiFilter piFilterType)
        {
            var rtnPisList = new List<CvxAlignmentPI>();

            if (!IsValidObjectId(alignmentId))
                return rtnPisList;

            // The `as` cast yields null for an object of another type, and the null check below
            // then skips all the work. The using block disposes the alignment once the list has
            // been built.
            using (var c3dAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                if (c3dAlignment != null && c3dAlignment.Entities.Count > 0)
                {
                    // klx is shared by reference across all three GetStationSet calls, so the
                    // indices keep counting up through the tangent, spiral-curve midpoint and end
                    // sets instead of restarting at zero.
                    var klx = 0; // station index

                    // The call order fixes the list order: tangent stations first, then
                    // spiral/curve midpoint stations, then end stations. The LengthIn/LengthOut
                    // loop at the end measures between neighbours in exactly this order.
                    GetStationSet(ts, c3dAlignment, ref rtnPisList, ref klx, StationTypes.Tangent,
                        lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat, isStationRangeFilter,
                        startStationRange, endStationRange);
                    GetStationSet(ts, c3dAlignment, ref rtnPisList, ref klx, StationTypes.SpiralCurveMidPoint,
                        lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat, isStationRangeFilter,
                        startStationRange, endStationRange);
                    GetStationSet(ts, c3dAlignment, ref rtnPisList, ref klx, StationTypes.End,
                        lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat, isStationRangeFilter,
                        startStationRange, endStationRange);

                    //
                    // Refine PI Location stations
                    // -------------------------------------
                    //

                    foreach (var piItem in rtnPisList)
                    {
                        // Only the first start point is adjusted; the break below stops the loop
                        // after it.
                        if (piItem.GeometryPointType != CvxAlignmentPointType.AlignmentStartPoint) continue;

                        var rtnEast = double.NaN;
                        var rtnNorth = double.NaN;

                        var rtnDirection = double.NaN;

                        // Samples the alignment at its starting station with zero offset. Only the
                        // direction is kept, stored as the start point's EndDirection, which is
                        // the bearing on which the alignment leaves it. The easting and northing
                        // are thrown away.
                        c3dAlignment.PointLocation(c3dAlignment.StartingStation, 0, 0, ref rtnEast, ref rtnNorth,
                            ref rtnDirection);

                        piItem.EndDirection = rtnDirection;
                        break;
                    }

                    //
                    // Filter by PI type
                    // -------------------------------------
                    //
                    if (piFilterType != CvxAlignmentPiFilter.ShowAll)
                    {
                        // Walking backwards lets RemoveAt drop an item without shifting the
                        // indices of items not yet visited.
                        for (var pi = rtnPisList.Count - 1; pi >= 0; pi--)
                        {
                            var tmpIsCurveEntityType =
                                rtnPisList[pi].GeometryPointType == CvxAlignmentPointType.AlignmentCurvePIPoint;
                            var tmpIsSpiralEntityType =
                                rtnPisList[pi].GeometryPointType == CvxAlignmentPointType.AlignmentSpiralPIPoint;
                            var tmpIsTangentEntityType =
                                rtnPisList[pi].GeometryPointType == CvxAlignmentPointType.AlignmentPIPoint;

                            // Every case tests only the three PI point types, so start and end
                            // points survive any filter. For example, the PI filter keeps tangent
                            // PIs plus the start and end points.
                            switch (piFilterType)
                            {
                                case CvxAlignmentPiFilter.PI:
                                    if (tmpIsSpiralEntityType || tmpIsCurveEntityType)
                                        rtnPisList.RemoveAt(pi);
                                    break;

                                case CvxAlignmentPiFilter.CurvePI:
                                    if (tmpIsTangentEntityType || tmpIsSpiralEntityType)
                                        rtnPisList.RemoveAt(pi);
                                    break;

                                case CvxAlignmentPiFilter.SpiralPI:
                                    if (tmpIsTangentEntityType || tmpIsCurveEntityType)
                                        rtnPisList.RemoveAt(pi);
                                    break;

                                case CvxAlignmentPiFilter.CurveAndSpiralPI:
                                    if (tmpIsTangentEntityType)
                                        rtnPisList.RemoveAt(pi);
                                    break;
                            }
                        }
                    }
                    //
                    // -------------------------------------
                    //

                    foreach (var sector in rtnPisList)
                    {
                        // Runs after filtering, which is harmless because end points are never
                        // removed. Only the first end point gets a direction.
                        if (sector.GeometryPointType != CvxAlignmentPointType.AlignmentEndPoint) continue;

                        var rtnEast = double.NaN;
                        var rtnNorth = double.NaN;

                        var rtnDirection = double.NaN;

                        // The direction at the ending station becomes the end point's
                        // StartDirection, the bearing on which the alignment arrives there.
                        c3dAlignment.PointLocation(c3dAlignment.EndingStation, 0, 0, ref rtnEast, ref rtnNorth,
                            ref rtnDirection);

                        sector.StartDirection = rtnDirection;
                        break;
                    }

                    //
                    // -------------------------------------
                    //

                    foreach (AlignmentEntity c3dEntity in c3dAlignment.Entities)
                    {
                        // Each sub-entity of each entity is visited; a null sub-entity is skipped,
                        // and only arcs and spirals are handled.
                        for (var subEntityIdx = 0; subEntityIdx < c3dEntity.SubEntityCount; subEntityIdx++)
                        {
                            var c3dAlignmentSubEntity = c3dEntity[subEntityIdx];

                            if (c3dAlignmentSubEntity == null)
                                continue;

                            switch (c3dAlignmentSubEntity.SubEntityType)
                            {
                                case AlignmentSubEntityType.Arc:
                                {
                                    var c3dAlignmentSubEntityArc = (AlignmentSubEntityArc) c3dAlignmentSubEntity;
                                    // Searches the remaining PIs for the one whose location equals
                                    // this arc's PI point and copies the arc values onto it.
                                    // Because filtering has already happened, an arc whose PI was
                                    // filtered out finds no match.
                                    foreach (var tmpPi in rtnPisList)
                                    {
                                        // Spiral PIs are filled only from spiral sub-entities in
                                        // the case below, so they are never overwritten with arc
                                        // data.
                                        if (tmpPi.GeometryPointType == CvxAlignmentPointType.AlignmentSpiralPIPoint)
                                            continue;

                                        //
                                        // Arc sub-entities whose delta angle is "Pi" (180 degrees) are ignored.
                                        //
                                        if (CvxUtilities.IsDifferenceMinimal(Math.Abs(c3dAlignmentSubEntityArc.Delta),
                                                Math.PI))
                                            continue;

                                        // A PI matches only when its location compares equal to
                                        // the arc's PIPoint, so a point that differs slightly
                                        // stays without arc data.
                                        if (tmpPi.Location != c3dAlignmentSubEntityArc.PIPoint) continue;

                                        // Same sign rule as the spiral radii: a clockwise arc
                                        // keeps a positive radius and a counterclockwise arc gets
                                        // a negative one, e.g. radius 250 turning left becomes
                                        // −250.
                                        tmpPi.Radius = c3dAlignmentSubEntityArc.Clockwise
                                            ? c3dAlignmentSubEntityArc.Radius
                                            : -c3dAlignmentSubEntityArc.Radius;

                                        tmpPi.DeltaAngle = c3dAlignmentSubEntityArc.Delta;
                                        tmpPi.CurveLength = c3dAlignmentSubEntityArc.Length;
                                        tmpPi.ChordLength = c3dAlignmentSubEntityArc.ChordLength;
                                        tmpPi.ExternalSecant = c3dAlignmentSubEntityArc.ExternalSecant;
                                        tmpPi.ExternalTangent = c3dAlignmentSubEntityArc.ExternalTangent;
                                        tmpPi.MidOrdinate = c3dAlignmentSubEntityArc.MidOrdinate;
                                        tmpPi.StartDirection = c3dAlignmentSubEntityArc.StartDirection;
                                        tmpPi.EndDirection = c3dAlignmentSubEntityArc.EndDirection;
                                        tmpPi.CenterPoint = c3dAlignmentSubEntityArc.CenterPoint;

                                        // Deflection angle is only read when the arc has a chord length.
                                        if (c3dAlignmentSubEntityArc.ChordLength > 0)
                                            tmpPi.PI_IncludedAngle = c3dAlignmentSubEntityArc.DeflectedAngle;

                                        // The current violations are handed over as a fresh list,
                                        // and the returned collection replaces the property.
                                        tmpPi.Violations = GetAlignmentSubEntityArcDesignChecks(c3dAlignmentSubEntityArc,
                                            tmpPi.Violations.ToList(), lStyle);

                                        // Stops at the first matching PI, so when two PIs share a
                                        // location only the earlier one in the list receives the
                                        // arc values.
                                        break;
                                    }

                                    break;
                                }

                                case AlignmentSubEntityType.Spiral:
                                {
                                    var c3dAlignmentSubEntitySpiral = (AlignmentSubEntitySpiral) c3dAlignmentSubEntity;

                                    foreach (var tmpPi in rtnPisList)
                                    {
                                        if (tmpPi.GeometryPointType != CvxAlignmentPointType.AlignmentSpiralPIPoint)
                                            continue;

                                        // Spiral PIs are matched by the spiral's SPIPoint, the
                                        // counterpart of the arc's PIPoint match above.
                                        if (tmpPi.Location != c3dAlignmentSubEntitySpiral.SPIPoint) continue;

                                        // These values are set to NaN because a spiral has no
                                        // single radius, external secant, external tangent or
                                        // middle ordinate. The entry and exit radii are carried
                                        // separately in RadiusIn and RadiusOut.
                                        tmpPi.Radius = double.NaN;
                                        tmpPi.DeltaAngle = c3dAlignmentSubEntitySpiral.Delta;
                                        tmpPi.CurveLength = c3dAlignmentSubEntitySpiral.Length;
                                        // The spiral's chord length is taken as the straight
                                        // distance between its start and end points.
                                        tmpPi.ChordLength = c3dAlignmentSubEntitySpiral.StartPoint.GetDistanceTo(
                                            c3dAlignmentSubEntitySpiral.EndPoint);
                                        tmpPi.ExternalSecant = double.NaN;
                                        tmpPi.ExternalTangent = double.NaN;
                                        tmpPi.MidOrdinate = double.NaN;
                                        tmpPi.StartDirection = c3dAlignmentSubEntitySpiral.StartDirection;
                                        tmpPi.EndDirection = c3dAlignmentSubEntitySpiral.EndDirection;
                                        tmpPi.PI_IncludedAngle = c3dAlignmentSubEntitySpiral.SPIAngle;

                                        var radiusIn = double.NaN;
                                        var radiusOut = double.NaN;
                                        // Gives the radii the same sign rule as arcs. The parent
                                        // entity is passed along because the floating-spiral test
                                        // depends on it.
                                        GetSpiralRadiusInOutAsSignedValues(c3dEntity, c3dAlignmentSubEntitySpiral,
                                            ref radiusIn, ref radiusOut);
                                        tmpPi.RadiusIn = radiusIn;
                                        tmpPi.RadiusOut = radiusOut;

                                        tmpPi.Violations = GetAlignmentSubEntitySpiralDesignChecks(
                                            c3dAlignmentSubEntitySpiral,
                                            tmpPi.Violations.ToList());

                                        // As with arcs, only the first PI at this SPI point
                                        // receives the spiral values.
                                        break;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    //
                    // -------------------------------------
                    //

                    var rtnDesignSpeeds = GetDesignSpeedsFromAlignment(ts, c3dAlignment);

                    // When the alignment has no design speeds, DesignSpeed stays at its default on
                    // every PI; otherwise each PI gets the speed that applies at its own station.
                    if (rtnDesignSpeeds.Count > 0)
                    {
                        foreach (var piTmp in rtnPisList)
                            piTmp.DesignSpeed = GetDesignSpeedAtStation(rtnDesignSpeeds, piTmp.ExtendedStation);
                    }
                }
            }

            // Loop through to build entering/leaving "Length In/Out"
            for (var ptsIdx = 0; ptsIdx < rtnPisList.Count; ptsIdx++)
            {
                // Runs on the final, filtered list, even when the alignment could not be read, in
                // which case the list is empty and nothing happens. Distances are straight lines
                // between neighbouring locations in list order. Example: A at (0,0) and B at (3,4)
                // give A.LengthOut = 5 and B.LengthIn = 5. The first item gets no LengthIn and the
                // last gets no LengthOut.
                var rtnPi = rtnPisList[ptsIdx];

                if (ptsIdx != 0)
                {
                    var rtnPointLocation = rtnPisList[ptsIdx - 1].Location;
                    rtnPi.LengthIn = rtnPointLocation.GetDistanceTo(rtnPi.Location);
                }

                if (ptsIdx != rtnPisList.Count - 1)
                {
                    var rtnPointLocation = rtnPisList[ptsIdx + 1].Location;
                    rtnPi.LengthOut = rtnPointLocation.GetDistanceTo(rtnPi.Location);
                }
            }

            return rtnPisList;
        }

        /// <summary>
        /// Appends one CvxAlignmentPI for every station of the requested type that passes the range
        /// filter. Each one gets a running index, its location, its raw station and a formatted
        /// station string. PI-like stations also get a perpendicular station, and each station gets
        /// a point type mapped from its geometry station type.
        /// </summary>
        private static void GetStationSet(Transaction ts, Alignment c3dAlignment,
            ref List<CvxAlignmentPI> rtnPIsList, ref int stationIndex, StationTypes stationType,
            string strStationFormat, 
            CvxStationFormatting stationFormatting,
            bool isStationRangeFilter, double startStationRange, double endStationRange)
        {
            foreach (var station in c3dAlignment.GetStationSet(stationType))
            {
                // The index comes from the shared counter before it is incremented, so it records
                // where the station sat among every station read, excluded ones included.
                var cvxAlignmentStation = new CvxAlignmentPI(stationIndex)
                {
                    Location = station.Location,
                    ExtendedStation = station.RawStation
                };

                cvxAlignmentStation.FormattedExtendedStationString =
                    CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts,
                        c3dAlignment, cvxAlignmentStation.ExtendedStation,
                        strStationFormat, stationFormatting);

                //
                // Assign PI Perpendicular Station
                // -------------------------------
                switch (station.GeometryStationType)
                {
                    case AlignmentGeometryPointStationType.PI:
                    case AlignmentGeometryPointStationType.TangentIntersection:
                    case AlignmentGeometryPointStationType.SpiralIntersection:
                        // A NaN starting value stands for "no result" in the check below; the
                        // offset is needed only as an out value of StationOffset and is then
                        // dropped.
                        var rtnPiPerpendicularStation = double.NaN;
                        var rtnPiPerpendicularOffset = 0.0;

                        try
                        {
                            // Projects the PI location back onto the alignment. A PI usually lies
                            // off the alignment itself, so this station can differ from the raw
                            // station stored above.
                            c3dAlignment.StationOffset(cvxAlignmentStation.Location.X, cvxAlignmentStation.Location.Y,
                                ref rtnPiPerpendicularStation,
                                ref rtnPiPerpendicularOffset);
                        }
                        catch
                        {
                            rtnPiPerpendicularStation = double.NaN; // Set this to NaN to indicate missing value
                        }

                        // When the projection failed, PerpendicularStation and its formatted
                        // string stay at their defaults rather than being set to NaN.
                        if (!double.IsNaN(rtnPiPerpendicularStation))
                        {
                            cvxAlignmentStation.PerpendicularStation = rtnPiPerpendicularStation;
                            cvxAlignmentStation.FormattedPerpendicularStationString =
                                CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(
                                    ts, c3dAlignment,
                                    rtnPiPerpendicularStation,
                                    strStationFormat, stationFormatting);
                        }

                        break;
                }

                //
                // Assign geometry point type
                // -------------------------------
                switch (station.GeometryStationType)
                {
                    // Station types not listed here leave GeometryPointType at its default, and
                    // such points are then untouched by the type-based steps in the PI list
                    // method.
                    case AlignmentGeometryPointStationType.PI:
                        cvxAlignmentStation.GeometryPointType = CvxAlignmentPointType.AlignmentCurvePIPoint;
                        break;

                    case AlignmentGeometryPointStationType.TangentIntersection:
                        cvxAlignmentStation.GeometryPointType = CvxAlignmentPointType.AlignmentPIPoint;
                        break;

                    case AlignmentGeometryPointStationType.SpiralIntersection:
                        cvxAlignmentStation.GeometryPointType = CvxAlignmentPointType.AlignmentSpiralPIPoint;
                        break;

                    case AlignmentGeometryPointStationType.Start:
                        cvxAlignmentStation.GeometryPointType = CvxAlignmentPointType.AlignmentStartPoint;
                        break;

                    case AlignmentGeometryPointStationType.End:
                        cvxAlignmentStation.GeometryPointType = CvxAlignmentPointType.AlignmentEndPoint;
                        break;
                }

                // Every station from the End set is marked as an end point, whatever its own
                // geometry station type.
                if (stationType == StationTypes.End)
                    cvxAlignmentStation.GeometryPointType = CvxAlignmentPointType.AlignmentEndPoint;

                // Exclude PIs that are outside of the station range
                if (IsAlignmentPiWithinStationRange(cvxAlignmentStation, isStationRangeFilter, startStationRange,
                        endStationRange))
                    rtnPIsList.Add(cvxAlignmentStation);

                // The counter advances even for stations that the range filter excluded, so
                // indices in the result can have gaps.
                stationIndex++;
            }
        }
        
        /// <summary>
        /// Returns true for every PI when the range filter is off. Otherwise both bounds are
        /// inclusive: with a range of 100 to 200, a station of 200 passes and 200.01 does not. When
        /// the start is greater than the end, nothing passes.
        /// </summary>
        private static bool IsAlignmentPiWithinStationRange(CvxAlignmentPI cvxPi,
            bool isStationRangeFilter, double startStationRange, double endStationRange)
        {
            if (!isStationRangeFilter)
                return true;

            return isStationRangeFilter && (startStationRange <= cvxPi.ExtendedStation &&
                                            endStationRange >= cvxPi.ExtendedStation);
        }
        
        /// <summary>
        /// Counts the sub-entities of a Civil3D Alignment by fetching each entity by its order.
        /// Entities that can not be fetched by order are skipped.
        /// </summary>
        internal static int GetSubEntityCountFromAlignment(Transaction ts, Alignment c3dAlignment)
        {
            // A null alignment counts as zero sub-entities.
            var rtnSubEntityCount = 0;

            if (c3dAlignment == null)
                return rtnSubEntityCount;

            var entityCount = c3dAlignment.Entities.Count;

            for (var i = 0; i < entityCount; i++)
            {
                AlignmentEntity c3dAlignmentEntity = null;
                try
                {
                    // Entities are fetched by order from 0 to Count − 1. When a fetch throws, the
                    // variable stays null.
                    c3dAlignmentEntity = c3dAlignment.Entities.GetEntityByOrder(i);
                }
                catch
                {
                    // ignored
                }
                finally
                {
                    // The finally block adds only entities that were actually fetched, so a failed
                    // fetch adds nothing rather than stopping the count.
                    if (c3dAlignmentEntity != null)
                        rtnSubEntityCount += c3dAlignmentEntity.SubEntityCount;
                }
            }

            return rtnSubEntityCount;
        }

        /// <summary>
        /// Opens the alignment for reading and passes it on. An invalid id returns an empty list
        /// without touching the transaction.
        /// </summary>
        internal static List<CvxAlignmentSubEntity> GetAlignmentSubEntitiesListByAlignmentId(Transaction ts,
            ObjectId alignmentId, LayoutStyle lStyle, bool isStationRangeFilter, double startStationRange,
            double endStationRange)
        {
            if (!IsValidObjectId(alignmentId))
                return new List<CvxAlignmentSubEntity>();

            // The result is built inside the using block, so the alignment is disposed only after
            // the list is complete. The `as` cast hands on null for an object of another type.
            using (var c3dAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                return GetAlignmentSubEntitiesListByAlignment(ts, c3dAlignment, lStyle, isStationRangeFilter,
                    startStationRange, endStationRange);
            }
        }

        /// <summary>
        ///     Retrieve line alignment sub-entity properties from available resources.
        /// </summary>
        private static void GetAlignmentSubEntityLineProperties(Transaction ts, Alignment c3dAlignment,
            AlignmentSubEntityLine c3dLine, CvxAlignmentSubEntity cvxSubEntityLine, LayoutStyle lStyle)
        {
            // The pass-through point branches below read ParentEntityType,
            // ParentEntityConstraintType and ParentEntityParameterConstraintType, which this
            // method never sets. Their values on the object passed in therefore decide which
            // points are copied.
            cvxSubEntityLine.SubEntityType = CvxUtilities.ConvertAlignmentSubEntityType(c3dLine.SubEntityType);

            //
            // Populate all common alignment properties
            // Do these first before we populate any entity specific properties
            // -------------------------------------
            cvxSubEntityLine.StartStation = c3dLine.StartStation;
            cvxSubEntityLine.EndStation = c3dLine.EndStation;
            cvxSubEntityLine.FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(
                ts, c3dAlignment, c3dLine.StartStation,
                lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxSubEntityLine.FormattedEndStationString =
                CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts,
                    c3dAlignment, c3dLine.EndStation,
                    lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxSubEntityLine.StartPoint = c3dLine.StartPoint;
            cvxSubEntityLine.EndPoint = c3dLine.EndPoint;
            cvxSubEntityLine.Length = c3dLine.Length;
            cvxSubEntityLine.CurveGroupEntityIndex = c3dLine.CurveGroupIndex;
            cvxSubEntityLine.CurveGroupSubEntityIndex = c3dLine.CurveGroupSubEntityIndex;
            // A line has no curvature, so its radius is marked infinite and its turning direction
            // None, unlike the signed radii of arcs and spirals.
            cvxSubEntityLine.Radius = double.PositiveInfinity;
            cvxSubEntityLine.Clockwise = CvxSubEntityIsClockwise.None;
            cvxSubEntityLine.MidPoint = c3dLine.MidPoint;

            try
            {
                // A line keeps one bearing, so the same direction serves as start and end. If
                // Direction throws, neither property is assigned.
                cvxSubEntityLine.StartDirection = cvxSubEntityLine.EndDirection = c3dLine.Direction;
            }
            catch
            {
                // Sometimes CIVIL 3D doesn't have a start & finish direction for alignment sub-entity, suppress those errors.
            }

            // For a plain line entity the parameter constraint decides which points to read: both
            // for two-point lines, none for best-fit, and one chosen by the float side for
            // through-point and length lines.
            if (cvxSubEntityLine.ParentEntityType == CvxAlignmentEntityType.Line)
                switch (cvxSubEntityLine.ParentEntityParameterConstraintType)
                {
                    case CvxAlignmentEntityParameterConstraintType.LineConstraint_BestFit:
                        break;

                    case CvxAlignmentEntityParameterConstraintType.LineConstraint_TwoPoints:
                        try
                        {
                            cvxSubEntityLine.PassThroughPoint1 = c3dLine.PassThroughPoint1;
                        }
                        catch (InvalidOperationException)
                        {
                            // When simple line alignment the c3dLine.PassThroughPoint1 throws an exception catching those here.
                        }

                        try
                        {
                            cvxSubEntityLine.PassThroughPoint2 = c3dLine.PassThroughPoint2;
                        }
                        catch (InvalidOperationException)
                        {
                            // When simple line alignment the c3dLine.PassThroughPoint2 throws an exception catching those here.
                        }


                        break;

                    case CvxAlignmentEntityParameterConstraintType.LineConstraint_ThroughPoint:
                    case CvxAlignmentEntityParameterConstraintType.LineConstraint_Length:
                        // A line floating on the previous entity reads its second pass-through
                        // point, and one floating on the next reads its first. Any other
                        // constraint type reads neither.
                        if (cvxSubEntityLine.ParentEntityConstraintType == CvxAlignmentEntityConstraintType.FloatOnPrev)
                            try
                            {
                                cvxSubEntityLine.PassThroughPoint2 = c3dLine.PassThroughPoint2;
                            }
                            catch (InvalidOperationException)
                            {
                                // Pass-through point not available, suppress.
                            }

                        if (cvxSubEntityLine.ParentEntityConstraintType == CvxAlignmentEntityConstraintType.FloatOnNext)
                            try
                            {
                                cvxSubEntityLine.PassThroughPoint1 = c3dLine.PassThroughPoint1;
                            }
                            catch (InvalidOperationException)
                            {
                                // Pass-through point not available, suppress.
                            }

                        break;
                }
            else
                switch (cvxSubEntityLine.ParentEntityType)
                {
                    // For combined parent entities the line's position decides: after a spiral
                    // (SpiralLine) it reads point 2, before one (LineSpiral) point 1, and between
                    // two spirals nothing.
                    case CvxAlignmentEntityType.LineSpiral:
                        try
                        {
                            cvxSubEntityLine.PassThroughPoint1 = c3dLine.PassThroughPoint1;
                        }
                        catch (InvalidOperationException)
                        {
                            // When simple line alignment the c3dLine.PassThroughPoint1 throws an exception catching those here.
                        }

                        break;

                    case CvxAlignmentEntityType.SpiralLine:
                        try
                        {
                            cvxSubEntityLine.PassThroughPoint2 = c3dLine.PassThroughPoint2;
                        }
                        catch (InvalidOperationException)
                        {
                            // When simple line alignment the c3dLine.PassThroughPoint2 throws an exception catching those here.
                        }

                        break;

                    case CvxAlignmentEntityType.SpiralLineSpiral:
                        break;
                }

            // Design checks run last, once every property has been filled in; the returned
            // collection replaces the existing violations.
            cvxSubEntityLine.Violations =
                GetAlignmentSubEntityLineDesignChecks(c3dLine, cvxSubEntityLine.Violations.ToList());
        }

        /// <summary>
        /// Copies a spiral sub-entity's stations, points and spiral parameters onto the target
        /// object. The parent entity is passed because both the turning direction and the radius
        /// signs depend on whether the spiral floats on the next entity.
        /// </summary>
        private static void GetAlignmentSubEntitySpiralProperties(Transaction ts, Alignment c3dAlignment,
            AlignmentEntity c3dEntity, AlignmentSubEntitySpiral c3dSpiral, CvxAlignmentSubEntity cvxSubEntitySpiral,
            LayoutStyle lStyle)
        {
            cvxSubEntitySpiral.SubEntityType = CvxUtilities.ConvertAlignmentSubEntityType(c3dSpiral.SubEntityType);

            //
            // Populate all common alignment properties
            // Do these first before we populate any entity specific properties
            // -------------------------------------
            cvxSubEntitySpiral.StartStation = c3dSpiral.StartStation;
            cvxSubEntitySpiral.EndStation = c3dSpiral.EndStation;
            cvxSubEntitySpiral.FormattedStartStationString =
                CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts,
                    c3dAlignment, c3dSpiral.StartStation,
                    lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxSubEntitySpiral.FormattedEndStationString =
                CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts,
                    c3dAlignment, c3dSpiral.EndStation,
                    lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxSubEntitySpiral.StartPoint = c3dSpiral.StartPoint;
            cvxSubEntitySpiral.EndPoint = c3dSpiral.EndPoint;
            cvxSubEntitySpiral.Length = c3dSpiral.Length;
            cvxSubEntitySpiral.CurveGroupEntityIndex = c3dSpiral.CurveGroupIndex;
            cvxSubEntitySpiral.CurveGroupSubEntityIndex = c3dSpiral.CurveGroupSubEntityIndex;
            // A spiral has no single radius, so Radius is NaN; the entry and exit radii are set
            // further down as signed values.
            cvxSubEntitySpiral.Radius = double.NaN;
            cvxSubEntitySpiral.Clockwise = GetSpiralSubEntityClockwiseParameter(c3dEntity, c3dSpiral);
            //[Unique]
            cvxSubEntitySpiral.A = c3dSpiral.A;
            //[Unique]
            cvxSubEntitySpiral.Compound = c3dSpiral.Compound
                ? CvxAlignmentSubEntityCompoundType.Yes
                : CvxAlignmentSubEntityCompoundType.No;
            //[Unique]
            cvxSubEntitySpiral.SpiralCurveType =
                CvxUtilities.ConvertAlignmentSpiralCurveType(c3dSpiral.CurveType);
            //[Unique]
            cvxSubEntitySpiral.DeltaAngle = c3dSpiral.Delta;
            //[Unique]
            cvxSubEntitySpiral.EndDirection = c3dSpiral.EndDirection;
            //[Unique]
            cvxSubEntitySpiral.K = c3dSpiral.K;
            //[Unique]
            cvxSubEntitySpiral.LongTan = c3dSpiral.LongTangent;
            //[Unique]
            cvxSubEntitySpiral.P = c3dSpiral.P;
            //[Unique]
            cvxSubEntitySpiral.RadialPoint = c3dSpiral.RadialPoint;
            //[Unique]
            cvxSubEntitySpiral.ShortTan = c3dSpiral.ShortTangent;
            //[Unique]
            cvxSubEntitySpiral.PI_IncludedAngle = c3dSpiral.SPIAngle;
            //[Unique]
            cvxSubEntitySpiral.PI_Point = c3dSpiral.SPIPoint;
            //[Unique]
            cvxSubEntitySpiral.PI_Station = c3dSpiral.SPIStation;
            //[Unique]
            cvxSubEntitySpiral.SpiralDefinition =
                CvxUtilities.ConvertAlignmentSpiralType(c3dSpiral.SpiralDefinition);
            //[Unique]
            cvxSubEntitySpiral.StartDirection = c3dSpiral.StartDirection;
            //[Unique]
            cvxSubEntitySpiral.TotalX = c3dSpiral.TotalX;
            //[Unique]
            cvxSubEntitySpiral.TotalY = c3dSpiral.TotalY;
            //
            // Custom code for spiral in/out in right computed handedness
            var radiusIn = double.NaN;
            var radiusOut = double.NaN;
            // Uses the same sign rule as the Clockwise value assigned above, so a spiral marked No
            // always carries negated finite radii.
            GetSpiralRadiusInOutAsSignedValues(c3dEntity, c3dSpiral, ref radiusIn, ref radiusOut);
            cvxSubEntitySpiral.RadiusIn = radiusIn;
            cvxSubEntitySpiral.RadiusOut = radiusOut;

            // As for lines, the design checks run after all properties are set and their result
            // replaces the violations.
            cvxSubEntitySpiral.Violations =
                GetAlignmentSubEntitySpiralDesignChecks(c3dSpiral, cvxSubEntitySpiral.Violations.ToList());
        }

        /// <summary>
        /// Copies an arc sub-entity's stations, points and curve values onto the target object. It
        /// derives a degree of curvature from the caller's unit arc length and reads the PI values
        /// only where Civil 3D supplies them.
        /// </summary>
        private static void GetAlignmentSubEntityArcProperties(Transaction ts, Alignment c3dAlignment,
            AlignmentSubEntityArc c3dArc, CvxAlignmentSubEntity cvxSubEntityArc, LayoutStyle lStyle,
            double unitArcLength)
        {
            cvxSubEntityArc.SubEntityType = CvxUtilities.ConvertAlignmentSubEntityType(c3dArc.SubEntityType);

            //
            // Populate all common alignment properties
            // Do these first before we populate any entity specific properties
            // -------------------------------------
            cvxSubEntityArc.StartStation = c3dArc.StartStation;
            cvxSubEntityArc.FormattedStartStationString =
                CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts,
                    c3dAlignment, c3dArc.StartStation,
                    lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxSubEntityArc.EndStation = c3dArc.EndStation;
            cvxSubEntityArc.FormattedEndStationString =
                CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, c3dAlignment, c3dArc.EndStation,
                    lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            cvxSubEntityArc.StartPoint = c3dArc.StartPoint;
            cvxSubEntityArc.EndPoint = c3dArc.EndPoint;
            cvxSubEntityArc.Length = c3dArc.Length;
            cvxSubEntityArc.CurveGroupEntityIndex = c3dArc.CurveGroupIndex;
            cvxSubEntityArc.CurveGroupSubEntityIndex = c3dArc.CurveGroupSubEntityIndex;
            // Clockwise arcs keep a positive radius and counterclockwise arcs a negative one,
            // matching the signed spiral radii.
            cvxSubEntityArc.Radius = c3dArc.Clockwise ? c3dArc.Radius : -c3dArc.Radius;
            cvxSubEntityArc.Clockwise = c3dArc.Clockwise ? CvxSubEntityIsClockwise.Yes : CvxSubEntityIsClockwise.No;
            cvxSubEntityArc.StartDirection = c3dArc.StartDirection;
            cvxSubEntityArc.EndDirection = c3dArc.EndDirection;
            cvxSubEntityArc.CenterPoint = c3dArc.CenterPoint;

            cvxSubEntityArc.ChordLength = c3dArc.ChordLength;
            cvxSubEntityArc.ExternalSecant = c3dArc.ExternalSecant;
            cvxSubEntityArc.ExternalTangent = c3dArc.ExternalTangent;
            cvxSubEntityArc.MidOrdinate = c3dArc.MidOrdinate;
            cvxSubEntityArc.DeltaAngle = c3dArc.Delta;

            // Full circle circumference for this radius. Example: radius 100 gives 628.32, and
            // with a unit arc length of 100 the degree of curvature below is 100 × 360 / 628.32 ≈
            // 57.30.
            var tmpC3dArcLength = c3dArc.Radius * Math.PI * 2;
            // Degree of curvature computed from the given unit arc length rather than a fixed
            // arc length, so any unit and arc length is supported.
            cvxSubEntityArc.DegreeOfCurvature = unitArcLength * 360 / tmpC3dArcLength;

            // Deflection angle and chord direction are only read when the arc has a chord length.
            if (c3dArc.ChordLength > 0)
            {
                cvxSubEntityArc.PI_IncludedAngle = c3dArc.DeflectedAngle;
                cvxSubEntityArc.ChordDirection = c3dArc.ChordDirection;
            }

            try
            {
                // If PIPoint throws, neither PI value is assigned, since PIStation is read only
                // after PIPoint succeeds.
                cvxSubEntityArc.PI_Point = c3dArc.PIPoint;
                cvxSubEntityArc.PI_Station = c3dArc.PIStation;
            }
            catch
            {
                // Suppress this error, sometimes Civil 3D will kick out a Autodesk.Civil.InvalidArgumentException in the case of a "PI Skip" (PI ignored) causing C3D to transit from a curved to straight segment
            }

            GetArcSubEntityPassthroughPointProperties(c3dArc, ref cvxSubEntityArc);

            // Runs after the pass-through points have been set and receives the layout style along
            // with the arc, as in the arc matching for PI lists.
            cvxSubEntityArc.Violations =
                GetAlignmentSubEntityArcDesignChecks(c3dArc, cvxSubEntityArc.Violations.ToList(), lStyle);
        }
    }
}

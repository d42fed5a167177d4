/*
 * Samples a pressure pipe run along its alignment into records ordered by station, each holding
 * coordinates, a formatted station, pipe elevations, slope and part details, and optionally the
 * elevation of a ground profile at that station. It also finds the alignment that a part's pipe
 * run follows, lists pressure pipe, fitting and appurtenance styles, checks types and object ids
 * against the pressure part classes, and reads property sets into CvxPropertySet lists. Public
 * entry points that take no transaction open a read transaction on the active document and pass it
 * to private helpers; entry points that take a Transaction rely on the caller to own it. No state
 * is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using DBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// .NET API methods for the Pressure Pipe Profile Schematics plugin.
    /// </summary>
    internal static partial class NetApi
    {
        // ::::::::::::::::::::::::::::::::::::::::::
        // PRESSURE PIPE RUN
        // ::::::::::::::::::::::::::::::::::::::::::
        internal static List<CvxPressurePipeRunSample> GetPressurePipeRunSamplePoints(
            string pipeRunName, ObjectId alignmentId, ObjectId profileId, ObjectId surfaceProfileId,
            ObjectId comparedId, List<ObjectId> pipeRunPartIds, List<CvxPressurePipeRunSegment> pipeSegments, LayoutStyle lStyle)
        {
            // Samples are added in part order and re-sorted by station only at the end, so the
            // order of pipeRunPartIds does not decide the output order.
            List<CvxPressurePipeRunSample> samples = new List<CvxPressurePipeRunSample>();

            // Both the alignment and the profile id must be valid, otherwise an empty list comes
            // back before any transaction is opened.
            if (!IsValidObjectId(alignmentId))
            {
                return samples;
            }

            if (!IsValidObjectId(profileId))
            {
                return samples;
            }

            // The transaction is never committed; everything below only reads, so ending it undoes
            // nothing.
            Document cadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database cadDB = cadDoc.Database;
            using (Transaction ts = cadDB.TransactionManager.StartTransaction())
            {


                using (Alignment alignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
                {
                    // segCount starts at -1 so the first increment makes it the 0-based index of
                    // the current part id, which the final-sample test below compares with the
                    // last index.
                    int segCount = -1;
                    foreach (ObjectId ptId in pipeRunPartIds)
                    {
                        segCount += 1;
                        // The "as" cast gives null for an id that is not a pressure part, and such
                        // ids add no samples.
                        using (PressurePart pressurePart = ts.GetObject(ptId, OpenMode.ForRead) as PressurePart)
                        {
                            if (pressurePart != null)
                            {
                                // Pipes are sampled at intervals along each of their segments;
                                // every other part gives at most one sample at its insertion
                                // point.
                                if (pressurePart.PartDomain == PressurePartDomainType.Pipe)
                                {
                                    //we know this is a Pipe
                                    double pcr = ((PressurePipe)pressurePart).IsCurve
                                                    ? ((PressurePipe)pressurePart).HorizontalRadius
                                                    : Double.NaN;
                                    // pvv picks the lower arc of the vertical circle when true and
                                    // the upper arc when false, and it also flips the sign of the
                                    // reported vertical radius.
                                    bool pvv = ((PressurePipe)pressurePart).IsVerticalSag; //used variable for IsVerticalValueSag, a naming convention I so dislike
                                    // rowCount is the 0-based index into pipeSegments and restarts
                                    // for each part.
                                    int rowCount = -1;

                                    // Every segment is scanned for every pipe, and only segments
                                    // whose PipeId equals the current part id yield samples, so a
                                    // pipe split into several segments gives samples for each of
                                    // them.
                                    foreach (CvxPressurePipeRunSegment pipeSegment in pipeSegments)
                                    {
                                        rowCount += 1;
                                        double pvr = pipeSegment.VerticalRadius;
                                        //interate over the pipeSegments to get the 
                                        //2D slope, elevation and bearing info
                                        if (ptId == pipeSegment.PipeId)
                                        {
                                            //evaluate for what intervals to sample
                                            bool doFinalSample = (rowCount == pipeSegments.Count - 1 && segCount == pipeRunPartIds.Count - 1);
                                            // doFinalSample is true only for the last entry of
                                            // pipeSegments while the last part id is being
                                            // processed, and it is passed to the range helper with
                                            // the segment's start and end stations and the style
                                            // interval.
                                            List<double> stations = CvxAlignmentExtensions.GetIntervalStationRange(pipeSegment.StartStation, pipeSegment.EndStation, lStyle.PressurePipeRunInterval, doFinalSample).ToList();
                                            foreach (double sta in stations)
                                            {
                                                //query the alignment profile and pipe run info for data
                                                double staCoordX = Double.NaN;
                                                double staCoordY = Double.NaN;
                                                // These NaN defaults survive for a station outside
                                                // the alignment's range, so such samples carry NaN
                                                // coordinates and bearing.
                                                double staBearing = Double.NaN;

                                                //Query the alignment for x, y and bearing when station lies between the start and end stations
                                                if (sta > alignment.StartingStation && sta < alignment.EndingStation)
                                                {
                                                    //non extrapolation
                                                    alignment.PointLocation(sta, 0, 0, ref staCoordX, ref staCoordY, ref staBearing);
                                                }

                                                // The strict comparison above leaves out stations
                                                // that sit on the alignment ends, so these two
                                                // checks fill them in within the utility's
                                                // tolerance; the bearing comes from the pipe's own
                                                // start direction rather than from the alignment.
                                                if (CvxUtilities.IsDifferenceMinimal(sta, alignment.StartingStation))
                                                {
                                                    //assign the start point coordinates and bearing
                                                    staCoordX = alignment.StartPoint.X;
                                                    staCoordY = alignment.StartPoint.Y;
                                                    staBearing = ((PressurePipe)pressurePart).StartDir;
                                                }

                                                // This check runs after the start check, so a
                                                // station that matches both ends ends up with the
                                                // end point and the pipe's EndDir.
                                                if (CvxUtilities.IsDifferenceMinimal(sta, alignment.EndingStation))
                                                {
                                                    //assign the end point coordinates and bearing
                                                    staCoordX = alignment.EndPoint.X;
                                                    staCoordY = alignment.EndPoint.Y;
                                                    staBearing = ((PressurePipe)pressurePart).EndDir;
                                                }

                                                //station string
                                                string staString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, alignment, sta, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);

                                                // elevation
                                                double pipeCenterEl = Double.NaN;
                                                double staOuterEl = Double.NaN;
                                                double staInnerEl = Double.NaN;
                                                // The segment slope is kept for straight pipes and
                                                // replaced by the tangent slope of the arc for
                                                // curved ones.
                                                double staSlope = pipeSegment.Slope;

                                                //attempting to calc
                                                if (pipeSegment.Length > 0)
                                                {
                                                    // A NaN vertical radius marks a pipe with no
                                                    // vertical curve, so the elevation is interpolated
                                                    // linearly between the segment's end elevations; a
                                                    // zero Length skips both paths and leaves all
                                                    // elevations NaN.
                                                    if (Double.IsNaN(pvr))
                                                    {
                                                        //no vertical curve
                                                        double staRate = (pipeSegment.StartCenterlineElevation - pipeSegment.EndCenterlineElevation) / pipeSegment.Length;
                                                        // Example: start station 0 at elevation 100, end
                                                        // elevation 98, length 20, station 10 gives rate
                                                        // (100 - 98) / 20 = 0.1, delta (0 - 10) * 0.1 = -1,
                                                        // and elevation 99.
                                                        double deltaEl = (pipeSegment.StartStation - sta) * staRate;
                                                        pipeCenterEl = pipeSegment.StartCenterlineElevation + deltaEl;
                                                    }
                                                    else
                                                    {
                                                        //Vertical Curved Pipes
                                                        //Use triginometry to compute the intersection on circle where a pipe CL can exist
                                                        //The CL will always intersect between the start and end stations as these are perpendicular (ON the Pipe!)
                                                        Point2d chordCenter = getVerticalCurveCenterPoint(pipeSegment.StartStation, pipeSegment.EndStation, pipeSegment.StartCenterlineElevation, pipeSegment.EndCenterlineElevation, pvr, pvv);
                                                        // The pipe centreline lies on a circle of radius pvr
                                                        // around chordCenter, with X as station and Y as
                                                        // elevation, so the vertical offset from the centre
                                                        // is the root of r² - dx².
                                                        double deltaX = chordCenter.X - sta;
                                                        // If the station is more than pvr away from the
                                                        // centre's X, the root is of a negative number and
                                                        // gives NaN, so the elevations stay NaN for that
                                                        // sample.
                                                        double deltaY = Math.Sqrt((pvr * pvr) - (deltaX * deltaX));
                                                        if (pvv)
                                                        {
                                                            // A sag pipe lies on the lower arc, y = cy - dy, and
                                                            // its tangent slope dy/dx is dx / -dy. Example: r
                                                            // 100, centre X 50, station 14 gives dx 36, dy about
                                                            // 93.3, elevation cy - 93.3 and slope about -0.386.
                                                            pipeCenterEl = chordCenter.Y - deltaY;
                                                            staSlope = deltaX / (-deltaY);
                                                        }
                                                        else
                                                        {
                                                            // A crest pipe lies on the upper arc, y = cy + dy,
                                                            // and its tangent slope is dx / dy, the mirror of
                                                            // the sag case.
                                                            pipeCenterEl = chordCenter.Y + deltaY;
                                                            staSlope = deltaX / deltaY;
                                                        }
                                                    }

                                                    //ensure we actually found an elevation
                                                    if (!Double.IsNaN(pipeCenterEl))
                                                    {
                                                        // Crown is the centreline plus the outer radius and
                                                        // invert is the centreline minus the inner radius,
                                                        // so these stay NaN whenever no centreline elevation
                                                        // was found.
                                                        staOuterEl = pipeCenterEl + pipeSegment.OuterPipeRadius;
                                                        staInnerEl = pipeCenterEl - pipeSegment.InnerPipeRadius;
                                                    }
                                                }

                                                //add the distance info
                                                double inverseVerticalRadius = pvr;
                                                // A sag curve is reported with a negative radius and
                                                // a crest curve with a positive one; NaN stays NaN
                                                // for straight pipes.
                                                if (!Double.IsNaN(inverseVerticalRadius) & pvv)
                                                {
                                                    inverseVerticalRadius = -inverseVerticalRadius;
                                                }

                                                // Slope is stored with the opposite sign to
                                                // staSlope, for both the straight and the curved
                                                // case.
                                                CvxPressurePipeRunSample staSample = new CvxPressurePipeRunSample(pipeSegment.PipeId)
                                                {
                                                    PipeRunName = pipeRunName,

                                                    //x-y / coordinates
                                                    Coordinate = new Autodesk.AutoCAD.Geometry.Point2d(staCoordX, staCoordY),

                                                    //station strings
                                                    Station = sta,
                                                    FormattedStationString = staString,

                                                    //vertical sample
                                                    CenterlineElevation = pipeCenterEl,
                                                    CrownElevation = staOuterEl,
                                                    InvertElevation = staInnerEl,
                                                    Slope = -staSlope,

                                                    //alignment sample
                                                    Bearing = staBearing,

                                                    //pipe part info
                                                    PartName = pressurePart.Name,
                                                    PartDomain = (int)pressurePart.PartDomain,
                                                    PartType = (int)pressurePart.PartType,
                                                    IsReferenceObject = pressurePart.IsReferenceSubObject,
                                                    HorizontalRadius = pcr,
                                                    VerticalRadius = inverseVerticalRadius,
                                                };

                                                samples.Add(staSample);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //we know this is Appurtenance or Fitting due to the way the FilterPipeRunPartIds method is constructed
                                    double ptLocStation = Double.NaN;
                                    {
                                        //calculate the alignment station info
                                        double staOffset = 0;
                                        // If StationOffset throws for the part's position, the
                                        // station becomes NaN and the part gives no sample.
                                        try
                                        {
                                            alignment.StationOffset(pressurePart.Position.X, pressurePart.Position.Y, ref ptLocStation, ref staOffset);
                                        }
                                        catch
                                        {
                                            ptLocStation = Double.NaN;
                                        }

                                        // Fitting and appurtenance samples carry only the
                                        // insertion Z as centreline elevation; crown, invert,
                                        // slope, bearing and radii keep their defaults.
                                        if (!Double.IsNaN(ptLocStation))
                                        {
                                            string staString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(ts, alignment, ptLocStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);

                                            //add the distance info
                                            CvxPressurePipeRunSample staSample = new CvxPressurePipeRunSample(ptId)
                                            {
                                                PipeRunName = pipeRunName,

                                                //x-y / coordinates
                                                Coordinate = new Autodesk.AutoCAD.Geometry.Point2d(pressurePart.Position.X, pressurePart.Position.Y),

                                                //station strings
                                                Station = ptLocStation,
                                                FormattedStationString = staString,

                                                //vertical sample
                                                CenterlineElevation = pressurePart.Position.Z,

                                                //pipe part info
                                                PartDomain = (int)pressurePart.PartDomain,
                                                PartType = (int)pressurePart.PartType,
                                                PartName = pressurePart.Name,
                                                IsReferenceObject = pressurePart.IsReferenceSubObject,

                                            };

                                            samples.Add(staSample);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //add the compared alignment
                AddComparedObjectToPressurePipeRunSamplesList(ts, comparedId, samples);

                //do the surface profile if done
                if (IsValidObjectId(surfaceProfileId))
                {
                    // The surface profile pass runs after the compared object is added, so those
                    // samples get a ground elevation as well.
                    using (Profile profile = ts.GetObject(surfaceProfileId, OpenMode.ForRead) as Profile)
                    {
                        if (profile is not null)
                        {
                            string profileName = profile.Name;

                            // Every sample gets the profile name, even when no elevation can be
                            // read at its station.
                            foreach (CvxPressurePipeRunSample elSample in samples)
                            {
                                // "station elevation"
                                double profileZ = Double.NaN;
                                // ElevationAt can throw, for example at a station outside the
                                // profile's range; the exception is swallowed and the sample keeps
                                // NaN.
                                try { profileZ = profile.ElevationAt(elSample.Station); } catch { }
                                elSample.SurfaceProfileName = profileName;
                                elSample.SurfaceProfileZ = profileZ;
                            }
                        }
                    }
                }
            }

            //sort the station samples
            return samples.OrderBy(x => x.Station).ToList();
        }


        /// <summary>
        /// Finds the first pipe run in the part's network that contains the part and has a valid
        /// alignment, and returns true with that alignment id; otherwise it returns false with
        /// ObjectId.Null.
        /// </summary>
        internal static bool GetAlignmentIdFromPressurePipeRunByPartId(ObjectId pressurePartId, out ObjectId alignmentId)
        {
            bool isOk = false;
            // The out value is set before any early return so callers always receive ObjectId.Null
            // on failure.
            alignmentId = ObjectId.Null;

            if (!IsValidObjectId(pressurePartId))
            {
                return isOk;
            }

            Document cadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database cadDB = cadDoc.Database;
            using (Transaction ts = cadDB.TransactionManager.StartTransaction())
            {
                using (PressurePart pressurePart = ts.GetObject(pressurePartId, OpenMode.ForRead) as PressurePart)
                {
                    // The network is reached through the part's NetworkId, so only runs of the
                    // part's own network are searched.
                    using (PressurePipeNetwork pressureNetwork = ts.GetObject(pressurePart.NetworkId, OpenMode.ForRead) as PressurePipeNetwork)
                    {
                        // A network with no pipe runs cannot supply an alignment, so the method
                        // returns false at once.
                        if (!pressureNetwork.HasPipeRun)
                        {
                            return isOk;
                        }

                        //cycle and query each run for alignment ids
                        foreach (PressurePipeRun pressureRun in pressureNetwork.PipeRuns)
                        {
                            // Each run is matched by membership: the part id is compared with
                            // every id in the run's part list.
                            using (ObjectIdCollection idCollect = pressureRun.GetPartIds())
                            {
                                foreach (var part in idCollect)
                                {
                                    if ((ObjectId)part == pressurePartId)
                                    {
                                        // A run that holds the part but has no valid alignment
                                        // does not end the search; later runs are still checked.
                                        if (IsValidObjectId(pressureRun.AlignmentId))
                                        {
                                            alignmentId = pressureRun.AlignmentId;
                                            isOk = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            //return on success
                            if (isOk)
                            {
                                // This leaves the run loop once a match is found, so the first
                                // matching run in PipeRuns order wins.
                                break;
                            }
                        }
                    }
                }
            }

            return isOk;
        }

        // ::::::::::::::::::::::::::::::::::::::::::
        // PRESSURE PIPE STYLES
        // ::::::::::::::::::::::::::::::::::::::::::
        internal static List<KeyValuePair<ObjectId, string>> GetPressurePipeStylesList(Transaction ts, bool doSort)
        {
            // Returns id and name pairs for every style in the drawing's pressure pipe style
            // collection that opens as a PressurePipeStyle, read in the caller's transaction.
            List<KeyValuePair<ObjectId, string>> styles = new List<KeyValuePair<ObjectId, string>>();

            //find c3d crap
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            // With no active Civil document there is no style collection, so an empty list comes
            // back.
            if (civilDoc == null)
            {
                return styles;
            }

            using (PressurePipeStyleCollection stCollect = civilDoc.Styles.GetPressurePipeStyles())
            {
                foreach (ObjectId id in stCollect)
                {
                    // Invalid ids and objects that do not cast to the style type are skipped
                    // rather than raising an error.
                    if (IsValidObjectId(id))
                    {
                        using (PressurePipeStyle style = ts.GetObject(id, OpenMode.ForRead) as PressurePipeStyle)
                        {
                            if (style != null)
                            {
                                styles.Add(new KeyValuePair<ObjectId, string>(id, style.Name));
                            }
                        }
                    }
                }

                // Sorting is optional and uses the shared name comparison; without it the
                // collection's own order is kept.
                if (doSort)
                {
                    styles.Sort(sortByObjectStyleName);
                }
            }

            return styles;
        }

        /// <summary>
        /// Same pattern as the pipe style list, applied to the pressure fitting style collection.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetPressureFittingStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> styles = new List<KeyValuePair<ObjectId, string>>();

            //find c3d crap
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return styles;
            }

            using (PressureFittingStyleCollection stCollect = civilDoc.Styles.GetPressureFittingStyles())
            {
                foreach (ObjectId id in stCollect)
                {
                    if (IsValidObjectId(id))
                    {
                        using (PressureFittingStyle style = ts.GetObject(id, OpenMode.ForRead) as PressureFittingStyle)
                        {
                            if (style != null)
                            {
                                styles.Add(new KeyValuePair<ObjectId, string>(id, style.Name));
                            }
                        }
                    }
                }

                if (doSort)
                {
                    styles.Sort(sortByObjectStyleName);
                }
            }

            return styles;
        }

        /// <summary>
        /// Same pattern as the pipe style list, applied to the pressure appurtenance style
        /// collection.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetPressureAppurtenanceStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> styles = new List<KeyValuePair<ObjectId, string>>();

            //find c3d crap
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return styles;
            }

            using (PressureAppurtenanceStyleCollection stCollect = civilDoc.Styles.GetPressureAppurtenanceStyles())
            {
                foreach (ObjectId id in stCollect)
                {
                    if (IsValidObjectId(id))
                    {
                        using (PressureAppurtenanceStyle style = ts.GetObject(id, OpenMode.ForRead) as PressureAppurtenanceStyle)
                        {
                            if (style != null)
                            {
                                styles.Add(new KeyValuePair<ObjectId, string>(id, style.Name));
                            }
                        }
                    }
                }

                if (doSort)
                {
                    styles.Sort(sortByObjectStyleName);
                }
            }

            return styles;
        }

        // ::::::::::::::::::::::::::::::::::::::::::
        // PRESSURE PIPE RUN
        // ::::::::::::::::::::::::::::::::::::::::::
        internal static bool IsPressurePartType(Type type)
        {
            // Exact type equality, so a subclass of these types does not match; PressurePipeRun is
            // accepted here as well as the three part types.
            return type == typeof(PressurePipe)
                    || type == typeof(PressureFitting)
                    || type == typeof(PressureAppurtenance)
                    || type == typeof(PressurePipeRun);
        }

        internal static bool IsPressurePartId(ObjectId partId)
        {
            // Compares the runtime class stored in the id with the three part classes, which works
            // without opening the object; pipe runs are not matched here.
            return partId.ObjectClass == RXObject.GetClass(typeof(PressurePipe))
                    || partId.ObjectClass == RXObject.GetClass(typeof(PressureFitting))
                    || partId.ObjectClass == RXObject.GetClass(typeof(PressureAppurtenance));
        }

        // ::::::::::::::::::::::::::::::::::::::::::
        // PROPERTY SETS
        // ::::::::::::::::::::::::::::::::::::::::::
        private static int getPropertySetCount(Transaction ts, DBObject entity)
        {
            // Any exception from the property data service leaves the count at 0.
            int count = 0;
            try
            {
                count = PropertyDataServices.GetPropertySets(entity).Count;
            }
            catch { }
            return count;
        }

        internal static List<CvxPropertySet> GetPropertySetsByObjectId(ObjectId objectId, LayoutStyle lStyle, bool excludeHiddenDefs)
        {
            // Opens its own read transaction on the active document and delegates to the
            // transaction overload; the list is built before the transaction ends.
            List<CvxPropertySet> sets = new List<CvxPropertySet>();
            Document cadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database cadDB = cadDoc.Database;
            using (Transaction ts = cadDB.TransactionManager.StartTransaction())
            {
                sets = GetPropertySetsByObjectId(ts, objectId, lStyle, excludeHiddenDefs);
            }
            return sets;
        }

        internal static List<CvxPropertySet> GetPropertySetsByObjectId(Transaction ts, ObjectId objectId, LayoutStyle lStyle, bool excludeHiddenDefs)
        {
            List<CvxPropertySet> sets = new List<CvxPropertySet>();
            // An invalid id gives an empty list without opening anything.
            if (!IsValidObjectId(objectId))
            {
                return sets;
            }

            // The object is opened for read in the caller's transaction; a null result also gives
            // an empty list.
            using (DBObject entity = ts.GetObject(objectId, OpenMode.ForRead))
            {
                if (entity is not null)
                    sets = getPropertySetsByEntity(ts, entity, lStyle, excludeHiddenDefs);
            }

            //finish
            return sets;
        }

        private static List<CvxPropertySet> getPropertySetsByEntity(Transaction ts, DBObject entity, LayoutStyle lStyle, bool excludeHiddenDefs)
        {
            // Builds one CvxPropertySet per property set attached to the entity, filtered by
            // definition visibility and by having at least one property, sorted by name.
            List<CvxPropertySet> sets = new List<CvxPropertySet>();

            //get the set id collection
            ObjectIdCollection setIds = new ObjectIdCollection();

            // If the property data service throws, setIds stays the empty collection created above
            // and the result is an empty list.
            try
            {
                setIds = PropertyDataServices.GetPropertySets(entity);
            }
            catch { }

            //query the property set data for each member of the collection
            foreach (ObjectId setId in setIds)
            {
                if (IsValidObjectId(setId))
                {
                    using (PropertySet pSet = ts.GetObject(setId, OpenMode.ForRead) as PropertySet)
                    {
                        if (pSet is not null)
                        {
                            // Visibility is read from the set's definition; an unreadable
                            // definition counts as hidden.
                            bool doInclude = getPropertySetDefinitionVisibility(ts, pSet.PropertySetDefinition);
                            // This call opens its own transaction on the active document, which
                            // nests inside the caller's transaction.
                            bool isWriteable = GetPropertySetDefinitionIsWriteable(pSet.PropertySetDefinition);

                            // Visible definitions are always included; hidden ones are included
                            // only when excludeHiddenDefs is false.
                            if (doInclude || (!doInclude && !excludeHiddenDefs))
                            {
                                List<CvxPropertySetProperty> props = getPropertySetProperties(ts, pSet, lStyle);
                                // Sets whose property list comes back empty are left out entirely.
                                if (props.Count > 0)
                                {
                                    string propSetDesc = getPropertySetDefinitionDescription(ts, pSet.PropertySetDefinition, lStyle);

                                    //class instantiation
                                    sets.Add(new CvxPropertySet(pSet.PropertySetDefinitionName, pSet.Id, pSet.PropertySetDefinition)
                                    {
                                        Description = propSetDesc,
                                        Properties = props,
                                        IsVisible = doInclude,
                                        IsWriteable = isWriteable
                                    });
                                }
                            }
                        }
                    }
                }
            }

            // The id collection is disposed once the loop has finished reading it.
            setIds.Dispose();

            //sort the list : note that LINQ gets around "Comparison source value null" error whereby "Value" somehow becomes null different ways in C#
            return sets.OrderBy(x => x.Name).ToList();
        }

        private static string getPropertySetDefinitionDescription(Transaction ts, ObjectId pSetDefId, LayoutStyle lStyle)
        {
            // The style's "none" label is returned when the definition id is invalid or does not
            // open as a PropertySetDefinition.
            string desc = lStyle.GenericLabelNone;
            if (!IsValidObjectId(pSetDefId))
            {
                return desc;
            }

            using (PropertySetDefinition pSet = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (pSet is not null)
                {
                    //possibly the simplest question a dbobject can be asked https://knowledge.autodesk.com/search-result/caas/CloudHelp/cloudhelp/2019/ENU/OARX-ManagedRefGuide/distrib/OARX-ManagedRefGuide_Url/Autodesk_AutoCAD_DatabaseServices_DBObject_Description_P.htm
                    desc = SanitizeDescriptionValue(pSet.Description, lStyle);
                }
            }

            return desc;
        }

        private static bool getPropertySetDefinitionVisibility(Transaction ts, ObjectId pSetDefId)
        {
            // Defaults to hidden, so a missing or invalid definition is excluded when hidden
            // definitions are filtered out.
            bool doInclude = false;
            if (!IsValidObjectId(pSetDefId))
            {
                return doInclude;
            }

            using (PropertySetDefinition pSet = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (pSet is not null)
                {
                    doInclude = pSet.IsVisible;
                }
            }

            return doInclude;
        }

        internal static bool GetPropertySetDefinitionIsWriteable(ObjectId pSetDefId)
        {
            // Returns false for an invalid id or an object that is not a property set definition;
            // otherwise it reads the definition's flag in its own read transaction.
            bool isWriteable = false;
            if (!IsValidObjectId(pSetDefId))
            {
                return isWriteable;
            }
            Document cadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database cadDB = cadDoc.Database;
            using (Transaction ts = cadDB.TransactionManager.StartTransaction())
            {
                using (PropertySetDefinition pSet = ts.GetObject(pSetDefId, OpenMode.ForRead) as PropertySetDefinition)
                {
                    if (pSet is not null)
                    {
                        isWriteable = pSet.IsWriteable;
                    }
                }
            }

            return isWriteable;
        }

        private static List<CvxPropertySetProperty> getPropertySetProperties(Transaction ts, PropertySet c3dpSet, LayoutStyle lStyle)
        {
            // Returns the set's properties as read through its definition, or an empty list if the
            // definition id is invalid or does not open.
            List<CvxPropertySetProperty> props = new List<CvxPropertySetProperty>();

            //read the pdatasets
            ObjectId blDefId = c3dpSet.PropertySetDefinition;
            if (!IsValidObjectId(blDefId))
            {
                return props;
            }

            using (PropertySetDefinition c3dpSetDef = ts.GetObject(blDefId, OpenMode.ForRead) as PropertySetDefinition)
            {
                if (c3dpSetDef is not null)
                {
                    // Properties with a positive DisplayOrder come first in ascending order, then
                    // those with DisplayOrder 0 by name, so orders 2, 1, 0 "B", 0 "A" come out as
                    // 1, 2, "A", "B"; negative orders belong to neither group and are not added.
                    List<CvxPropertySetProperty> propertyList = getPropertySetDefinitionDetails(ts, c3dpSetDef, c3dpSet, lStyle);

                    //add them by order of position, then alphabet
                    props.AddRange(propertyList.Where(x => x.DisplayOrder > 0).OrderBy(x => x.DisplayOrder));
                    props.AddRange(propertyList.Where(x => x.DisplayOrder == 0).OrderBy(x => x.Name));
                }
            }
            return props;
        }

        private static int getPropertySetDefinitionPropertyCount(Transaction ts, PropertySetDefinition c3dpSetDef)
        {
            // Counts only the definitions marked visible, so a definition whose properties are all
            // hidden gives 0.
            int count = 0;
            foreach (PropertyDefinition C3DPropDef in c3dpSetDef.Definitions)
            {
                if (C3DPropDef.IsVisible)
                {
                    count += 1;
                }
            }
            return count;
        }
    }
}

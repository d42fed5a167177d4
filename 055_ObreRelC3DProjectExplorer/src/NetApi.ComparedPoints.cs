/*
 * Fills the compared-object fields of four kinds of item lists (alignment station samples,
 * corridor line points, COGO points and site feature line points) by measuring each item against
 * one object chosen by id. Each entry method first runs InitializeComparedProperties on every
 * item. If the id passes IsValidObjectId, the method opens it read-only in the caller's
 * transaction as a surface and, for most lists, also as an alignment, a profile and a feature
 * line; only the cast that succeeds writes values. The private helpers wrap Civil 3D station,
 * elevation and location calls so that any exception becomes NaN, and callers test for NaN before
 * writing station strings and derived values. Feature line matching works through a flat copy of
 * the line projected onto a horizontal plane.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Telerik.WinControls.UI;
using Autodesk.Civil.DatabaseServices;
using System.Globalization;
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// The NetApi holds the methods for adding compared object data into
    /// lists of samples and points.
    /// </summary>
    internal static partial class NetApi
    {

        #region AlignmentStationSample

        /// <summary>
        /// Compares alignment station samples against the object behind comparedId. Samples already
        /// carry a station on c3dSourceAlignment, so the alignment and profile branches map that
        /// station across with DistanceToAlignment instead of projecting XY. A compared object
        /// lying on the source alignment itself is handled without any mapping.
        /// </summary>
        internal static void AddComparedObjectToAlignmentStationSamplesList(
            Transaction ts,
            Autodesk.Civil.DatabaseServices.Alignment c3dSourceAlignment,
            List<CvxAlignmentStationSample> cvxSamplesList,
            ObjectId comparedId,
            LayoutStyle lStyle)
        {
            // Runs before the id check, so every sample starts from the state
            // InitializeComparedProperties sets. Samples keep that state when comparedId is
            // invalid or when it matches none of the four types below.
            foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
            {
                cvxSample.InitializeComparedProperties();
            }

            if (NetApi.IsValidObjectId(comparedId))
            {
                // Each of the four using blocks reopens the same id with an as-cast. A cast to the
                // wrong type gives null, the using statement then disposes nothing, and the null
                // check skips the block, so only the block whose type matches writes to the
                // samples.
                using (Surface surface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if (surface != null)
                    {
                        foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
                        {
                            cvxSample.ComparedName = surface.Name;
                            // Vertical comparison at the sample's own XY. ComparedZ comes from the
                            // surface there, and the offset helper pairs it with the sample
                            // Elevation. The slope helper receives the ComparedZ computed just
                            // before it, so these assignments must keep this order.
                            cvxSample.ComparedZ = GetComparedSurfaceElevationatXY(
                                surface, cvxSample.Coordinate.X, cvxSample.Coordinate.Y);
                            cvxSample.ComparedOffsetZ = getOffsetZForComparedPoint(cvxSample.ComparedZ, cvxSample.Elevation);
                            cvxSample.ComparedSlope = getComparedSurfaceSlopeAtXY(
                                surface, cvxSample.ComparedZ, cvxSample.Coordinate.X, cvxSample.Coordinate.Y);
                        }

                    }
                }

                // The alignment branch writes stations and plan positions but never ComparedZ.
                using (Alignment st = ts.GetObject(comparedId, OpenMode.ForRead) as Alignment)
                {
                    if (st != null)
                    {
                        string name = st.Name;
                        // When st equals c3dSourceAlignment, the samples already lie on the
                        // compared alignment, so no station mapping is done. Only the name and an
                        // offset of minus the elevation are written; for example, Elevation 12.5
                        // gives ComparedOffsetZ -12.5. ComparedStation, ComparedXY and ComparedZ
                        // keep their initialized values.
                        if (st == c3dSourceAlignment)
                        {
                            foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
                            {
                                cvxSample.ComparedName = name;
                                cvxSample.ComparedOffsetZ = -cvxSample.Elevation;
                            }

                        }
                        else
                        {
                            foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
                            {
                                cvxSample.ComparedName = name;
                                double compareOffset;
                                string comparedFormattedStationString;

                                // Maps the sample's source station onto st. The out offset is the
                                // horizontal distance returned by DistanceToAlignment and is
                                // stored even when it is NaN, while the formatted string and the
                                // XY on st are written only for a real station.
                                cvxSample.ComparedStation = getStationFromAlignmentStationToComparedAlignment(
                                    ts, c3dSourceAlignment, st, cvxSample.Station, out compareOffset, out comparedFormattedStationString, lStyle);
                                cvxSample.ComparedOffsetXY = compareOffset;

                                if (!double.IsNaN(cvxSample.ComparedStation))
                                {
                                    cvxSample.ComparedFormattedStationString = comparedFormattedStationString;
                                    // XY is taken at the mapped station with zero offset, so it
                                    // lies on st itself, not at the sample.
                                    cvxSample.ComparedXY = getXYatStationOnComparedAlignment(st, cvxSample.ComparedStation);
                                }

                            }

                        }

                    }

                }

                // A profile has no plan geometry of its own, so this branch reads stations and XY
                // from its parent alignment and only elevations from the profile.
                using (Profile pf = ts.GetObject(comparedId, OpenMode.ForRead) as Profile)
                {
                    if (pf != null)
                    {
                        // Profile names go through the empty-name replacement from the layout
                        // style, while the surface and alignment names above are used as they are.
                        string name = CvxUtilities.NameToStringWithEmptyReplacement(pf.Name, lStyle.GenericLabelNoName);
                        // If the parent alignment does not open as an Alignment, no sample is
                        // touched, not even its name, because the name is set inside the loops.
                        using (Alignment st = ts.GetObject(pf.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (st != null)
                            {
                                                                // Same alignment: the profile is sampled at the
                                                                // sample's own station, and the offset-and-slope
                                                                // helper is passed NaN as the horizontal offset
                                                                // because no horizontal distance is measured in this
                                                                // case. ComparedStation and ComparedXY stay as
                                                                // initialized.
                                                                if(st == c3dSourceAlignment)
                                {
                                    foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
                                    {
                                        cvxSample.ComparedName = name;
                                        cvxSample.ComparedZ = getOffsetZtoComparedProfile(pf, cvxSample.Station);
                                        double matchingSlope;
                                        cvxSample.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(cvxSample.ComparedZ, cvxSample.Elevation, double.NaN, out matchingSlope);
                                        cvxSample.ComparedSlope = matchingSlope;
                                    }
                                }
                                else{
                                    foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
                                    {
                                        cvxSample.ComparedName = name;
                                        double compareOffset;
                                        string comparedFormattedStationString;

                                        // Different alignment: the station is mapped across first,
                                        // and the profile is read at the mapped station on its own
                                        // alignment, not at the source station.
                                        cvxSample.ComparedStation = getStationFromAlignmentStationToComparedAlignment(
                                            ts, c3dSourceAlignment, st, cvxSample.Station, out compareOffset, out comparedFormattedStationString, lStyle);

                                        cvxSample.ComparedOffsetXY = compareOffset;

                                        if (!double.IsNaN(cvxSample.ComparedStation))
                                        {
                                            cvxSample.ComparedFormattedStationString = comparedFormattedStationString;
                                            cvxSample.ComparedXY = getXYatStationOnComparedAlignment(
                                                st, cvxSample.ComparedStation);
                                            // A failing ElevationAt call gives NaN here, and that
                                            // NaN then reaches the offset-and-slope helper as its
                                            // first argument.
                                            cvxSample.ComparedZ = getOffsetZtoComparedProfile(pf, cvxSample.ComparedStation);
                                            double matchingSlope;
                                            // Unlike the same-alignment case, the mapped
                                            // horizontal offset is passed here as the third
                                            // argument, and the helper returns the slope through
                                            // matchingSlope.
                                            cvxSample.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(cvxSample.ComparedZ, cvxSample.Elevation,
                                                cvxSample.ComparedOffsetXY, out matchingSlope);
                                            cvxSample.ComparedSlope = matchingSlope;
                                        }

                                    }
                                }
                            }

                        }

                    }

                }

                // Feature lines carry their own stations and elevations, so neither alignment
                // formatting nor a profile is involved in this branch.
                using (FeatureLine fl = ts.GetObject(comparedId, OpenMode.ForRead) as FeatureLine)
                {
                    // Needs at least one sample because the projection plane is anchored at the
                    // first sample's XY. An empty list skips the branch and nothing is written.
                    if (fl != null && cvxSamplesList.Count > 0)
                    {
                        // Horizontal plane at z = 0 with a +Z normal. For an orthographic
                        // projection only the plane's orientation and height matter, so the first
                        // sample serves merely as a point on that plane.
                        Plane plane = new Plane(new Point3d(cvxSamplesList[0].Coordinate.X, cvxSamplesList[0].Coordinate.Y, 0.0), new Vector3d(0.0, 0.0, 1.0));
                        // A flat copy of the feature line, created once and reused for every
                        // sample to find nearest points in plan before going back to the 3D line.
                        using (Curve florthoProjectedCurve = fl.GetOrthoProjectedCurve(plane))
                        {
                            foreach (CvxAlignmentStationSample cvxSample in cvxSamplesList)
                            {
                                // The sample's 3D position, with its Elevation as Z, passed to the
                                // overload of getComparedPointFromSiteFeatureLine that also takes
                                // a direction vector.
                                Point3d c3dSiteFeatureLineStartPointIn3d = new Point3d(cvxSample.Coordinate.X, cvxSample.Coordinate.Y, cvxSample.Elevation);
                                Vector3d firstDerivVector;
                                try
                                {
                                    // Tangent direction of the source alignment at the sample's XY
                                    // on z = 0, handed to that overload together with the point.
                                    firstDerivVector = c3dSourceAlignment.GetFirstDerivative(new Point3d(cvxSample.Coordinate.X, cvxSample.Coordinate.Y, 0.0));
                                }
                                catch
                                {
                                    // A sample where the alignment gives no derivative keeps its
                                    // reset values.
                                    continue;
                                }
                                Point3d nearPoint;
                                double nearStation;
                                // When no match is found, the sample keeps its initialized values,
                                // including ComparedName, because the name is written only after a
                                // match.
                                if (getComparedPointFromSiteFeatureLine(
                                    fl, florthoProjectedCurve, c3dSiteFeatureLineStartPointIn3d, firstDerivVector, out nearPoint, out nearStation))
                                {
                                    cvxSample.ComparedXY = new Point2d(nearPoint.X, nearPoint.Y);
                                    cvxSample.ComparedZ = nearPoint.Z;
                                    // Plan distance from the sample to the matched point; for
                                    // example, sample (100, 200) and match (103, 204) give 5. The
                                    // same value is then passed as the horizontal run alongside
                                    // the two elevations.
                                    cvxSample.ComparedOffsetXY = cvxSample.ComparedXY.GetDistanceTo(new Point2d(cvxSample.Coordinate.X, cvxSample.Coordinate.Y));
                                    double matchingSlope;
                                    cvxSample.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(nearPoint.Z, cvxSample.Elevation,
                                        cvxSample.ComparedOffsetXY, out matchingSlope);
                                    cvxSample.ComparedSlope = matchingSlope;
                                    cvxSample.ComparedName = CvxUtilities.NameToStringWithEmptyReplacement(fl.Name, lStyle.GenericLabelNoName);
                                    // The station from the feature line is formatted with ToString
                                    // in the invariant culture, not through the alignment station
                                    // formatter used by the alignment and profile branches.
                                    if (!double.IsNaN(nearStation))
                                    {
                                        cvxSample.ComparedStation = nearStation;
                                        cvxSample.ComparedFormattedStationString = nearStation.ToString(
                                            lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                                    }

                                }

                            }

                        }

                        // The plane is disposed explicitly after the projected curve's using block
                        // has ended.
                        plane.Dispose();
                    }

                }
            }

        }

                #region GetComparedObjectData
        /// <summary>
        /// Point-based station lookup with display text. It delegates the numbers to the overload
        /// below and formats the station through the alignment station formatter only when the
        /// station is a real number. Otherwise the string stays empty, and comparedOffset holds
        /// whatever the overload returned, which is NaN after an exception.
        /// </summary>
        private static double getStationFromComparedAlignmentAtXYpoint(
            Transaction ts,
            Autodesk.Civil.DatabaseServices.Alignment c3dComparedAlignment,
            Point3d coordinate,
            out double comparedOffset,
            out string comparedFormattedStationString,
            LayoutStyle lStyle)
        {
            // Assigned first because an out parameter must be set on every path, and an empty
            // string is what callers get for an unresolved station.
            comparedFormattedStationString = string.Empty;
            double comparedStation = getStationFromComparedAlignmentAtXYpoint(
                ts, c3dComparedAlignment, coordinate, out comparedOffset);
            if (!double.IsNaN(comparedStation))
            {
                comparedFormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(
                    ts, c3dComparedAlignment, comparedStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            }

            return comparedStation;
        }

        /// <summary>
        /// Projects an XY point onto the compared alignment with StationOffset, which writes the
        /// station and offset through its ref arguments. The coordinate's Z plays no part.
        /// </summary>
        private static double getStationFromComparedAlignmentAtXYpoint(
            Transaction ts,
            Autodesk.Civil.DatabaseServices.Alignment c3dComparedAlignment,
            Point3d coordinate,
            out double comparedOffset)
        {
            // Both values start as NaN, and callers treat a NaN station as no match.
            double comparedStation = double.NaN;
            comparedOffset = double.NaN;
            try
            {
                c3dComparedAlignment.StationOffset(coordinate.X, coordinate.Y, ref comparedStation, ref comparedOffset);
            }
            catch
            {
                // Both are forced back to NaN so that neither keeps a value written before the
                // exception.
                comparedOffset = double.NaN;
                comparedStation = double.NaN;
            }

            return comparedStation;
        }

        /// <summary>
        /// Maps a station on the source alignment to the compared alignment with
        /// DistanceToAlignment, which returns through refs the horizontal distance to the compared
        /// alignment and the station on it. Exceptions turn both into NaN and leave the string
        /// empty.
        /// </summary>
        private static double getStationFromAlignmentStationToComparedAlignment(
            Transaction ts,
            Autodesk.Civil.DatabaseServices.Alignment c3dSourceAlignment,
            Autodesk.Civil.DatabaseServices.Alignment c3dComparedAlignment,
            double sourceStation,
            out double comparedOffsetXY,
            out string comparedFormattedStationString,
            LayoutStyle lStyle)
        {
            double comparedStation = double.NaN;
            comparedFormattedStationString = string.Empty;
            comparedOffsetXY = double.NaN;

            try
            {
                c3dSourceAlignment.DistanceToAlignment(sourceStation, c3dComparedAlignment, ref comparedOffsetXY, ref comparedStation);
            }
            catch
            {
                comparedOffsetXY = double.NaN;
                comparedStation = double.NaN;
            }

            // Station text is built only for a real station and is formatted against the compared
            // alignment, not the source one.
            if (!double.IsNaN(comparedStation))
            {
                comparedFormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecksAndPreValidatedAlignment(
                    ts, c3dComparedAlignment, comparedStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            }

            return comparedStation;

        }

        /// <summary>
        /// Returns ElevationAt for the station, or NaN when the call throws for any reason. Callers
        /// store the result as ComparedZ.
        /// </summary>
        private static double getOffsetZtoComparedProfile(
            Autodesk.Civil.DatabaseServices.Profile c3dComparedProfile,
            double comparedStation)
        {
            double offsetZComparedProfile = double.NaN;
            try
            {
                offsetZComparedProfile = c3dComparedProfile.ElevationAt(comparedStation);
            }
            catch
            {
                offsetZComparedProfile = double.NaN;
            }

            return offsetZComparedProfile;
        }

        /// <summary>
        /// Plan point on the compared alignment at a station, with zero offset, via PointLocation.
        /// If the call throws, a Point2d of two NaNs is returned instead of an exception, so
        /// callers always get a value to store.
        /// </summary>
        private static Point2d getXYatStationOnComparedAlignment(
            Autodesk.Civil.DatabaseServices.Alignment c3dComparedAlignment,
            double comparedStation)
        {
            double easting = double.NaN;
            double northing = double.NaN;
            try
            {
                c3dComparedAlignment.PointLocation(comparedStation, 0.0, ref easting, ref northing);
            }
            catch
            {
                easting = double.NaN;
                northing = double.NaN;
            }

            return new Point2d(easting, northing);
        }

        #endregion



        #endregion AlignmentStationSample

        #region CorridorFeatureLinePoint

        /// <summary>
        /// Corridor line points are compared only against surfaces; any other object type leaves
        /// every point in its initialized state. The vertical offset uses the point's own
        /// Coordinate.Z.
        /// </summary>
        internal static void AddComparedObjectToCorridorFeatureLinePointsList(
            Transaction ts,
            ObjectId comparedId,
            List<CvxCorridorLinePoint> pointsList)
        {
            foreach (CvxCorridorLinePoint cvxPoint in pointsList)
            {
                cvxPoint.InitializeComparedProperties();
            }

            if (NetApi.IsValidObjectId(comparedId))
            {
                // The surface name is read once outside the loop and shared by every point.
                using (Surface surface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if (surface != null)
                    {
                        string name = surface.Name;
                        foreach (CvxCorridorLinePoint cvxPoint in pointsList)
                        {
                            cvxPoint.ComparedName = name;
                            cvxPoint.ComparedZ = GetComparedSurfaceElevationatXY(
                                surface, cvxPoint.Coordinate.X, cvxPoint.Coordinate.Y);
                            cvxPoint.ComparedOffsetZ = getOffsetZForComparedPoint(cvxPoint.ComparedZ, cvxPoint.Coordinate.Z);
                            cvxPoint.ComparedSlope = getComparedSurfaceSlopeAtXY(
                                surface, cvxPoint.ComparedZ, cvxPoint.Coordinate.X, cvxPoint.Coordinate.Y);
                        }

                    }

                }

            }

        }

        #endregion CorridorFeatureLinePoint

        #region CogoPoint

        /// <summary>
        /// COGO points have no station of their own, so the alignment and profile branches project
        /// each point's XY with StationOffset instead of mapping a station, and there is no
        /// same-alignment case. The method is declared as an extension on Transaction.
        /// </summary>
        internal static void AddComparedObjectToCogoPointsList(
            this Transaction ts,
            ObjectId comparedId,
            List<CvxCogoPoint> pointsList,
            LayoutStyle lStyle)
        {
            foreach (CvxCogoPoint cvxPoint in pointsList)
            {
                cvxPoint.InitializeComparedProperties();
            }

            if (NetApi.IsValidObjectId(comparedId))
            {
                // The surface branch matches the corridor version, with Coordinate.Z as the
                // reference elevation.
                using (Surface surface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if (surface != null)
                    {
                        string name = surface.Name;
                        foreach (CvxCogoPoint cogoPoint in pointsList)
                        {
                            cogoPoint.ComparedName = name;
                            cogoPoint.ComparedZ = GetComparedSurfaceElevationatXY(
                                surface, cogoPoint.Coordinate.X, cogoPoint.Coordinate.Y);
                            cogoPoint.ComparedOffsetZ = getOffsetZForComparedPoint(cogoPoint.ComparedZ, cogoPoint.Coordinate.Z);
                            cogoPoint.ComparedSlope = getComparedSurfaceSlopeAtXY(
                                surface, cogoPoint.ComparedZ, cogoPoint.Coordinate.X, cogoPoint.Coordinate.Y);
                        }

                    }

                }

                // The alignment branch writes station, offset, formatted text and plan position,
                // but never ComparedZ.
                using (Alignment st = ts.GetObject(comparedId, OpenMode.ForRead) as Alignment)
                {
                    if (st != null)
                    {
                        string name = st.Name;
                        foreach (CvxCogoPoint cogoPoint in pointsList)
                        {
                            cogoPoint.ComparedName = name;
                            double compareOffset;
                            string comparedFormattedStationString;

                            // The station and offset come from projecting the point, so
                            // ComparedOffsetXY is the offset returned by StationOffset, not a
                            // distance computed here.
                            cogoPoint.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, st, cogoPoint.Coordinate, out compareOffset, out comparedFormattedStationString, lStyle);
                            cogoPoint.ComparedOffsetXY = compareOffset;

                            if(!double.IsNaN(cogoPoint.ComparedStation))
                            {
                                cogoPoint.ComparedFormattedStationString = comparedFormattedStationString;
                                // ComparedXY is the point on the alignment at the projected
                                // station, not the COGO point itself.
                                cogoPoint.ComparedXY = getXYatStationOnComparedAlignment(st, cogoPoint.ComparedStation);
                            }

                        }

                    }

                }

                // Uses the same projection as the alignment branch, but onto the profile's parent
                // alignment, followed by the profile elevation at the projected station.
                using (Profile pf = ts.GetObject(comparedId, OpenMode.ForRead) as Profile)
                {
                    if (pf != null)
                    {
                        string name = CvxUtilities.NameToStringWithEmptyReplacement(pf.Name, lStyle.GenericLabelNoName);
                        using (Alignment st = ts.GetObject(pf.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (st != null)
                            {
                                foreach (CvxCogoPoint cogoPoint in pointsList)
                                {
                                    cogoPoint.ComparedName = name;
                                    double compareOffset;
                                    string comparedFormattedStationString;

                                    cogoPoint.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, st, cogoPoint.Coordinate, out compareOffset, out comparedFormattedStationString, lStyle);
                                    cogoPoint.ComparedOffsetXY = compareOffset;

                                    if (!double.IsNaN(cogoPoint.ComparedStation))
                                    {
                                        cogoPoint.ComparedFormattedStationString = comparedFormattedStationString;
                                        cogoPoint.ComparedXY = getXYatStationOnComparedAlignment(
                                            st, cogoPoint.ComparedStation);
                                        cogoPoint.ComparedZ = getOffsetZtoComparedProfile(pf, cogoPoint.ComparedStation);
                                        double matchingSlope;
                                        // The point's Coordinate.Z is the reference elevation,
                                        // paired with the StationOffset offset as the horizontal
                                        // run.
                                        cogoPoint.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(cogoPoint.ComparedZ, cogoPoint.Coordinate.Z,
                                            cogoPoint.ComparedOffsetXY, out matchingSlope);
                                        cogoPoint.ComparedSlope = matchingSlope;
                                    }
                                }
                            }

                        }

                    }

                }

                using (FeatureLine fl = ts.GetObject(comparedId, OpenMode.ForRead) as FeatureLine)
                {
                    // This branch uses the overload without a direction: each point is matched to
                    // the nearest point of the flat copy in plan.
                    if (fl != null && pointsList.Count > 0)
                    {
                        Plane plane = new Plane(new Point3d(pointsList[0].Coordinate.X, pointsList[0].Coordinate.Y, 0.0), new Vector3d(0.0, 0.0, 1.0));
                        using (Curve florthoProjectedCurve = fl.GetOrthoProjectedCurve(plane))
                        {
                            foreach (CvxCogoPoint cogoPoint in pointsList)
                            {

                                Point3d nearPoint;
                                double nearStation;
                                // A false result leaves the point as initialized, name included.
                                if (getComparedPointFromSiteFeatureLine(
                                    fl, florthoProjectedCurve, cogoPoint.Coordinate, out nearPoint, out nearStation))
                                {
                                    cogoPoint.ComparedXY = new Point2d(nearPoint.X, nearPoint.Y);
                                    cogoPoint.ComparedZ = nearPoint.Z;
                                    // The plan distance is recomputed from the match because the
                                    // feature line lookup returns no offset value.
                                    cogoPoint.ComparedOffsetXY = cogoPoint.ComparedXY.GetDistanceTo(new Point2d(cogoPoint.Coordinate.X, cogoPoint.Coordinate.Y));
                                    double matchingSlope;
                                    cogoPoint.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(nearPoint.Z, cogoPoint.Coordinate.Z,
                                        cogoPoint.ComparedOffsetXY, out matchingSlope);
                                    cogoPoint.ComparedSlope = matchingSlope;
                                    cogoPoint.ComparedName = CvxUtilities.NameToStringWithEmptyReplacement(fl.Name, lStyle.GenericLabelNoName);
                                    // The station here is the distance along the 3D feature line
                                    // from its start. If the style format were "0.00", a station
                                    // of 123.456 would become "123.46" whatever the system locale.
                                    if (!double.IsNaN(nearStation))
                                    {
                                        cogoPoint.ComparedStation = nearStation;
                                        cogoPoint.ComparedFormattedStationString = nearStation.ToString(
                                            lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                                    }

                                }

                            }

                        }

                        plane.Dispose();
                    }

                }

            }

        }

        #endregion CogoPoint

        #region SiteFeatureLinePoint

        /// <summary>
        /// Site feature line points are compared like COGO points in the surface, alignment and
        /// profile branches. The feature line branch additionally opens the feature line given by
        /// featureLineId and uses its direction at each point.
        /// </summary>
        internal static void AddComparedObjectToSiteFeatureLinePointsList(
            this Transaction ts,
            ObjectId featureLineId,
            ObjectId comparedId,
            List<CvxSiteFeatureLinePoint> pointsList,
            LayoutStyle lStyle)
        {
            foreach (CvxSiteFeatureLinePoint cvxPoint in pointsList)
            {
                cvxPoint.InitializeComparedProperties();
            }

            if(NetApi.IsValidObjectId(comparedId))
            {
                // The surface branch matches the other lists, with Coordinate.Z as the reference
                // elevation.
                using (Surface surface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if(surface != null)
                    {
                        string name = surface.Name;
                        foreach (CvxSiteFeatureLinePoint cvxPoint in pointsList)
                        {
                            cvxPoint.ComparedName = name;
                            cvxPoint.ComparedZ = GetComparedSurfaceElevationatXY(
                                surface, cvxPoint.Coordinate.X, cvxPoint.Coordinate.Y);
                            cvxPoint.ComparedOffsetZ
                                = getOffsetZForComparedPoint(cvxPoint.ComparedZ, cvxPoint.Coordinate.Z);
                            cvxPoint.ComparedSlope = getComparedSurfaceSlopeAtXY(
                                surface, cvxPoint.ComparedZ, cvxPoint.Coordinate.X, cvxPoint.Coordinate.Y);
                        }
                    }

                }

                using (Alignment st = ts.GetObject(comparedId, OpenMode.ForRead) as Alignment)
                {
                    if(st != null)
                    {
                        string name = st.Name;
                        foreach (CvxSiteFeatureLinePoint cvxPoint in pointsList)
                        {
                            cvxPoint.ComparedName = name;
                            double compareOffset;
                            string comparedFormattedStationString;

                            // Same point projection as for COGO points; the station text is kept
                            // only when the station is a real number.
                            cvxPoint.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, st, cvxPoint.Coordinate, out compareOffset, out comparedFormattedStationString, lStyle);
                            cvxPoint.ComparedOffsetXY = compareOffset;

                            if(!double.IsNaN(cvxPoint.ComparedStation))
                            {
                                cvxPoint.ComparedFormattedStationString = comparedFormattedStationString;
                                cvxPoint.ComparedXY = getXYatStationOnComparedAlignment(st, cvxPoint.ComparedStation);
                            }

                        }

                    }

                }

                // The profile branch uses the parent alignment for the station and XY and the
                // profile for the elevation, with no same-alignment case.
                using (Profile pf = ts.GetObject(comparedId, OpenMode.ForRead) as Profile)
                {
                    if (pf != null)
                    {
                        string name = CvxUtilities.NameToStringWithEmptyReplacement(pf.Name, lStyle.GenericLabelNoName);
                        using (Alignment st = ts.GetObject(pf.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (st != null)
                            {
                                foreach (CvxSiteFeatureLinePoint cvxPoint in pointsList)
                                {
                                    cvxPoint.ComparedName = name;
                                    double compareOffset;
                                    string comparedFormattedStationString;

                                    cvxPoint.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, st, cvxPoint.Coordinate, out compareOffset, out comparedFormattedStationString, lStyle);
                                    cvxPoint.ComparedOffsetXY = compareOffset;

                                    if (!double.IsNaN(cvxPoint.ComparedStation))
                                    {
                                        cvxPoint.ComparedFormattedStationString = comparedFormattedStationString;
                                        cvxPoint.ComparedXY = getXYatStationOnComparedAlignment(
                                            st, cvxPoint.ComparedStation);
                                        cvxPoint.ComparedZ = getOffsetZtoComparedProfile(pf, cvxPoint.ComparedStation);
                                        double matchingSlope;
                                        cvxPoint.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(cvxPoint.ComparedZ, cvxPoint.Coordinate.Z,
                                            cvxPoint.ComparedOffsetXY, out matchingSlope);
                                        cvxPoint.ComparedSlope = matchingSlope;
                                    }
                                }
                            }

                        }

                    }

                }

                // Both usings open their ids with as-casts. The branch runs only if comparedId is
                // a feature line, featureLineId also opens as one, and there is at least one
                // point.
                using (FeatureLine fl = ts.GetObject(comparedId, OpenMode.ForRead) as FeatureLine)
                using (FeatureLine inputFl = ts.GetObject(featureLineId, OpenMode.ForRead) as FeatureLine)
                {
                    if(fl != null && inputFl != null && pointsList.Count > 0)
                    {
                        // One plane serves both projections, so the input line and the compared
                        // line are flattened to the same height.
                        Plane plane = new Plane(new Point3d(pointsList[0].Coordinate.X, pointsList[0].Coordinate.Y, 0.0), new Vector3d(0.0, 0.0, 1.0));
                        using (Curve inputFlorthoProjectedCurve = inputFl.GetOrthoProjectedCurve(plane))
                        using (Curve comparedFlorthoProjectedCurve = fl.GetOrthoProjectedCurve(plane))
                        {
                            foreach (CvxSiteFeatureLinePoint siteFeatureLinePoint in pointsList)
                            {
                                Vector3d firstDerivVector;
                                // Assigned before the try so the variable is definitely assigned
                                // where it is passed later; the flag decides whether it is used.
                                firstDerivVector = new Vector3d();
                                bool hasFirstDerivValue;
                                try
                                {
                                    Point3d c3dSiteFeatureLineStartPointIn3d
                                        = new Point3d(siteFeatureLinePoint.Coordinate.X, siteFeatureLinePoint.Coordinate.Y, 0.0);
                                    // Tangent of the input line's flat copy at the point's plan
                                    // position. Any exception clears the flag, and that point is
                                    // skipped with its initialized values.
                                    firstDerivVector = inputFlorthoProjectedCurve.GetFirstDerivative(c3dSiteFeatureLineStartPointIn3d);
                                    hasFirstDerivValue = true;
                                }
                                catch
                                {
                                    hasFirstDerivValue = false;
                                }

                                if (hasFirstDerivValue)
                                {
                                    Point3d nearPoint;
                                    double nearStation;
                                    // The match is searched on the compared line's flat copy, with
                                    // the direction taken from the input line.
                                    if (getComparedPointFromSiteFeatureLine(
                                        fl, comparedFlorthoProjectedCurve, siteFeatureLinePoint.Coordinate, firstDerivVector, out nearPoint, out nearStation))
                                    {
                                        siteFeatureLinePoint.ComparedXY = new Point2d(nearPoint.X, nearPoint.Y);
                                        siteFeatureLinePoint.ComparedZ = nearPoint.Z;
                                        siteFeatureLinePoint.ComparedOffsetXY = siteFeatureLinePoint.ComparedXY.GetDistanceTo(
                                            new Point2d(siteFeatureLinePoint.Coordinate.X, siteFeatureLinePoint.Coordinate.Y));
                                        double matchingSlope;
                                        siteFeatureLinePoint.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(nearPoint.Z, siteFeatureLinePoint.Coordinate.Z,
                                            siteFeatureLinePoint.ComparedOffsetXY, out matchingSlope);
                                        siteFeatureLinePoint.ComparedSlope = matchingSlope;
                                        siteFeatureLinePoint.ComparedName = CvxUtilities.NameToStringWithEmptyReplacement(fl.Name, lStyle.GenericLabelNoName);
                                        if (!double.IsNaN(nearStation))
                                        {
                                            siteFeatureLinePoint.ComparedStation = nearStation;
                                            siteFeatureLinePoint.ComparedFormattedStationString = nearStation.ToString(
                                                lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                                        }

                                    }

                                }

                            }

                        }

                        plane.Dispose();
                    }

                }

            }

        }

        /// <summary>
        /// Finds the point on a 3D feature line nearest in plan to a coordinate. The coordinate is
        /// flattened to z = 0 and snapped to the closest point on the flat projected curve. That
        /// point is carried along Z onto the 3D line, the distance along the 3D line becomes the
        /// station, and the point is re-read at that distance. Any exception yields false, a zero
        /// point and a NaN station.
        /// </summary>
        private static bool getComparedPointFromSiteFeatureLine(
            Autodesk.Civil.DatabaseServices.FeatureLine c3dComparedLine,
            Curve c3dComparedLine2d,
            Point3d coordinate,
            out Point3d rtnPoint,
            out double rtnStation)
        {
            bool validResults;
            try
            {
                Point3d c3dFeatureLineStartPointIn3d
                    = new Point3d(coordinate.X, coordinate.Y, 0.0);

                // The closest point on the flat curve, without extending it, so a coordinate
                // beyond an end snaps to that end.
                rtnPoint = c3dComparedLine2d.GetClosestPointTo(c3dFeatureLineStartPointIn3d, false);
                // GetClosestPointTo with a direction finds the closest point as seen along Z,
                // turning the flat match into a point on the 3D line with its elevation.
                rtnPoint = c3dComparedLine.GetClosestPointTo(rtnPoint, Vector3d.ZAxis, false);
                rtnStation = c3dComparedLine.GetDistAtPoint(rtnPoint);
                // Re-reading by distance makes the returned point and station describe the same
                // location on the line.
                rtnPoint = c3dComparedLine.GetPointAtDist(rtnStation);

                validResults = true;

            }
            catch
            {
                // Out parameters must be assigned on the exception path as well; callers ignore
                // these values when the result is false.
                rtnPoint = new Point3d();
                rtnStation = double.NaN;
                validResults = false;
            }

            return validResults;

        }

        #endregion SiteFeatureLinePoint

    }

}

/*
 * Compares points of other project objects against a chosen Civil 3D object, which may be a
 * surface, alignment, profile or feature line. For each point it works out elevation differences,
 * the station and horizontal offset, and the slope between the two. Each entry point opens the
 * compared ObjectId in the caller's transaction and tries to cast it to each supported type in
 * turn. It first resets every list item with InitializeComparedProperties and then writes results
 * into that item's compared properties. The feature line view method instead returns a
 * station/elevation polyline and inserts extra samples every 5 units between vertices that lie
 * farther apart. Shared private helpers turn elevations into offsets, derive slopes clamped to
 * -1..1 and project points onto a compared feature line, so most lookup failures come back as NaN
 * or false instead of exceptions.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;


namespace ObreRel.C3D.ProjectExplorer
{
    static internal partial class NetApi
    {
        /// <summary>Account for Site Featurelines that have no elevation by drawing their path on sampled points of the compared object along the Feature Line's XY path </summary>
        static private bool getComparedPointFromSiteFeatureLine(FeatureLine c3dComparedLine, Curve c3dComparedLine2d, Point3d coordinate, Vector3d firstDerivative, out Point3d rtnPoint, out double rtnStation)
        {
            // Projects a 3D point onto the compared feature line in two steps: first in plan on
            // its flattened copy, then back up onto the 3D line. Any exception from the geometry
            // calls yields false with a default point and a NaN station, so callers can skip the
            // sample.
            bool pointFound;
            try
            {
                // Flattening to Z 0 puts the query point in the plane of the projected 2D curve,
                // which the callers build on a horizontal plane at Z 0.
                Point3d point2d = new Point3d(coordinate.X, coordinate.Y, 0);
                // Projecting along the direction perpendicular to the source tangent finds the
                // plan point on the compared line that lies across from the source point, not
                // simply the nearest point in any direction.
                rtnPoint = c3dComparedLine2d.GetClosestPointTo(point2d, firstDerivative.GetPerpendicularVector(), false);
                // Projecting along the Z axis lifts the plan point onto the 3D feature line, so it
                // takes the compared line's own elevation.
                rtnPoint = c3dComparedLine.GetClosestPointTo(rtnPoint, Vector3d.ZAxis, false);
                // The station is the distance from the start of the 3D compared line to the point.
                rtnStation = c3dComparedLine.GetDistAtPoint(rtnPoint);
                // Re-evaluating the point from its station makes the returned point and station
                // agree with each other.
                rtnPoint = c3dComparedLine.GetPointAtDist(rtnStation);
                pointFound = true;
            }
            catch
            {
                // Out values must be set on every path; callers ignore them when false is
                // returned.
                rtnPoint = new(); ;
                rtnStation = double.NaN;
                pointFound = false;
            }
            return pointFound;
        }
        /// <summary>
        /// Returns compared minus source elevation and, when the horizontal offset is usable, the
        /// slope between the two points. For example, comparedZ 103, sourceZ 100 and offsetXY -6
        /// give offsetZ 3 and slope 3/6 = 0.5. Both results stay NaN when either elevation is NaN.
        /// </summary>
        static private double getOffsetZAndSlopeForComparedPoint(double comparedZ, double sourceZ, double offsetXY, out double comparedSlope)
        {
            double offsetZ = double.NaN;
            comparedSlope = double.NaN;
            if (!double.IsNaN(comparedZ) && !double.IsNaN(sourceZ))
            {
                offsetZ = comparedZ - sourceZ;
                if (!double.IsNaN(offsetXY))
                {
                    // An offset that CvxUtilities.IsDifferenceMinimal treats as zero leaves the
                    // slope NaN, which keeps setComparedSlopeValue from dividing by a near-zero
                    // run.
                    if (!CvxUtilities.IsDifferenceMinimal(0, offsetXY))
                    {
                        comparedSlope = setComparedSlopeValue(offsetZ, offsetXY);
                    }
                }
            }
            return offsetZ;
        }
        /// <summary>
        /// Plain elevation difference for cases where the slope comes from the surface itself. For
        /// example, 105.3 and 100 give 5.3, and NaN in either input gives NaN.
        /// </summary>
        static private double getOffsetZForComparedPoint(double comparedZ, double sourceZ)
        {
            double offsetZ = double.NaN;
            if (!double.IsNaN(comparedZ) && !double.IsNaN(sourceZ))
            {
                offsetZ = comparedZ - sourceZ;
            }
            return offsetZ;
        }
        internal static List<Point2d> GetComparedObjectLineForFeatureLineView(Transaction ts,
            FeatureLine c3dFeatureLine, ObjectId comparedId, List<CvxSiteFeatureLinePoint> points)
        {
           // With no valid compared object, the line simply echoes the ComparedZ already stored on
           // each point, with no extra samples.
           List <Point2d> rtnList = new();
            if (!IsValidObjectId(comparedId))
            {
                foreach (var point in points)
                {
                    rtnList.Add(new Point2d(point.Station, point.ComparedZ));
                }
                return rtnList;
            }
            // Gaps between consecutive points longer than this are filled with samples every 5
            // units.
            double samplingThreshold = 5;
            // The same id is opened and cast three times, and whichever cast succeeds picks the
            // branch. If the id is valid but none match, the empty list is returned. A using block
            // over a null cast result disposes nothing.
            using (var c3dComparedSurface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
            {
                if (c3dComparedSurface != null)
                {
                    rtnList = GetFeaturelineComparedSurface(points, samplingThreshold, c3dComparedSurface);
                }

            }
            using (var c3dComparedProfile = ts.GetObject(comparedId, OpenMode.ForRead) as Profile)
            {
                if (c3dComparedProfile != null)
                {
                    rtnList = GetFeatureLineComparedProfile(ts, points, samplingThreshold, c3dComparedProfile);
                }
            }
            using (var c3dComparedLine = ts.GetObject(comparedId, OpenMode.ForRead) as FeatureLine)
            {
                // This branch needs the source feature line for resampling and at least one point,
                // because the helper reads points[0] to place its projection plane.
                if (c3dComparedLine != null && c3dFeatureLine != null && points.Count > 0)
                {
                    rtnList = GetFeatureLineComparedFeaturelLne(c3dFeatureLine, points, samplingThreshold, c3dComparedLine);
                }
            }
            return rtnList;
        }
        /// <summary>
        /// Resamples along the source feature line itself and projects each sample across onto the
        /// compared feature line. The result keeps input order, with each vertex followed by its
        /// samples.
        /// </summary>
        private static List<Point2d> GetFeatureLineComparedFeaturelLne(FeatureLine c3dFeatureLine, List<CvxSiteFeatureLinePoint> points, double samplingThreshold, FeatureLine c3dComparedLine)
        {
            List<Point2d> rtnList = new();
                // A horizontal plane at Z 0 through the first point; both lines are flattened onto
                // it so the projections can be made in plan.
                var plane = new Plane(new Point3d(points[0].Coordinate.X, points[0].Coordinate.Y, 0),new Vector3d(0,0,1));
                Curve c3dFeatureLine2d = c3dFeatureLine.GetOrthoProjectedCurve(plane);
                Curve c3dComparedLine2d = c3dComparedLine.GetOrthoProjectedCurve(plane);
                for (int i = 0; i < points.Count; i++)
                {
                    CvxSiteFeatureLinePoint currPoint = points[i];
                    rtnList.Add(new Point2d(currPoint.Station, currPoint.ComparedZ));
                    // The last point has no following gap to fill.
                    if (i == points.Count - 1)
                    {
                        break;
                    }
                    CvxSiteFeatureLinePoint nextPoint = points[i + 1];
                    // The gap is measured in station along the source line, so samples follow its
                    // curves. For example, stations 10 and 22 give samples at 15 and 20, because
                    // 25 is not below the gap of 12.
                    double distance = nextPoint.Station - currPoint.Station;
                    if (distance > samplingThreshold)
                    {
                        for (double subSample = samplingThreshold; subSample < distance; subSample += samplingThreshold)
                        {
                            double sampledStation = currPoint.Station + subSample;
                            Point3d sampledCoordinate = new();
                            Vector3d firstDerivative = new();
                            bool pointFound;
                            try
                            {
                                // GetPointAtDist and GetFirstDerivative can throw for positions
                                // they cannot evaluate. Such samples are dropped instead of
                                // aborting the whole line.
                                sampledCoordinate = c3dFeatureLine.GetPointAtDist(sampledStation);
                                Point3d sampleCoordinate2d = new Point3d(sampledCoordinate.X, sampledCoordinate.Y, 0);
                                // The tangent is taken on the flattened curve so the perpendicular
                                // used for projection lies in plan.
                                firstDerivative = c3dFeatureLine2d.GetFirstDerivative(sampleCoordinate2d);
                                pointFound = true;
                            }
                            catch
                            {
                                pointFound = false;
                            }
                            if (pointFound && getComparedPointFromSiteFeatureLine(c3dComparedLine, c3dComparedLine2d, sampledCoordinate, firstDerivative, out Point3d nominalComparedPoint, out double comparedStation))
                            {
                                // Each sample pairs the source station with the compared
                                // elevation. A sample whose projection fails leaves a gap in the
                                // line.
                                rtnList.Add(new Point2d(sampledStation, nominalComparedPoint.Z));
                            }
                        }
                    }
                }
                // The projected curves and the plane are created here rather than opened through
                // the transaction, so they are disposed explicitly.
                c3dFeatureLine2d.Dispose();
                c3dComparedLine2d.Dispose();
                plane.Dispose();
            return rtnList;
        }
        /// <summary>
        /// Samples between vertices walk the straight chord between consecutive points. Each sample
        /// is located by XY on the profile's parent alignment and given the profile value at that
        /// station. If the alignment cannot be opened, the list stays empty.
        /// </summary>
        private static List<Point2d> GetFeatureLineComparedProfile(Transaction ts, List<CvxSiteFeatureLinePoint> points, double samplingThreshold, Profile c3dComparedProfile)
        {
            List<Point2d> rtnList = new();
            using (var c3dComparedAlignment = ts.GetObject(c3dComparedProfile.AlignmentId, OpenMode.ForRead) as Alignment)
            {
                if (c3dComparedAlignment is not null)
                {
                    for (int i = 0; i < points.Count; i++)
                    {
                        CvxSiteFeatureLinePoint currPoint = points[i];
                        rtnList.Add(new Point2d(currPoint.Station, currPoint.ComparedZ));
                        if (i == points.Count - 1)
                        {
                            break;
                        }
                        CvxSiteFeatureLinePoint nextPoint = points[i + 1];
                        // Unlike the feature line case, this gap is the straight-line distance
                        // between the two stored coordinates, so samples lie on the chord rather
                        // than on any curve between the vertices.
                        double distance = currPoint.Coordinate.DistanceTo(nextPoint.Coordinate);
                        // Gaps no longer than the threshold get no extra samples, e.g. a gap of
                        // exactly 5.
                        if(distance <= samplingThreshold)
                        {
                            continue;
                        }
                        // Unit vector from the next point back to the current one, so subtracting
                        // multiples of it steps toward the next point. For example, current (0,0)
                        // and next (12,0) give (-1,0), with samples at (5,0) and (10,0).
                        Vector2d orthagonalVector = new Vector2d(currPoint.Coordinate.X - nextPoint.Coordinate.X,
                            currPoint.Coordinate.Y - nextPoint.Coordinate.Y).GetNormal();
                        for (double subSample = samplingThreshold; subSample < distance; subSample += samplingThreshold)
                        {
                            Point2d subSampledCoordinateXY = new Point2d(currPoint.Coordinate.X, currPoint.Coordinate.Y) - (orthagonalVector * subSample);
                            double alignmentStation = getStationFromComparedAlignmentAtXYpoint(ts, c3dComparedAlignment,
                                new Point3d(subSampledCoordinateXY.X, subSampledCoordinateXY.Y, 0),out _);
                            // A NaN station means the XY could not be placed on the alignment, so
                            // the sample is skipped.
                            if (double.IsNaN(alignmentStation))
                            {
                                continue;
                            }
                            // A sample with no profile value at that station is skipped too.
                            double alignmentOffset = getOffsetZtoComparedProfile(c3dComparedProfile, alignmentStation);
                            if(double.IsNaN(alignmentOffset))
                            {
                                continue;
                            }
                            // The station is approximated as the current point's station plus the
                            // chord distance walked.
                            rtnList.Add(new Point2d(currPoint.Station + subSample, alignmentOffset));
                        }
                    }
                }
            }
            return rtnList;
        }
        /// <summary>
        /// Uses the same chord sampling as the profile case but reads each elevation straight from
        /// the compared surface. Samples off the surface come back NaN and are dropped, while every
        /// vertex is still added with its stored ComparedZ, even a NaN one.
        /// </summary>
        private static List<Point2d> GetFeaturelineComparedSurface(List<CvxSiteFeatureLinePoint> points, double samplingThreshold, Surface c3dComparedSurface)
        {
            List<Point2d> rtnList = new();
            for (int i = 0; i < points.Count; i++)
            {
                CvxSiteFeatureLinePoint currPoint = points[i];
                rtnList.Add(new Point2d(currPoint.Station, currPoint.ComparedZ));
                if (i == points.Count - 1)
                {
                    break;
                }
                CvxSiteFeatureLinePoint nextPoint = points[i + 1];
                double distance = currPoint.Coordinate.DistanceTo(nextPoint.Coordinate);
                if(distance <= samplingThreshold)
                {
                    continue;
                }
                Vector2d orthagonalVector = new Vector2d(currPoint.Coordinate.X - nextPoint.Coordinate.X,
                    currPoint.Coordinate.Y - nextPoint.Coordinate.Y).GetNormal();
                for (double subSample = samplingThreshold; subSample < distance; subSample += samplingThreshold)
                {
                    Point2d subSampledCoordinateXY = new Point2d(currPoint.Coordinate.X, currPoint.Coordinate.Y) - (orthagonalVector * subSample);
                    double surfaceElev = NetApi.GetComparedSurfaceElevationatXY(c3dComparedSurface, subSampledCoordinateXY.X, subSampledCoordinateXY.Y);
                    if(double.IsNaN(surfaceElev))
                    {
                        continue;
                    }
                    rtnList.Add(new Point2d(currPoint.Station + subSample, surfaceElev));
                }
            }

            return rtnList;
        }
        /// <summary> Add compared properties to a List of SiteParcelSegments </summary>
        internal static void AddComparedObjectToSiteParcelSegmentsList(Transaction ts,
            ObjectId comparedId, List<CvxSiteParcelSegment> segmentsList,
            LayoutStyle lStyle)
        {
            // Resetting first clears every segment's compared values, even when the id is invalid
            // or matches no supported type.
            foreach (var segment in segmentsList)
            {
                segment.InitializeComparedProperties();
            }
            if (IsValidObjectId(comparedId))
            {
                // For a surface, each segment gets the surface elevation at its start XY, its
                // height above the start Z and the surface's own slope there. For example, 101.2
                // over 100 gives an offset of 1.2.
                using (var c3dComparedSurface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if (c3dComparedSurface != null)
                    {
                        string surfaceName = c3dComparedSurface.Name;
                        foreach (var segment in segmentsList)
                        {
                            segment.ComparedName = surfaceName;
                            segment.ComparedZ = NetApi.GetComparedSurfaceElevationatXY(c3dComparedSurface, segment.StartCoordinate.X, segment.StartCoordinate.Y);
                            segment.ComparedOffsetZ = getOffsetZForComparedPoint(segment.ComparedZ, segment.StartCoordinate.Z);
                            segment.ComparedSlope = getComparedSurfaceSlopeAtXY(c3dComparedSurface, segment.ComparedZ, segment.StartCoordinate.X, segment.StartCoordinate.Y);
                        }
                    }
                }
                // An alignment supplies only plan values: station, horizontal offset and the
                // alignment XY at that station. No elevation is set.
                using (var c3dComparedAlignment = ts.GetObject(comparedId, OpenMode.ForRead) as Alignment)
                {
                    if (c3dComparedAlignment is not null)
                    {
                        string alignmentName = c3dComparedAlignment.Name;
                        foreach (var segment in segmentsList)
                        {
                            segment.ComparedName = alignmentName;
                            segment.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts,
                                c3dComparedAlignment, segment.StartCoordinate, out double offsetXY, out string formattedStation, lStyle);
                            segment.ComparedOffsetXY = offsetXY;
                            // The formatted station and XY are stored only when a station was
                            // found; otherwise they keep their reset values.
                            if (!double.IsNaN(segment.ComparedStation))
                            {
                                segment.ComparedFormattedStationString = formattedStation;
                                segment.ComparedXY = getXYatStationOnComparedAlignment(c3dComparedAlignment, segment.ComparedStation);
                            }
                        }
                    }
                }
                // A profile is reached through its parent alignment. The station found there reads
                // the profile elevation, and the slope to it is derived from the horizontal
                // offset.
                using (var c3dComparedProfile = ts.GetObject(comparedId, OpenMode.ForRead) as Profile)
                {
                    if (c3dComparedProfile is not null)
                    {
                        // An empty profile name is replaced by the layout style's generic no-name
                        // label.
                        string profileName = CvxUtilities.NameToStringWithEmptyReplacement(c3dComparedProfile.Name, lStyle.GenericLabelNoName);
                        using (var c3dComparedAlignment = ts.GetObject(c3dComparedProfile.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (c3dComparedAlignment is not null)
                            {
                                foreach (var segment in segmentsList)
                                {
                                    segment.ComparedName = profileName;
                                    segment.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, c3dComparedAlignment, segment.StartCoordinate, out double offsetXY, out string formattedStation, lStyle);
                                    segment.ComparedOffsetXY = offsetXY;
                                    if (!double.IsNaN(segment.ComparedStation))
                                    {
                                        segment.ComparedFormattedStationString = formattedStation;
                                        segment.ComparedXY = getXYatStationOnComparedAlignment(c3dComparedAlignment, segment.ComparedStation);
                                        segment.ComparedZ = getOffsetZtoComparedProfile(c3dComparedProfile, segment.ComparedStation);
                                        segment.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(segment.ComparedZ, segment.StartCoordinate.Z, segment.ComparedOffsetXY, out double comparedSlope);
                                        segment.ComparedSlope = comparedSlope;
                                    }
                                }
                            }
                        }
                    }
                }
                using (var c3dComparedLine = ts.GetObject(comparedId, OpenMode.ForRead) as FeatureLine)
                {
                    // The Count check guards the segmentsList[0] read used to place the projection
                    // plane.
                    if (c3dComparedLine != null && segmentsList.Count > 0)
                    {
                        var plane = new Plane(new Point3d(segmentsList[0].StartCoordinate.X, segmentsList[0].StartCoordinate.Y, 0), new Vector3d(0, 0, 1));
                        Curve c3dComparedLine2d = c3dComparedLine.GetOrthoProjectedCurve(plane);
                        foreach (var segment in segmentsList)
                        {
                            // Each segment start is projected onto the compared feature line.
                            // Segments whose projection fails keep their reset values.
                            if (getComparedPointFromSiteFeatureLine(c3dComparedLine, c3dComparedLine2d, 
                                segment.StartCoordinate, out Point3d comparedPnt, out double station))
                            {
                                segment.ComparedXY = new Point2d(comparedPnt.X, comparedPnt.Y);
                                segment.ComparedZ = comparedPnt.Z; 
                                // The horizontal offset is the plan distance from the start to its
                                // projected point and feeds the slope. For example, an offset of 4
                                // with a Z difference of -2 gives -0.5.
                                segment.ComparedOffsetXY = segment.ComparedXY.GetDistanceTo(new Point2d(segment.StartCoordinate.X, segment.StartCoordinate.Y));
                                segment.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(comparedPnt.Z, segment.StartCoordinate.Z, segment.ComparedOffsetXY, out double comparedSlope);
                                segment.ComparedSlope = comparedSlope;
                                segment.ComparedName = CvxUtilities.NameToStringWithEmptyReplacement(c3dComparedLine.Name, lStyle.GenericLabelNoName);
                                if(!double.IsNaN(station))
                                {
                                    segment.ComparedStation = station;
                                    // Formatting with the invariant culture keeps the decimal
                                    // separator the same whatever the user's locale.
                                    segment.ComparedFormattedStationString = station.ToString(lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                                }
                            }
                        }
                        // These geometry objects are not transaction-owned, so they are released
                        // here.
                        c3dComparedLine2d.Dispose();
                        plane.Dispose();
                    }
                }
            }
        }
        internal static List<Point2d> AddComparedObjectToSampleLinePointsList(Transaction ts,
            ObjectId comparedId, List<CvxSampleLineSectionPoint> pointsList)
        {
            // Only surfaces are handled here. Every point gets its compared properties, but only
            // points with both a surface elevation and their own elevation join the returned
            // (offset, elevation) list; e.g. offset -3.5 with surface 98.2 adds (-3.5, 98.2).
            List<Point2d> rtnList = new();
            foreach (var point in pointsList)
            {
                point.InitializeComparedProperties();
            }
            if (IsValidObjectId(comparedId))
            {
                using (var c3dComparedSurface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if (c3dComparedSurface != null)
                    {
                        string surfaceName = c3dComparedSurface.Name;
                        foreach (var point in pointsList)
                        {
                            point.ComparedName = surfaceName;
                            point.ComparedZ = NetApi.GetComparedSurfaceElevationatXY(c3dComparedSurface, point.Coordinate.X, point.Coordinate.Y);
                            // The point's own elevation is OffsetElevation.Y, and
                            // OffsetElevation.X is its offset across the section.
                            point.ComparedOffsetZ = getOffsetZForComparedPoint(point.ComparedZ, point.OffsetElevation.Y);
                            point.ComparedSlope = getComparedSurfaceSlopeAtXY(c3dComparedSurface, point.ComparedZ, point.Coordinate.X, point.Coordinate.Y);
                            if(double.IsNaN(point.ComparedZ))
                            {
                                continue;
                            }
                            if(double.IsNaN(point.OffsetElevation.Y))
                            {
                                continue;
                            }
                            rtnList.Add(new Point2d(point.OffsetElevation.X, point.ComparedZ));
                        }
                    }
                }
            }
            return rtnList;
        }
        internal static void AddComparedObjectToPressurePipeRunSamplesList(Transaction ts,
            ObjectId comparedId, List<CvxPressurePipeRunSample> samplesList)
        {
            // Resetting before the validity check means an invalid id still leaves every sample
            // cleared.
            foreach (var sample in samplesList)
            {
                sample.InitializeComparedProperties();
            }
            if (!IsValidObjectId(comparedId))
            {
                return;
            }
            // Only a compared surface is supported; any other object type leaves the samples
            // reset.
            using (var c3dComparedSurface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
            {
                if (c3dComparedSurface != null)
                {
                    string surfaceName = c3dComparedSurface.Name;
                    foreach (var sample in samplesList)
                    {
                        sample.ComparedName = surfaceName;
                        sample.ComparedZ = NetApi.GetComparedSurfaceElevationatXY(c3dComparedSurface, sample.Coordinate.X, sample.Coordinate.Y);
                        // The offset is measured from the pipe crown, giving the surface height
                        // above it. For example, surface 102 over crown 99.5 gives 2.5.
                        sample.ComparedOffsetZ = getOffsetZForComparedPoint(sample.ComparedZ, sample.CrownElevation);
                        sample.ComparedSlope = getComparedSurfaceSlopeAtXY(c3dComparedSurface, sample.ComparedZ, sample.Coordinate.X, sample.Coordinate.Y);
                    }
                }
            }
        }
        /// <summary>
        /// Runs the same four branches as the parcel segment method, using each block's Coordinate
        /// in place of a segment start.
        /// </summary>
        internal static void AddComparedObjectToBlockReferencesList(Transaction ts,
            ObjectId comparedId, List<CvxBlockReference> blocksList, LayoutStyle lStyle)
        {
            foreach (var cvxBlock in blocksList)
            {
                cvxBlock.InitializeComparedProperties();
            }
            if (IsValidObjectId(comparedId))
            {
                using (var c3dComparedSurface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
                {
                    if (c3dComparedSurface != null)
                    {
                        string surfaceName = c3dComparedSurface.Name;
                        foreach (var cvxBlock in blocksList)
                        {
                            cvxBlock.ComparedName = surfaceName;
                            cvxBlock.ComparedZ = NetApi.GetComparedSurfaceElevationatXY(c3dComparedSurface, cvxBlock.Coordinate.X, cvxBlock.Coordinate.Y);
                            cvxBlock.ComparedOffsetZ = getOffsetZForComparedPoint(cvxBlock.ComparedZ, cvxBlock.Coordinate.Z);
                            cvxBlock.ComparedSlope = getComparedSurfaceSlopeAtXY(c3dComparedSurface, cvxBlock.ComparedZ, cvxBlock.Coordinate.X, cvxBlock.Coordinate.Y);
                        }
                    }
                }
                using (var c3dComparedAlignment = ts.GetObject(comparedId, OpenMode.ForRead) as Alignment)
                {
                    if (c3dComparedAlignment is not null)
                    {
                        string alignmentName = c3dComparedAlignment.Name;
                        foreach (var cvxBlock in blocksList)
                        {
                            cvxBlock.ComparedName = alignmentName;
                            cvxBlock.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, c3dComparedAlignment, cvxBlock.Coordinate, out double offsetXY, out string formattedStation, lStyle);
                            cvxBlock.ComparedOffsetXY = offsetXY;
                            if (!double.IsNaN(cvxBlock.ComparedStation))
                            {
                                cvxBlock.ComparedFormattedStationString = formattedStation;
                                cvxBlock.ComparedXY = getXYatStationOnComparedAlignment(c3dComparedAlignment, cvxBlock.ComparedStation);
                            }
                        }
                    }
                }
                using (var c3dComparedProfile = ts.GetObject(comparedId, OpenMode.ForRead) as Profile)
                {
                    if (c3dComparedProfile is not null)
                    {
                        string profileName = CvxUtilities.NameToStringWithEmptyReplacement(c3dComparedProfile.Name, lStyle.GenericLabelNoName);
                        using (var c3dComparedAlignment = ts.GetObject(c3dComparedProfile.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            if (c3dComparedAlignment is not null)
                            {
                                foreach (var cvxBlock in blocksList)
                                {
                                    cvxBlock.ComparedName = profileName;
                                    cvxBlock.ComparedStation = getStationFromComparedAlignmentAtXYpoint(ts, c3dComparedAlignment, cvxBlock.Coordinate, out double offsetXY, out string formattedStation, lStyle);
                                    cvxBlock.ComparedOffsetXY = offsetXY;
                                    if (!double.IsNaN(cvxBlock.ComparedStation))
                                    {
                                        cvxBlock.ComparedFormattedStationString = formattedStation;
                                        cvxBlock.ComparedXY = getXYatStationOnComparedAlignment(c3dComparedAlignment, cvxBlock.ComparedStation);
                                        cvxBlock.ComparedZ = getOffsetZtoComparedProfile(c3dComparedProfile, cvxBlock.ComparedStation);
                                        cvxBlock.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(cvxBlock.ComparedZ, cvxBlock.Coordinate.Z, cvxBlock.ComparedOffsetXY, out double comparedSlope);
                                        cvxBlock.ComparedSlope = comparedSlope;
                                    }
                                }
                            }
                        }
                    }
                }
                using (var c3dComparedLine = ts.GetObject(comparedId, OpenMode.ForRead) as FeatureLine)
                {
                    // The Count check guards the blocksList[0] read that places the projection
                    // plane through the first block at Z 0.
                    if (c3dComparedLine != null && blocksList.Count > 0)
                    {
                        var plane = new Plane(new Point3d(blocksList[0].Coordinate.X, blocksList[0].Coordinate.Y, 0), new Vector3d(0, 0, 1));
                        Curve c3dComparedLine2d = c3dComparedLine.GetOrthoProjectedCurve(plane);
                        foreach (var block in blocksList)
                        {
                            // Blocks whose projection fails keep their reset compared values.
                            if (getComparedPointFromSiteFeatureLine(c3dComparedLine, c3dComparedLine2d, block.Coordinate, out Point3d comparedPnt, out double station))
                            {
                                block.ComparedXY = new Point2d(comparedPnt.X, comparedPnt.Y);
                                block.ComparedZ = comparedPnt.Z;
                                block.ComparedOffsetXY = block.ComparedXY.GetDistanceTo(new Point2d(block.Coordinate.X, block.Coordinate.Y));
                                block.ComparedOffsetZ = getOffsetZAndSlopeForComparedPoint(comparedPnt.Z, block.Coordinate.Z, block.ComparedOffsetXY, out double comparedSlope);
                                block.ComparedSlope = comparedSlope;
                                block.ComparedName = CvxUtilities.NameToStringWithEmptyReplacement(c3dComparedLine.Name, lStyle.GenericLabelNoName);
                                if (!double.IsNaN(station))
                                {
                                    block.ComparedStation = station;
                                    block.ComparedFormattedStationString = station.ToString(lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                                }
                            }
                        }
                        // These geometry objects are not transaction-owned, so they are released
                        // here.
                        c3dComparedLine2d.Dispose();
                        plane.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// The slope is rise over absolute run, so its sign follows only the elevation difference.
        /// For example, offsetZ 3 with offsetXY -2 gives 1.5, which is clamped to 1.
        /// </summary>
        private static double setComparedSlopeValue(double comparedOffsetZ, double comparedOffsetXY)
        {
            double slope = comparedOffsetZ / Math.Abs(comparedOffsetXY);
            return applySlopeLimitsForOutofRangeValues(slope);
        }
        /// <summary>
        /// Clamps to the range -1..1. Infinities map to the matching bound, and NaN passes through
        /// unchanged because every comparison with NaN is false; e.g. -1.7 becomes -1 and 0.4 stays
        /// 0.4.
        /// </summary>
        private static double applySlopeLimitsForOutofRangeValues(double slope)
        {
            if (double.IsNegativeInfinity(slope))
            {
                return -1;
            }
            else if (double.IsPositiveInfinity(slope))
            {
                return 1;
            }
            else if (slope > 1)
            {
                return 1;
            }
            else if (slope < -1)
            {
                return -1;
            }
            return slope;
        }
        private static double getComparedSurfaceSlopeAtXY(Surface comparedSurface,
            double comparedZ, double xCoordinate, double yCoordinate)
        {
            double slope = double.NaN;
            // With no elevation at this XY the point is off the surface, so the slope query is
            // skipped.
            if (double.IsNaN(comparedZ)) return slope;
            try
            {
                // The surface slope goes through the same clamping as derived slopes, and any
                // exception from the query gives NaN.
                slope = comparedSurface.FindSlopeAtXY(xCoordinate, yCoordinate);
                return applySlopeLimitsForOutofRangeValues(slope);
            }
            catch
            {
                return double.NaN;
            }
        }
        /// <summary>
        /// Returns the surface elevation at an XY, or NaN when the point is off the surface.
        /// </summary>
        internal static double GetComparedSurfaceElevationatXY(Surface comparedSurface, double xCoordinate, double yCoordinate)
        {
            double elevation = double.NaN;
            try
            {
                // Only PointNotOnEntityException is turned into NaN; any other exception from
                // FindElevationAtXY reaches the caller.
                elevation = comparedSurface.FindElevationAtXY(xCoordinate, yCoordinate);
                return elevation;
            }
            catch (PointNotOnEntityException)
            {
                return double.NaN;
            }
        }
    }
}

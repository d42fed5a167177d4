/*
 * Builds the data a project explorer shows for Civil 3D sites. It produces per-site counts of
 * parcels, feature lines or alignments, maps of feature line names, formatted detail rows for
 * feature lines and parcels, per-point rows for one feature line, and export polylines for drawing
 * output. Every object is opened for read through the Transaction the caller passes in, so the
 * caller owns it and must keep it open across these calls. The detail builders scan either one
 * filtered site or all sites, and feature lines with no elevation points are left out of the name
 * and detail maps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// gets sites content - formatted data as tuple
        /// </summary>
        internal static List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> GetSitesDictionary
            (Transaction ts, CvxSiteContentToGet contentType, bool addNullItem)
        {
            // Each entry maps a site id to a pair of site name and the requested count.
            List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> resList =
                new List<KeyValuePair<ObjectId, KeyValuePair<string, int>>>();
            // The optional entry uses ObjectId.Null and a count of 0. It is sorted with the real
            // sites by its label at the end, so it stays first only if that label sorts first.
            if (addNullItem)
            {
                resList.Add(new KeyValuePair<ObjectId, KeyValuePair<string, int>>(ObjectId.Null,
                    new KeyValuePair<string, int>(Localizer.GetString("C3D_NoSiteFilter"), 0)
                    ));
            }

            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            // With no active civil document the list is returned unsorted, holding at most the
            // optional entry.
            if (CivilApplication.ActiveDocument == null)
            {
                return resList;
            }

            foreach (ObjectId siteId in civilDocument.GetSiteIds())
            {
                if (IsValidObjectId(siteId))
                {
                    // The `as` cast yields null for an id that does not open as a Site, and such
                    // ids are skipped without adding an entry.
                    using (Site c3dSite = ts.GetObject(siteId, OpenMode.ForRead) as Site)
                    {
                        if (c3dSite != null)
                        {
                            int siteContentCount;
                            // Any content type without a case here, including values added to the
                            // enum later, gets a count of 0, so the site is still listed.
                            switch (contentType)
                            {
                                case CvxSiteContentToGet.ParcelsCount:
                                    siteContentCount = c3dSite.GetParcelIds().Count;
                                    break;
                                case CvxSiteContentToGet.FeatureLinesCount:
                                    siteContentCount = c3dSite.GetFeatureLineIds().Count;
                                    break;
                                case CvxSiteContentToGet.AlignmentsCount:
                                    siteContentCount = c3dSite.GetAlignmentIds().Count;
                                    break;
                                default:
                                    siteContentCount = 0;
                                    break;
                            }
                            resList.Add(new KeyValuePair<ObjectId, KeyValuePair<string, int>>(siteId,
                                new KeyValuePair<string, int>(c3dSite.Name, siteContentCount)));
                        }
                    }
                }
            }
            // OrderBy is stable, so sites with equal names keep the order GetSiteIds returned them
            // in.
            return resList.OrderBy(o => o.Value.Key).ToList();
        }
        /// <summary>
        /// Sums the per-site feature line counts and adds the siteless ones. For example, sites
        /// with 3 and 5 plus 2 siteless lines give 10. The per-site lists come from the active
        /// document, the siteless ones from the document passed in. This total includes lines with
        /// zero elevation points, which the name and detail maps leave out.
        /// </summary>
        internal static int GetFeatureLinesCount(Transaction ts, CivilDocument civilDocument)

        {
            int featurelinesCount = 0;
            List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> sitesList = GetSitesDictionary(ts,CvxSiteContentToGet.FeatureLinesCount, false);
            foreach (var siteListPair in sitesList)
            {
                featurelinesCount = featurelinesCount + siteListPair.Value.Value;
            }
            featurelinesCount = featurelinesCount + civilDocument.GetSitelessFeatureLineIds().Count;
            return featurelinesCount;
        }
        /// <summary>
        /// Maps feature line ids to display names for one site, or to siteless lines when siteId is
        /// ObjectId.Null. Unnamed lines get genericLabelNone.
        /// </summary>
        internal static Dictionary<ObjectId, string> GetSiteFeaturelinesNamesDictionary(Transaction ts, ObjectId siteId, string genericLabelNone)
        {
            Dictionary<ObjectId, string> siteFeaturelinesDict = new Dictionary<ObjectId, string>();

            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            if (civilDocument == null)
            {
                return siteFeaturelinesDict;
            }

            // Add featurelines from the site
            if (IsValidObjectId(siteId))
            {
                using (Site c3dSite = ts.GetObject(siteId, OpenMode.ForRead) as Site)
                {
                    if (c3dSite != null)
                    {
                        // The id collection is disposed once the loop ends. The helper skips ids
                        // already present, so repeated ids produce one entry.
                        using (ObjectIdCollection featurelineIds = c3dSite.GetFeatureLineIds())
                        {
                            foreach (ObjectId flId in featurelineIds)
                            {
                                addFeatureLineNameToDictionary(ts, flId, genericLabelNone, ref siteFeaturelinesDict);
                            }
                        }
                    }
                }
            }

            // Add siteless featurelines
            if (siteId == ObjectId.Null)
            {
                using (ObjectIdCollection featurelineIds = civilDocument.GetSitelessFeatureLineIds())
                {
                    foreach (ObjectId flId in featurelineIds)
                    {
                        addFeatureLineNameToDictionary(ts, flId, genericLabelNone, ref siteFeaturelinesDict);
                    }
                }
            }

            return siteFeaturelinesDict;
        }

        /// <summary>
        /// Returns feature line id mapped to a pair of name and formatted detail row. When
        /// siteIdFilter fails IsValidObjectId, every site is scanned, and when it equals
        /// ObjectId.Null the siteless lines are added too.
        /// </summary>
        internal static Dictionary<ObjectId, KeyValuePair<string, string[]>>
       GetSiteFeaturelinesDictionary(Transaction ts, ObjectId siteIdFilter, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, KeyValuePair<string, string[]>> siteFeaturelinesDict =
                new Dictionary<ObjectId, KeyValuePair<string, string[]>>();
            // After the branch below, sites holds either the single filter id or the document's
            // full site id collection. It is disposed after the site loop.
            ObjectIdCollection sites = new ObjectIdCollection();

            CivilDocument civilApplication = CivilApplication.ActiveDocument;
            if (civilApplication == null)
            {
                return siteFeaturelinesDict;
            }

            // Add featurelines from the site
            if (IsValidObjectId(siteIdFilter))
            {
                sites.Add(siteIdFilter);
            }
            else
            {
                // The earlier empty collection is replaced here by the document's site ids.
                sites = civilApplication.GetSiteIds();
            }
            foreach (ObjectId siteId in sites)
            {
                if (IsValidObjectId(siteId))
                {
                    using (Site c3dSite = ts.GetObject(siteId, OpenMode.ForRead) as Site)
                    {
                        if (c3dSite != null)
                        {
                            using (ObjectIdCollection featurelineIds = c3dSite.GetFeatureLineIds())
                            {
                                foreach (ObjectId flId in featurelineIds)
                                {
                                    // The site's name is written into the row's site column.
                                    addFeatureLineDetailsToDictionary(ts, flId, c3dSite.Name, ref siteFeaturelinesDict, lStyle);
                                }
                            }
                        }
                    }
                }
            }
            // Disposed before the siteless pass, which does not use it.
            sites.Dispose();

            // Add siteless featurelines
            if (siteIdFilter == ObjectId.Null)
            {
                using (ObjectIdCollection featurelineIds = civilApplication.GetSitelessFeatureLineIds())
                {
                    foreach (ObjectId flId in featurelineIds)
                    {
                       
                            // Siteless lines show lStyle.GenericLabelNone in the site column.
                            addFeatureLineDetailsToDictionary(ts, flId, lStyle.GenericLabelNone, ref siteFeaturelinesDict, lStyle);
                        
                    }
                }
            }

            return siteFeaturelinesDict;
        }

        /// <summary>
        /// Builds the detail row and adds it only when the line has elevation points and its id is
        /// not already present. Because of that check, a line reached twice is kept once. An id
        /// that does not open as a FeatureLine reports 0 points and is skipped.
        /// </summary>
        private static void addFeatureLineDetailsToDictionary(Transaction ts, ObjectId featureLineId, string c3dSiteName,
            ref Dictionary<ObjectId, KeyValuePair<string, string[]>> featureLinesDict, LayoutStyle lStyle)
        {
            string[] featurelineDetails;
            int pointsCount;
            string strFeaturelineName;
            featurelineDetails = GetSiteFeatureLineDetailsByObjectId(ts, featureLineId, c3dSiteName,
                                        out pointsCount, out strFeaturelineName, lStyle);
            if (pointsCount > 0 && !featureLinesDict.ContainsKey(featureLineId))
            {
                featureLinesDict.Add(featureLineId, new KeyValuePair<string, string[]>(strFeaturelineName, featurelineDetails));
            }
        }

        private static void addFeatureLineNameToDictionary(Transaction ts, ObjectId featureLineId,
          string labelNoName, ref Dictionary<ObjectId, string> featureLinesDict)
        {
            // Duplicate and invalid ids are rejected before anything is opened.
            if (featureLinesDict.ContainsKey(featureLineId) || !IsValidObjectId(featureLineId))
            {
                return;
            }
            using (FeatureLine c3dFeatureLine = ts.GetObject(featureLineId, OpenMode.ForRead) as FeatureLine)
            {
                if (c3dFeatureLine != null)
                {
                    // Lines with an empty name are listed under labelNoName.
                    string strName = string.IsNullOrEmpty(c3dFeatureLine.Name.ToString())
                        ? labelNoName
                        : c3dFeatureLine.Name.ToString();
                    // Reads the elevation points a second time only to count them, and lines with
                    // none are not added.
                    if (GetSiteFeatureLinePointsCount(ts, c3dFeatureLine) > 0)
                    {
                        featureLinesDict.Add(featureLineId, strName);
                    }
                }
            }
        }

        /// <summary>
        /// The count is that of the elevation-point collection, so it ignores any other point types
        /// the line may have.
        /// </summary>
        internal static int GetSiteFeatureLinePointsCount(Transaction ts, FeatureLine c3dFeatureLine)

        {
            return GetSiteFeatureLinePoints(ts, c3dFeatureLine).Count;

        }
        /// <summary>
        /// Every count, detail and export path in this code goes through this ElevationPoint query,
        /// so they all agree on which vertices exist.
        /// </summary>
        internal static Point3dCollection GetSiteFeatureLinePoints(Transaction ts, FeatureLine c3dFeatureLine)

        {
            return c3dFeatureLine.GetPoints(FeatureLinePointType.ElevationPoint);

        }
        /// <summary>
        /// The row is sized by the layout's column count, but indices 0 to 12 are written by
        /// position. The layout therefore needs at least 13 columns, in this order, or an
        /// IndexOutOfRangeException is thrown. If the id is not a FeatureLine, or the line has no
        /// elevation points, pointsCount is 0 and the row comes back as all nulls with an empty
        /// name.
        /// </summary>
        internal static string[] GetSiteFeatureLineDetailsByObjectId(this Transaction ts, ObjectId featureLineId,
          string strSiteName, out int pointsCount, out string strName, LayoutStyle lStyle)

        {
            strName = string.Empty;
            pointsCount = 0;
            string strCoordFormat = lStyle.StrWorldDisplayFormat;
            string strElevationFormat = lStyle.StrElevationDisplayFormat;
           
            string[] featurelineInfo = new string[lStyle.SiteFeatureLineDataColumns.Count];
            using (FeatureLine c3dFeatureLine = ts.GetObject(featureLineId, OpenMode.ForRead) as FeatureLine)
            {
                if (c3dFeatureLine != null)
                {
                    pointsCount = GetSiteFeatureLinePointsCount(ts, c3dFeatureLine);
                    // An early return leaves strName empty, and callers use pointsCount to drop
                    // such rows.
                    if (pointsCount == 0)
                        return featurelineInfo;
                    if (string.IsNullOrEmpty(c3dFeatureLine.Name.ToString()))
                    {
                        strName = lStyle.GenericLabelNoName;
                    }
                    else
                    {
                        strName = c3dFeatureLine.Name.ToString();
                    }
                    // Editability is turned into text by a style-aware conversion rather than
                    // Boolean.ToString.
                    string strEditable = CvxStringConversions.ConvertBooleanToString(c3dFeatureLine.IsEditable, lStyle);
                    string strStyleName = string.Empty;
                    if (string.IsNullOrEmpty(c3dFeatureLine.StyleName.ToString()))
                    {
                        strStyleName = lStyle.GenericLabelNone;
                    }
                    else
                    {
                        strStyleName = c3dFeatureLine.StyleName.ToString();
                    }
                    featurelineInfo[0] = strName;
                    featurelineInfo[1] = strStyleName;
                    featurelineInfo[2] = strSiteName;
                    featurelineInfo[3] = pointsCount.ToString();
                    // Lengths use the world coordinate format and elevations the elevation format.
                    // Both use InvariantCulture, so the decimal separator is a period whatever the
                    // user's locale.
                    featurelineInfo[4] = c3dFeatureLine.Length2D.ToString(strCoordFormat, CultureInfo.InvariantCulture);
                    featurelineInfo[5] = c3dFeatureLine.Length3D.ToString(strCoordFormat, CultureInfo.InvariantCulture);
                    featurelineInfo[6] = c3dFeatureLine.MinElevation.ToString(strElevationFormat, CultureInfo.InvariantCulture);
                    featurelineInfo[7] = c3dFeatureLine.MaxElevation.ToString(strElevationFormat, CultureInfo.InvariantCulture);
                    // Grades are formatted by CvxUtilities according to lStyle.
                    featurelineInfo[8] = CvxUtilities.ConvertGradeToFormattedString(c3dFeatureLine.MinGrade, lStyle);
                    featurelineInfo[9] = CvxUtilities.ConvertGradeToFormattedString(c3dFeatureLine.MaxGrade, lStyle);
                    featurelineInfo[10] = strEditable;
                    featurelineInfo[11] = c3dFeatureLine.Handle.ToString();
                    // Column 12 holds the number of property sets attached to the line.
                    featurelineInfo[12] = getPropertySetCount(ts, c3dFeatureLine).ToString();
                }
            }
            return featurelineInfo;

        }
        /// <summary>
        /// Converts a feature line into an export polyline with its display style. If StyleId fails
        /// IsValidObjectId, the default ExportDisplayStyle is kept. If the id is valid but does not
        /// open as a FeatureLineStyle, display values are read from the entity itself.
        /// </summary>
        internal static ExportPolyline GetSiteFeaturelinePointsForDwg(Transaction ts, FeatureLine c3dFeatureLine)

        {
            ExportDisplayStyle exportDisplayStyle = new ExportDisplayStyle();

            if (IsValidObjectId(c3dFeatureLine.StyleId))
            {
                using (FeatureLineStyle c3dFeatureLineStyle = ts.GetObject(c3dFeatureLine.StyleId, OpenMode.ForRead) as FeatureLineStyle)

                {
                    if (c3dFeatureLineStyle != null)
                    {
                        // get display style parameters directly from C3D feature line style
                        GetDisplayStyle(ref exportDisplayStyle, c3dFeatureLineStyle.GetFeatureLineDisplayStylePlan(),
                            c3dFeatureLine.Handle.ToString());
                    }
                    else
                    {
                        // get display style parameters directly from acad entity
                        GetDisplayParamsFromAcadEntity(ref exportDisplayStyle, c3dFeatureLine, c3dFeatureLine.Handle.ToString());
                    }
                }
            }

            // The width is fixed at 0, so the exported shape carries only points, bulges and the
            // display style.
            ExportPolyline resPlineStyle = new ExportPolyline(exportDisplayStyle, false)
            {
                ConstantWidth = 0,

            };
            using (Point3dCollection pointscollection = GetSiteFeatureLinePoints(ts, c3dFeatureLine))
            {

                // Starts at -1 and is incremented before use, so the first point has index 0.
                int pointIndex = -1;

                // N points yield N-1 bulges, where bulge i belongs to the segment from point i to
                // point i+1. For example, 4 points give bulges for indices 0, 1 and 2, and the
                // last point adds none.
                foreach (Point3d point in pointscollection)
                {
                    //add to coordinates
                    pointIndex++;
                    resPlineStyle.Points.Add(point);
                    //add to bulges
                    if (pointIndex < pointscollection.Count - 1)
                        resPlineStyle.Bulges.Add(c3dFeatureLine.GetBulge(pointIndex));
                }
            }

            return resPlineStyle;
        }

        /// <summary>
        /// Builds one row per elevation point. Station comes from GetDistAtPoint, and Length2d is
        /// the station difference to the previous point, so the first row's Length2d equals its own
        /// station. For example, stations 0, 12.5 and 30 give lengths 0, 12.5 and 17.5. Rows for
        /// comparedId are appended afterwards, except when the id is not a FeatureLine, where the
        /// early return skips them.
        /// </summary>
        internal static List<CvxSiteFeatureLinePoint> GetSiteFeaturelinePointsByFeatureLineId
                  (Transaction ts, ObjectId featureLineId, LayoutStyle lStyle, ObjectId comparedId)
        {
            List<CvxSiteFeatureLinePoint> resList = new List<CvxSiteFeatureLinePoint>();

            using (FeatureLine c3dFeatureLine = ts.GetObject(featureLineId, OpenMode.ForRead) as FeatureLine)
            {
                if (c3dFeatureLine == null)
                {
                    return resList;
                }

                using (Point3dCollection pointsCollection = GetSiteFeatureLinePoints(ts, c3dFeatureLine))
                {
                    // Closedness is decided before the loop because the fix-up after it depends on
                    // it.
                    bool isClosed = IsSiteFeatureLineClosed(ts, c3dFeatureLine, pointsCollection);
                    uint pointIndex = 0;
                    double prevStation = 0;
                    // Column 8 of the point layout decides whether bulges are read at all. When it
                    // is unchecked, SegmentBulge keeps its default.
                    bool bSegmentBulge = lStyle.SiteFeatureLinePointDataColumns.DataColumns[8].IsChecked;
                    foreach (Point3d point in pointsCollection)
                    {

                        double station = c3dFeatureLine.GetDistAtPoint(point);

                        // Point rows are numbered from 0 in collection order and take the line's
                        // editability.
                        CvxSiteFeatureLinePoint cvxPoint = new CvxSiteFeatureLinePoint(pointIndex, c3dFeatureLine.IsEditable)
                        {
                            Station = station,
                            FormattedStationString = station.ToString(lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture),
                            Length2d = station - prevStation,
                            Coordinate = point,
                            Deflection = c3dFeatureLine.GetDeflectionAngleAtPoint(point),


                        };
                        // Grade-in and grade-out are read at this point's coordinate.
                        GetSiteFeatureLinePointGradeInOut(cvxPoint, c3dFeatureLine);

                        if (bSegmentBulge)
                        {
                            // The last point starts no segment, so it gets no bulge.
                            if (pointIndex < pointsCollection.Count - 1)
                            {
                                cvxPoint.SegmentBulge = c3dFeatureLine.GetBulge((int)pointIndex);
                            }
                        }
               
                        // prevStation must be updated only after Length2d is computed for this
                        // point.
                        prevStation = station;
                        pointIndex++;
                        resList.Add(cvxPoint);
                    }

                    // Fix issue with last point of closed site featurelines that are generated in C3D starting the station with 0
                    if (isClosed && pointsCollection.Count > 2)
                    {
                        // This branch runs only when there are more than 2 points, and in that
                        // case isClosed means the first and last points match in plan. The last
                        // row's length becomes the plan distance between the last two points, and
                        // its station is the previous station plus that distance. For example, a
                        // previous station of 90 and a span of 10 give 100. The row is then marked
                        // not editable.
                        Point2d pt1 = new Point2d(pointsCollection[pointsCollection.Count - 2].X, pointsCollection[pointsCollection.Count - 2].Y);
                        Point2d pt2 = new Point2d(pointsCollection[pointsCollection.Count - 1].X, pointsCollection[pointsCollection.Count - 1].Y);
                        double spanLength2d = pt2.GetDistanceTo(pt1);
                        CvxSiteFeatureLinePoint cvxPoint = resList.Last();
                        cvxPoint.Length2d = spanLength2d;
                        cvxPoint.Station = resList[resList.Count - 2].Station + spanLength2d;
                        cvxPoint.FormattedStationString = cvxPoint.Station.ToString(lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture);
                        cvxPoint.IsEditable = false;
                    }
                }
            }
            // Appended after the closed fix-up, so resList.Last() above is always the feature
            // line's own final point.
            AddComparedObjectToSiteFeatureLinePointsList(ts, featureLineId, comparedId, resList, lStyle);
            return resList;
        }
        /// <summary>
        /// GradeBack is the grade-in with its sign flipped, and GradeAhead keeps the grade-out as
        /// is. For example, a grade-in of 0.02 becomes a GradeBack of -0.02.
        /// </summary>
        internal static void GetSiteFeatureLinePointGradeInOut(this CvxSiteFeatureLinePoint cvxPoint, FeatureLine c3dFeatureLine)

        {
            cvxPoint.GradeBack = -c3dFeatureLine.GetGradeInAtPoint(cvxPoint.Coordinate);
            cvxPoint.GradeAhead = c3dFeatureLine.GetGradeOutAtPoint(cvxPoint.Coordinate);
        }


        /// <summary>
        /// This overload takes points the caller already has, so they are not read again. With more
        /// than 2 points, plan equality of the first and last point replaces the Closed property,
        /// even when Closed is true.
        /// </summary>
        internal static bool IsSiteFeatureLineClosed(this Transaction ts, FeatureLine c3dFeatureLine,
            Point3dCollection featureLinePoints)
        {
            bool isClosed = c3dFeatureLine.Closed;
            isClosed = compareFeatureLineStartAndEndPoint(featureLinePoints, isClosed);
            return isClosed;
        }

        /// <summary>
        /// This overload reads the elevation points itself and disposes them after the comparison.
        /// </summary>
        internal static bool IsSiteFeatureLineClosed(this Transaction ts, FeatureLine c3dFeatureLine)
        {
            bool isClosed = c3dFeatureLine.Closed;
            using (Point3dCollection featureLinePoints = GetSiteFeatureLinePoints(ts, c3dFeatureLine))
            {

                isClosed = compareFeatureLineStartAndEndPoint(featureLinePoints, isClosed);
            }
            return isClosed;
        }

        /// <summary>
        /// Elevations are dropped before comparing, so a start at (0,0,5) and an end at (0,0,7)
        /// count as closed. With 2 or fewer points, the isClosed passed in is returned unchanged.
        /// </summary>
        private static bool compareFeatureLineStartAndEndPoint(Point3dCollection featureLinePoints, bool isClosed)
        {
            if (featureLinePoints.Count > 2)
            {
                Point2d ptStart = new Point2d(featureLinePoints[0].X, featureLinePoints[0].Y);
                Point2d ptEnd = new Point2d(featureLinePoints[featureLinePoints.Count - 1].X,
                    featureLinePoints[featureLinePoints.Count - 1].Y);
                isClosed = ptStart.Equals(ptEnd);
            }

            return isClosed;
        }

        /// <summary>
        /// Returns strDefaultName when SiteId is Null, fails IsValidObjectId, or does not open as a
        /// Site.
        /// </summary>
        internal static string GetSiteFeaturelineSiteName(this Transaction ts, FeatureLine c3dFeatureline, string strDefaultName)
        {
            string siteName = strDefaultName;
            if (c3dFeatureline.SiteId != ObjectId.Null && IsValidObjectId(c3dFeatureline.SiteId))
            {
                using (Site curSite = ts.GetObject(c3dFeatureline.SiteId, OpenMode.ForRead) as Site)
                {
                    if (curSite != null)
                    {
                        siteName = curSite.Name;
                    }
                }
            }
            return siteName;
        }
        /// <summary>
        /// Sums the per-site parcel counts from the active document. Unlike the feature line total,
        /// nothing is added for siteless objects, and the civilDocument argument plays no part.
        /// </summary>
        internal static int GetParcelsCount(Transaction ts, CivilDocument civilDocument)

        {

            int c3dParcelsCount = 0;
            List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> sitesList = GetSitesDictionary(ts, CvxSiteContentToGet.ParcelsCount, false);

            foreach (var siteListPair in sitesList)
            {
                c3dParcelsCount = c3dParcelsCount + siteListPair.Value.Value;
            }

            return c3dParcelsCount;
        }
        /// <summary>
        /// Uses the same filter pattern as the feature line detail map, but has no siteless pass.
        /// Rows are added with Dictionary.Add without a ContainsKey check, so each parcel id must
        /// occur only once across the scanned sites.
        /// </summary>
        internal static Dictionary<ObjectId, KeyValuePair<string, string[]>>
          GetSiteParcelsDictionary(Transaction ts, ObjectId mySiteObjectId, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, KeyValuePair<string, string[]>> siteParcelsDict =
                new Dictionary<ObjectId, KeyValuePair<string, string[]>>();
            ObjectIdCollection sites = new ObjectIdCollection();

            CivilDocument civilApplication = CivilApplication.ActiveDocument;
            if (civilApplication == null)
            {
                return siteParcelsDict;
            }

            //only the filtered site if filter is active
            if (IsValidObjectId(mySiteObjectId))
            {
                sites.Add(mySiteObjectId);
            }
            else
            {
                sites = civilApplication.GetSiteIds();
            }
            foreach (ObjectId siteId in sites)
            {
                if (IsValidObjectId(siteId))
                {
                    using (Site c3dSite = ts.GetObject(siteId, OpenMode.ForRead) as Site)
                    {
                        if (c3dSite != null)
                        {
                            using (ObjectIdCollection parcelIds = c3dSite.GetParcelIds())
                            {
                                foreach (ObjectId parcelId in parcelIds)
                                {
                                    string[] parcelDetails;
                                    bool isValidParcel;
                                    string strName;
                                    parcelDetails = GetSiteParcelDetailsByObjectId(ts, parcelId, c3dSite.Name, out isValidParcel, out strName
                                        , lStyle);
                                    // isValidParcel is false only when the id does not open as a
                                    // Parcel.
                                    if (isValidParcel)
                                    {

                                        siteParcelsDict.Add(parcelId, new KeyValuePair<string, string[]>(strName, parcelDetails));

                                    }
                                }
                            }
                        }
                    }
                }
            }
            sites.Dispose();
            return siteParcelsDict;
        }
        /// <summary>
        /// The style is opened with ObjectId.GetObject rather than through ts, and only the plan
        /// Boundary display style is used. Unlike feature lines, there is no fallback to the
        /// entity's own display values. The segments themselves come from the COM-based helper.
        /// </summary>
        internal static List<ExportPolyline> GetSiteParcelPointsForDwg(Transaction ts, Parcel c3dParcel)
        {
            ExportDisplayStyle exportDisplayStyle = new ExportDisplayStyle();

            if (IsValidObjectId(c3dParcel.StyleId))
            {
                using (ParcelStyle c3dParcelStyle = c3dParcel.StyleId.GetObject(OpenMode.ForRead) as ParcelStyle)
                {
                    if (c3dParcelStyle != null)
                    {
                        // get display style parameters directly from C3D parcel style
                        GetDisplayStyle(ref exportDisplayStyle,
                            c3dParcelStyle.GetDisplayStylePlan(ParcelDisplayStyleType.Boundary),
                            c3dParcel.Handle.ToString());
                    }
                }
            }
            return ComApi.GetSegmentsFromParcelLoopCollectionForDwg(exportDisplayStyle, c3dParcel);
        }

        /// <summary>
        /// Writes indices 0 to 10 by position, so ParcelDataColumns needs at least 11 columns in
        /// this order. If the id is not a Parcel, the row comes back as all nulls with
        /// isValidParcel false.
        /// </summary>
        internal static string[] GetSiteParcelDetailsByObjectId(Transaction ts, ObjectId parcelId, string strSiteName,
            out bool isValidParcel, out string strParcelName, LayoutStyle lStyle)
        {
            isValidParcel = false;
            strParcelName = string.Empty;
            string strCoordFormat = lStyle.StrWorldDisplayFormat;
            string strAreaFormat = lStyle.StrAreaDisplayFormat;
            string[] parcelInfo = new string[lStyle.ParcelDataColumns.Count];
            using (Parcel c3dParcel = ts.GetObject(parcelId, OpenMode.ForRead) as Parcel)
            {

                if (c3dParcel != null)
                {
                    isValidParcel = true;
                    if (string.IsNullOrEmpty(c3dParcel.Name.ToString()))
                    {
                        strParcelName = lStyle.GenericLabelNoName;
                    }
                    else
                    {
                        strParcelName = c3dParcel.Name.ToString();
                    }

                    string strStyleName = string.Empty;

                    if (string.IsNullOrEmpty(c3dParcel.StyleName.ToString()))
                    {
                        strStyleName = lStyle.GenericLabelNone;
                    }
                    else
                    {
                        strStyleName = c3dParcel.StyleName.ToString();
                    }

                    // Column 7 holds the name of the area selection label style, or
                    // GenericLabelNone when its id fails IsValidObjectId.
                    string strRotationName = lStyle.GenericLabelNone;

                    if (IsValidObjectId(c3dParcel.AreaSelectionLabelStyleId))
                    {
                        using (LabelStyle labelStyle = ts.GetObject(c3dParcel.AreaSelectionLabelStyleId, OpenMode.ForRead) as LabelStyle)
                        {
                            strRotationName = labelStyle.Name;
                        }
                    }

                    parcelInfo[0] = strParcelName;
                    // The description goes through SanitizeDescriptionValue instead of being used
                    // directly.
                    parcelInfo[1] = SanitizeDescriptionValue(c3dParcel.Description, lStyle);
                    parcelInfo[2] = strStyleName;
                    parcelInfo[3] = strSiteName;
                    parcelInfo[4] = c3dParcel.Number.ToString();
                    // Area and perimeter come from the COM-based helpers. Area is formatted with
                    // the area format and perimeter with the world coordinate format, both with
                    // InvariantCulture.
                    parcelInfo[5] = ComApi.GetParcelArea(c3dParcel).ToString(strAreaFormat, CultureInfo.InvariantCulture);
                    parcelInfo[6] = ComApi.GetParcelPerimeter(c3dParcel).ToString(strCoordFormat, CultureInfo.InvariantCulture);
                    parcelInfo[7] = strRotationName;
                    parcelInfo[8] = ComApi.GetParcelLoopCount(c3dParcel).ToString();
                    parcelInfo[9] = c3dParcel.Handle.ToString();
                    // Column 10 holds the number of property sets attached to the parcel.
                    parcelInfo[10] = getPropertySetCount(ts, c3dParcel).ToString();
                }
            }
            return parcelInfo;
        }

    }
}

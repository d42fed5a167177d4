/*
 * Reads corridor baseline data from a Civil 3D drawing and turns it into plain lists of points,
 * regions, links and shapes; it also renames baselines and regions and creates text styles.
 * GetCorridorBaselinePoints builds one record per station of a main or offset baseline, and uses
 * getCorridorRegionsListByBaseline to attach the region and assembly that cover each station.
 * GetCorridorBaselineRegionFeaturelinePointsForDwg picks one corridor feature line by its position
 * across all of the baseline's feature line collections and returns that line's points.
 * GetCalculatedLinksFromAppliedAssembly keeps only geometry from subassemblies hooked to the main
 * baseline and raises each elevation by a given baseline elevation. The read methods work inside
 * the caller's transaction, while the rename method locks the active document, opens its own
 * transaction and shows message boxes when it rejects a name.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Returns the points of one corridor feature line, keyed by a two-element array of point
        /// position and break-separated run. The keys are new arrays, which compare by reference,
        /// so callers read the result by enumerating it rather than by building a key. xStyle is
        /// passed by ref and updated from feature line styles along the way. The result is empty
        /// when the baseline index is out of range, the region index is at or above the region
        /// count, or no feature line sits at the requested position.
        /// </summary>
        internal static Dictionary<int[], Point3d> GetCorridorBaselineRegionFeaturelinePointsForDwg(Transaction ts, ObjectId corridorId, int baselineIndex, int myFeatureLineCodeIndexToMatch, int myRegionIndex, ref ExportDisplayStyle xStyle)
        {
            var fPointsDictionary = new Dictionary<int[], Point3d>();
            // The corridor is opened for read through the caller's transaction, so this method
            // neither commits nor aborts anything.
            using (var myCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                // This overload checks only that the index is below the baseline count. A baseline
                // index of 3 on a corridor with 3 baselines returns the empty dictionary here.
                if (IsValidCorridorBaselineIndex(ts, myCorridor, baselineIndex))
                {
                    using (var myBaseline = myCorridor.Baselines[baselineIndex])
                    {
                        // A negative region index passes this check and later means that no region
                        // filter is applied.
                        if (myBaseline is not null && myRegionIndex < myBaseline.BaselineRegions.Count)
                        {
                            // Starts at -1 so that the first feature line visited gets position 0.
                            // The counter runs across every collection in the map without
                            // resetting. With 3 lines in the first collection and 2 in the second,
                            // position 4 is the second line of the second collection.
                            int fCounter = -1;
                            foreach (FeatureLineCollection fCollection in myBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
                            {
                                foreach (CorridorFeatureLine f in fCollection)
                                {
                                    // because CorridorFeatureLine references FeatureLine
                                    // we only have to get the style of the featureline ONCE
                                    // no need to loop INSIDE the FLines!
                                    var myFLineStyleId = f.StyleId;
                                    // The style is read for every feature line the loops visit,
                                    // not only the matched one, and each read passes xStyle to
                                    // GetDisplayStyle together with the corridor handle.
                                    if (IsValidObjectId(myFLineStyleId))
                                    {
                                        using (FeatureLineStyle fLineStyle = myFLineStyleId.GetObject(OpenMode.ForRead) as FeatureLineStyle)
                                        {
                                            if (fLineStyle != null)
                                            {
                                                GetDisplayStyle(ref xStyle, fLineStyle.GetFeatureLineDisplayStylePlan(), myCorridor.Handle.ToString());
                                            }
                                        }
                                    }

                                    fCounter++;
                                    // The loops keep running after a match, but no later line can
                                    // match again because the counter only grows.
                                    if (fCounter == myFeatureLineCodeIndexToMatch)
                                    {
                                        List<FeatureLinePoint> flpList = new List<FeatureLinePoint>();
                                        // With a region index, the selection of points is handed
                                        // to getFeaturelinePointsByBaselineRegionIndex along with
                                        // that region's sorted stations.
                                        if (myRegionIndex >= 0)
                                        {
                                            flpList = getFeaturelinePointsByBaselineRegionIndex(ts, f, myBaseline.BaselineRegions[myRegionIndex].SortedStations());
                                        }
                                        else
                                        {
                                            // AT THIS POINT, there are no active region filters
                                            // we can get ALL featurelinepoints
                                            FeatureLinePointCollection flpCollection = f.FeatureLinePoints;
                                            // CollectionsMarshal.SetCount gives the list Count
                                            // slots up front, so the span below can be filled by
                                            // index without calling Add for each point.
                                            int count = flpCollection.Count;
                                            List<FeatureLinePoint> list = new List<FeatureLinePoint>(count);
                                            CollectionsMarshal.SetCount(list, count);
                                            Span<FeatureLinePoint> listSpan = CollectionsMarshal.AsSpan(list);
                                            int i = 0;
                                            foreach (FeatureLinePoint item in flpCollection)
                                            {
                                                listSpan[i] = item;
                                                i++;
                                            }
                                            flpList = list;
                                        }

                                        // An empty point list adds nothing, and the dictionary
                                        // stays empty.
                                        if (flpList.Count > 0)
                                        {
                                            // Runs start at 0. The break point itself stays in the
                                            // current run, and only the points after it move to
                                            // the next run. For five points with IsBreak set on
                                            // point 2, the keys are [0,0], [1,0], [2,0], [3,1],
                                            // [4,1].
                                            int subSequenceIndex = 0;
                                            for(int i=0; i < flpList.Count; i++)
                                            {
                                                // Each point is disposed after its XYZ is copied
                                                // out. Point3d is a struct, so the stored coordinate
                                                // does not depend on the disposed object.
                                                using (FeatureLinePoint flp = flpList[i])
                                                {
                                                    fPointsDictionary.Add(new[] { i, subSequenceIndex }, flp.XYZ);
                                                    if (flp.IsBreak)
                                                    {
                                                        subSequenceIndex++;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return fPointsDictionary;
        }

        /// <summary>
        /// Returns strNoName when the baseline name is null or empty. A name made only of spaces is
        /// returned unchanged.
        /// </summary>
        internal static string GetCorridorBaselineName(Autodesk.Civil.DatabaseServices.Baseline myBaseline, string strNoName)
        {
            string strReturnValue = strNoName;
            if (String.IsNullOrEmpty(myBaseline.Name) == false)
            {
                strReturnValue = myBaseline.Name;
            }
            return strReturnValue;
        }

        /// <summary>
        /// Follows the same fallback rule as GetCorridorBaselineName, here applied to a region
        /// name.
        /// </summary>
        internal static string GetCorridorBaselineRegionName(Autodesk.Civil.DatabaseServices.BaselineRegion myRegion, string strNoName)
        {
            string strReturnValue = strNoName;
            if (String.IsNullOrEmpty(myRegion.Name) == false)
            {
                strReturnValue = myRegion.Name;
            }
            return strReturnValue;
        }

        /// <summary>
        /// Takes the fallback label from the layout style's GenericLabelNoName instead of from a
        /// separate string argument.
        /// </summary>
        internal static string GetCorridorOffsetBaselineName(Autodesk.Civil.DatabaseServices.OffsetBaseline offsetBaseline, LayoutStyle lStyle)
        {
            string strReturnValue = lStyle.GenericLabelNoName;
            if (String.IsNullOrEmpty(offsetBaseline.Name) == false)
            {
                strReturnValue = offsetBaseline.Name;
            }
            return strReturnValue;
        }

        /// <summary>
        /// Gets all the station points for a baseline or an offset baseline from a corridor
        /// </summary>
        /// <param name="ts">The transaction used to open the objects</param>
        /// <param name="corridorId">The ObjectId of the corridor to process</param>
        /// <param name="baselineIndex">The index of the baseline to return all the stations for</param>
        /// <param name="regionIndex">The index of the region, used if offset baselines are queried</param>
        /// <param name="offsetBaselineIndex">-1 to return the stations of the alignment based baseline, otherwise the index of the offset baseline in the region</param>
        /// <param name="lStyle">The LayoutStyle which provides formatting properties</param>
        /// <returns>A list of CvxCorridorLinePoint objects containing all required parameters</returns>
        internal static List<CvxCorridorLinePoint> GetCorridorBaselinePoints(Transaction ts, ObjectId corridorId, int baselineIndex, int regionIndex, int offsetBaselineIndex, LayoutStyle lStyle)
        {
            var cvxPointsList = new List<CvxCorridorLinePoint>();

            // If the id is not a corridor, the cast yields null and the method returns an empty
            // list.
            using (Corridor c3dCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                if (c3dCorridor != null)
                {
                    // The baseline index is not range-checked here, so the caller must pass one
                    // below the corridor's baseline count.
                    using (Autodesk.Civil.DatabaseServices.Baseline c3dBaseline = c3dCorridor.Baselines[baselineIndex])
                    {
                        string strParentBaselineName = GetCorridorBaselineName(c3dBaseline, lStyle.GenericLabelNoName);

                        // To get all the region data for the given baseline (to get the correct region name and assembly name for the point station range)
                        List<CvxCorridorRegion> listRegions = getCorridorRegionsListByBaseline(ts, c3dCorridor, c3dBaseline, baselineIndex, ObjectId.Null, false, lStyle);

                        // Only -1 selects the main baseline. Values of 0 or more select an offset
                        // baseline, and any other negative value matches neither branch, which
                        // leaves the list empty.
                        if (offsetBaselineIndex == -1)
                        {
                            // RETURN THE ALIGNMENT BASED BASELINES
                            double[] dSortedStations = c3dBaseline.SortedStations();
                            string[] sFormattedValues = new string[dSortedStations.Length];

                            // Feature-line-based baselines have no alignment to open, so station
                            // strings are formatted with a null alignment. Otherwise the
                            // baseline's alignment is opened once and reused for every station.
                            if (c3dBaseline.IsFeatureLineBased() == true)
                            {
                                for (int i = 0; i < dSortedStations.Length; i++)
                                {
                                    sFormattedValues[i] = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, dSortedStations[i], lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                                }
                            }
                            else
                            {
                                using (Autodesk.Civil.DatabaseServices.Alignment c3dAlignment = ts.GetObject(c3dBaseline.AlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment)
                                {
                                    for (int i = 0; i < dSortedStations.Length; i++)
                                    {
                                        sFormattedValues[i] = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, dSortedStations[i], lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                                    }
                                }
                            }


                            // Formatting happens in a separate pass above, so the alignment can be
                            // disposed before the points are built. sFormattedValues[i] lines up
                            // with dSortedStations[i].
                            for (int i = 0; i < dSortedStations.Length; i++)
                            {
                                double dCurStation = dSortedStations[i];

                                Vector3d vDir = c3dBaseline.GetDirectionAtStation(dCurStation);
                                // with the above direction vector we can calculat the BaselineBearing
                                getRegionNameAndAssemblyNameAtStation(listRegions, dCurStation, out var strCurRegionName, out var strCurAssemblyName);

                                // The uint id is the station's position in sorted order. The
                                // coordinate is the baseline point at that station with offset and
                                // elevation both zero.
                                CvxCorridorLinePoint v = new CvxCorridorLinePoint((uint)i)
                                {
                                    Station = dCurStation,
                                    FormattedStationString = sFormattedValues[i],
                                    Coordinate = c3dBaseline.StationOffsetElevationToXYZ(new Point3d(dCurStation, 0, 0)),
                                    BaselineName = strParentBaselineName,
                                    CodeName = string.Empty,
                                    RegionName = strCurRegionName,
                                    AssemblyName = strCurAssemblyName,
                                    BaselineOffset = 0,
                                    SegmentIndex = 0,
                                    BaselineBearing = Math.Atan2(vDir.Y, vDir.X)
                                };
                                // BaselineBearing is Atan2(Y, X) of the direction vector, in
                                // radians counterclockwise from the +X axis. A direction of (0, 1)
                                // gives about 1.5708, and (-1, 0) gives π.
                                cvxPointsList.Add(v);
                            }
                        }

                        if (offsetBaselineIndex >= 0)
                        {
                            // regionIndex matters only in this branch. An out-of-range region or
                            // offset baseline index returns the list, which is still empty because
                            // the main-baseline branch did not run.
                            if (regionIndex >= c3dBaseline.BaselineRegions.Count)
                            {
                                return cvxPointsList;
                            }

                            if (offsetBaselineIndex >= c3dBaseline.BaselineRegions[regionIndex].OffsetBaselines.Count)
                            {
                                return cvxPointsList;
                            }

                            // RETURN THE REQUIRED OFFSET BASELINE
                            using (Autodesk.Civil.DatabaseServices.OffsetBaseline myOffsetBaseline = c3dBaseline.BaselineRegions[regionIndex].OffsetBaselines[offsetBaselineIndex])
                            {
                                string strOffsetBaselineName = GetCorridorOffsetBaselineName(myOffsetBaseline, lStyle);
                                // Offset baselines go through the same two passes as the main
                                // baseline, but they take their name from
                                // GetCorridorOffsetBaselineName and their stations, direction and
                                // coordinates from the offset baseline itself.
                                double[] dSortedStations = myOffsetBaseline.SortedStations();
                                string[] sFormattedValues = new string[dSortedStations.Length];

                                if (myOffsetBaseline.IsFeatureLineBased() == true)
                                {
                                    for (int i = 0; i < dSortedStations.Length; i++)
                                    {
                                        sFormattedValues[i] = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, dSortedStations[i], lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                                    }
                                }
                                else
                                {
                                    // The alignment id is read from the offset baseline, so its
                                    // stations are formatted against that alignment.
                                    using (Autodesk.Civil.DatabaseServices.Alignment c3dAlignment = ts.GetObject(myOffsetBaseline.AlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment)
                                    {
                                        for (int i = 0; i < dSortedStations.Length; i++)
                                        {
                                            sFormattedValues[i] = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, dSortedStations[i], lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                                        }
                                    }
                                }


                                for (int i = 0; i < dSortedStations.Length; i++)
                                {
                                    double dCurStation = dSortedStations[i];

                                    Vector3d vDir = myOffsetBaseline.GetDirectionAtStation(dCurStation);

                                    // Region and assembly names still come from the parent
                                    // baseline's region list, looked up at the offset baseline's
                                    // station.
                                    getRegionNameAndAssemblyNameAtStation(listRegions, dCurStation, out var strCurRegionName, out var strCurAssemblyName);
                                    CvxCorridorLinePoint v = new CvxCorridorLinePoint((uint)i)
                                    {
                                        Station = dCurStation,
                                        FormattedStationString = sFormattedValues[i],
                                        Coordinate = myOffsetBaseline.StationOffsetElevationToXYZ(new Point3d(dCurStation, 0, 0)),
                                        BaselineName = strOffsetBaselineName,
                                        CodeName = string.Empty,
                                        RegionName = strCurRegionName,
                                        AssemblyName = strCurAssemblyName,
                                        BaselineOffset = 0,
                                        SegmentIndex = 0,
                                        BaselineBearing = Math.Atan2(vDir.Y, vDir.X)
                                    };
                                    cvxPointsList.Add(v);
                                }
                            }
                        }
                    }
                }
            }

            return cvxPointsList;
        }

        /// <summary>
        /// Builds one CvxCorridorRegion for each region of the baseline. When useAssemblyIdFilter
        /// is set, it keeps only the regions whose assembly id equals assemblyIdFilter.
        /// </summary>
        private static List<CvxCorridorRegion> getCorridorRegionsListByBaseline(Transaction ts, Corridor c3dCorridor, Autodesk.Civil.DatabaseServices.Baseline c3dBaseline, int baselineIndex, ObjectId assemblyIdFilter, bool useAssemblyIdFilter, LayoutStyle lStyle)
        {
            var cvxRegionsList = new List<CvxCorridorRegion>();

            List<string> violationsList = new List<string>();
            // Violations are collected once for the whole corridor, and every region record gets
            // the same array and the same image index.
            GetCorridorViolations(ts, c3dCorridor, ref violationsList);

            int nImageIndex = SetImageIndexForCorridor(ts, c3dCorridor, (violationsList.Count > 0));
            int regionIndex = -1;
            foreach (Autodesk.Civil.DatabaseServices.BaselineRegion myRegion in c3dBaseline.BaselineRegions)
            {
                // The index is counted before the filter is applied, so RegionIndex stays equal to
                // the region's position in BaselineRegions even when earlier regions are skipped.
                // If region 0 is filtered out, the next kept region still reports 1.
                regionIndex++;
                if (useAssemblyIdFilter && assemblyIdFilter != myRegion.AssemblyId) continue;

                string strStartStation;
                string strEndStation;
                getCorridorRegionFormattedStationRange(ts, c3dBaseline, myRegion, out strStartStation, out strEndStation, lStyle);

                CvxCorridorRegion cvxRegion = new CvxCorridorRegion
                {
                    CorridorName = c3dCorridor.Name,
                    CorridorId = c3dCorridor.ObjectId,
                    BaselineName = GetCorridorBaselineName(c3dBaseline, lStyle.GenericLabelNoName),
                    BaselineIndex = baselineIndex,
                    RegionName = GetCorridorBaselineRegionName(myRegion, lStyle.GenericLabelNoName),
                    RegionIndex = regionIndex,
                    AssemblyId = myRegion.AssemblyId,
                    AutoCADHandle = c3dCorridor.Handle.ToString(),
                    StartStation = myRegion.StartStation,
                    EndStation = myRegion.EndStation,
                    FormattedStartStationString = strStartStation,
                    FormattedEndStationString = strEndStation,
                    Violations = violationsList.ToArray(),
                    ImageIndex = nImageIndex
                };

                // AssemblyName stays unset when the region's assembly id is not valid or does not
                // open as an Assembly.
                if (IsValidObjectId(myRegion.AssemblyId))
                {
                    using (Autodesk.Civil.DatabaseServices.Assembly myAssy = ts.GetObject(myRegion.AssemblyId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Assembly)
                    {
                        if (myAssy != null)
                        {
                            cvxRegion.AssemblyName = myAssy.Name;
                        }
                    }
                }

                cvxRegionsList.Add(cvxRegion);
            }

            return cvxRegionsList;
        }

        /// <summary>
        /// Fills three output lists and returns the same list object that it assigns to outLinks.
        /// Only items whose SubassemblyBelongedTo is non-null and listed in the main-baseline name
        /// map are output. Every offset-elevation point has baselineElevation added to its Z, so
        /// with an elevation of -0.5 and a baselineElevation of 100 the stored Z is 99.5.
        /// </summary>
        internal static List<CvxCalculatedLink> GetCalculatedLinksFromAppliedAssembly(Transaction ts, AppliedAssembly appliedAssembly, out List<CvxCalculatedLink> outLinks, out List<CvxCalculatedShape> outShapes, out List<CvxCalculatedPoint> outPoints, double baselineElevation)
        {
            outPoints = new List<CvxCalculatedPoint>();
            outLinks = new List<CvxCalculatedLink>();
            outShapes = new List<CvxCalculatedShape>();
            var subassemblyNamesDict = new Dictionary<ObjectId, string>();

            foreach (AppliedSubassembly appliedSubassembly in appliedAssembly.GetAppliedSubassemblies())
            {
                // Subassemblies hooked to offset baselines never enter the map, so their shapes,
                // links and points are all left out below.
                if (appliedSubassembly.BaselineHookedTo.BaselineType == CorridorBaselineType.Main)
                {
                    string strSubassemblyName = String.Empty;
                    if (IsValidObjectId(appliedSubassembly.SubassemblyId))
                    {
                        using (Subassembly mySubassembly = ts.GetObject(appliedSubassembly.SubassemblyId, OpenMode.ForRead) as Subassembly)
                        {
                            if (mySubassembly != null)
                            {
                                strSubassemblyName = mySubassembly.Name;
                            }
                        }
                    }

                    // When the same subassembly id shows up more than once, the first name read
                    // for it is kept.
                    if (subassemblyNamesDict.ContainsKey(appliedSubassembly.SubassemblyId) == false)
                    {
                        subassemblyNamesDict.Add(appliedSubassembly.SubassemblyId, strSubassemblyName);
                    }
                }
            }

            foreach (CalculatedShape shape in appliedAssembly.Shapes)
            {
                // Despite its name, this flag stays true while every point is usable and becomes
                // false on the first NaN offset or elevation. A false flag drops the whole shape.
                bool bFoundBadSOEorElev = true;
            
                if (shape.SubassemblyBelongedTo != null && subassemblyNamesDict.ContainsKey(shape.SubassemblyBelongedTo.SubassemblyId))
                {
                    var cvxShape = new CvxCalculatedShape
                    {
                        Area = shape.Area,
                        SubassemblyId = shape.SubassemblyBelongedTo.SubassemblyId,
                        ShapeCodes = shape.CorridorCodes.ToArray()
                    };

                    foreach (CalculatedLink cLink in shape.CalculatedLinks)
                    {
                        // After a bad point breaks the inner loop, this check leaves the link loop
                        // at the start of the next link.
                        if (!bFoundBadSOEorElev) break;

                        foreach (CalculatedPoint cPoint in cLink.CalculatedPoints)
                        {
                            Point3d pSOE = cPoint.StationOffsetElevationToBaseline;
                            // Only offset (Y) and elevation (Z) are checked for NaN. The station
                            // in X is not checked.
                            if (double.IsNaN(pSOE.Y) || double.IsNaN(pSOE.Z))
                            {
                                bFoundBadSOEorElev = false;
                                break;
                            }

                            pSOE = pSOE.Add(new Vector3d(0, 0, baselineElevation));

                            var bDoAddPoint = true;
                            // Neighbouring links share end points, so a point within 0.00001 of
                            // one already stored is skipped. The comparison uses the
                            // elevation-shifted value. PointCodes and PointsBySOE are added
                            // together, so they stay parallel.
                            foreach (var point in cvxShape.PointsBySOE)
                            {
                                if (point.DistanceTo(pSOE) < 0.00001)
                                {
                                    bDoAddPoint = false;
                                    break;
                                }
                            }

                            if (bDoAddPoint)
                            {
                                cvxShape.PointCodes.Add(cPoint.CorridorCodes.ToArray());
                                cvxShape.PointsBySOE.Add(pSOE);
                            }
                        }
                    }

                    if (bFoundBadSOEorElev) outShapes.Add(cvxShape);
                }
            }

            foreach (CalculatedLink link in appliedAssembly.Links)
            {
                bool bFoundBadSOEorElev = true;

                // For links, one NaN point drops the whole link. The points collected before it
                // are thrown away with it.
                if (link.SubassemblyBelongedTo != null && subassemblyNamesDict.ContainsKey(link.SubassemblyBelongedTo.SubassemblyId))
                {
                    var soeCol = new Point3dCollection();
                    var subassCodeCol = new List<string[]>();
                    foreach (CalculatedPoint cPoint in link.CalculatedPoints)
                    {
                        Point3d pSOE = cPoint.StationOffsetElevationToBaseline;
                        if (double.IsNaN(pSOE.Y) || double.IsNaN(pSOE.Z))
                        {
                            bFoundBadSOEorElev = false;
                            break;
                        }

                        pSOE = pSOE.Add(new Vector3d(0, 0, baselineElevation));

                        subassCodeCol.Add(cPoint.CorridorCodes.ToArray());
                        soeCol.Add(pSOE);
                    }

                    if (bFoundBadSOEorElev)
                    {
                        var url = new CvxCalculatedLink
                        {
                            LinkCodes = link.CorridorCodes.ToArray(),
                            SubassemblyId = link.SubassemblyBelongedTo.SubassemblyId,
                            SubassemblyName = subassemblyNamesDict[link.SubassemblyBelongedTo.SubassemblyId],
                            PointsBySOE = soeCol,
                            Points_CorridorCodes = subassCodeCol
                        };
                        outLinks.Add(url);
                    }
                }
            }

            foreach (CalculatedPoint point in appliedAssembly.Points)
            {
                if (point.SubassemblyBelongedTo != null && subassemblyNamesDict.ContainsKey(point.SubassemblyBelongedTo.SubassemblyId))
                {
                    var pSOE = point.StationOffsetElevationToBaseline;
                    // A single point with a NaN offset or elevation is skipped on its own, unlike
                    // shapes and links, which are dropped as a whole.
                    if (double.IsNaN(pSOE.Y) || double.IsNaN(pSOE.Z))
                        continue;

                    pSOE = pSOE.Add(new Vector3d(0, 0, baselineElevation));
                    var url = new CvxCalculatedPoint
                    {
                        PointCodes = point.CorridorCodes.ToArray(),
                        SubassemblyId = point.SubassemblyBelongedTo.SubassemblyId,
                        PointBySOE = pSOE
                    };
                    outPoints.Add(url);
                }
            }

            return outLinks;
        }

        /// <summary>
        /// Changes the name of a baseline or a baseline region in a corridor
        /// 
        /// For proper updating of the grid view during processing:
        /// The most common use-case would be that the user
        /// edits the name of a treenode/row in the grid
        /// 
        /// About the cell editing in general:
        /// Pressing the F2 key once on a grid row/treenode will put it into edit (region) or drop-down-edit (assembly in region) mode
        /// pressing F4 will (re)open the drop down list for cells under edit which don't have an open list by default (assembly name in region)
        /// As the Telerik Grid is bound to a DataTable, simply changing the cell value is enough to also change the actual underlying data table
        /// 
        /// In theory we could let this routine do the actual data manipulation, but in this case we would only
        /// want to do that when called from a RadGridView method, and we surely don't want a nice looking UI in here
        /// 
        /// Being dependent on UI elements is a nogo, that's why we read back the new name and follow up with an update of the data source
        /// </summary>
        /// <param name="corridorObjId">The ObjectId of the corridor in the current database</param>
        /// <param name="baselineIndex">The index of the baseline in the corridor the user is in</param>
        /// <param name="regionIndex">The index of the region that was edited (or -1 if only the baseline was edited)</param>
        /// <param name="offsetBaselineIndex">The index of the offset baseline in the region (or -1 if no offset baseline was edited)</param>
        /// <param name="myValue">The new name of the baseline or region</param>
        /// <returns>true if the operation was successful, false otherwise</returns>
        internal static bool SetCorridorBaselineOrRegionName(ObjectId corridorObjId, int baselineIndex, int regionIndex, int offsetBaselineIndex, string myValue)
        {
            // Renames the baseline, region or offset baseline picked by the index pair. Both
            // indices below zero means the baseline; a region index alone means a region; both
            // zero or above means an offset baseline. Every other combination, and a missing
            // corridor, returns false.
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            bool bReturnValue = false;

            string strErrObjectNameAlreadyExists = Localizer.GetString("ERR_ObjectNameAlreadyExists");
            Regex nameCheckerRegEx = new Regex(InvalidObjectNameChars);
            // When myValue does not match the InvalidObjectNameChars pattern, a warning is shown
            // and false is returned before the document is touched.
            if (!nameCheckerRegEx.IsMatch(myValue))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Localizer.GetString("WARN_InvalidCharactersInName"), myValue), Localizer.GetString("AAA_ProductName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return bReturnValue;
            }

            // The document lock is taken before the transaction, and the corridor is opened for
            // write inside it.
            using (DocumentLock docLock = acDoc.LockDocument())
            {
                using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                {
                    using (Corridor myCorridor = acTrans.GetObject(corridorObjId, OpenMode.ForWrite) as Corridor)
                    {
                        if (myCorridor != null)
                        {
                            // Corridor Baseline
                            if (regionIndex < 0 && offsetBaselineIndex < 0)
                            {
                                // The name being changed is left out of the comparison, so
                                // entering its current name again passes. List.Contains compares
                                // with case, so a name that differs only in case is not seen as a
                                // duplicate.
                                var allBaselineNames = new List<String>();
                                for (int ii = 0; ii < myCorridor.Baselines.Count; ii++)
                                {
                                    if (ii != baselineIndex)
                                    {
                                        allBaselineNames.Add(myCorridor.Baselines[ii].Name.ToString());
                                    }
                                }

                                if (allBaselineNames.Contains(myValue))
                                {
                                    System.Windows.Forms.MessageBox.Show(string.Format(strErrObjectNameAlreadyExists, myValue), Localizer.GetString("AAA_ProductName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    // Returning without Commit lets the using block dispose the
                                    // transaction, so nothing written is kept.
                                    return bReturnValue;
                                }

                                myCorridor.Baselines[baselineIndex].Name = myValue;
                                bReturnValue = true;
                                acTrans.Commit();
                                return bReturnValue;
                            }

                            // Corridor Baseline Region
                            if (regionIndex >= 0 && offsetBaselineIndex < 0)
                            {
                                // The same duplicate check as for baselines, but against the
                                // sibling regions of the chosen baseline.
                                using (var baseline = myCorridor.Baselines[baselineIndex])
                                {
                                    var allBaselineRegionNames = new List<String>();
                                    for (int ii = 0; ii < baseline.BaselineRegions.Count; ii++)
                                    {
                                        if (ii != regionIndex)
                                        {
                                            allBaselineRegionNames.Add(baseline.BaselineRegions[ii].Name.ToString());
                                        }
                                    }

                                    if (allBaselineRegionNames.Contains(myValue))
                                    {
                                        System.Windows.Forms.MessageBox.Show(string.Format(strErrObjectNameAlreadyExists, myValue), Localizer.GetString("AAA_ProductName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                        return bReturnValue;
                                    }

                                    baseline.BaselineRegions[regionIndex].Name = myValue;
                                    bReturnValue = true;
                                    acTrans.Commit();
                                }
                                return bReturnValue;
                            }

                            // Corridor Offset Baseline Region
                            if (regionIndex >= 0 && offsetBaselineIndex >= 0)
                            {
                                // Offset baseline names are compared only against the other offset
                                // baselines in the same region.
                                using (var myBaselineRegion = myCorridor.Baselines[baselineIndex].BaselineRegions[regionIndex])
                                {
                                    var allOffsetBaselineRegionNames = new List<String>();
                                    for (int ii = 0; ii < myBaselineRegion.OffsetBaselines.Count; ii++)
                                    {
                                        if (ii != offsetBaselineIndex)
                                        {
                                            allOffsetBaselineRegionNames.Add(myBaselineRegion.OffsetBaselines[ii].Name.ToString());
                                        }
                                    }

                                    if (allOffsetBaselineRegionNames.Contains(myValue))
                                    {
                                        System.Windows.Forms.MessageBox.Show(string.Format(strErrObjectNameAlreadyExists, myValue), Localizer.GetString("AAA_ProductName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                        return bReturnValue;
                                    }
                                }

                                return true;
                            }
                        }
                    }
                }
            }
            return bReturnValue;
        }

        internal static bool IsCorridorRelatedType(Type type)
        {
            // Compares exact runtime types, so a type derived from one of these five does not
            // count.
            return (type == typeof(Corridor) || type == typeof(OffsetBaseline) || type == typeof(BaseBaseline) || type == typeof(Baseline) || type == typeof(BaselineRegion));
        }

        /// <summary>
        /// Returns false for an invalid id or for an object that is not a corridor, and otherwise
        /// defers to the index check on the opened corridor.
        /// </summary>
        internal static bool IsValidCorridorBaselineIndex(Transaction ts, ObjectId corridorId, int baselineIndex)
        {
            if (IsValidObjectId(corridorId) == false)
            {
                return false;
            }

            using (Corridor myCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                if (myCorridor == null)
                {
                    return false;
                }

                return IsValidCorridorBaselineIndex(ts, myCorridor, baselineIndex);
            }
        }

        internal static bool IsValidCorridorBaselineIndex(Transaction ts, Corridor c3dCorridor, int baselineIndex)
        {
            // Checks only the upper bound against the baseline count. For example, with two
            // baselines an index of 2 fails.
            return (baselineIndex < c3dCorridor.Baselines.Count);
        }

        internal static ObjectId CreateOrGetExistingAcadTextStyle(Transaction tsLocked, string fontName)
        {
            // The fixed prefix lets later calls with the same font find the style made earlier and
            // reuse it.
            string acadTextStyleName = "Project_Explorer-" + fontName;
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The text style table is opened for write through the caller's transaction even when
            // an existing style is returned. The parameter name shows that the transaction is
            // expected to run under a document lock.
            using (var tst = tsLocked.GetObject(acDoc.Database.TextStyleTableId, OpenMode.ForWrite) as TextStyleTable)
            {
                // Check if a TextStyle with the predefined name already exists. If so - return that one to avoid polluting the document
                if (tst == null)
                {
                    return ObjectId.Null;
                }

                if (tst.Has(acadTextStyleName))
                {
                    return tst[acadTextStyleName];
                }

                try
                {
                    // The FontDescriptor is built with bold and italic off and with zero character
                    // set and pitch-and-family values.
                    var newTextStyleRecord = new TextStyleTableRecord
                    {
                        Name = acadTextStyleName,
                        Font = new FontDescriptor(fontName, false, false, 0, 0)
                    };

                    ObjectId id = tst.Add(newTextStyleRecord);
                    // The record must be registered with the transaction after tst.Add so it is
                    // saved on commit. newTextStyleRecord.Id is the same id that Add returned.
                    tsLocked.AddNewlyCreatedDBObject(newTextStyleRecord, true);
                    return newTextStyleRecord.Id;
                }
                catch
                {
                    // Any exception while the record is created or added is caught and turned into
                    // ObjectId.Null, which tells the caller that no style exists.
                    return ObjectId.Null;
                }
            }
        }
    }
}

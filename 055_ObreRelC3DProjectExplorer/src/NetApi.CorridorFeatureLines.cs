using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System.Collections.Generic;
using System.Linq;
using AcColor = Autodesk.AutoCAD.Colors.Color;
using AcException = Autodesk.AutoCAD.Runtime.Exception;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi 
    {
        #region Helper functions. Not part of .net api.
        private static void getBaselineAlignmentAndProfileStationRangeAndNames(Transaction ts, Baseline c3dBaseline, 
            out string strFormattedStartStation, out string strFormattedEndStation, out string strAlignmentName, out string strProfileName, LayoutStyle lStyle)
        {
            strAlignmentName = string.Empty;
            strProfileName = string.Empty;
            strFormattedStartStation = string.Empty;
            strFormattedEndStation = string.Empty;
            // For a feature-line-based baseline there is no alignment, so stations are formatted
            // with a null alignment. The feature line's name is then used for both the alignment
            // and the profile column.
            if (c3dBaseline.IsFeatureLineBased())
            {
                strFormattedStartStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, c3dBaseline.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                strFormattedEndStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, c3dBaseline.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                if (IsValidObjectId(c3dBaseline.FeatureLineId))
                {
                    using (FeatureLine fl = ts.GetObject(c3dBaseline.FeatureLineId, OpenMode.ForRead) as FeatureLine)
                    {
                        if (fl != null)
                        {
                            strAlignmentName = fl.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                            strProfileName = strAlignmentName;
                        }
                    }
                }
            }
            else
            {
                // Stations are only formatted when the alignment id is valid. Otherwise every out
                // value stays an empty string.
                if (c3dBaseline.AlignmentId != ObjectId.Null && IsValidObjectId(c3dBaseline.AlignmentId))
                {
                    using (Alignment al = ts.GetObject(c3dBaseline.AlignmentId, OpenMode.ForRead) as Alignment)
                    {
                        // Unlike the other lookups, the Alignment cast has no null check, so a
                        // non-Alignment object here throws.
                        strAlignmentName = al.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                        strFormattedStartStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, al, c3dBaseline.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                        strFormattedEndStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, al, c3dBaseline.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                    }

                    // The profile is looked up only inside the alignment branch, so a baseline
                    // with a profile but no valid alignment reports no profile name.
                    if (c3dBaseline.ProfileId != ObjectId.Null && IsValidObjectId(c3dBaseline.ProfileId))
                    {
                        using (Profile pr = ts.GetObject(c3dBaseline.ProfileId, OpenMode.ForRead) as Profile)
                        {
                            if (pr != null)
                            {
                                strProfileName = pr.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves corridor details data table from the requested corridor
        /// Corridor baseline name
        /// Horizontal alignment name
        /// Vertical alignment name
        /// Corridor assembly name
        /// Start station
        /// End station
        /// Corridor region break station count (any corridor has at least 1 break station)
        /// Featureline count (normal + related feature lines in offset baselines)
        /// Corridor name
        /// Corridor handle
        /// </summary>
        internal static string[] GetCorridorRegionDetails(Transaction ts, Corridor c3dCorridor, 
            Baseline c3dBaseline, BaselineRegion c3dRegion, LayoutStyle lStyle, out int featurelineCount)
        {
            //go get the station strings
            getCorridorRegionFormattedStationRange(ts, c3dBaseline, c3dRegion, out string strStartStation, out string strEndStation, lStyle);

            //assembly
            string strAssemblyName = string.Empty;
            // The Assembly cast has no null check, so a valid id that is not an Assembly throws on
            // a.Name.
            if (IsValidObjectId(c3dRegion.AssemblyId))
                using (Assembly a = ts.GetObject(c3dRegion.AssemblyId, OpenMode.ForRead) as Assembly)
                {
                    strAssemblyName = a.Name;
                }

            //corridor baseline name
            string strCorridorBaselineName = GetCorridorBaselineRegionName(c3dRegion, lStyle.GenericLabelNoName);

            //featureline count
            featurelineCount = 0;
            // The count covers only the main baseline feature lines across all code collections.
            // It is not limited to this region and does not include offset baseline lines.
            foreach (FeatureLineCollection fc in c3dBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
            {
                featurelineCount += fc.Count;
            }

            // The output is a fixed 10-column row shared with GetCorridorOffsetBaselineDetails.
            // Alignment and profile are left empty at a region, and the assembly column is left
            // empty for offset baselines.
            return new string[]
            {
                strCorridorBaselineName,
                string.Empty,
                string.Empty,
                strAssemblyName,
                strStartStation,
                strEndStation,
                c3dRegion.SortedStations().Count().ToString(),
                featurelineCount.ToString(),
                c3dCorridor.Name,
                c3dCorridor.Handle.ToString()
            };
        }

        /// <summary>
        /// Retrieves details data table from the requested corridor
        /// Corridor feature line name
        /// Horizontal alignment name
        /// Vertical alignment name
        /// Corridor assembly name
        /// Start station
        /// End station
        /// Corridor region break station count (any corridor has at least 1 break station)
        /// Featureline count (normal + related feature lines in offset baselines)
        /// Corridor name
        /// Corridor handle
        /// </summary>
        internal static string[] GetCorridorOffsetBaselineDetails(Transaction ts, Corridor c3dCorridor, OffsetBaseline c3dOffsetBaseline, LayoutStyle lStyle, out int featureLineCount)
        {
            // GenericLabelNone is the default for the names, so a missing or invalid alignment or
            // profile shows that label rather than an empty cell. Stations stay empty in that
            // case.
            string strHorzAlignmentName = lStyle.GenericLabelNone; string strVertAlignmentName = lStyle.GenericLabelNone;
            string strStartStation = string.Empty; string strEndStation = string.Empty;

            //corridor baseline name
            string strFullName = GetCorridorOffsetBaselineName(c3dOffsetBaseline, lStyle);

            //featureline count
            featureLineCount = 0;
            foreach (FeatureLineCollection fc in c3dOffsetBaseline.RelatedOffsetBaselineFeatureLines.FeatureLineCollectionMap)
            {
                featureLineCount += fc.Count;
            }

            //corridor offset baseline number of stations
            int nStations = c3dOffsetBaseline.SortedStations().Count();

            // For a feature-line-based offset baseline, the horizontal and vertical names come
            // from two separate feature line ids. Either one can be missing on its own.
            if (c3dOffsetBaseline.IsFeatureLineBased())
            {
                //get the station strings
                strStartStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, c3dOffsetBaseline.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                strEndStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, c3dOffsetBaseline.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);

                if (IsValidObjectId(c3dOffsetBaseline.FeatureLineId))
                {
                    using (FeatureLine fl = ts.GetObject(c3dOffsetBaseline.FeatureLineId, OpenMode.ForRead) as FeatureLine)
                    {
                        if (fl != null)
                        {
                            strHorzAlignmentName = fl.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                        }
                    }
                }
                if (IsValidObjectId(c3dOffsetBaseline.FeatureLineIdVertical))
                {
                    using (FeatureLine fl = ts.GetObject(c3dOffsetBaseline.FeatureLineIdVertical, OpenMode.ForRead) as FeatureLine)
                    {
                        if (fl != null)
                        {
                            strVertAlignmentName = fl.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                        }
                    }
                }
            }
            else
            {
                if (IsValidObjectId(c3dOffsetBaseline.AlignmentId))
                {
                    using (Alignment al = ts.GetObject(c3dOffsetBaseline.AlignmentId, OpenMode.ForRead) as Alignment)
                    {
                        if (al != null)
                        {
                            strHorzAlignmentName = al.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                            strStartStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, al, c3dOffsetBaseline.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                            strEndStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, al, c3dOffsetBaseline.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                        }
                    }
                }

                if (IsValidObjectId(c3dOffsetBaseline.ProfileId))
                {
                    using (Profile pr = ts.GetObject(c3dOffsetBaseline.ProfileId, OpenMode.ForRead) as Profile)
                    {
                        if (pr != null)
                        {
                            strVertAlignmentName = pr.Name.NameToStringWithEmptyReplacement(lStyle.GenericLabelNoName);
                        }
                    }
                }
            }

            return new string[]
            {
                strFullName,
                strHorzAlignmentName,
                strVertAlignmentName,
                string.Empty,
                strStartStation,
                strEndStation,
                nStations.ToString(),
                featureLineCount.ToString(),
                c3dCorridor.Name,
                c3dCorridor.Handle.ToString()
            };
            
        }

        /// <summary>
        /// Retrieves the start and end stations of a given baseline-region returned as a string
        /// considering the layout preferences for station number formatting.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="c3dBaseline"></param>
        /// <param name="c3dRegion"></param>
        /// <param name="startStation"></param>
        /// <param name="endStation"></param>
        /// <param name="lStyle"></param>
        private static void getCorridorRegionFormattedStationRange(Transaction ts, Baseline c3dBaseline, BaselineRegion c3dRegion, out string startStation, out string endStation, LayoutStyle lStyle)
        {
            // Stations stay empty unless the baseline is feature-line based or has a valid
            // alignment that opens as an Alignment.
            startStation = string.Empty;
            endStation = string.Empty;

            if (c3dBaseline.IsFeatureLineBased())
            {
                // These use the region's stations, not the baseline's, so they give a narrower
                // range than getBaselineAlignmentAndProfileStationRangeAndNames.
                startStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, c3dRegion.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                endStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, null, c3dRegion.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
            }
            else
            {
                if (c3dBaseline.AlignmentId != ObjectId.Null && IsValidObjectId(c3dBaseline.AlignmentId))
                    using (Alignment a = ts.GetObject(c3dBaseline.AlignmentId, OpenMode.ForRead) as Alignment)
                    {
                        if (a != null)
                        {
                            startStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, a, c3dRegion.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                            endStation = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, a, c3dRegion.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                        }
                    }
            }
        }

        /// <summary>
        /// Get list of featurelines within a baseline, applying string-based code filter
        /// Note: can under more circumstances return zero items in the list then the next method
        /// does so to simplify call stack in getting basic application functionality up-and-running
        /// Dictionary = (key) string = code name, (val) int = count of code
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<string, int> GetCorridorBaselineFeaturelineCodes(Transaction ts, ObjectId corridorId, int baselineIndex, int regionIndex, int offsetBaselineIndex)
        {
            Dictionary<string, int> codes = new Dictionary<string, int>();

            // An invalid corridor id gives an empty dictionary rather than an exception.
            if (!IsValidObjectId(corridorId))
                return codes;

            using (Corridor c3dCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                if (c3dCorridor != null)
                {
                    // An offsetBaselineIndex of -1 selects the main baseline. Any other value is
                    // used directly as an index with baselineIndex and regionIndex, and none of
                    // these indexes are range-checked here.
                    if (offsetBaselineIndex == -1)
                    {
                        using (Baseline c3dBaseline = c3dCorridor.Baselines[baselineIndex])
                        {
                            if (c3dBaseline != null)
                            {
                                foreach (FeatureLineCollection @as in c3dBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
                                {
                                    // Dictionary.Add throws on a duplicate key. The map is assumed
                                    // to hold at most one collection per code name.
                                    codes.Add(@as.FeatureLineCodeInfo.CodeName, @as.Count);
                                }
                            }

                        }
                    }
                    else //offset baseline
                    {
                        using (Baseline c3dBaseline = c3dCorridor.Baselines[baselineIndex])
                        {
                            if (c3dBaseline != null)
                            {
                                using (OffsetBaseline c3dOffsetBaseline = c3dCorridor.Baselines[baselineIndex].BaselineRegions[regionIndex].OffsetBaselines[offsetBaselineIndex])
                                {
                                    foreach (FeatureLineCollection @as in c3dOffsetBaseline.RelatedOffsetBaselineFeatureLines.FeatureLineCollectionMap)
                                    {
                                        codes.Add(@as.FeatureLineCodeInfo.CodeName, @as.Count);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            return codes;
        }

        /// <summary>
        /// Only extract those featurelines which have stations between the start and end stations
        /// of the baseline region we're interested in (for this side)
        /// 
        /// Trims exact station match corridor featurelines break points
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="myFL"></param>
        /// <param name="sortedRegionStations"></param>
        /// <returns></returns>
        static List<FeatureLinePoint> getFeaturelinePointsByBaselineRegionIndex(Transaction ts, CorridorFeatureLine myFL, double[] sortedRegionStations)
        {
            List<FeatureLinePoint> rtnList = new List<FeatureLinePoint>();
            
            foreach (FeatureLinePoint flp in myFL.FeatureLinePoints)
            {
                // Keeps only points whose station exactly equals one of the region's sorted
                // stations, using exact double equality. A point at 10.0000001 is dropped when the
                // region lists 10.0, so the result depends on stations matching bit for bit.
                if (sortedRegionStations.Contains(flp.Station))
                {
                    rtnList.Add(flp);
                }
            }

            if (rtnList.Count == 0)
                return rtnList;

            // check the first element of the featureline point list 
            //-- it might just be a corridor region transition break point - remove that!
            if (rtnList[0].IsBreak)
            {
                rtnList.RemoveAt(0);
            }
            
            // A single remaining point cannot form a line, so one point left after trimming gives
            // an empty list, the same as no matching points. The caller then passes that empty
            // list to the side test.
            if (rtnList.Count <= 1)
                return new List<FeatureLinePoint>();

            return rtnList;
        }

        private static Alignment getAlignmentFromBaseline(Transaction ts, Baseline c3dBaseline)
        {
            // Returns null for a feature-line-based baseline or an invalid id. The object is
            // opened in the caller's transaction, and the caller's using block disposes it.
            if (c3dBaseline.IsFeatureLineBased() != true)
            {
                if (c3dBaseline.AlignmentId != ObjectId.Null)
                {
                    if (IsValidObjectId(c3dBaseline.AlignmentId))
                    {
                        return ts.GetObject(c3dBaseline.AlignmentId, OpenMode.ForRead) as Alignment;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null in the same cases as the baseline version. It is always called with a using
        /// block that tolerates null.
        /// </summary>
        private static Alignment getAlignmentFromOffsetBaseline(Transaction ts, OffsetBaseline c3dOffsetBaseline)
        {
            if (c3dOffsetBaseline.IsFeatureLineBased() != true)
            {
                if (c3dOffsetBaseline.AlignmentId != ObjectId.Null)
                {
                    if (IsValidObjectId(c3dOffsetBaseline.AlignmentId))
                    {
                        return ts.GetObject(c3dOffsetBaseline.AlignmentId, OpenMode.ForRead) as Alignment;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sets up common fields needed for a collection of related featurelines we're interested in and then
        /// decides whether or not 
        /// sideFilter = 0 -> both left and right side
        ///            = 1 -> just left side
        ///            = 2 -> just right side
        /// Baseline flagged with isBaseline = true and Left == offsetBaselineIndex is the main corridor baseline
        /// regionIndex can be -1 -> combination of all regions
        ///           can be > -1 -> specific corridor region of interest
        /// codeFilter can be zero length (all featurelines) or non-zero
        /// if (codeFilter.length > zero AND codeFilter doesn't contain a code for a specific fl in collection,
        /// we won's send that group to be populated in the return list
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="corridorId"></param>
        /// <param name="baselineIndex"></param>
        /// <param name="regionIndex"></param>
        /// <param name="offsetBaselineIndex"></param>
        /// <param name="codeFilter"></param>
        /// <returns></returns>
        internal static List<CvxCorridorLine> GetCorridorFeatureLinesByBaselineIndex(Transaction ts, ObjectId corridorId, int baselineIndex, int regionIndex, int offsetBaselineIndex,
            string[] codeFilter, int sideFilter, LayoutStyle lStyle, bool includeBaseline, bool populateBaselinePoints)
        {
            List<CvxCorridorLine> rtnList = new List<CvxCorridorLine>();

            //need the styles list to check for isBreakOrFlowLine when deciding whether or not 
            //we'll include this corridor featureline in the return collection
            List<KeyValuePair<ObjectId, string>> stylesList = GetFeatureLineStylesList(ts, false);

            // Get corridor
            // we know it's a valid object
            using (Corridor c3dCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
            {
                if (c3dCorridor != null)
                {
                    //get code set style - will determine corridor codes that can exist in this corridor
                    string codeSetStyleName = string.Empty;
                    List<string> validCodes = new List<string>();
                    // With no valid code set style, validCodes stays empty and codeSetStyleName
                    // stays empty. Both are still passed to the violation check for every code.
                    if (IsValidObjectId(c3dCorridor.CodeSetStyleId))
                    {
                        validCodes = GetPointCodesFromCodeSetStyle(ts, c3dCorridor.CodeSetStyleId, false, ref codeSetStyleName);
                    }

                    //check that baseline index is a valid index in a collection for this corridor
                    if (!IsValidCorridorBaselineIndex(ts, c3dCorridor, baselineIndex))
                        return rtnList;

                    using (Baseline c3dBaseline = c3dCorridor.Baselines[baselineIndex])
                    {
                        //make sure that if they've chosen a region, that it exists
                        if (regionIndex >= 0)
                        {
                            // A regionIndex at or past the region count returns an empty list, so
                            // no out-of-range index reaches the region lookups below.
                            if (regionIndex >= c3dBaseline.BaselineRegions.Count)
                                return rtnList;
                        }

                        //snag the station list for whatever the current region is
                        double[] sortedStations = new double[0];
                        // When regionIndex is -1, sortedStations stays empty. It is only used when
                        // a specific region is chosen, because GetMainBaselineFeaturelines reads
                        // stations only when regionIndex >= 0.
                        if (regionIndex >= 0)
                        {
                            sortedStations = c3dBaseline.BaselineRegions[regionIndex].SortedStations();
                        }

                        //get baseline full name
                        string strBaselineName = GetCorridorBaselineName(c3dBaseline, lStyle.GenericLabelNoName);

                        //need to initialize the corridorCollectionFeaturelines that exist for the
                        //main baseline and the offset baseline(s)
                        if (offsetBaselineIndex == -1)
                        {
                            // This is null for a feature-line-based baseline or a bad alignment
                            // id. The using block allows that, and the helpers receive a null
                            // alignment.
                            using (Alignment oneAlignment = getAlignmentFromBaseline(ts, c3dBaseline))
                            {
                                if (includeBaseline)
                                {
                                    rtnList.Add(getCvxCorridorLineFromCorridorBaseline(ts, c3dCorridor, baselineIndex, c3dBaseline, strBaselineName,
                                        oneAlignment, lStyle));
                                } /*flag to quit before adding main baseline featurelines*/
                                // A sideFilter of 2 returns before any feature lines are
                                // collected, so at most the baseline line itself is returned. This
                                // happens even though the summary says 2 means right side.
                                if (sideFilter == 2)
                                    return rtnList;

                                GetMainBaselineFeaturelines(
                                    ts, baselineIndex, regionIndex, offsetBaselineIndex, codeFilter, sideFilter, stylesList, c3dCorridor, codeSetStyleName,
                                    validCodes, c3dBaseline, sortedStations, strBaselineName, oneAlignment, ref rtnList, lStyle);
                            }
                        }
                        else if (offsetBaselineIndex >= 0 && regionIndex >= 0)
                        {
                            //check to make sure the offset is valid
                            if (offsetBaselineIndex >= c3dBaseline.BaselineRegions[regionIndex].OffsetBaselines.Count)
                                return rtnList;

                            using (OffsetBaseline c3dOffsetBaseline = c3dBaseline.BaselineRegions[regionIndex].OffsetBaselines[offsetBaselineIndex])
                            {
                                //get offset baseline name
                                string strOffsetBaselineName = GetCorridorOffsetBaselineName(c3dOffsetBaseline, lStyle);

                                using (Alignment oneAlignment = getAlignmentFromOffsetBaseline(ts, c3dOffsetBaseline))
                                {
                                    if (includeBaseline)
                                    {
                                        //cvx line for offset baseline
                                        rtnList.Add(
                                        getCvxCorridorLineFromCorridorOffsetBaseline(
                                            ts, c3dCorridor, oneAlignment, baselineIndex, regionIndex, offsetBaselineIndex, c3dOffsetBaseline, strOffsetBaselineName, lStyle));
                                    }
                                    // As with the main baseline, a sideFilter of 2 stops after the
                                    // optional offset baseline line and skips its feature lines.
                                    if (sideFilter == 2)
                                        return rtnList;

                                    GetOffsetBaselineFeaturelines(
                                        ts, baselineIndex, regionIndex, offsetBaselineIndex, codeFilter, sideFilter, stylesList, c3dCorridor, codeSetStyleName,
                                        validCodes, c3dOffsetBaseline, strOffsetBaselineName, oneAlignment, ref rtnList, lStyle);
                                }
                            }

                        }
                        else
                        {
                            return rtnList;
                        }

                    }
                }

            }
            return rtnList;
        }

        private static void GetMainBaselineFeaturelines(
           Transaction ts
           , int baselineIndex
           , int regionIndex
           , int offsetBaselineIndex
           , string[] codeFilter
           , int sideFilter
           , List<KeyValuePair<ObjectId, string>> stylesList
           , Corridor c3dCorridor, string codeSetStyleName, List<string> validCodes, Baseline c3dBaseline
           , double[] sortedRegionStations, string strBaselineName, Alignment c3dAlignment
           , ref List<CvxCorridorLine> rtnList // cvxline objects we're gunna return
            , LayoutStyle lStyle)
        {
            using (FeatureLineCollectionMap fcMap = c3dBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
            {
                //S3M-3148 the entity indices don't map on a 1:1 basis. reason is that this corridor might have regions, and
                //these collection maps are corridor wide. Main idea is to be able to identify
                //a 1:1 relationship amongst cvx corridor lines, their alignments, their corridors, etc, and our featureline index
                //should reflect what it  sees in the active corridor - precisely what we display in the nodes within the tree
                //cf. GetCvxCorridorLineFromC3dCorridorFeatureLine
                int iFeatureLineIndex = -1;
                foreach (FeatureLineCollection @as in fcMap)
                {
                    string strCodeName = @as.FeatureLineCodeInfo.CodeName;
                    string[] strCodeViolations = GetCorridorFeatureLineViolations(codeSetStyleName, validCodes, strCodeName);

                    foreach (CorridorFeatureLine myFL in @as)
                    {
                        // The index is incremented before the code and side filters run. Every
                        // feature line in the map therefore takes up an index even when it is
                        // filtered out. This keeps one line's index the same whatever filter is
                        // chosen.
                        iFeatureLineIndex++;
                        // An empty codeFilter means all codes are included. Otherwise the code
                        // name must match exactly, with case-sensitive string equality.
                        if (codeFilter.Length == 0 || codeFilter.Contains(strCodeName))
                        {
                            List<FeatureLinePoint> myList = new List<FeatureLinePoint>();
                            //we're parsing the fl points based on a selected zoomable region
                            if (regionIndex >= 0)
                            {
                                myList = getFeaturelinePointsByBaselineRegionIndex(ts, myFL, sortedRegionStations);
                            }
                            //we're not parsing the fl points based on a selected zoomable region
                            else
                            {
                                myList = myFL.FeatureLinePoints.ToList();
                            }

                            if (sendThisCorridorFeatureLineToCollection(sideFilter,
                                myList,
                                out CvxCorridorSideOfBaseline whichSide
                                ))
                            {

                                //alright - sending this guy to the list for the return call.
                                CvxCorridorLine oneCVL = GetCvxCorridorLineFromC3dCorridorFeatureLine(ts, c3dCorridor, baselineIndex, regionIndex, offsetBaselineIndex, strBaselineName, stylesList,
                                    c3dAlignment, iFeatureLineIndex, strCodeName, strCodeViolations, myFL, myList, whichSide, lStyle);
                                rtnList.Add(oneCVL);
                            }

                        } //end if codeFilter matches code name
                    }
                }
            }

            // Sorts the whole shared rtnList by StartOffset, including a baseline line added
            // before this call. List.Sort is unstable, so entries with equal StartOffset may swap
            // order.
            rtnList.Sort((x, y) => x.StartOffset.CompareTo(y.StartOffset));
        }

        private static void GetOffsetBaselineFeaturelines(
            Transaction ts
            , int baselineIndex
            , int regionIndex
            , int offsetBaselineIndex
            , string[] codeFilter
            , int sideFilter
            , List<KeyValuePair<ObjectId, string>> stylesList
            , Corridor c3dCorridor, string codeSetStyleName, List<string> validCodes, OffsetBaseline c3dOffsetBaseline
            , string strOffsetBaselineName, Alignment c3dAlignment
             , ref List<CvxCorridorLine> rtnList // cvxline objects we're gunna return
            , LayoutStyle lStyle)
        {
            using (FeatureLineCollectionMap fcMap = c3dOffsetBaseline.RelatedOffsetBaselineFeatureLines.FeatureLineCollectionMap)
            {
                //S3M-3148 the entity indices don't map on a 1:1 basis. reason is that this corridor might have regions, and
                //these collection maps are corridor wide. Main idea is to be able to identify
                //a 1:1 relationship amongst cvx corridor lines, their alignments, their corridors, etc, and our featureline index
                //should reflect what it  sees in the active corridor - precisely what we display in the nodes within the tree
                //cf. GetCvxCorridorLineFromC3dCorridorFeatureLine
                int iFeatureLineIndex = -1;
                foreach (FeatureLineCollection @as in fcMap)
                {
                    string strCodeName = @as.FeatureLineCodeInfo.CodeName;
                    string[] strCodeViolations = GetCorridorFeatureLineViolations(codeSetStyleName, validCodes, strCodeName);

                    foreach (CorridorFeatureLine myFL in @as)
                    {
                        // The index is incremented before filtering, the same as for the main
                        // baseline, so it counts every line in the map whether it is shown or not.
                        iFeatureLineIndex++;
                        if (codeFilter.Length == 0 || codeFilter.Contains(strCodeName))
                        {
                            // Offset baselines ignore regionIndex when collecting points. All
                            // points are always kept, with no trimming by region station.
                            List<FeatureLinePoint> myList = myFL.FeatureLinePoints.ToList();

                            if (sendThisCorridorFeatureLineToCollection(sideFilter,
                                myList,
                                out CvxCorridorSideOfBaseline whichSide
                                ))
                            {

                                //alright - sending this guy to the list for the return call.
                                CvxCorridorLine oneCVL = GetCvxCorridorLineFromC3dCorridorFeatureLine(ts, c3dCorridor, baselineIndex, regionIndex, offsetBaselineIndex, strOffsetBaselineName, stylesList,
                                    c3dAlignment, iFeatureLineIndex, strCodeName, strCodeViolations, myFL, myList, whichSide, lStyle);

                                //fix the displayed corridor featureline offset 
                                Vector3d startAlignmentDirection = new Vector3d();
                                Vector3d endAlignmentDirection = new Vector3d();
                                // If the direction lookup throws, the empty catch leaves the
                                // direction as a zero vector. That zero vector is then passed on
                                // to the offset calculation.
                                try
                                {
#pragma warning disable CS0618 // deprecated from .Net 2017.1
                                    startAlignmentDirection = c3dOffsetBaseline.GetDirectionAtStation(oneCVL.StartStation);
                                    endAlignmentDirection = c3dOffsetBaseline.GetDirectionAtStation(oneCVL.EndStation);
#pragma warning restore CS0618
                                }
                                catch { }
                                // Offsets here are recomputed against the offset baseline itself,
                                // replacing whatever GetCvxCorridorLineFromC3dCorridorFeatureLine
                                // set. myList.First() and Last() throw on an empty point list, so
                                // this relies on sendThisCorridorFeatureLineToCollection returning
                                // true only when points exist.
                                oneCVL.StartOffset = getOffsetOfPointFromOffsetBaseline(c3dOffsetBaseline, oneCVL.StartStation, myList.First().XYZ, new Vector2d(startAlignmentDirection.X ,startAlignmentDirection.Y));
                                oneCVL.EndOffset = getOffsetOfPointFromOffsetBaseline(c3dOffsetBaseline, oneCVL.EndStation, myList.Last().XYZ, new Vector2d(endAlignmentDirection.X, endAlignmentDirection.Y));

                                rtnList.Add(oneCVL);
                            }
                        } //end if codeFilter matches code name
                    }
                }
                // The sort runs after every collection map is processed, so rtnList ends ordered
                // by StartOffset. Any baseline line added by the caller is sorted in among the
                // feature lines, not kept first.
                rtnList.Sort((x, y) => x.StartOffset.CompareTo(y.StartOffset));
            }

        }
        #endregion

    }

}

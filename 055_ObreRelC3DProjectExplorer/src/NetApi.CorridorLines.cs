/*
 * Builds list-view entries for a Civil 3D corridor: one kind for main baselines, one for offset
 * baselines, one for corridor feature lines, and one per-point row for a single feature line.
 * Stations are formatted against the baseline's alignment using the station formats in the
 * LayoutStyle. Feature lines are identified by a running counter over every line in a baseline's
 * FeatureLineCollectionMap. GetCorridorFeaturelineCodesFromBaselineOrRegion returns that counter
 * as dictionary keys, and GetCorridorFeaturelinePointsListByBaselineAndRegion counts the same way
 * to find one line again. An index of -1 marks "not used": no region, no offset baseline, or not a
 * feature line. Most methods use the caller's transaction; ExtractCorridorBaselinePoints opens its
 * own on the active document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer;

internal static partial class NetApi 
{
  /// <summary>
  /// Creates the entry for an offset baseline. It is flagged as a baseline and carries all three
  /// indices so ExtractCorridorBaselinePoints can locate it again. UniqueFeatureLineIndex -1 marks
  /// it as not being a feature line. It gets no violations and no style name, and
  /// StartOffset/EndOffset are not set here.
  /// </summary>
  private static CvxCorridorLine getCvxCorridorLineFromCorridorOffsetBaseline(Transaction ts, Corridor c3dCorridor, Alignment c3dAlignment
    , int baselineIndex, int regionIndex, int offsetBaselineIndex, OffsetBaseline c3dOffsetBaseline
    , string strOffsetBaselineName, LayoutStyle lStyle)
  {
    // The offset baseline's own station range is used, formatted against the alignment passed in
    // by the caller.
    double startSta = c3dOffsetBaseline.StartStation;
    double endSta = c3dOffsetBaseline.EndStation;
    CvxCorridorLine cvxFeaturelineOffset = new CvxCorridorLine(c3dCorridor.ObjectId, strOffsetBaselineName)
    {
      BaselineName = strOffsetBaselineName,
      StartStation = startSta,
      FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, startSta
      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
      EndStation = endSta,
      FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, endSta
      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
      IsBaseline = true,
      BaselineIndex = baselineIndex,
      RegionIndex = regionIndex,
      OffsetBaselineIndex = offsetBaselineIndex,
      UniqueFeatureLineIndex = -1,
      IsReferenceObject = c3dCorridor.IsReferenceObject,
      Violations = new string[] { },
      PointCount = c3dOffsetBaseline.SortedStations().Length,
      FeatureLineStyleName = string.Empty,
      BaselineSide = CvxCorridorSideOfBaseline.OnBaselineOrUnknown
    };
    return cvxFeaturelineOffset;
  }

  /// <summary>
  /// Determines whether feature line should passes through filter based on the negative or positive
  /// FL offset and whether we are looking for left, right or both sides.
  /// </summary>
  /// <param name="sideFilter">negative is left, positive is right, zero is either.</param>
  /// <param name="featureLinePoints">list of feature line points</param>
  /// <param name="sideOfBaseline">output referencing the relationship of feature line to baseline.</param>
  private static bool sendThisCorridorFeatureLineToCollection(int sideFilter, List<FeatureLinePoint> featureLinePoints, out CvxCorridorSideOfBaseline sideOfBaseline)
  {
    // The side is judged only from the first point's offset. Example: sideFilter -1 with a first
    // offset of 2.5 gives RightOfBaseline and returns false; a first offset of 0 or an unreadable
    // one stays OnBaselineOrUnknown and passes any filter.
    sideOfBaseline = CvxCorridorSideOfBaseline.OnBaselineOrUnknown;

    // With no points there is no offset to test, so the line is rejected whatever the filter,
    // including 0.
    if (featureLinePoints.Count == 0)
    {
      return false;
    }

    // NaN stands for "offset unavailable". If the Offset getter throws, the catch leaves it at NaN
    // and the side stays unknown.
    double offset = double.NaN;

    try
    {
      // some feature lines do not have non-zero offsets - like drainage boxes in lane links
      offset = featureLinePoints.First().Offset;
    }
    catch
    {
      // do nothing
    }

    // An offset of exactly 0.0 matches neither test below and keeps OnBaselineOrUnknown.
    if (!double.IsNaN(offset))
    {
      if (offset < 0.0)
      {
        sideOfBaseline = CvxCorridorSideOfBaseline.LeftOfBaseline;
      }

      if (offset > 0.0)
      {
        sideOfBaseline = CvxCorridorSideOfBaseline.RightOfBaseline;
      }
    }

    // Only a definite opposite side rejects; an unknown side is accepted by both the left and the
    // right filter.
    if (sideFilter < 0)
    {
      // filter is left
      if (sideOfBaseline == CvxCorridorSideOfBaseline.RightOfBaseline)
      {
        // we found the wrong side return false so we don't save this candidate
        return false;
      }
    }

    if (sideFilter > 0)
    {
      // filter is right
      if (sideOfBaseline == CvxCorridorSideOfBaseline.LeftOfBaseline)
      {
        // we found the wrong side return false so we don't save this candidate
        return false;
      }
    }

    // A sideFilter of 0 always reaches here for a non-empty list.
    return true;
  }

  /// <summary>
  /// Builds the entry for one corridor feature line from points the caller has already gathered,
  /// which may be trimmed to one region. Start and end stations come from the first and last point,
  /// so the list must not be empty or First() throws. featureLinesMapIndex is stored as
  /// UniqueFeatureLineIndex for later point lookups.
  /// </summary>
  internal static CvxCorridorLine GetCvxCorridorLineFromC3dCorridorFeatureLine(Transaction ts, Corridor c3dCorridor, int baselineIndex, int regionIndex, int offsetBaselineIndex
    , string strBaselineName, List<KeyValuePair<ObjectId, string>> stylesList, Alignment c3dAlignment, int featureLinesMapIndex, string codeName, string[] violationsArray, CorridorFeatureLine c3dFeatureLine, List<FeatureLinePoint> c3dFeatureLinePoints, CvxCorridorSideOfBaseline sideOfBaseline, LayoutStyle lStyle)
  {
    // Linear scan of the style list; if several entries share the id, the last one wins, and if
    // none match the name stays empty.
    string myStyleName = string.Empty;

    foreach (KeyValuePair<ObjectId, String> kvp in stylesList)
    {
      if (kvp.Key == c3dFeatureLine.StyleId)
      {
        myStyleName = kvp.Value;
      }
    }

    CvxCorridorLine cvxFeatureline = new CvxCorridorLine(c3dCorridor.ObjectId, codeName)
    {
      BaselineName = strBaselineName,
      StartStation = c3dFeatureLinePoints.First().Station,
      FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dFeatureLinePoints.First().Station
      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
      EndStation = c3dFeatureLinePoints.Last().Station,
      FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dFeatureLinePoints.Last().Station
      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
      IsReferenceObject = c3dCorridor.IsReferenceObject,
      IsBaseline = false,
      BaselineSide = sideOfBaseline,
      BaselineIndex = baselineIndex,
      RegionIndex = regionIndex,
      OffsetBaselineIndex = offsetBaselineIndex,
      UniqueFeatureLineIndex = featureLinesMapIndex,
      FeatureLineStyleName = myStyleName,
      PointCount = c3dFeatureLinePoints.Count,
      Violations = violationsArray
    };

    // -1 means the line belongs to the main baseline; for offset-baseline feature lines
    // StartOffset and EndOffset are left at their defaults.
    if (offsetBaselineIndex == -1)
    {
      // don't get offsets on offset baseline feature lines
      try
      {
        // some feature lines do not have non-zero offsets - like drainage boxes in lane links
        cvxFeatureline.StartOffset = c3dFeatureLinePoints.First().Offset;
        cvxFeatureline.EndOffset = c3dFeatureLinePoints.Last().Offset;
      }
      catch
      {
        // do nothing
      }
    }

    // Starts at -1 so the first point increments it to 0, making each break index the point's
    // position in Points. Example: points A, B (break), C give Points [A, B, C] and LineBreaks
    // [1].
    int breakCounter = -1;

    // build the Corridor Featureline's Points and LineBreaks
    foreach (FeatureLinePoint item in c3dFeatureLinePoints)
    {
      breakCounter += 1;
      cvxFeatureline.Points.Add(item.XYZ);

      if (item.IsBreak)
      {
        cvxFeatureline.LineBreaks.Add(breakCounter);
      }
    }
    return cvxFeatureline;
  }

  /// <summary>
  /// Entry for a main baseline. Region and offset indices are -1, which
  /// ExtractCorridorBaselinePoints reads as "main baseline", and both offsets are 0.0 because the
  /// baseline is its own reference line.
  /// </summary>
  private static CvxCorridorLine getCvxCorridorLineFromCorridorBaseline(Transaction ts, Corridor c3dCorridor, int baselineIndex
    , Baseline c3dBaseline, string strBaselineName, Alignment c3dAlignment, LayoutStyle lStyle)
  {
    CvxCorridorLine cvxBaseline = new CvxCorridorLine(c3dCorridor.ObjectId, strBaselineName)
    {
      BaselineName = strBaselineName,
      FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dBaseline.StartStation
      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
      FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, c3dBaseline.EndStation
      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat),
      StartStation = c3dBaseline.StartStation,
      EndStation = c3dBaseline.EndStation,
      StartOffset = 0.0,
      EndOffset = 0.0,
      IsBaseline = true,
      BaselineIndex = baselineIndex,
      RegionIndex = -1,
      OffsetBaselineIndex = -1,
      UniqueFeatureLineIndex = -1,
      IsReferenceObject = c3dCorridor.IsReferenceObject,
      Violations = new string[] { },
      PointCount = c3dBaseline.SortedStations().Length,
      FeatureLineStyleName = string.Empty,
      BaselineSide = CvxCorridorSideOfBaseline.OnBaselineOrUnknown
    };
    return cvxBaseline;
  }

  /// <summary>
  /// Fills Points for a baseline or offset-baseline entry on demand. Feature-line entries are
  /// ignored. It returns quietly if the corridor cannot be opened or the baseline index is invalid.
  /// </summary>
  internal static void ExtractCorridorBaselinePoints(CvxCorridorLine cvxBaseline)
  {
    if (!cvxBaseline.IsBaseline)
    {
      return;
    }

    using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
    {
      using (Corridor c3dCorridor = ts.GetObject(cvxBaseline.CorridorId, OpenMode.ForRead) as Corridor)
      {
        if (c3dCorridor is null)
        {
          return;
        }

        // The index is checked before Baselines is indexed below.
        if (!IsValidCorridorBaselineIndex(ts, c3dCorridor, cvxBaseline.BaselineIndex))
        {
          return;
        }
        
        using (Baseline c3dBaseline = c3dCorridor.Baselines[cvxBaseline.BaselineIndex])
        {
          // OffsetBaselineIndex -1 selects the main baseline. Otherwise RegionIndex and
          // OffsetBaselineIndex are used as stored in the entry.
          if (cvxBaseline.OffsetBaselineIndex == -1)
          {
            extractCorridorBaselinePoints(ts, c3dBaseline, cvxBaseline);
            return;
          }

          // The offset baseline is reached again from the corridor rather than through
          // c3dBaseline.
          using (OffsetBaseline c3dOffsetBaseline = c3dCorridor.Baselines[cvxBaseline.BaselineIndex].BaselineRegions[cvxBaseline.RegionIndex].OffsetBaselines[cvxBaseline.OffsetBaselineIndex])
          {
            if (c3dOffsetBaseline is not null)
            {
              extractCorridorOffsetBaselinePoints(ts, c3dOffsetBaseline, cvxBaseline);
            }

            return;
          }
        }
      }
    }
  }

  /// <summary>
  /// Clearing first means repeated calls rebuild the list instead of appending duplicates. Each
  /// sorted station becomes one point at offset 0 and elevation 0 in station-offset-elevation
  /// space. LineBreaks stays empty, so the baseline forms a single segment.
  /// </summary>
  private static void extractCorridorBaselinePoints(Transaction ts, Baseline c3dBaseline, CvxCorridorLine cvxBaseline)
  {
    cvxBaseline.Points.Clear();
    cvxBaseline.LineBreaks.Clear();

    foreach (double baselineStation in c3dBaseline.SortedStations())
    {
      cvxBaseline.Points.Add(c3dBaseline.StationOffsetElevationToXYZ(new Point3d(baselineStation, 0.0, 0.0)));
    }
  }

  /// <summary>
  /// Same scheme as extractCorridorBaselinePoints, but evaluated on the offset baseline's own
  /// geometry.
  /// </summary>
  private static void extractCorridorOffsetBaselinePoints(Transaction ts, OffsetBaseline c3dOffsetBaseline, CvxCorridorLine cvxOffsetBaseline)
  {
    cvxOffsetBaseline.Points.Clear();
    cvxOffsetBaseline.LineBreaks.Clear();

    foreach (double baselineStation in c3dOffsetBaseline.SortedStations())
    {
      cvxOffsetBaseline.Points.Add(c3dOffsetBaseline.StationOffsetElevationToXYZ(new Point3d(baselineStation, 0.0, 0.0)));
    }
  }

  /// <summary>
  /// Returns map index → code name for feature lines that pass both the code filter and the side
  /// filter. Every line in the map consumes an index, even filtered ones, so keys keep their
  /// position. Example: collections [EOP with 2 lines, Daylight with 1] and filter {"Daylight"}
  /// give {2: "Daylight"}. A negative regionIndex means the whole baseline.
  /// </summary>
  internal static Dictionary<int, string> GetCorridorFeaturelineCodesFromBaselineOrRegion(Transaction ts, ObjectId corridorId, string[] codeFilterArray
    , int sideFilter, int baselineIndex, int regionIndex)
  {
    Dictionary<int, string> codesCollection = new Dictionary<int, string>();

    // 2 yields an empty result without opening the corridor.
    if (sideFilter == 2)
    {
      // 2 is not a possible filter, 0 is both, - is left and + is right, so quit if sideFilter = 2
      return codesCollection;
    }

    using (Corridor c3dCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
    {
      if (!IsValidCorridorBaselineIndex(ts, c3dCorridor, baselineIndex))
      {
        return codesCollection;
      }

      Baseline c3dBaseline = c3dCorridor.Baselines[baselineIndex];

      if (c3dBaseline is null)
      {
        return codesCollection;
      }

      // A negative regionIndex skips this bound check and selects the whole-baseline branch below.
      if (regionIndex >= 0 && regionIndex >= c3dBaseline.BaselineRegions.Count)
      {
        return codesCollection;
      }

      int mapCounter = -1;

      // FeatureLineCollection is a map
      foreach (FeatureLineCollection flCollection in c3dBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
      {
        // each item in this map is a list: all featurelines for a specific Code Name
        foreach (CorridorFeatureLine c3dCorridorFeatureLine in flCollection)
        {
          // The counter advances before any filtering, so indices stay aligned with the counting
          // in GetCorridorFeaturelinePointsListByBaselineAndRegion.
          mapCounter += 1;

          // An empty filter accepts every code. Otherwise the collection's code name must match an
          // entry exactly, using the default string comparison.
          if (codeFilterArray.Length == 0 || codeFilterArray.Contains<string>(flCollection.FeatureLineCodeInfo.CodeName))
          {
            // filter is zero length or contains the code name
            List<FeatureLinePoint> candidateFLPoints = new List<FeatureLinePoint>();

            if (regionIndex >= 0)
            {
              // Only the part of the line inside the region's stations is tested, so a line with
              // no points there is rejected by the empty-list rule.
              candidateFLPoints = getFeaturelinePointsByBaselineRegionIndex(ts, c3dCorridorFeatureLine
                , c3dBaseline.BaselineRegions[regionIndex].SortedStations());
            }
            else
            {
              candidateFLPoints = c3dCorridorFeatureLine.FeatureLinePoints.ToList<FeatureLinePoint>();
            }

            // Only the pass/fail result matters here; the computed side is discarded.
            if (sendThisCorridorFeatureLineToCollection(sideFilter, candidateFLPoints, out _))
            {
              codesCollection.Add(mapCounter, c3dCorridorFeatureLine.CodeName);
            }
          }
        }
      }
    }

    return codesCollection;
  }

  internal static string[] GetCorridorFeatureLineViolations(string codeSetStyleName, List<string> codeSetStylePointCodes, string codeName)
  {
    List<string> violations = new List<string> { };

    // Produces at most one violation: the code name is missing from the code set style's point
    // codes. Otherwise an empty array is returned.
    if (!codeSetStylePointCodes.Contains(codeName))
    {
      // This is difficult to localize with variable pointcode and variable codesetstylename in the sentence
      string theViolation = string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1")
      , Localizer.GetString("NETA_Violation_point_code_does_not_exist"), codeSetStyleName);

      violations.Add(CvxListViewTools.FormatStringForViolationToolTip(theViolation));
    }

    return violations.ToArray();
  }

  /// <summary>
  /// Get corridor-wide violations
  /// </summary>
  internal static void GetCorridorViolations(Transaction ts, Corridor c3dCorridor, ref List<string> itmViolations)
  {
    // Appends to the caller's list. The two checks are independent, so an out-of-date corridor
    // with no baselines gets both messages.
    if (c3dCorridor.IsOutOfDate)
    {
      itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_corridor_out_of_date")));
    }

    if (c3dCorridor.Baselines.Count == 0)
    {
      itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_corridor_has_no_baselines")));
    }
  }

  /// <summary>
  /// Returns one row per point of the feature line whose running map index equals codeIndexToFind.
  /// The line is taken from the main baseline when offsetBaselineIndex is -1, or from an offset
  /// baseline in the given region. Any failed lookup returns the list built so far, usually empty.
  /// </summary>
  internal static List<CvxCorridorLinePoint> GetCorridorFeaturelinePointsListByBaselineAndRegion(Transaction ts, ObjectId corridorId
      , int baselineIndex, int regionIndex, int offsetBaselineIndex, int codeIndexToFind, LayoutStyle lStyle)
  {
    List<CvxCorridorLinePoint> fpList = new List<CvxCorridorLinePoint>();

    using (Corridor c3dCorridor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor)
    {
      if (c3dCorridor is null)
      {
        return fpList;
      }

      using (Baseline c3dBaseline = c3dCorridor.Baselines[baselineIndex])
      {
        if (c3dBaseline is null)
        {
          return fpList;
        }

        string baselineName = GetCorridorBaselineName(c3dBaseline, lStyle.GenericLabelNoName);

        // A negative regionIndex passes this check and means the whole baseline.
        if (regionIndex >= c3dBaseline.BaselineRegions.Count)
        {
          return fpList;
        }

        // Regions are fetched for the whole baseline so that, without a selected region, each
        // point's region can be resolved by its station.
        List<CvxCorridorRegion> theRegions = getCorridorRegionsListByBaseline(ts, c3dCorridor, c3dBaseline, baselineIndex, ObjectId.Null, false, lStyle);

        // find the region name and assembly name at selected region so it can be passed to the list item 
        // so that we can assign region names and assembly names in the list view that are in
        // regions extending before and after the selected region. Without this code, regions would be assigned a "." 
        // because "theRegions" is not fetched outyside the selected region.
        string theName = string.Empty;
        string asmName = string.Empty;

        if (regionIndex >= 0)
        {
          foreach (CvxCorridorRegion cvxReg in theRegions)
          {
            if (cvxReg.RegionIndex == regionIndex)
            {
              theName = cvxReg.RegionName;
              asmName = cvxReg.AssemblyName;
              break;
            }
          }
        }

        // Main-baseline branch; it always returns, so the offset-baseline branch below only runs
        // for indices of 0 or more.
        if (offsetBaselineIndex == -1)
        {
          // Stays null for feature-line-based baselines, and that null is what the station
          // formatting receives.
          Alignment c3dAlignment = null;

          // baseline limits - we need to get the station and find an alignment name

          if (!c3dBaseline.IsFeatureLineBased())
          {
            // if the baseline is feature line based there is no start station or alignment.
            if (!IsValidObjectId(c3dBaseline.AlignmentId))
            {
              return fpList;
            }

            c3dAlignment = ts.GetObject(c3dBaseline.AlignmentId, OpenMode.ForRead) as Alignment;
          }

          // Counted exactly as in GetCorridorFeaturelineCodesFromBaselineOrRegion, so a key from
          // that dictionary selects the same line here.
          int mapCounter = -1;

          foreach (FeatureLineCollection flCollection in c3dBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
          {
            foreach (CorridorFeatureLine c3dCorridorFeatureLine in flCollection)
            {
              mapCounter += 1;

              if (mapCounter != codeIndexToFind)
              {
                continue;
              }

              List<FeatureLinePoint> candidateFLPoints = new List<FeatureLinePoint>();

              if (regionIndex >= 0)
              {
                candidateFLPoints = getFeaturelinePointsByBaselineRegionIndex(ts, c3dCorridorFeatureLine
                    , c3dBaseline.BaselineRegions[regionIndex].SortedStations());
              }
              else
              {
                candidateFLPoints = c3dCorridorFeatureLine.FeatureLinePoints.ToList<FeatureLinePoint>();
              }

              // A line with no points inside the selected region contributes no rows.
              if (candidateFLPoints.Count == 0)
              {
                continue;
              }

              // segmentIndex counts break-separated pieces, and pointIndex restarts after each
              // break. Example: P0, P1 (break), P2 gives (segment 0, point 0), (segment 0, point
              // 1), (segment 1, point 0); the break point itself stays in the earlier segment.
              int segmentIndex = 0;
              uint pointIndex = 0;

              for (int i = 0; i < candidateFLPoints.Count; i++)
              {
                // Each FeatureLinePoint is disposed once its values have been copied into the row.
                using (FeatureLinePoint myPoint = candidateFLPoints[i])
                {
                  string asmAtStationName;
                  string regAtStationName;

                  if (regionIndex >= 0)
                  {
                    asmAtStationName = asmName;
                    regAtStationName = theName;
                  }
                  else
                  {
                    // Without a selected region, the names are looked up per station against every
                    // region of the baseline.
                    getRegionNameAndAssemblyNameAtStation(theRegions, myPoint.Station, out regAtStationName, out asmAtStationName);
                  }

                  CvxCorridorLinePoint item = new CvxCorridorLinePoint(pointIndex)
                  {
                    Station = myPoint.Station,
                    Coordinate = myPoint.XYZ,
                    BaselineName = baselineName,
                    CodeName = c3dCorridorFeatureLine.CodeName,
                    RegionName = regAtStationName,
                    AssemblyName = asmAtStationName,
                    SegmentIndex = segmentIndex,
                    FormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, myPoint.Station
                      , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat)
                  };

                  // The Offset getter can throw for some points; those rows record NaN.
                  try
                  {
                    item.BaselineOffset = myPoint.Offset;
                  }
                  catch
                  {
                    item.BaselineOffset = double.NaN;
                  }

                  // Radians from the X axis, counterclockwise, in the range -π to π. Example:
                  // direction (0, 1) gives π/2. A zero-length direction or an exception leaves
                  // BaselineBearing at its default.
                  try
                  {
                    // Baseline Bearing for data export - direction as offset increases
                    Vector3d dir = c3dBaseline.GetDirectionAtStation(myPoint.Station);

                    if (dir.Length > 0.0)
                    {
                      item.BaselineBearing = Math.Atan2(dir.Y, dir.X);
                    }
                  }
                  catch
                  {
                    // do nothing
                  }

                  fpList.Add(item);

                  // increment segment and point counters
                  if (myPoint.IsBreak)
                  {
                    segmentIndex += 1;
                    pointIndex = 0;
                  }
                  else
                  {
                    pointIndex += 1;
                  }
                }
              }
            }
          }

          // The alignment was opened outside a using block, so it is disposed here.
          if (c3dAlignment is not null)
          {
            c3dAlignment.Dispose();
          }

          return fpList;
        }

        if (offsetBaselineIndex >= 0)
        {
          // The offset baseline is looked up within the selected region, so regionIndex must
          // address an existing region in this branch.
          if (offsetBaselineIndex >= c3dBaseline.BaselineRegions[regionIndex].OffsetBaselines.Count)
          {
            return fpList;
          }

          using (OffsetBaseline c3dOffsetBaseline = c3dCorridor.Baselines[baselineIndex].BaselineRegions[regionIndex].OffsetBaselines[offsetBaselineIndex])
          {
            string offsetBaselineName = GetCorridorOffsetBaselineName(c3dOffsetBaseline, lStyle);
            Alignment c3dAlignment = null;

            // baseline limits - we need to get the station and find an alignment name

            if (!c3dOffsetBaseline.IsFeatureLineBased())
            {
              // if the baseline is feature line based there is no start station or alignment.
              if (!IsValidObjectId(c3dOffsetBaseline.AlignmentId))
              {
                return fpList;
              }

              c3dAlignment = ts.GetObject(c3dOffsetBaseline.AlignmentId, OpenMode.ForRead) as Alignment;
            }

              int mapCounter = -1;

              // The index is counted over the offset baseline's own feature-line map, not the main
              // baseline's.
              foreach (FeatureLineCollection flCollection in c3dOffsetBaseline.RelatedOffsetBaselineFeatureLines.FeatureLineCollectionMap)
              {
                foreach (CorridorFeatureLine c3dCorridorFeatureLine in flCollection)
                {
                  mapCounter += 1;

                  if (mapCounter != codeIndexToFind)
                  {
                    continue;
                  }

                  // Every point of the line is used, with no trimming to a region, and all rows
                  // get the selected region's names.
                  List<FeatureLinePoint> flPtsC3d = c3dCorridorFeatureLine.FeatureLinePoints.ToList<FeatureLinePoint>();

                  if (flPtsC3d.Count == 0)
                  {
                    continue;
                  }

                  int segmentIndex = 0;
                  uint pointIndex = 0;

                  for (int i = 0; i < flPtsC3d.Count; i++)
                  {
                    using (FeatureLinePoint myPoint = flPtsC3d[i])
                    {
                      CvxCorridorLinePoint item = new CvxCorridorLinePoint(pointIndex)
                      {
                        Station = myPoint.Station,
                        Coordinate = myPoint.XYZ,
                        BaselineName = offsetBaselineName,
                        CodeName = c3dCorridorFeatureLine.CodeName,
                        RegionName = theName,
                        AssemblyName = asmName,
                        SegmentIndex = segmentIndex,
                        FormattedStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dAlignment, myPoint.Station
                          , lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat)
                      };

                      // Stays the zero vector if the direction lookup fails, in which case the
                      // offset below is left unsigned.
                      Vector3d dir = new Vector3d();

                      try
                      {
                        dir = c3dOffsetBaseline.GetDirectionAtStation(myPoint.Station);

                        if (dir.Length > 0.0)
                        {
                          item.BaselineBearing = Math.Atan2(dir.Y, dir.X);
                        }
                      }
                      catch
                      {
                        // fail quietly. We don't need this value for robust operation.
                      }

                      // The offset is measured geometrically from the offset baseline at the same
                      // station, not read from the point's Offset property.
                      item.BaselineOffset = getOffsetOfPointFromOffsetBaseline(c3dOffsetBaseline, myPoint.Station, item.Coordinate, new Vector2d(dir.X, dir.Y));

                      fpList.Add(item);

                      // increment segment and point counters
                      if (myPoint.IsBreak)
                      {
                        segmentIndex += 1;
                        pointIndex = 0;
                      }
                      else
                      {
                        pointIndex += 1;
                      }
                    }
                  }
                }
              }

              if (c3dAlignment is not null)
              {
                c3dAlignment.Dispose();
              }
          }

          return fpList;
        }
      }
    }

    return fpList;
  }

  /// <summary>
  /// Plan distance between the point and the offset baseline's position at the same station, with
  /// the sign taken from a 2D cross product. Example: direction (1, 0) and a point displaced by (0,
  /// 1) gives 0·0 − 1·1 = −1, so the offset is negative (left); (0, −1) gives +1, so it is positive
  /// (right). This matches the negative-left convention used for side filtering. Any exception
  /// returns NaN.
  /// </summary>
  private static double getOffsetOfPointFromOffsetBaseline(OffsetBaseline c3dOffsetBaseline, double station, Point3d pointXYZ
    , Vector2d baselineDirection)
  {
    double offset = double.NaN;

    try
    {
      Point3d ptBaseline = c3dOffsetBaseline.StationOffsetElevationToXYZ(new Point3d(station, 0.0, 0.0));
      Point2d locationBaseline = new Point2d(ptBaseline.X, ptBaseline.Y);
      Point2d myLocation = new Point2d(pointXYZ.X, pointXYZ.Y);
      Vector2d directionToMyLocation = locationBaseline.GetVectorTo(myLocation);
      offset = locationBaseline.GetDistanceTo(myLocation);

      // if I could get the baseline direction, the sign of the 2D cross product determines the offset sign
      if (baselineDirection.Length > 0.0)
      {
        if (-baselineDirection.X * directionToMyLocation.Y + baselineDirection.Y * directionToMyLocation.X < 0.0)
        {
          offset = -offset;
        }
      }
    }
    catch
    {
      offset = double.NaN;
    }

    return offset;
  }

  /// <summary>
  /// The first region whose closed station range contains the station wins, so a station shared by
  /// two adjacent regions goes to the earlier one in the list. If no region matches, both names
  /// stay empty.
  /// </summary>
  private static void getRegionNameAndAssemblyNameAtStation(List<CvxCorridorRegion> cvxRegionsList, double myStation
    , out string strRegionName, out string strAssemblyName)
  {
    strRegionName = string.Empty;
    strAssemblyName = string.Empty;

    foreach (CvxCorridorRegion cvxReg in cvxRegionsList)
    {
      if (myStation >= cvxReg.StartStation && myStation <= cvxReg.EndStation)
      {
        strRegionName = cvxReg.RegionName;
        strAssemblyName = cvxReg.AssemblyName;
        return;
      }
    }
  }
}

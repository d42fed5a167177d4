using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.Civil.BrileTra
{
// Span information of a column in the upper header level:
// title, position in span (1 = first, 2 = middle, 3 = last) and span bounds.
//
public class AeccReportSpanInfo
{
  /// <summary>
  /// position is 1 for the first column of a span, 2 for a middle one and 3 for the last; a
  /// single-column span uses 1. left and right are inclusive grid column indices.
  /// </summary>
  public AeccReportSpanInfo(string title, int position, int left, int right)
  {
    Title = title;
    Position = position;
    Left = left;
    Right = right;
  }

  public string Title { get; set; }
  public int Position { get; set; }
  public int Left { get; set; }
  public int Right { get; set; }
}

// Report column header, inherits data-grid using regular text box cell.
//
public class AeccReportHeader : DataGridViewColumn
{
  public AeccReportHeader()
  {
    this.ReadOnly = true;
    this.Visible = true;
    SortMode = DataGridViewColumnSortMode.NotSortable;
    CellTemplate = new DataGridViewTextBoxCell();
    MinimumWidth = 80;
  }

  // Optional cell formatter, i.e. to translate between string display (text box)
  // and double precision value (station, distance, etc). 
  //
  [DefaultValue(null)]
  public AeccReportCellFormatter Formatter { get; set; }
}

public class AeccReportHeaders
{
  public AeccReportHeaders()
  {
    Headers = new List<AeccReportHeader>();
    MergedColumnNames = new List<string>();
    SpanColumns = new Dictionary<int, AeccReportSpanInfo>();
  }

  public List<string> MergedColumnNames { get; set; }
  public Dictionary<int, AeccReportSpanInfo> SpanColumns { get; set; }
  public void AddSpanColumn(int colIndex, int colCount, string spanInfoTitle)
  {
    // A one-column span is stored only as position 1 with left equal to right.
    if (colCount == 1)
    {
      SpanColumns[colIndex] = new AeccReportSpanInfo(spanInfoTitle, 1, colIndex, colIndex);
    }
    else
    {
      int right = colIndex + colCount - 1;
      SpanColumns[colIndex] = new AeccReportSpanInfo(spanInfoTitle, 1, colIndex, right);
      SpanColumns[right] = new AeccReportSpanInfo(spanInfoTitle, 3, colIndex, right);

      // Example: colIndex 1 and colCount 8 give right 8, with 1 as first, 8 as last and 2 to 7 as
      // middle. Entries already at these indices are overwritten.
      for (int i = colIndex+1; i < right; i++)
      {
        SpanColumns[i] = new AeccReportSpanInfo(spanInfoTitle, 2, colIndex, right);
      }
    }
  }
  public void ClearSpanInfo()
  {
    SpanColumns.Clear();
  }
    
  public List<AeccReportHeader> Headers { get; private set; }
  public AeccReportHeader GetColumn(int i)
  {
    // An out-of-range index gives null instead of throwing.
    if (i < 0 || i >= Headers.Count)
      return null;
    return Headers[i];
  }

  public virtual int HeaderLevels { get { return 1; } }

  public virtual void CreateHeaders() {}
}

// Columns of this report with total 5 lanes with single cross slope
// looks like (excluded station column):
// [LanesColumns, ...][SingleCrossSlopeColumns][LanesColumns......]
// 1. 3 [LanesColumns...]                                   
//  a) [ExSlope][IdealSlope][SlopeTolerance][Difference][CorrectedSlope][RelGradient][AcceptedSlope][AcceptedRelGradient]
//  b) [LaneBreakSlope]
//  c) [LanesCrossSlope][LanesRelGradient][LaneBreakSlope][LanesCrossSlope][LanesRelGradient]
//  d) [LanesColumns.....]
//
// Columns of this report with 5 lanes with independent cross slopes
// looks like:
// [LanesColumns...][LaneBreakSlope][LanesColumns...][LaneBreakSlope][LanesColumns...][LaneBreakSlope]...[LaneBreakSlope][LanesColumns...]
//  a) [ExSlope][IdealSlope][SlopeTolerance][Difference][CorrectedSlope][RelGradient][AcceptedSlope][AcceptedRelGradient]
//  b) [ExSlope][IdealSlope][SlopeTolerance][Difference][CorrectedSlope][RelGradient][AcceptedSlope][AcceptedRelGradient]
//  c) [ExSlope][IdealSlope][SlopeTolerance][Difference][CorrectedSlope][RelGradient][AcceptedSlope][AcceptedRelGradient]
//  d) [ExSlope][IdealSlope][SlopeTolerance][Difference][CorrectedSlope][RelGradient][AcceptedSlope][AcceptedRelGradient]
//  e) [ExSlope][IdealSlope][SlopeTolerance][Difference][CorrectedSlope][RelGradient][AcceptedSlope][AcceptedRelGradient]
public class AeccReportCSCorrectionHeaders : AeccReportHeaders
{
  public static readonly int LaneColumnExSlope = 0;
  public static readonly int LaneColumnIdealSlope = LaneColumnExSlope + 1;
  public static readonly int LaneColumnSlopeTolerance = LaneColumnIdealSlope + 1;
  public static readonly int LaneColumnDifference = LaneColumnSlopeTolerance + 1;
  public static readonly int LaneColumnCorrectedSlope = LaneColumnDifference + 1;
  public static readonly int LaneColumnRelGradient = LaneColumnCorrectedSlope + 1;
  public static readonly int LaneColumnAcceptedSlope = LaneColumnRelGradient + 1;
  public static readonly int LaneColumnAcceptedRelGradient = LaneColumnAcceptedSlope + 1;
  /// <summary>
  /// Every per-lane block is this wide, and the index arithmetic in ShowLane and SingleCrossSlope
  /// relies on this order.
  /// </summary>
  public static readonly int LaneColumnsCount = LaneColumnAcceptedRelGradient + 1; //8
    
  public static readonly int SingleCrossSlopeLeftCS = 0;
  public static readonly int SingleCrossSlopeLeftRegGrad = SingleCrossSlopeLeftCS + 1;
  public static readonly int SingleCrossSlopeLaneBreakSlope = SingleCrossSlopeLeftRegGrad + 1;
  public static readonly int SingleCrossSlopeRightCS = SingleCrossSlopeLaneBreakSlope + 1;
  public static readonly int SingleCrossSlopeRightRegGrad = SingleCrossSlopeRightCS + 1;
  public static readonly int SingleCrossSlopeColumnsCount = SingleCrossSlopeRightRegGrad + 1; //5
    
  public Dictionary<int, int> _acceptedSlopeColumnIndexToLaneIndex = new Dictionary<int, int>();

  // Convert the cross slope correction from model as report, and create all columns configurations.
  public AeccReportCSCorrectionHeaders(ViewModel.RegionReportCrossSlopeCorrection model)
  {
    _model  = model;
    _displayedLanes = new List<bool>();
    RightLanes = LeftLanes = 0;
    _showLaneBreakSlope = true;
  }

  // In total 2 levels:
  // 1st level header has 2 groups (left lanes slopes, and right lanes slopes)
  // and each group bounded by single cross slopes and relative gradient
  // 2nd level header contains all lanes
  public override int HeaderLevels { get { return 2; } }

  public override void CreateHeaders() 
  {
    // Does nothing when there is no model or no lanes, leaving Headers empty. It is not idempotent
    // either: a second call appends columns again and adds to the lane counts.
    if (_model == null || ViewModel.RehabManager.Instance.CurrentRegionHasRehab.LaneIndices.Count == 0)
      return;

    AeccReportHeader hdrStation = new AeccReportHeader() { 
      HeaderText = BrileTra.Properties.Resources.Station,
      Formatter = new AeccReportStationCellFormatter()
    };
    // Column 0 is always the station, which is why lane offsets elsewhere start at 1.
    Headers.Add(hdrStation);

    // Count the left and right lanes of the current region.
    foreach (ViewModel.LaneInfo item in ViewModel.RehabManager.Instance.CurrentRegionHasRehab.LaneIndices)
    {
      if (item.LaneInfoSide == LaneSideType.LeftSide)
        LeftLanes++;
      else if (item.LaneInfoSide == LaneSideType.RightSide)
        RightLanes++;
    }

    // Left lanes are added outermost first, so the highest-numbered left lane gets lane index 0.
    for (int i_left = LeftLanes; i_left > 0; i_left--)
    {
      CreateSubheaderForLane();
      AddSpanColumn(Headers.Count - LaneColumnsCount, LaneColumnsCount, 
        string.Format(BrileTra.Properties.Resources.LeftLaneName, i_left));
        
      // A break-slope column follows every left lane except the last one when there are no right
      // lanes. After left lane 1 it sits between the left and right sides.
      if (i_left > 1 || (i_left == 1 && RightLanes > 0))
      {
        bool hasRightLane = false;
        string spanInfoText = string.Empty;
        if (i_left > 1)
        {
          spanInfoText = string.Format(BrileTra.Properties.Resources.LeftLanesCategory, i_left, i_left-1);
        }
        else if (i_left == 1) 
        {
          hasRightLane = true;
          spanInfoText = string.Format(BrileTra.Properties.Resources.LeftRightLanesCategory, i_left, i_left);
        }

        AeccReportHeader hdrLaneBreakSlope = new AeccReportHeader()
        {
          HeaderText = BrileTra.Properties.Resources.LaneBreakSlope,
        };
        if (hasRightLane)
        {
          // The break between the left and right sides gets no range check, only edit
          // highlighting.
          hdrLaneBreakSlope.Formatter = new AeccReportValueChangeCellFormatter();
        } else {
          hdrLaneBreakSlope.Formatter = new AeccReportLaneBreakSlopeCellFormatter(Utils.MaxLaneBreakSlopeValue);
        }
        Headers.Add(hdrLaneBreakSlope);
        _laneBreakSlopes.Add(hdrLaneBreakSlope);
        // Followed by 'LaneBreakSlope' column for every lane (except the last lane).
        AddSpanColumn(Headers.Count-1, 1, spanInfoText);
      }
      // DisplayedLanes indices follow column order, left lanes first.
      DisplayedLanes.Add(true);
    }

    // The 'single cross slope' columns go in middle.
    CreateSingleCrossSlopeGroupHeader();
        
    for (int i_right = 1; i_right <= RightLanes; i_right++)
    {
      CreateSubheaderForLane();
      AddSpanColumn(Headers.Count-LaneColumnsCount, LaneColumnsCount, 
        string.Format(BrileTra.Properties.Resources.RightLaneName, i_right));
        
      // (1) each lane would have a lane break slope column after
      if (i_right < RightLanes)
      {
        AeccReportHeader hdrLaneBreakSlope = new AeccReportHeader()
        { 
          HeaderText = BrileTra.Properties.Resources.LaneBreakSlope,
          Formatter = new AeccReportLaneBreakSlopeCellFormatter(Utils.MaxLaneBreakSlopeValue),
        };
        Headers.Add(hdrLaneBreakSlope);
        _laneBreakSlopes.Add(hdrLaneBreakSlope);

        if (i_right < RightLanes)
        {
          string spanInfoText = string.Empty;
          spanInfoText = string.Format(BrileTra.Properties.Resources.RightLanesCategory, i_right, i_right+1);
          AddSpanColumn(Headers.Count-1, 1, spanInfoText);
        }
      }
      DisplayedLanes.Add(true);
    }
  }
    
  // Create subheaders for each lane.
  private void CreateSubheaderForLane()
  {
    // existing slope
    AeccReportHeader hdrExSlope = new AeccReportHeader()
    { 
      HeaderText = BrileTra.Properties.Resources.ExSlope,
      Formatter = new AeccReportSlopeCellFormatter(),
    };
    Headers.Add(hdrExSlope);

    // ideal slope
    AeccReportHeader hdrNewIdealSlope = new AeccReportHeader()
    { 
      HeaderText = BrileTra.Properties.Resources.IdealSlope,
      Formatter = new AeccReportSlopeCellFormatter(),
    };
    Headers.Add(hdrNewIdealSlope);

    // slope tolerance
    AeccReportHeader hdrTol = new AeccReportHeader()
    { 
      HeaderText = BrileTra.Properties.Resources.SlopeTolerance,
      Formatter = new AeccReportSlopeCellFormatter(),
    };
    Headers.Add(hdrTol);
      
    // Difference to ideal slope.
    AeccReportHeader hdrDifference = new AeccReportHeader()
    {
      HeaderText = BrileTra.Properties.Resources.Difference,
      Formatter = new AeccReportDifferenceCellFormatter(LaneColumnSlopeTolerance - LaneColumnDifference),
    };
    Headers.Add(hdrDifference);

    // corrected slope
    AeccReportHeader hdrNewCorrectedSlope = new AeccReportHeader() 
    {
      HeaderText = BrileTra.Properties.Resources.CorrectedSlope,
      Formatter = new AeccReportCorrectedSlopeCellFormatter(LaneColumnIdealSlope - LaneColumnCorrectedSlope),
    };
    Headers.Add(hdrNewCorrectedSlope);
      
    // relative gradient
    AeccReportHeader hdrRelGradient = new AeccReportHeader() { 
      HeaderText = BrileTra.Properties.Resources.RelGradient,
      Formatter = new AeccReportRelGradientCellFormatter(Utils.MaxRelGradientValue),
    };
    Headers.Add(hdrRelGradient);
      
    // accepted slope, editable
    AeccReportHeader hdrAcceptedCorrectedSlope = new AeccReportHeader() {
      HeaderText = BrileTra.Properties.Resources.AcceptedSlope,
      ReadOnly = false,
      Formatter = new AeccReportAcceptedSlopeCellFormatter()
    };
    Headers.Add(hdrAcceptedCorrectedSlope);
    // Maps the accepted-slope grid column to its lane index in creation order, left to right.
    _acceptedSlopeColumnIndexToLaneIndex.Add(Headers.Count - 1, _laneIndex);
    _laneIndex++;

    // accepted relative gradient
    AeccReportHeader hdrAcceptedRelGradient = new AeccReportHeader() { 
      HeaderText = BrileTra.Properties.Resources.AcceptedRelGradient,
      Formatter = new AeccReportRelGradientCellFormatter(Utils.MaxRelGradientValue),
    };
    Headers.Add(hdrAcceptedRelGradient);
  }
   
  private void CreateSingleCrossSlopeGroupHeader()
  {
    AeccReportHeader hdrLeftLanesCrossSlope = new AeccReportHeader() { 
      HeaderText = BrileTra.Properties.Resources.LeftLanesCrossSlope,
      Formatter = new AeccReportAcceptedSlopeCellFormatter(),
    };
    hdrLeftLanesCrossSlope.Visible = SingleCrossSlope;
    // Only editable when that side has lanes.
    hdrLeftLanesCrossSlope.ReadOnly = LeftLanes == 0;
    Headers.Add(hdrLeftLanesCrossSlope);
    LeftLaneSlopeIndex = Headers.Count-1;
        
    AeccReportHeader hdrLeftLanesRelGradient = new AeccReportHeader() {
      HeaderText = BrileTra.Properties.Resources.LeftLanesRelGradient,
      Formatter = new AeccReportRelGradientCellFormatter(Utils.MaxRelGradientValue),
    };
    hdrLeftLanesRelGradient.Visible = SingleCrossSlope;
    Headers.Add(hdrLeftLanesRelGradient);
        
    AeccReportHeader hdrLanbBreakSlope = new AeccReportHeader() {
      HeaderText = BrileTra.Properties.Resources.LaneBreakSlope,
      Formatter = new AeccReportValueChangeCellFormatter(),
    };
    hdrLanbBreakSlope.Visible = SingleCrossSlope;
    Headers.Add(hdrLanbBreakSlope);

    AeccReportHeader hdrRightLanesCrossSlope = new AeccReportHeader() { 
      HeaderText = BrileTra.Properties.Resources.RightLanesCrossSlope,
      Formatter = new AeccReportAcceptedSlopeCellFormatter(),
    };
    hdrRightLanesCrossSlope.Visible = SingleCrossSlope;
    hdrRightLanesCrossSlope.ReadOnly = RightLanes == 0;
    Headers.Add(hdrRightLanesCrossSlope);
    RightLaneSlopeIndex = Headers.Count-1;
        
    AeccReportHeader hdrRightLanesRelGradient = new AeccReportHeader() { 
      HeaderText = BrileTra.Properties.Resources.RightLanesRelGradient,
      Formatter = new AeccReportRelGradientCellFormatter(Utils.MaxRelGradientValue),
    };
    hdrRightLanesRelGradient.Visible = SingleCrossSlope;
    Headers.Add(hdrRightLanesRelGradient);

    // Span columns of 'immediately' above headers
    AddSpanColumn(Headers.Count - SingleCrossSlopeColumnsCount, SingleCrossSlopeColumnsCount, 
                  BrileTra.Properties.Resources.SingleCrossSlopeTitle);
  }

  public int LeftLaneSlopeIndex { get; set; }
  public int RightLaneSlopeIndex { get; set; }
  public List<AeccReportHeader> LaneBreakSlopeColumns { get { return _laneBreakSlopes; } }
  public void ShowLane(int lane, bool displayed)
  {
    if (lane < 0 || lane >= _displayedLanes.Count)
      return;
    // Column of the lane's first subheader. Example: lane 2 with break slopes gives 1 + 16 + 2 =
    // 19, plus 5 if it is a right lane. This assumes one break column before each lane, so the
    // result only holds if the break columns line up that way.
    int i = 1 + lane * LaneColumnsCount;
    // lane break slopes
    if (_laneBreakSlopes.Count > 0) // Has break slopes?
      i += lane;
    // single cross slpoe region
    if (lane > LeftLanes - 1)
      i += SingleCrossSlopeColumnsCount;
    // show|collapse all subheaders belonging to that lane.
    for (int j = 0; j < LaneColumnsCount; j++)
      Headers[i+j].Visible = displayed;
    _displayedLanes[lane] = displayed;
    // lane break slopes
    if (ShowLaneBreakSlope && _laneBreakSlopes.Count > 0) // Has break slopes?
    {
      // Lane 0 reads _displayedLanes[1], so at least two lanes must exist.
      if (lane == 0)
        LaneBreakSlopeColumns[lane].Visible = _displayedLanes[1] || _displayedLanes[0];
      else if (lane == _displayedLanes.Count - 1)
        LaneBreakSlopeColumns[LaneBreakSlopeColumns.Count - 1].Visible = _displayedLanes[lane] || _displayedLanes[lane - 1];
      else
      {
        LaneBreakSlopeColumns[lane].Visible = _displayedLanes[lane + 1] || _displayedLanes[lane];
        LaneBreakSlopeColumns[lane - 1].Visible = _displayedLanes[lane - 1] || _displayedLanes[lane];
      }
    }
  }
  // Show|collapse certain column headers of showing lane.
  // Lane and column are starting from 0; columns blow out of range are ignored.
  public void ShowLaneColumn(int lane, int column, bool displayed)
  {
    if (lane < 0 || lane >= _displayedLanes.Count)
      return;
    int i = 1 + lane * LaneColumnsCount;
    // Lane break slopes
    if (_laneBreakSlopes.Count > 0) // Has break slopes?
      i += lane;
    // Single cross slpoe region
    if (lane > LeftLanes - 1)
      i += SingleCrossSlopeColumnsCount;
    // show|collapse column
    i += column;
    // Columns past the last header are ignored; a column inside the range but beyond the lane's 8
    // reaches into the next lane's columns.
    if (i >= Headers.Count)
      return;
    Headers[i].Visible = displayed;
  }

  
  // Left lanes count.
  public int LeftLanes { get; private set; }
  // Right lanes count.
  public int RightLanes { get; private set; }
  // Record visibility of lanes.
  public List<bool> DisplayedLanes { get { return _displayedLanes; } }

  private bool _showLaneBreakSlope { get; set; }
  public bool ShowLaneBreakSlope 
  { 
    get { return _showLaneBreakSlope; }
    set 
    { 
      _showLaneBreakSlope = value;
      if (_showLaneBreakSlope)
      {
        // For each break slope, if its left or right hand neighbor lanes are displayed, show it otherwise collapse it.
        for (int i = 0; i < LaneBreakSlopeColumns.Count; i++)
          if (_displayedLanes[i] || _displayedLanes[i+1]) LaneBreakSlopeColumns[i].Visible = value;
      }
      else
      {
        foreach (AeccReportHeader bs in LaneBreakSlopeColumns)
          bs.Visible = value;
      }
    }
  }

  private bool _useSingleCrossSlope;
  public bool SingleCrossSlope 
  { 
    get { return _useSingleCrossSlope; }
    set { 
      _useSingleCrossSlope = value;
          
      // NOTE: 'single cross slop' columns between left and right lanes
      int i = 1;
      // Finds the first single-cross-slope column. Example: 2 left lanes and 1 right lane give 2*8
      // + 2 + 1 = 19.
      if (RightLanes == 0 && LeftLanes > 0)
        i = LeftLanes * LaneColumnsCount + LeftLanes;
      else if (RightLanes > 0 && LeftLanes > 0)
        i = LeftLanes * LaneColumnsCount + LeftLanes + 1;

      for (int j = 0; j < SingleCrossSlopeColumnsCount; j++)
      {
        Headers[i+j].Visible = value;
      }
          
      // The single cross slope and per-lane break slopes exclude each other: turning one on hides
      // the other.
      ShowLaneBreakSlope = !_useSingleCrossSlope;
    }
  }
    
  // For every 'lane', it has 8 columns (on level 2 of header).
  // [ex][ideal][tol][diff][cor][rel grad][...]
  // [<--------------- 8 --------------->]
    
  // For every 'lane break slope', L_n lane has its left lane break slope which indicates
  // slope^L_n to slope^L_n-1 on right side and to 'single cross slope region'; and L_m lane's right lane
  // break slope points to slope^L_m to slope^L_m+1 on right side, and on left side, to 'single cross slope region'.
  // Difference between L_m' and L_m'-1 is its LBS columns shown in report (if there's), they are not same.
  protected List<AeccReportHeader> _laneBreakSlopes = new List<AeccReportHeader>();
  protected List<bool> _displayedLanes = new List<bool>();
  readonly BrileTra.ViewModel.RegionReportCrossSlopeCorrection _model;
  int _laneIndex;
}

// Pseudo heat map: picks a color by the elevation range it falls in.
// 
public class AeccMLHeatMapManager
{
  public AeccMLHeatMapManager()
  {
    DefaultColor = Control.DefaultBackColor;
    ColorSamples = new List<Tuple<System.Drawing.Color, double, double>>();
  }

  public List<Tuple<System.Drawing.Color, double, double>> ColorSamples { get; set; }
  public System.Drawing.Color DefaultColor { get; set; }
  public System.Drawing.Color GetColor(double? elevation)
  {
    if (ColorSamples == null || elevation == null)
      return DefaultColor;
    // Ranges run from the lower bound inclusive to the upper bound exclusive, and the first
    // matching sample wins. Overlapping ranges are resolved by list order.
    var descript = ColorSamples.Find(p => p.Item2 <= elevation && p.Item3 > elevation);
    if (descript == null)
      return DefaultColor;
    return descript.Item1;
  }
}
}

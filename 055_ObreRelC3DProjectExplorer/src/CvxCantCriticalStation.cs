/*
 * Holds the cant values computed at one critical station of a cant curve and turns them into a
 * list view row, a JSON object or an XML element. JSON and XML output take their values from
 * ToArray without indentation, while the list view row is built by a helper that receives the
 * object itself. The indexer leaves the start station, end station and end-coordinate columns
 * empty, because CvxCantCurve fills those cells on its own row, which uses the same column
 * collection. The NaN and Unknown defaults set by initialize mark values the caller has not
 * filled.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Autodesk.AutoCAD.Geometry;
using System.Text.Json;

namespace ObreRel.C3D.ProjectExplorer
{
  class CvxCantCriticalStation : IDisposable
  {
    bool disposed = false;
    #region Disposable Methods
    /// <summary>
    /// Disposes of all types of owned items, including Managed and Unmanaged (Native) pointers.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposes of all owned items and nullifies the values.
    /// </summary>
    /// <param name="disposing">determines if DotNet owned memory should be disposed.</param>
    protected virtual void Dispose(bool disposing)
    {
      // Repeated calls return here, so the reset runs only once.
      if (disposed)
      {
        // Already called
        return;
      }

      if (disposing)
      {
        Violations = new string[0];
        // Location becomes the origin rather than the NaN point that initialize sets.
        Location = new Point2d();
      }
      disposed = true;
    }
    #endregion Disposable Method
    /// <summary>
    /// Used only in the list view tooltip title.
    /// </summary>
    internal string CurveName { get; set; }
    /// <summary>
    /// Shown in column 0 instead of the converted type name when StationType is Manual.
    /// </summary>
    internal string TransitionDescription { get; set; }
    internal CvxSuperelevationStationType StationType { get; set; }
    internal CvxSuperelevationTransitionRegionType TransitionRegionType { get; set; }
    internal double Station { get; set; }
    internal string FormattedStationString { get; set; }
    internal Point2d Location { get; set; }
    internal double AppliedCant { get; set; }
    internal double EquilibriumCant { get; set; }
    internal double VerticalSpeed{ get; set; }
    internal double LateralAcceleration { get; set; }
    internal double CantGradient { get; set; }
    internal double CantDeficiency { get; set; }
    internal double DesignSpeed { get; set; }
    internal double CurveRadius { get; set; }
    internal double EquilibriumCantGradient { get; set; }
    internal double EquilibriumCantVerticalSpeed { get; set; }
    internal double CantDeficiencyGradient { get; set; }
    internal double CantDeficiencyVerticalSpeed { get; set; }
    internal double CantRatio { get; set; }
    internal double CantJerk { get; set; }

    /// <summary>
    /// Construction and disposal both assign an empty array; column 15 shows its count.
    /// </summary>
    internal string[] Violations { get; set; }

    internal CvxCantCriticalStation()
    {
      initialize();
    }

    private void initialize()
    {
      CurveName = string.Empty;
      TransitionDescription = string.Empty;
      StationType = CvxSuperelevationStationType.Unknown;
      TransitionRegionType = CvxSuperelevationTransitionRegionType.Unknown;
      // NaN marks each measurement as not yet computed, and the formatting helpers receive it
      // unchanged.
      Station = double.NaN;
      FormattedStationString = string.Empty;
      Location = new Point2d(double.NaN, double.NaN);
      AppliedCant = double.NaN;
      EquilibriumCant = double.NaN;
      LateralAcceleration = double.NaN;
      VerticalSpeed = double.NaN;
      CantDeficiency = double.NaN;
      CantGradient = double.NaN;
      DesignSpeed = double.NaN;
      CurveRadius = double.NaN;
      CantRatio = double.NaN;
      EquilibriumCantGradient = double.NaN;
      CantDeficiencyGradient = double.NaN;
      EquilibriumCantVerticalSpeed = double.NaN;
      CantDeficiencyVerticalSpeed = double.NaN;
      CantJerk = double.NaN;

      Violations = new string[0];
    }

    /// <summary>
    /// Chooses the column 0 text: the free-text description for Manual stations, and the converted
    /// type name otherwise. Indenting prepends three spaces, so a text T becomes "   T".
    /// </summary>
    private string GetStationTypeString(LayoutStyle lStyle, bool isIndented)
    {
      string stationTypeString;
      if (StationType == CvxSuperelevationStationType.Manual)
      {
        stationTypeString = TransitionDescription;
      }
      else
      {
        stationTypeString = CvxStringConversions.ConvertSuperelevationStationType(StationType, lStyle);
      }
      if (isIndented)
      {
        stationTypeString = string.Format("   {0}", stationTypeString);
      }

      return stationTypeString;
    }

    // Output to List Views
    internal string[] ToArray(LayoutStyle lStyle, bool isIndented)
    {
      // Uses the cant curve column set that CvxCantCurve also fills, so a station row and its
      // curve row line up column for column.
      int[] indexArray = lStyle.CantCurveDataColumns.AppliedIndexes;
      string[] itemArray = new string[indexArray.Length];

      for (int i = 0; i < indexArray.Length; i++)
      {
        // isIndented affects only column 0.
        itemArray[i] = this[indexArray[i], lStyle, isIndented];
      }

      return itemArray;
    }

    internal ListViewItem ToListViewItem(
      PreferencesStyle pStyle, 
      LayoutStyle lStyle, 
      bool isEditable)
    {
      DataColumnCollection dataColumns = lStyle.CantCurveDataColumns;
      // isEditable picks the parameter indexes; the helper receives the whole object and the
      // layout, not a prebuilt array.
      int[] parameterIndexes = dataColumns.GetParameterIndexes(isEditable);

      // The tooltip title names the curve this station belongs to, through CurveName.
      string toolTipTitle = string.Format(
        Localizer.GetString("EXUI_CantCurve_Violation_ToolTipTitle"),
        CurveName);

      return CvxListViewTools.CreateListViewItemForCantStation(
        this,
        pStyle,
        toolTipTitle,
        lStyle,
        dataColumns,
        parameterIndexes);
    }

    // Can be modified to account for formatting output strings
    string this[int i, LayoutStyle lStyle, bool isIndented]
    {
      get
      {
        string str;

        switch (i)
        {
          case 0: // "Station Type"
            // if the item is indented, add 3 spaces to the string
            str = GetStationTypeString(lStyle, isIndented);
            break;
          case 1: // "Station"
            str = FormattedStationString;
            break;
          // Start station and end station are curve-level columns and stay empty on a station row.
          case 2: // "Start Station"
            str = string.Empty;
            break;
          case 3: // "End Station"
            str = string.Empty;
            break;
          case 4: // "Applied Cant"
            // Cant values use the cant display format and cant-specific helpers, whereas design
            // speed and the coordinates below use the world format.
            str = CvxUtilities.CantDoubleValueOrNaNToString(AppliedCant, lStyle.StrCantDisplayFormat);
            break;
          case 5: // "Equilibrium Cant"
            str = CvxUtilities.CantDoubleValueOrNaNToString(EquilibriumCant, lStyle.StrCantDisplayFormat);
            break;
          case 6: // "Cant Deficiency"
            str = CvxUtilities.CantDoubleValueOrNaNToString(CantDeficiency, lStyle.StrCantDisplayFormat);
            break;
          case 7: // "Applied Cant Gradient"
            str = CvxUtilities.CantGradientValueOrNaNToString(CantGradient, lStyle);
            break;
          case 8: // "Vertical Speed"
            str = CvxUtilities.CantSpeedValueOrNaNToString(VerticalSpeed, lStyle.StrCantDisplayFormat);
            break;
          case 9: // "Lateral Acceleration"
            str = CvxUtilities.CantAccelerationValueOrNaNToString(LateralAcceleration, lStyle.StrCantDisplayFormat);
            break;
          case 10: // "Design Speed"
            str = CvxUtilities.DoubleValueOrNaNToString(DesignSpeed, lStyle.StrWorldDisplayFormat);
            break;
          case 11: // "Easting"
            str = CvxUtilities.DoubleValueOrNaNToString(this.Location.X, lStyle.StrWorldDisplayFormat);
            break;
          case 12: // "Northing"
            str = CvxUtilities.DoubleValueOrNaNToString(this.Location.Y, lStyle.StrWorldDisplayFormat);
            break;
          case 13: // "End Easting"
            str = string.Empty;  // handled in CvxCantCurve
            break;
          case 14: // "End Northing"
            str = string.Empty;  // handled in CvxCantCurve
            break;
          case 15: // Violations
            str = this.Violations.Length.ToString();
            break;
          case 16: // "Radius"
            // Radius here uses the cant display format, not the world format used for coordinates.
            str = CvxUtilities.DoubleValueOrNaNToString(CurveRadius, lStyle.StrCantDisplayFormat);
            break;

          case 17: // "Cant Ratio"
            // The cant ratio is formatted by NetApi using the whole layout style.
            str = NetApi.GetCantRatioString(CantRatio, lStyle);
            break;

          case 18: // "Equilibrium Cant Gradient"
            str = CvxUtilities.CantGradientValueOrNaNToString(EquilibriumCantGradient, lStyle);
            break;

          case 19: // "Cant Deficiency Gradient"
            str = CvxUtilities.CantGradientValueOrNaNToString(CantDeficiencyGradient, lStyle);
            break;

          case 20: // "Equilibrium Cant Vertical Speed"
            str = CvxUtilities.CantSpeedValueOrNaNToString(EquilibriumCantVerticalSpeed, lStyle.StrCantDisplayFormat);
            break;

          case 21: // "Cant Deficiency Vertical Speed"
            str = CvxUtilities.CantSpeedValueOrNaNToString(CantDeficiencyVerticalSpeed, lStyle.StrCantDisplayFormat);
            break;

          case 22: // "Cant Jerk"
            str = CvxUtilities.DoubleValueOrNaNToString(CantJerk, lStyle.StrCantDisplayFormat);
            break;

          default:
            // Column numbers with no matching case give an empty cell.
            str = string.Empty;
            break;
        }
        return str;
      }
    }

    internal void ToJson(
      Utf8JsonWriter jsonWriter,
      LayoutStyle lStyle,
      ReportStyle rStyle)
    {
      // Each station becomes its own JSON object, and ToArray is called with isIndented false, so
      // no leading spaces reach the export.
      jsonWriter.WriteStartObject();

      CvxJsonTools.WriteJsonDataRow(
        jsonWriter,
        lStyle.CantCurveDataColumns,
        ToArray(lStyle, false),
        rStyle,
        lStyle);

      jsonWriter.WriteEndObject();
    }

    internal void ToXml(
      XmlWriter xmlWriter,
      LayoutStyle lStyle,
      ReportStyle rStyle)
    {
      // Opens a CantCriticalStation element and closes it after the row, so the writer must be
      // positioned where a child element is valid.
      CvxXmlTools.WriteStartElement(
        xmlWriter,
        CvxXmlKey.CantCriticalStation);

      CvxXmlTools.WriteXmlDataRow(
        xmlWriter,
        lStyle.CantCurveDataColumns,
        ToArray(lStyle, false),
        rStyle,
        lStyle);

      CvxXmlTools.WriteEndElement(
        xmlWriter);

    }
  }
}

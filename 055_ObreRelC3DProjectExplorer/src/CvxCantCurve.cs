/*
 * Represents one cant curve, with its start and end and its two transition regions, and writes it
 * as a list view row, a JSON object or an XML element. The curve's own row uses the same cant
 * curve columns as CvxCantCriticalStation but fills only the name and the start and end
 * coordinates. All the cant measurement columns stay blank for the station rows to fill. JSON and
 * XML output write the curve row first, then the in region, then the out region, all nested inside
 * the curve's object or element. Length is derived from the two stations on every read rather than
 * stored.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Autodesk.AutoCAD.Geometry;
using System.Text.Json;

namespace ObreRel.C3D.ProjectExplorer
{
  class CvxCantCurve : IDisposable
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
        // Disposal resets both points to the origin and replaces both regions with newly created
        // In and Out regions.
        StartPoint = new Point2d();
        EndPoint = new Point2d();
        TransitionInRegion = new CvxCantTransitionRegion(
          CvxSuperelevationTransitionRegionType.In);
        TransitionOutRegion = new CvxCantTransitionRegion(
          CvxSuperelevationTransitionRegionType.Out);
      }
      disposed = true;
    }
    #endregion Disposable Method
    internal string CurveName { get; set; }
    /// <summary>
    /// The numeric stations feed Length, and the formatted strings below are set separately by the
    /// caller.
    /// </summary>
    internal double StartStation { get; set;  }
    internal double EndStation { get; set; }
    internal string FormattedStartStationString { get; set; }
    internal string FormattedEndStationString { get; set; }
    internal Point2d StartPoint { get; set; }
    internal Point2d EndPoint { get; set; }
    /// <summary>
    /// Computed on every read. It returns NaN if either station is NaN and the absolute difference
    /// otherwise, so a start of 100 and an end of 250 give 150, and the reversed pair also gives
    /// 150.
    /// </summary>
    internal double Length
    {
      get
      {
        if (double.IsNaN(this.StartStation) || double.IsNaN(this.EndStation))
        { return double.NaN; }
        return Math.Abs(this.EndStation - this.StartStation);
      }
    }
    /// <summary>
    /// Initialize always creates both regions, so they are non-null after construction.
    /// </summary>
    internal CvxCantTransitionRegion
      TransitionInRegion { get; set; }
    internal CvxCantTransitionRegion
      TransitionOutRegion { get; set; }

    internal CvxCantCurve()
    {
      Initialize();
    }

    private void Initialize()
    {
      CurveName = string.Empty;
      StartPoint = new Point2d(double.NaN, double.NaN);
      EndPoint = new Point2d(double.NaN, double.NaN);
      StartStation = double.NaN;
      EndStation = double.NaN;
      FormattedStartStationString = string.Empty;
      FormattedEndStationString = string.Empty;
      // Each region is created with its fixed type, In or Out, matching the property it is stored
      // in.
      TransitionInRegion = new CvxCantTransitionRegion(
        CvxSuperelevationTransitionRegionType.In);
      TransitionOutRegion = new CvxCantTransitionRegion(
        CvxSuperelevationTransitionRegionType.Out);
    }

    // Output to List Views
    internal string[] ToArray(LayoutStyle lStyle)
    {
      // Shares the cant curve column set with the station rows, so column numbers mean the same
      // cell on both kinds of row.
      int[] indexArray = lStyle.CantCurveDataColumns.AppliedIndexes;
      string[] itemArray = new string[indexArray.Length];

      for (int i = 0; i < indexArray.Length; i++)
      {
        itemArray[i] = this[indexArray[i], lStyle];
      }

      return itemArray;
    }

    internal ListViewItem ToListViewItem(
      PreferencesStyle pStyle, 
      LayoutStyle lStyle, 
      bool isEditable)
    {
      DataColumnCollection dataColumns = lStyle.CantCurveDataColumns;
      // isEditable picks the parameter indexes, which the helper receives along with the curve
      // itself.
      int[] parameterIndexes = dataColumns.GetParameterIndexes(isEditable);

      return CvxListViewTools.CreateListViewItemForCantCurve(
        this,
        pStyle,
        lStyle,
        dataColumns,
        parameterIndexes);
    }

    // Can be modified to account for formatting output strings
    string this[int i, LayoutStyle lStyle]
    {
      get
      {
        string str;

        // A curve row shows only the name and the coordinates; every other column, including
        // violations, is left blank.
        switch (i)
        {
          case 0: // "Name"
            str = this.CurveName;
            break;
          case 1:
            str = string.Empty;
            break;
          case 2:
            str = string.Empty;
            break;
          case 3:
            str = string.Empty;
            break;
          case 4: // "Applied Cant"
            str = string.Empty;
            break;
          case 5: // "Equilibrium Cant"
            str = string.Empty;
            break;
          case 6: // "Cant Deficiency"
            str = string.Empty;
            break;
          case 7: // "Applied Cant Gradient"
            str = string.Empty;
            break;
          case 8: // "Vertical Speed"
            str = string.Empty;
            break;
          case 9: // "Lateral Acceleration"
            str = string.Empty;
            break;
          case 10: // "Design Speed"
            str = string.Empty;
            break;
          case 11: // "Start Easting"
            // On station rows, columns 11 and 12 hold the station's Location; columns 13 and 14
            // are filled only on the curve row.
            str = CvxUtilities.DoubleValueOrNaNToString(this.StartPoint.X, lStyle.StrWorldDisplayFormat);
            break;
          case 12: // "Start Northing"
            str = CvxUtilities.DoubleValueOrNaNToString(this.StartPoint.Y, lStyle.StrWorldDisplayFormat);
            break;
          case 13: // "End Easting"
            str = CvxUtilities.DoubleValueOrNaNToString(this.EndPoint.X, lStyle.StrWorldDisplayFormat);
            break;
          case 14: // "End Northing"
            str = CvxUtilities.DoubleValueOrNaNToString(this.EndPoint.Y, lStyle.StrWorldDisplayFormat);
            break;
          case 15: // Violations
            str = string.Empty;
            break;
          case 16: // "Radius"
            str = string.Empty;
            break;

          case 17: // "Cant Ratio"
            str = string.Empty;
            break;

          case 18: // "Equilibrium Cant Gradient"
            str = string.Empty;
            break;

          case 19: // "Cant Deficiency Gradient"
            str = string.Empty;
            break;

          case 20: // "Equilibrium Cant Vertical Speed"
            str = string.Empty;
            break;

          case 21: // "Cant Deficiency Vertical Speed"
            str = string.Empty;
            break;

          case 22: // "Cant Jerk"
            str = string.Empty;
            break;

          default:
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
      jsonWriter.WriteStartObject();

      // The curve's row is written inside the object before the regions, so its fields come first.
      CvxJsonTools.WriteJsonDataRow(
        jsonWriter,
        lStyle.CantCurveDataColumns,
        ToArray(lStyle),
        rStyle,
        lStyle);

      // Each region writes itself under its own key, in before out, while jsonWriter is still
      // inside the curve object.
      TransitionInRegion.ToJson(
        jsonWriter,
        lStyle,
        rStyle,
        CvxJsonTools.GetJsonKeyString(
          CvxJsonKey.CantTransitionInRegion));

      TransitionOutRegion.ToJson(
        jsonWriter,
        lStyle,
        rStyle,
        CvxJsonTools.GetJsonKeyString(
        CvxJsonKey.CantTransitionOutRegion));

      jsonWriter.WriteEndObject();
    }

    internal void ToXml(
      XmlWriter xmlWriter,
      LayoutStyle lStyle,
      ReportStyle rStyle)
    {
      CvxXmlTools.WriteStartElement(
        xmlWriter,
        CvxXmlKey.CantCurve);

      CvxXmlTools.WriteXmlDataRow(
        xmlWriter,
        lStyle.CantCurveDataColumns,
        ToArray(lStyle),
        rStyle,
        lStyle);

      // The regions are written before WriteEndElement, so they nest inside the CantCurve element
      // after the curve's row.
      TransitionInRegion.ToXml(
        xmlWriter, 
        lStyle, 
        rStyle, 
        CvxXmlKey.CantTransitionInRegion);

      TransitionOutRegion.ToXml(
        xmlWriter, 
        lStyle, 
        rStyle,
        CvxXmlKey.CantTransitionOutRegion);

      CvxXmlTools.WriteEndElement(
        xmlWriter);

    }
  }
}

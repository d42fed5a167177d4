using System;
using System.Windows.Forms;
using Autodesk.Civil.Rehab;

namespace Autodesk.Civil.BrileTra
{

// Base class of cell formatter, applied with data-grid header.
// Implements the intermediary string value -> nullable double value logic.
// 
public class AeccReportCellFormatter
{
  /// <summary>
  /// A null nullString falls back to the resource text, so every formatter shows some placeholder
  /// for a missing value.
  /// </summary>
  public AeccReportCellFormatter(string nullString = null)
  {
    if (nullString == null)
      nullString = BrileTra.Properties.Resources.NullString;
    NullString = nullString;
  }

  // Virtual functions convert nullable double to/from string.
  //
  public virtual string AsString(double? value)
  {
    if (value != null)
    {
      // The base formatter treats values as relative grades; subclasses override both directions
      // for their own units.
      return AeccRehabUtils.FormatRelativeGrade((double)value);
    }
    return NullString;
  }
  public virtual double? FromString(string value)
  {
    double val = 0;
    // Unparsable text gives null, not zero, so callers can tell bad input apart from a real 0.
    if (AeccRehabUtils.ParseRelativeGrade(value, out val))
      return val;
    return null;
  }

  // Invalid value is converted to this 'null' display text.
  //
  public string NullString { get; set; }
    
  // Format DataGridViewCell by new value and old value.
  // For example, slope tolerance column will be painted with red to show the
  // tolerance corresponding to current 'ideal slope' is out of acceptable range.
  // Or, corrected slope showing in red indicate the value is not same as slope tolerance.
  //
  public virtual void FormatDataGridViewCell(DataGridViewCell cell, double? newValue, double? oldValue = null)
  {
    // The base only sets the text; colours are left to subclasses, so a reused cell keeps whatever
    // style it already had.
    cell.Value = AsString(newValue);
  }
}

// Formatter for slope values.
//
public class AeccReportSlopeCellFormatter : AeccReportCellFormatter
{
  public AeccReportSlopeCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
    
  // Override the base string<->value logic to format percentage value
  // as string (e.g. 2.05% => "2.05"). 
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatSlope((double)value);
    } 
    return NullString;
  }
  public override double? FromString(string value)
  {
    double val = 0;
    if (AeccRehabUtils.ParseSlope(value, out val))
      return val;
    return null;
  }
}

// Base class of cell formatter, which control formats value with comparing to 
// the value of another parallel column.
public class AeccReportSlopeCellCompareOtherColumnFormatter : AeccReportSlopeCellFormatter
{
  /// <summary>
  /// Offset from this column to the column it is compared with, in the same lane group; it is
  /// negative when that column lies to the left.
  /// </summary>
  int _comparedCellIndexOffset;
  public int ComparedCellIndexOffset
  {
    get { return _comparedCellIndexOffset; }
  }
  public AeccReportSlopeCellCompareOtherColumnFormatter(int comparedCellIndexOffset)
    : base(null)
  {
    _comparedCellIndexOffset = comparedCellIndexOffset;
  }
}

// Specialisation of slope formatter.
// Corrected slope is painted with Red when its value is not same as
// the value of another parallel column (differed by index offset).
// @ref ComparedCellIndexOffset
public class AeccReportCorrectedSlopeCellFormatter : AeccReportSlopeCellCompareOtherColumnFormatter
{
  public AeccReportCorrectedSlopeCellFormatter(int comparedCellIndexOffset)
    : base(comparedCellIndexOffset)
  {
  }
  public override void FormatDataGridViewCell(DataGridViewCell cell, double? newValue, double? oldValue = null)
  {
    base.FormatDataGridViewCell(cell, newValue, oldValue);
    // Both values must be present and differ for the cell to be flagged; otherwise the background
    // is reset to the default.
    if (newValue != null && oldValue != null && !((double)newValue).EqualTo((double)oldValue))
    {
      cell.Style.BackColor = Utils.ColorBackColorNotSame;
    }
    else
      cell.Style.BackColor = Utils.ColorBackColorDefault;
  }
}

// Specialisation of slope formatter.
// Difference is painted with Red when its absolute value is not same as 
// the value of another parallel column (differed by index offset).
// @ref ComparedCellIndexOffset
public class AeccReportDifferenceCellFormatter : AeccReportSlopeCellCompareOtherColumnFormatter
{
  public AeccReportDifferenceCellFormatter(int comparedCellIndexOffset)
    : base(comparedCellIndexOffset)
  {
  }
  public override void FormatDataGridViewCell(DataGridViewCell cell, double? newValue, double? oldValue = null)
  {
    base.FormatDataGridViewCell(cell, newValue, oldValue);
    // Only the magnitude of the difference is tested against the tolerance, so -3 against a
    // tolerance of 2 is flagged, just as 3 would be.
    if (newValue != null && oldValue != null && Math.Abs((double)newValue).SlopeGreaterThan((double)oldValue))
    {
      cell.Style.BackColor = Utils.ColorBackColorOutofRange;
    }
    else
      cell.Style.BackColor = Utils.ColorBackColorDefault;
  }
}

// Specialisation of slope formatter.
// Change foreground color to highlight the edited cell.
//
public class AeccReportValueChangeCellFormatter : AeccReportSlopeCellFormatter
{
  public AeccReportValueChangeCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
  public override void FormatDataGridViewCell(DataGridViewCell cell, double? newValue, double? oldValue = null)
  {
    // The grid still holds text but newValue is null, meaning the typed text did not parse. The
    // red foreground and error text are kept, and the base formatting is skipped, so the bad text
    // stays visible.
    if (cell.FormattedValue != null && newValue == null)
    {
      // Invalid input won't update datasource.
      // A workaround: Once this happens, the invalid value has been stored in grid
      // but datasource hasn't been update, then 'newValue' still keeps the datasource's old value.
      // Display the invalid value in red foreground. 
      cell.ErrorText = BrileTra.Properties.Resources.MsgInvalidInput;
      cell.Style.ForeColor = Utils.ColorForeColorEdited;
      return;
    }
    // Clears any earlier invalid-input error once a value parses.
    cell.ErrorText = string.Empty;
    base.FormatDataGridViewCell(cell, newValue, oldValue);
    // The edited colour depends on the data source value differing from the original, not on
    // whether the user touched the cell.
    if (Utils.IsValueChanged(newValue, oldValue))
      cell.Style.ForeColor = Utils.ColorForeColorEdited;
    else
      cell.Style.ForeColor = Utils.ColorForeColorDefault;
  }
}

// Slope specialisation of 'ValueChange'.
//
public class AeccReportAcceptedSlopeCellFormatter : AeccReportValueChangeCellFormatter
{
  public AeccReportAcceptedSlopeCellFormatter()
    : base()
  {
  }
}

// This is also based on slope 'ValueChange' formatter.
// Additionally it adds logic to set background color to red if the slope values out of max range.
// 
public class AeccReportRangeCellFormatter : AeccReportValueChangeCellFormatter
{
  /// <summary>
  /// The range is a magnitude, and values beyond plus or minus absRangeValue are flagged. The
  /// constructor keeps the sign as given, while ResetRangeValue takes Abs.
  /// </summary>
  public AeccReportRangeCellFormatter(double absRangeValue, string nullString = null)
    : base(nullString)
  {
    _absRangeValue = absRangeValue;
  }

  public override void FormatDataGridViewCell(DataGridViewCell cell, double? newValue, double? oldValue = null)
  {
    // The background is set after the base call, so a cell can be both edited (foreground) and out
    // of range (background).
    base.FormatDataGridViewCell(cell, newValue, oldValue);
    if (IsOutofRange(newValue))
      cell.Style.BackColor = Utils.ColorBackColorOutofRange; 
    else
      cell.Style.BackColor = Utils.ColorBackColorDefault;
  }

  public virtual bool IsOutofRange(double? value)
  {
    // Null is never out of range, and a value exactly equal to the limit is not flagged.
    return value != null && Math.Abs((double)value).GreaterThan(_absRangeValue);
  }
  protected double _absRangeValue = Double.MaxValue;
  public void ResetRangeValue(double maxRange)
  {
    _absRangeValue = Math.Abs(maxRange);
  }
}

// Specialisation of 'range' formatter.
// Relative gradient value may in end should not exceed ranges.
//
public class AeccReportRelGradientCellFormatter : AeccReportRangeCellFormatter
{
  public AeccReportRelGradientCellFormatter(double valueAbsRange, string nullString = null)
    : base(valueAbsRange, nullString)
  {
  }
    
  // Override the base string<->value logic to format percentage value
  // as string (e.g. 2.05% => "2.05"). 
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatRelativeGrade((double)value);
    } 
    return NullString;
  }
  public override double? FromString(string value)
  {
    double val = 0;
    if (AeccRehabUtils.ParseRelativeGrade(value, out val))
      return val;
    return null;
  }
}

// Specialisation of 'range' formatter.
// Lane break should not exceed ranges.
//
public class AeccReportLaneBreakSlopeCellFormatter : AeccReportRangeCellFormatter
{
  public AeccReportLaneBreakSlopeCellFormatter(double valueAbsRange, string nullString = null)
    : base(valueAbsRange, nullString)
  {
  }
}

// Format value as station string.
//
public class AeccReportStationCellFormatter : AeccReportCellFormatter
{
  public AeccReportStationCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatStationRehab((double)value); 
    } 
    return NullString;
  }
  public override double? FromString(string value)
  {
    double val = 0;
    if (AeccRehabUtils.ParseStationRehab(value, out val))
      return val;
    return null;
  }
}

// Format value as elevation string.
//
public class AeccReportElevationCellFormatter : AeccReportCellFormatter
{
  public AeccReportElevationCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatDimension((double)value); 
    } 
    return NullString;
  }
  public override double? FromString(string value)
  {
    double val = 0;
    if (AeccRehabUtils.ParseDimension(value, out val))
      return val;
    return null;
  }
}

// Format value as absolute elevation string.
//
public class AeccReportAbsElevationCellFormatter : AeccReportCellFormatter
{
  public AeccReportAbsElevationCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatElevation((double)value); 
    } 
    return NullString;
  }
  public override double? FromString(string value)
  {
    double val = 0;
    if (AeccRehabUtils.ParseElevation(value, out val))
      return val;
    return null;
  }
}

// Format value as distance string.
//
public class AeccReportDistanceCellFormatter : AeccReportCellFormatter
{
  public AeccReportDistanceCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatDistance((double)value); 
    } 
    return NullString;
  }
  public override double? FromString(string value)
  {
    double val = 0;
    if (AeccRehabUtils.ParseDistance(value, out val))
      return val;
    return null;
  }
}

// Format value as area string.
//
public class AeccReportAreaCellFormatter : AeccReportCellFormatter
{
  public AeccReportAreaCellFormatter(string nullString = null)
    : base(nullString)
  {
  }
  public override string AsString(double? value)
  {
    if (value != null)
    {
      return AeccRehabUtils.FormatArea((double)value); 
    } 
    return NullString;
  }
}
}

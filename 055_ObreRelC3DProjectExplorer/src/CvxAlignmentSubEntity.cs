/*
 * Holds the computed geometry and design values of one piece of an alignment entity and turns them
 * into display rows. The constructor seeds every point and numeric value with NaN and every enum
 * with Unknown or None, so anything the caller never fills stays recognisable as unset.
 * ToListViewItem picks an icon from the sub-entity type and from whether any violation message is
 * present, then builds a tooltip title. It hands the row from ToArray to the list view helper.
 * ToArray walks the layout's applied column indexes and asks the private indexer for each one, so
 * the layout decides which values appear and in what order.
 */
using System;
using System.Windows.Forms;

using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
  /// <summary>
  /// Dispose only swaps in empty values for the violation list and the points; the class has no
  /// other disposable members.
  /// </summary>
  class CvxAlignmentSubEntity : IDisposable
  {
    /// <summary>
    /// Set once by Dispose(bool) so that repeated calls do nothing.
    /// </summary>
    bool disposed = false;
    #region Disposable Methods
    /// <summary>
    /// Disposes of all types of owned items, including Managed and Unmanaged (Native) pointers.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      // Tells the runtime not to run a finalizer for this object, since the reset has already been
      // done.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposes of all owned items and nullifies the values.
    /// </summary>
    /// <param name="disposing">determines if DotNet owned memory should be disposed.</param>
    protected virtual void Dispose(bool disposing)
    {
      // A second Dispose call returns here, so the reset below runs at most once.
      if (disposed)
      {
        // Already called
        return;
      }

      if (disposing)
      {
        // An empty array rather than null keeps IsViolated and the violation-count column readable
        // after disposal.
        Violations = new string[0];
        // new Point2d() is the origin (0,0), not the NaN point that initialize sets, so formatters
        // of a disposed object receive zeros rather than NaN.
        PassThroughPoint1 = new Point2d();
        PassThroughPoint2 = new Point2d();
        PassThroughPoint3 = new Point2d();
        StartPoint = new Point2d();
        EndPoint = new Point2d();
        CenterPoint = new Point2d();
        RadialPoint = new Point2d();
        PI_Point = new Point2d();
        MidPoint = new Point2d();
      }
      disposed = true;
    }
    #endregion Disposable Method
    /// <summary>
    /// Zero-based index of the owning alignment entity; EntityIndexToString shows it plus one.
    /// </summary>
    internal int ParentEntityIndex { get; set; }
    /// <summary>
    /// Zero-based index within the parent; the value -1 makes the label show only the parent
    /// number.
    /// </summary>
    internal int SubEntityIndex { get; set; }
    /// <summary>
    /// Kept as text and returned unchanged for column 53; CurveGroupSubEntityIndex does the same
    /// for column 54.
    /// </summary>
    internal string CurveGroupEntityIndex { get; set; }
    internal string CurveGroupSubEntityIndex { get; set; }
    internal Point2d PassThroughPoint1 { get; set; }
    internal Point2d PassThroughPoint2 { get; set; }
    internal Point2d PassThroughPoint3 { get; set; }
    internal Point2d StartPoint { get; set; }
    internal Point2d EndPoint { get; set; }
    internal Point2d CenterPoint { get; set; }
    internal Point2d RadialPoint { get; set; }
    internal Point2d PI_Point { get; set; }
    internal Point2d MidPoint { get; set; }
    internal CvxAlignmentEntityType ParentEntityType { get; set; }
    internal CvxAlignmentSubEntityType SubEntityType { get; set; }
    internal CvxAlignmentEntityConstraintType ParentEntityConstraintType { get; set; }
    internal CvxAlignmentEntityParameterConstraintType ParentEntityParameterConstraintType { get; set; }
    internal CvxAlignmentSpiralType SpiralDefinition { get; set; }
    internal CvxAlignmentSpiralCurveType SpiralCurveType { get; set; }
    internal CvxAlignmentSubEntityCompoundType Compound { get; set; }
    internal CvxSubEntityIsClockwise Clockwise { get; set; }
    internal double Length { get; set; }
    internal double Radius { get; set; }
    internal double A { get; set; }
    internal double StartStation { get; set; }
    internal string FormattedStartStationString { get; set; }
    internal double EndStation { get; set; }
    internal string FormattedEndStationString { get; set; }
    internal double DeltaAngle { get; set; }
    internal double ChordLength { get; set; }
    internal double ChordDirection { get; set; }
    internal double RadiusIn { get; set; }
    internal double RadiusOut { get; set; }
    internal double StartDirection { get; set; }
    internal double EndDirection { get; set; }
    internal double TotalX { get; set; }
    internal double TotalY { get; set; }
    internal double ShortTan { get; set; }
    internal double LongTan { get; set; }
    internal double P { get; set; }
    internal double K { get; set; }
    internal double MidOrdinate { get; set; }
    internal double ExternalTangent { get; set; }
    internal double ExternalSecant { get; set; }
    internal double PI_IncludedAngle { get; set; }
    internal double PI_Station { get; set; }
    internal double DirectionAtThroughtPoint1 { get; set; }
    internal double DirectionAtThroughtPoint2 { get; set; }
    internal double A1_A2 { get; set; }
    internal double L1_L2 { get; set; }
    internal double DegreeOfCurvature { get; set; }
    internal double StartDesignSpeed { get; set; }
    internal double EndDesignSpeed { get; set; }

    /// <summary>
    /// True when Violations holds at least one message; ToListViewItem uses it to choose between
    /// the normal icon and the violation icon.
    /// </summary>
    internal bool IsViolated
    { 
      get {
        if (Violations.Length > 0)
        { return true; }
        return false;
      }
    }
    /// <summary>
    /// Both construction and disposal assign an empty array here; the violation column shows its
    /// count rather than its text.
    /// </summary>
    internal string[] Violations { get; set; }
    /// <summary>
    /// parameterConstraintType arrives as a raw int and is converted in initialize with the help of
    /// the parent entity type.
    /// </summary>
    internal CvxAlignmentSubEntity(
      int parentEntityIndex,
      int subEntityIndex,
      CvxAlignmentEntityType parentEntityType,
      CvxAlignmentEntityConstraintType parentEntityConstraintType,
      int parameterConstraintType)
    {
      initialize(
        parentEntityIndex, 
        subEntityIndex,
        parentEntityType,
        parentEntityConstraintType,
        parameterConstraintType);
    }

    void initialize(
      int parentEntityIndex,
      int subEntityIndex,
      CvxAlignmentEntityType parentEntityType,
      CvxAlignmentEntityConstraintType parentEntityConstraintType,
      int parentEntityParameterConstraintType)
    {
      ParentEntityIndex = parentEntityIndex;
      SubEntityIndex = subEntityIndex;
      ParentEntityType = parentEntityType;
      ParentEntityConstraintType = parentEntityConstraintType;
      // Must come after ParentEntityType is assigned, because the conversion reads that property
      // to interpret the raw integer.
      ParentEntityParameterConstraintType = CvxUtilities.ConvertAlignmentParameterConstraintType(
        ParentEntityType,
        parentEntityParameterConstraintType);
      // With an Unknown type, ToListViewItem leaves the icon index at -1 until the caller sets a
      // real type.
      SubEntityType = CvxAlignmentSubEntityType.Unknown;
      SpiralDefinition = CvxAlignmentSpiralType.Unknown;
      SpiralCurveType = CvxAlignmentSpiralCurveType.Unknown;
      Compound = CvxAlignmentSubEntityCompoundType.None;
      // Station strings start empty and are shown verbatim in columns 5 and 6; the caller must
      // format and assign them, because StartStation and EndStation are never formatted in this
      // class.
      FormattedStartStationString = string.Empty;
      FormattedEndStationString = string.Empty;
      CurveGroupEntityIndex = string.Empty;
      CurveGroupSubEntityIndex = string.Empty;
      Clockwise = CvxSubEntityIsClockwise.None;
      // NaN marks every point and measurement as not yet computed; the indexer passes these values
      // straight to the ...OrNaN formatting helpers.
      PassThroughPoint1 = new Point2d(double.NaN, double.NaN);
      PassThroughPoint2 = new Point2d(double.NaN, double.NaN);
      PassThroughPoint3 = new Point2d(double.NaN, double.NaN);
      StartPoint = new Point2d(double.NaN, double.NaN);
      EndPoint = new Point2d(double.NaN, double.NaN);
      CenterPoint = new Point2d(double.NaN, double.NaN);
      RadialPoint = new Point2d(double.NaN, double.NaN);
      PI_Point = new Point2d(double.NaN, double.NaN);
      MidPoint = new Point2d(double.NaN, double.NaN);
      Length = double.NaN;
      Radius = double.NaN;
      A = double.NaN;
      StartStation = double.NaN;
      EndStation = double.NaN;
      DeltaAngle = double.NaN;
      ChordLength = double.NaN;
      ChordDirection = double.NaN;
      RadiusIn = double.NaN;
      RadiusOut = double.NaN;
      StartDirection = double.NaN;
      EndDirection = double.NaN;
      TotalX = double.NaN;
      TotalY = double.NaN;
      ShortTan = double.NaN;
      LongTan = double.NaN;
      P = double.NaN;
      K = double.NaN;
      MidOrdinate = double.NaN;
      ExternalTangent = double.NaN;
      ExternalSecant = double.NaN;
      PI_IncludedAngle = double.NaN;
      PI_Station = double.NaN;
      DirectionAtThroughtPoint1 = double.NaN;
      DirectionAtThroughtPoint2 = double.NaN;
      A1_A2 = double.NaN;
      L1_L2 = double.NaN;
      DegreeOfCurvature = double.NaN;
      StartDesignSpeed = double.NaN;
      EndDesignSpeed = double.NaN;
      // Empty rather than null, so IsViolated can read Length immediately after construction.
      Violations = new string[0];
    }

    /// <summary>
    /// Builds the one-based label used in column 0 and in the tooltip title. For ParentEntityIndex
    /// 2 and SubEntityIndex -1 it returns "3"; for SubEntityIndex 1 it returns "3.2".
    /// </summary>
    internal string EntityIndexToString()
    {
      if (SubEntityIndex == -1)
      {
        return string.Concat((ParentEntityIndex + 1).ToString());
      }
      else
      {
        return string.Concat((ParentEntityIndex + 1).ToString(), ".", (SubEntityIndex + 1).ToString());
      }
    }

    // Output to List Views
    internal string[] ToArray(LayoutStyle lStyle)
    {
      // AppliedIndexes lists column numbers in display order, and each one is a case of the
      // indexer. For the indexes {0, 4, 5} the row is the label, the formatted length and the
      // start station string.
      int[] indexArray = lStyle.AlignmentEntityDataColumns.AppliedIndexes;
      string[] itemArray = new string[indexArray.Length];

      for (int i = 0; i < indexArray.Length; i++)
      {
        // A column number with no matching case produces an empty string rather than an error.
        itemArray[i] = this[indexArray[i], lStyle];
      }

      return itemArray;
    }

    internal ListViewItem ToListViewItem(
      PreferencesStyle pStyle, 
      LayoutStyle lStyle, 
      bool isEditable)
    {
      // The row values and the parameter indexes both come from this one column collection, so
      // they stay aligned with each other.
      DataColumnCollection dataColumns = lStyle.AlignmentEntityDataColumns;
      // isEditable selects which parameter columns the collection reports; DataColumnCollection
      // makes that choice.
      int[] parameterIndexes = dataColumns.GetParameterIndexes(isEditable);
      // Show the violation symbol in column 0 of each alignment's listview
      int iconIndex = -1;
      // If the type is none of the three below, iconIndex stays -1.
      switch (SubEntityType)
      {
        case CvxAlignmentSubEntityType.Spiral:
          // Each type has a pair of icon indexes, and the second is used when there are no
          // violations. For example, an arc with two violation messages gets 143 and an arc with
          // none gets 140.
          iconIndex = IsViolated ? 142 : 139;
          break;
        case CvxAlignmentSubEntityType.Arc:
          iconIndex = IsViolated ? 143 : 140;
          break;
        case CvxAlignmentSubEntityType.Line:
          iconIndex = IsViolated ? 144 : 141;
          break;
      }

      // The localized format string receives the entity label as its first argument and the
      // converted sub-entity type name as its second.
      string toolTipTitle = string.Format(
        Localizer.GetString("EXUI_AlignmentEntity_Violation_ToolTipTitle"),
        this.EntityIndexToString(),
        CvxStringConversions.ConvertAlignmentSubEntityTypeToString(SubEntityType, lStyle));

      // The violation messages travel with the row so the helper can pair them with the tooltip
      // title.
      return CvxListViewTools.CreateListViewItemForAlignmentDesignSubEntity(
        this.ToArray(lStyle),
        pStyle,
        iconIndex,
        this.Violations,
        toolTipTitle,
        dataColumns,
        parameterIndexes);
    }

    // Can be modified to account for formatting output strings
    string this[int i, LayoutStyle lStyle]
    {
      // Maps a column number to its display text. The numbers must match the layout's alignment
      // entity column numbering, because ToArray feeds AppliedIndexes straight in.
      get
      {
        switch (i)
        {
          case 0: // "#"
            return EntityIndexToString();

          case 1: // "Entity Type"
            return CvxStringConversions.ConvertAlignmentEntityTypeToString(this.ParentEntityType, lStyle);

          case 2: // "Design Type"
            return CvxStringConversions.ConvertAlignmentSubEntityTypeToString(SubEntityType, lStyle);

          case 3: // "Constraints"
            return CvxStringConversions.ConvertAlignmentEntityConstraintType(ParentEntityConstraintType, lStyle);

          case 4: // "Length"
            return CvxUtilities.DoubleValueOrNaNToString(Length, lStyle.StrWorldDisplayFormat);

          case 5: // "Start Station"
            // Returns the preformatted string; the StartStation double is not read here.
            return FormattedStartStationString;

          case 6: // "End Station"
            return FormattedEndStationString;

          case 7: // "Start Easting"
            // Each point is split into an easting column for X and a northing column for Y, and
            // all of them use the world display format.
            return CvxUtilities.DoubleValueOrNaNToString(StartPoint.X, lStyle.StrWorldDisplayFormat);

          case 8: // "Start Northing"
            return CvxUtilities.DoubleValueOrNaNToString(StartPoint.Y, lStyle.StrWorldDisplayFormat);

          case 9: // "End Easting"
            return CvxUtilities.DoubleValueOrNaNToString(EndPoint.X, lStyle.StrWorldDisplayFormat);

          case 10: // "End Northing"
            return CvxUtilities.DoubleValueOrNaNToString(EndPoint.Y, lStyle.StrWorldDisplayFormat);

          case 11: // "Start Direction"
            // Directions go through the bearing formatter, which takes the whole layout style
            // rather than a single format string.
            return CvxUtilities.BearingValueOrNaNToString(StartDirection, lStyle);

          case 12: // "End Direction"
            return CvxUtilities.BearingValueOrNaNToString(EndDirection, lStyle);

          case 13: // "Radius"
            // Radius values use a separate radius converter, not the plain double formatter.
            return CvxStringConversions.ConvertRadiusValueToString(Radius, lStyle);

          case 14: // "Radius In"
            return CvxStringConversions.ConvertRadiusValueToString(RadiusIn, lStyle);

          case 15: // "Radius Out"
            return CvxStringConversions.ConvertRadiusValueToString(RadiusOut, lStyle);

          case 16: // "Spiral Type"
            return CvxStringConversions.ConvertAlignmentSpiralTypeToString(SpiralDefinition, lStyle);

          case 17: // "Spiral Curve Type"
            return CvxStringConversions.ConvertAlignmentSpiralCurveTypeToString(SpiralCurveType, lStyle);

          case 18: // "Delta Angle"
            // Angles are passed in radians to the local angle formatter, while degree of curvature
            // in column 32 uses the degrees variant.
            return CvxUtilities.LocalRadiansValueOrNaNToString(DeltaAngle, lStyle);

          case 19: // "Chord Length"
            return CvxUtilities.DoubleValueOrNaNToString(ChordLength, lStyle.StrWorldDisplayFormat);

          case 20: // "Chord Direction"
            return CvxUtilities.BearingValueOrNaNToString(ChordDirection, lStyle);

          case 21: // "Mid Ordinate"
            return CvxUtilities.DoubleValueOrNaNToString(MidOrdinate, lStyle.StrWorldDisplayFormat);

          case 22: // "External Tangent"
            return CvxUtilities.DoubleValueOrNaNToString(ExternalTangent, lStyle.StrWorldDisplayFormat);

          case 23: // "External Secant"
            return CvxUtilities.DoubleValueOrNaNToString(ExternalSecant, lStyle.StrWorldDisplayFormat);

          case 24: // "Compound Type"
            return CvxStringConversions.ConvertAlignmentSubEntityCompoundTypeToString(Compound, lStyle);

          case 25: // "Short Tangent"
            return CvxUtilities.DoubleValueOrNaNToString(ShortTan, lStyle.StrWorldDisplayFormat);

          case 26: // "Long Tangent"
            return CvxUtilities.DoubleValueOrNaNToString(LongTan, lStyle.StrWorldDisplayFormat);

          case 27: // "A"
            return CvxUtilities.DoubleValueOrNaNToString(A, lStyle.StrWorldDisplayFormat);

          case 28: // "P"
            return CvxUtilities.DoubleValueOrNaNToString(P, lStyle.StrWorldDisplayFormat);

          case 29: // "K"
            return CvxUtilities.DoubleValueOrNaNToString(K, lStyle.StrWorldDisplayFormat);

          case 30: // "A1/A2"
            return CvxUtilities.DoubleValueOrNaNToString(A1_A2, lStyle.StrWorldDisplayFormat);

          case 31: // "L1/L2"
            return CvxUtilities.DoubleValueOrNaNToString(L1_L2, lStyle.StrWorldDisplayFormat);

          case 32: // "Degree of Curvature"
            return CvxUtilities.LocalDegreesValueOrNaNToString(DegreeOfCurvature, lStyle);

          case 33: // "PI Station"
            // PI station is the only numeric station formatted in this indexer, and it uses the
            // station display format instead of the world format.
            return CvxUtilities.DoubleValueOrNaNToString(PI_Station, lStyle.StrStationDisplayFormat);

          case 34: // "PI Easting"
            return CvxUtilities.DoubleValueOrNaNToString(PI_Point.X, lStyle.StrWorldDisplayFormat);

          case 35: // "PI Northing"
            return CvxUtilities.DoubleValueOrNaNToString(PI_Point.Y, lStyle.StrWorldDisplayFormat);

          case 36: // "PI Angle"
            return CvxUtilities.LocalRadiansValueOrNaNToString(PI_IncludedAngle, lStyle);

          case 37: // "Easting of Mid"
            return CvxUtilities.DoubleValueOrNaNToString(MidPoint.X, lStyle.StrWorldDisplayFormat);

          case 38: // "Northing of Mid"
            return CvxUtilities.DoubleValueOrNaNToString(MidPoint.Y, lStyle.StrWorldDisplayFormat);

          case 39: // "Center Easting"
            return CvxUtilities.DoubleValueOrNaNToString(CenterPoint.X, lStyle.StrWorldDisplayFormat);

          case 40: // "Center Northing"
            return CvxUtilities.DoubleValueOrNaNToString(CenterPoint.Y, lStyle.StrWorldDisplayFormat);

          case 41: // "Eating of Radial Station"
            return CvxUtilities.DoubleValueOrNaNToString(RadialPoint.X, lStyle.StrWorldDisplayFormat);

          case 42: // "Northing of Radial Station"
            return CvxUtilities.DoubleValueOrNaNToString(RadialPoint.Y, lStyle.StrWorldDisplayFormat);

          case 43: // "Tardic x"
            return CvxUtilities.DoubleValueOrNaNToString(TotalX, lStyle.StrWorldDisplayFormat);

          case 44: // "Tardic y"
            return CvxUtilities.DoubleValueOrNaNToString(TotalY, lStyle.StrWorldDisplayFormat);

          case 45: // "Point 1 Easting"
            return CvxUtilities.DoubleValueOrNaNToString(PassThroughPoint1.X, lStyle.StrWorldDisplayFormat);

          case 46: // "Point 1 Northing"
            return CvxUtilities.DoubleValueOrNaNToString(PassThroughPoint1.Y, lStyle.StrWorldDisplayFormat);

          case 47: // "Point 2 Easting"
            return CvxUtilities.DoubleValueOrNaNToString(PassThroughPoint2.X, lStyle.StrWorldDisplayFormat);

          case 48: // "Point 2 Northing"
            return CvxUtilities.DoubleValueOrNaNToString(PassThroughPoint2.Y, lStyle.StrWorldDisplayFormat);

          case 49: // "Point 3 Easting"
            return CvxUtilities.DoubleValueOrNaNToString(PassThroughPoint3.X, lStyle.StrWorldDisplayFormat);

          case 50: // "Point 3 Northing"
            return CvxUtilities.DoubleValueOrNaNToString(PassThroughPoint3.Y, lStyle.StrWorldDisplayFormat);

          case 51: // "Direction At Pass 1"
            return CvxUtilities.BearingValueOrNaNToString(DirectionAtThroughtPoint1, lStyle);

          case 52: // "Direction At Pass 2"
            return CvxUtilities.BearingValueOrNaNToString(DirectionAtThroughtPoint2, lStyle);

          case 53: // "Parent Spiral A1-A2 Curve Group" 
            // The curve group indexes are already text and are returned without formatting.
            return this.CurveGroupEntityIndex;

          case 54: // "Parent Spiral A1-A2 Curve Group Index" 
            return this.CurveGroupSubEntityIndex;

          case 55: // "Parent Entity Parameter Constraint Type" 
            return CvxStringConversions.ConvertAlignmentEntityParameterConstraintToString(this.ParentEntityParameterConstraintType, lStyle);

          case 56: // Violations
            // Shows how many violation messages there are, for example "2", not the messages
            // themselves.
            return Violations.Length.ToString();

          case 57: // StartDesignSpeed
            // Design speeds are formatted with the world display format, like lengths and
            // coordinates.
            return CvxUtilities.DoubleValueOrNaNToString(StartDesignSpeed, lStyle.StrWorldDisplayFormat);

          case 58: // EndDesignSpeed
            return CvxUtilities.DoubleValueOrNaNToString(EndDesignSpeed, lStyle.StrWorldDisplayFormat);

          default:
            // Column numbers outside 0 to 58 give an empty cell.
            return string.Empty;
        }
      }
    }
  }
}

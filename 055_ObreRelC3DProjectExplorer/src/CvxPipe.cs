/*
 * Holds display-ready snapshots of gravity pipes and of sample points along a pipe run, and turns
 * them into string rows and list view items. Each class keeps caller-set values as plain
 * properties. Strings start empty, and the sample point's optional elevations and compared values
 * start as NaN. ToArray reads the layout style's applied column indexes and maps each one through
 * a private two-key indexer that formats one value per column id. ToListViewItem picks an icon
 * from the reference and violation state, then hands the row to CvxListViewTools. Dispose only
 * resets a few properties and releases nothing else.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// One gravity pipe's data copied into plain properties; ObjectId links the row back to its
    /// drawing entity, and the layout style decides which properties become columns and how numbers
    /// are formatted.
    /// </summary>
    internal class CvxPipe : IDisposable
    {
        #region IDisposable

        /// <summary>
        /// Set by the first Dispose so that later calls return at once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Runs the managed cleanup branch once; later calls stop at the disposed guard.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false only the flag is set. Properties not listed in the branch, such as
        /// PipeName or Slope, keep their values after disposal.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // An empty array rather than null keeps RuleViolationCount and ToListViewItem
                // working if the object is read after disposal.
                Violations = new string[0];
                ObjectId = ObjectId.Null;
                StartCoordinate = new Point2d();
                EndCoordinate = new Point2d();
                CenterCoordinate = new Point2d();
            }

            disposed = true;
        }

        #endregion
        #region Internal Properties

        internal string PipeName { get; set; }
        internal string Description { get; set; }
        /// <summary>
        /// Stored as an int and cast to PartType only when column 52 is formatted.
        /// </summary>
        internal int PartType { get; set; }
        internal string SweptShape { get; set; }
        internal string ObjectStyleName { get; set; }
        /// <summary>
        /// Cast to PipeSubEntityType for column 40; the cast does no range check, so any int
        /// reaches the localizer.
        /// </summary>
        internal int SubEntityType { get; set; } 
        /// <summary>
        /// Zero blanks the chord length and center coordinate columns (42 to 44); any other value
        /// lets them show.
        /// </summary>
        internal double PathRadius { get; set; }
        internal string StartStructureName { get; set; }
        internal Point2d StartCoordinate { get; set; }
        internal double StartInvertElevation { get; set; }
        internal double StartCenterlineElevation { get; set; }
        internal double StartCrownElevation { get; set; }
        internal string EndStructureName { get; set; }
        internal Point2d EndCoordinate { get; set; }
        internal double EndInvertElevation { get; set; }
        internal double EndCenterlineElevation { get; set; }
        internal double EndCrownElevation { get; set; }
        internal string RuleSetStyleName { get; set; }
        internal bool OverrideRuleSet { get; set; }
        internal string RenderMaterial { get; set; }
        /// <summary>
        /// InnerWidth, InnerHeight and WallThickness hold already-formatted text and are shown
        /// unchanged in columns 19 to 21.
        /// </summary>
        internal string InnerWidth { get; set; }
        internal string InnerHeight { get; set; }
        internal string WallThickness { get; set; }
        internal string ReferenceAlignmentName { get; set; }
        /// <summary>
        /// The numeric station is not read by the indexer; columns 23 and 24 show the preformatted
        /// station strings instead.
        /// </summary>
        internal double StartStation { get; set; }
        internal string FormattedStartStationString { get; set; }
        internal double EndStation { get; set; }
        internal string FormattedEndStationString { get; set; }
        internal double StartOffset { get; set; }
        internal double EndOffset { get; set; }
        internal string ReferenceSurfaceName { get; set; }
        internal double MinimumCover { get; set; }
        internal double MaximumCover { get; set; }
        internal double StartCover { get; set; }
        internal double EndCover { get; set; }
        internal double Slope { get; set; }
        internal double TwoDLengthCenterToCenter { get; set; }
        internal double ThreeDLengthCenterToCenter { get; set; }
        internal double TwoDLengthToInsideEdge { get; set; }
        internal double ThreeDLengthToInsideEdge { get; set; }
        internal double StartDirection { get; set; }
        internal double EndDirection { get; set; }
        /// <summary>
        /// FlowDirection and PipeFlowDirectionMethod are ints cast to enums for columns 38 and 39.
        /// </summary>
        internal int FlowDirection { get; set; }
        internal int PipeFlowDirectionMethod { get; set; }
        internal double ChordLength { get; set; }
        internal Point2d CenterCoordinate { get; set; }
        internal double HydraulicGradeLineUp { get; set; }
        internal double HydraulicGradeLineDown { get; set; }
        internal double EnergyGradeLineUp { get; set; }
        internal double EnergyGradeLineDown { get; set; }
        internal double FlowRate { get; set; }
        internal double JunctionLoss { get; set; }
        internal int ReturnPeriod { get; set; }
        internal string PartDescription { get; set; }
        internal string PartSizeName { get; set; }
        /// <summary>
        /// Derived from Violations on each read, so Violations must stay non-null; initialize and
        /// Dispose both assign an empty array.
        /// </summary>
        internal int RuleViolationCount 
        { 
            get { return Violations.Length; }
        }
        /// <summary>
        /// Shown in column 57; ToListViewItem takes its own acadHandle argument and does not read
        /// this property.
        /// </summary>
        internal string AutoCADHandle { get; set; }
        internal int PropertySetCount { get; set; }
        /// <summary>
        /// An empty array means no rule violations; a non-empty one switches the list icon to the
        /// violation icon.
        /// </summary>
        internal string[] Violations { get; set; }
        internal bool IsReferenceObject { get; set; }
        internal ObjectId ObjectId { get; set; }

        #endregion
        #region Internal Constructors

        /// <summary>
        /// The only constructor; every other property starts at its initialize default until the
        /// caller fills it.
        /// </summary>
        internal CvxPipe(ObjectId oId)
        {
            initialize(oId);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Strings get String.Empty so the indexer never returns null for them. Numeric properties
        /// keep 0, Point2d properties keep the origin, OverrideRuleSet keeps false, and ObjectId is
        /// set from the argument.
        /// </summary>
        private void initialize(ObjectId oId)
        {
            ObjectId = oId;
            Violations = new string[0];
            IsReferenceObject = false;
            FormattedStartStationString = String.Empty;
            FormattedEndStationString = String.Empty;
            PipeName = String.Empty;
            Description = String.Empty;
            SweptShape = String.Empty;
            ObjectStyleName = String.Empty;
            StartStructureName = String.Empty;
            EndStructureName = String.Empty;
            RuleSetStyleName = String.Empty;
            RenderMaterial = String.Empty;
            InnerWidth = String.Empty;
            InnerHeight = String.Empty;
            WallThickness = String.Empty;
            ReferenceAlignmentName = String.Empty;
            ReferenceSurfaceName = String.Empty;
            PartDescription = String.Empty;
            PartSizeName = String.Empty;
            AutoCADHandle = String.Empty;
        }

        /// <summary>
        /// columnIndex is a position in the applied column list, not an indexer key. Example: with
        /// applied indexes {0, 9, 3}, columnIndex 1 compares the two formatted slope strings. Both
        /// full rows are rebuilt on every call, so sorting formats each pipe many times.
        /// </summary>
        internal int CompareTo(CvxPipe other, int columnIndex, LayoutStyle lStyle)
        {
            return CvxUtilities.AlphanumericCompare(this.ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        /// <summary>
        /// Row order follows AppliedIndexes. Example: {0, 3} gives the pipe name (or the no-name
        /// label) followed by the start invert elevation in the elevation format. An empty index
        /// list gives an empty array.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataPointsToUse = lStyle.GravityPipeDataColumns.AppliedIndexes;
            string[] curArray = new string[dataPointsToUse.Length];

            for (int j = 0; j < dataPointsToUse.Length; j++)
            {
                curArray[j] = this[dataPointsToUse[j], lStyle];
            }

            return curArray;
        }

        /// <summary>
        /// Builds the row with ToArray and passes the chosen icon, violations, name, handle and
        /// editable parameter indexes to the shared list view helper.
        /// </summary>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, string acadHandle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.GravityPipeDataColumns;
            int[] isEditableParameterIndexesToUse = dataColumns.GetParameterIndexes(isEditable);

            // Reference objects get key 127 and others get 34.
            int eNTITY_ICON_KEY = IsReferenceObject ? 127 : 34;
            // Any violation overrides both keys with 63. Example: a reference pipe with two
            // violations ends with 63, not 127.
            eNTITY_ICON_KEY = Violations.Length != 0 ? 63 : eNTITY_ICON_KEY;

            return CvxListViewTools.CreateListViewItemForNetworkPart(ToArray(lStyle), pStyle, eNTITY_ICON_KEY, Violations, PipeName, acadHandle, IsReferenceObject, dataColumns, isEditableParameterIndexesToUse);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Key i is a column id from the layout style, and unknown ids return an empty string.
        /// Elevations use StrElevationDisplayFormat, while plan values such as coordinates,
        /// offsets, cover, lengths and hydraulic values use StrWorldDisplayFormat. InvariantCulture
        /// fixes the decimal separator regardless of the user's locale.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // Name-like columns pass the stored name together with a label from the
                        // layout style, GenericLabelNoName here and GenericLabelNone for styles,
                        // structures, rule sets, materials, alignment and surface.
                        return CvxUtilities.NameToStringWithEmptyReplacement(PipeName, lStyle.GenericLabelNoName);
                    case 1:
                        return Description;
                    case 2:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ObjectStyleName, lStyle.GenericLabelNone);
                    case 3:
                        return StartInvertElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 4:
                        return StartCenterlineElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 5:
                        return StartCrownElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 6:
                        return EndInvertElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 7:
                        return EndCenterlineElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 8:
                        return EndCrownElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 9:
                        // Slope formatting is delegated with the whole style, so the style decides
                        // how the slope is shown.
                        return CvxUtilities.ConvertPipeSlopeToFormattedString(Slope, lStyle);
                    case 10:
                        return CvxUtilities.NameToStringWithEmptyReplacement(StartStructureName, lStyle.GenericLabelNone);
                    case 11:
                        return CvxUtilities.NameToStringWithEmptyReplacement(EndStructureName, lStyle.GenericLabelNone);
                    case 12:
                        return StartCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 13:
                        return StartCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 14:
                        return EndCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 15:
                        return EndCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 16:
                        return CvxUtilities.NameToStringWithEmptyReplacement(RuleSetStyleName, lStyle.GenericLabelNone);
                    case 17:
                        // The boolean is turned into text through the layout style rather than
                        // with bool.ToString.
                        return CvxStringConversions.ConvertBooleanToString(OverrideRuleSet, lStyle);
                    case 18:
                        return CvxUtilities.NameToStringWithEmptyReplacement(RenderMaterial, lStyle.GenericLabelNone);
                    case 19:
                        return InnerWidth;
                    case 20:
                        return InnerHeight;
                    case 21:
                        return WallThickness;
                    case 22:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceAlignmentName, lStyle.GenericLabelNone);
                    case 23:
                        // Station columns show preformatted strings, so they stay empty unless the
                        // caller set them.
                        return FormattedStartStationString;
                    case 24:
                        return FormattedEndStationString;
                    case 25:
                        return StartOffset.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 26:
                        return EndOffset.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 27:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceSurfaceName, lStyle.GenericLabelNone);
                    case 28:
                        // Cover values are formatted directly, unlike the length columns below
                        // that go through the NaN-aware helper.
                        return MinimumCover.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 29:
                        return MaximumCover.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 30:
                        return StartCover.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 31:
                        return EndCover.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 32:
                        // Length columns 32 to 35 go through DoubleValueOrNaNToString, which takes
                        // the format string but no culture argument.
                        return CvxUtilities.DoubleValueOrNaNToString(TwoDLengthCenterToCenter, lStyle.StrWorldDisplayFormat);
                    case 33:
                        return CvxUtilities.DoubleValueOrNaNToString(ThreeDLengthCenterToCenter, lStyle.StrWorldDisplayFormat);
                    case 34:
                        return CvxUtilities.DoubleValueOrNaNToString(TwoDLengthToInsideEdge, lStyle.StrWorldDisplayFormat);
                    case 35:
                        return CvxUtilities.DoubleValueOrNaNToString(ThreeDLengthToInsideEdge, lStyle.StrWorldDisplayFormat);
                    case 36:
                        // Bearings are stored in radians and formatted through the style; the true
                        // flag is passed for both start and end direction.
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(StartDirection, lStyle, true);
                    case 37:
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(EndDirection, lStyle, true);
                    case 38:
                        // Columns 38 to 40 cast stored ints to enum types before localizing them.
                        return CvxLocalize.FlowDirectionTypeEnumToText((FlowDirectionType) FlowDirection);
                    case 39:
                        return CvxLocalize.FlowDirectionMethodTypeEnumToText((FlowDirectionMethodType) PipeFlowDirectionMethod);
                    case 40:
                        return CvxLocalize.PipeSubEntityTypeEnumToText((PipeSubEntityType) SubEntityType);
                    case 41:
                        // Path radius text is produced by NetApi from the world format and the raw
                        // radius, including when the radius is zero.
                        return NetApi.GetPipePathRadiusString(lStyle.StrWorldDisplayFormat, PathRadius);
                    case 42:
                        // Chord length and center coordinates are left blank when PathRadius is
                        // exactly zero, so a zero chord is never shown.
                        if (PathRadius == 0)
                        {
                            return String.Empty;
                        }

                        return ChordLength.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 43:
                        if (PathRadius == 0)
                        {
                            return String.Empty;
                        }

                        return CenterCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 44:
                        if (PathRadius == 0)
                        {
                            return String.Empty;
                        }

                        return CenterCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 45:
                        return HydraulicGradeLineUp.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 46:
                        return HydraulicGradeLineDown.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 47:
                        return EnergyGradeLineUp.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 48:
                        return EnergyGradeLineDown.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 49:
                        return FlowRate.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 50:
                        return JunctionLoss.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 51:
                        // Integer columns such as the return period, violation count and property
                        // set count use plain ToString without a format.
                        return ReturnPeriod.ToString();
                    case 52:
                        return CvxLocalize.PipePartTypeEnumToText((PartType) PartType);
                    case 53:
                        return PartDescription;
                    case 54:
                        return PartSizeName;
                    case 55:
                        return SweptShape;
                    case 56:
                        // Shows Violations.Length through RuleViolationCount, so it always agrees
                        // with the violation icon choice.
                        return RuleViolationCount.ToString();
                    case 57:
                        return AutoCADHandle;
                    case 58:
                        return PropertySetCount.ToString();
                    // Column ids outside 0 to 58 give an empty cell instead of throwing.
                    default:
                        return String.Empty;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// One sample point along a pipe run, taken on either a pipe or a structure as set by
    /// DomainType. The Compared properties hold values for a second object matched to this point
    /// and stay NaN or empty until the caller fills them.
    /// </summary>
    internal class CvxPipeRunSamplePoint : IDisposable
    {
        #region IDisposable

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                Violations = new string[0];
                ObjectId = ObjectId.Null;
                // Only Violations, ObjectId and Coordinate are reset; the elevation and Compared
                // values stay as they were.
                Coordinate = new Point2d();
            }

            disposed = true;
        }

        #endregion
        #region Internal Properties

        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }
        internal string PartName { get; set; }
        internal int PartType { get; set; }
        internal string SweptShape { get; set; }
        /// <summary>
        /// Cast to PipeSubEntityType for column 22, which is blank for structures.
        /// </summary>
        internal int SubEnitityType { get; set; } 
        internal double PathRadius { get; set; }
        internal Point2d Coordinate { get; set; }
        internal string ReferenceSurfaceName { get; set; }
        internal double ReferenceSurfaceZ { get; set; }
        internal double ReferenceSurfaceCoverDepth { get; set; }
        /// <summary>
        /// The In and Out elevations start as NaN and are shown through the NaN-aware helper. The
        /// plain InvertElevation, CenterlineElevation and CrownElevation start at 0 and are blank
        /// only for structures.
        /// </summary>
        internal double InvertElevationOut { get; set; }
        internal double InvertElevation { get; set; }
        internal double InvertElevationIn { get; set; }
        internal double CenterlineElevationOut { get; set; }
        internal double CenterlineElevation { get; set; }
        internal double CenterlineElevationIn { get; set; }
        internal double CrownElevationOut { get; set; }
        internal double CrownElevation { get; set; }
        internal double CrownElevationIn { get; set; }
        internal double Slope { get; set; }
        internal double Direction { get; set; }
        internal string InnerWidth { get; set; }
        internal string InnerLength { get; set; }
        internal string InnerHeight { get; set; }
        internal string WallThickness { get; set; }
        internal string PartDescription { get; set; }
        internal string PartSizeName { get; set; }
        internal string AutoCADHandle { get; set; }
        internal ObjectId ObjectId { get; set; }
        /// <summary>
        /// Pipe or structure; this switches icons, the part type text and several blank columns.
        /// </summary>
        internal DomainType DomainType { get; set; }
        internal string[] Violations { get; set; }
        internal bool IsReferenceObject { get; set; }

        /// <summary>
        /// Filled by a comparison step; InitializeComparedProperties returns them all to NaN or
        /// empty.
        /// </summary>
        internal string ComparedName { get; set; }
        internal double ComparedStation { get; set; }
        internal string ComparedFormattedStationString { get; set; }
        internal Point2d ComparedXY { get; set; }
        internal double ComparedZ { get; set; }
        internal double ComparedOffsetXY { get; set; }
        internal double ComparedOffsetZ { get; set; }
        internal double ComparedSlope { get; set; }

        #endregion
        #region Internal Constructors

        /// <summary>
        /// The domain is fixed at construction and drives icons and blank columns.
        /// </summary>
        internal CvxPipeRunSamplePoint(DomainType partDomain, ObjectId oId)
        {
            initialize(partDomain, oId);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// NaN marks values that were never supplied, so the NaN-aware formatting can tell them
        /// apart from a real zero elevation. Direction, Slope and Station are not set here, so they
        /// start at 0.
        /// </summary>
        private void initialize(DomainType partDomain, ObjectId oId)
        {
            Violations = new string[0];
            DomainType = partDomain;
            ObjectId = oId;
            InvertElevationIn = double.NaN;
            InvertElevationOut = double.NaN;
            CenterlineElevationIn = double.NaN;
            CenterlineElevationOut = double.NaN;
            CrownElevationIn = double.NaN;
            CrownElevationOut = double.NaN;
            ReferenceSurfaceCoverDepth = double.NaN;
            ReferenceSurfaceZ = double.NaN;
            PartName = String.Empty;
            SweptShape = String.Empty;
            ReferenceSurfaceName = String.Empty;
            InnerWidth = String.Empty;
            InnerLength = String.Empty;
            InnerHeight = String.Empty;
            WallThickness = String.Empty;
            PartDescription = String.Empty;
            PartSizeName = String.Empty;
            AutoCADHandle = String.Empty;
            FormattedStationString = String.Empty;
            InitializeComparedProperties();
        }

        /// <summary>
        /// Public inside the assembly so a caller can clear old comparison results on an existing
        /// point before matching it again.
        /// </summary>
        internal void InitializeComparedProperties()
        {
            ComparedName = String.Empty;
            ComparedStation = double.NaN;
            ComparedFormattedStationString = String.Empty;
            // Both coordinates are NaN, so columns 30 and 31 stay unset through the NaN-aware
            // helper.
            ComparedXY = new Point2d(double.NaN, double.NaN);
            ComparedZ = double.NaN;
            ComparedOffsetXY = double.NaN;
            ComparedOffsetZ = double.NaN;
            ComparedSlope = double.NaN;
        }

        /// <summary>
        /// Same mapping as the pipe row, but driven by GravityPipeRunDataColumns, so pipe-run and
        /// pipe columns are configured separately.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataPointsToUse = lStyle.GravityPipeRunDataColumns.AppliedIndexes;
            string[] curArray = new string[dataPointsToUse.Length];

            for (int j = 0; j < dataPointsToUse.Length; j++)
            {
                curArray[j] = this[dataPointsToUse[j], lStyle];
            }

            return curArray;
        }

        /// <summary>
        /// The icon starts as Pipe and PipeViolated, and the structure domain swaps both. For
        /// reference objects only the normal icon changes, to a DREF variant, and the violation
        /// icon is kept. Example: a referenced structure gets StructureDREF with StructureViolated.
        /// </summary>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, string acadHandle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.GravityPipeRunDataColumns;
            int[] isEditableParameterIndexesToUse = dataColumns.GetParameterIndexes(isEditable);
            int pipeIconIndex = CvxIconIndexes.Pipe;
            int pipeViolationIconIndex = CvxIconIndexes.PipeViolated;
            bool useStructure = false;

            if (DomainType == DomainType.Structure)
            {
                pipeIconIndex = CvxIconIndexes.Structure;
                pipeViolationIconIndex = CvxIconIndexes.StructureViolated;
                useStructure = true;
            }

            if (IsReferenceObject)
            {
                if (DomainType == DomainType.Structure)
                {
                    pipeIconIndex = CvxIconIndexes.StructureDREF;
                }
                else
                {
                    pipeIconIndex = CvxIconIndexes.PipeDREF;
                }
            }

            // Unlike the pipe version, this passes both icon indexes and lets the helper choose,
            // along with useStructure and a constant true.
            return CvxListViewTools.CreateListViewItemForPipeRunSamplePoint(ToArray(lStyle), pStyle, pipeIconIndex, pipeViolationIconIndex, true, Violations, PartName, acadHandle, IsReferenceObject, useStructure, dataColumns, isEditableParameterIndexesToUse);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Column ids 5, 8, 11, 13, 22 and 23 describe pipe-only values and are blank when the
        /// point lies on a structure. Column 24 picks structure or pipe part-type text. Unknown ids
        /// return an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        return FormattedStationString;
                    case 1:
                        return PartName;
                    case 2:
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 3:
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 4:
                        // Out, In and the surface values go through the NaN-aware helper, so a
                        // point lacking them does not show a raw NaN.
                        return CvxUtilities.DoubleValueOrNaNToString(InvertElevationOut, lStyle.StrElevationDisplayFormat);
                    case 5:
                        if (DomainType == DomainType.Structure)
                        {
                            return String.Empty;
                        }

                        return InvertElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 6:
                        return CvxUtilities.DoubleValueOrNaNToString(InvertElevationIn, lStyle.StrElevationDisplayFormat);
                    case 7:
                        return CvxUtilities.DoubleValueOrNaNToString(CenterlineElevationOut, lStyle.StrElevationDisplayFormat);
                    case 8:
                        if (DomainType == DomainType.Structure)
                        {
                            return String.Empty;
                        }

                        return CenterlineElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 9:
                        return CvxUtilities.DoubleValueOrNaNToString(CenterlineElevationIn, lStyle.StrElevationDisplayFormat);
                    case 10:
                        return CvxUtilities.DoubleValueOrNaNToString(CrownElevationOut, lStyle.StrElevationDisplayFormat);
                    case 11:
                        if (DomainType == DomainType.Structure)
                        {
                            return String.Empty;
                        }

                        return CrownElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 12:
                        return CvxUtilities.DoubleValueOrNaNToString(CrownElevationIn, lStyle.StrElevationDisplayFormat);
                    case 13:
                        if (DomainType == DomainType.Structure)
                        {
                            return String.Empty;
                        }
                        return CvxUtilities.ConvertPipeSlopeToFormattedString(Slope, lStyle);
                    case 14:
                        // An unset direction appears as a dash, whereas other NaN-capable columns
                        // rely on DoubleValueOrNaNToString.
                        if (Double.IsNaN(Direction))
                        {
                            return "-"; 
                        }

                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(Direction, lStyle, true);
                    case 15:
                        return InnerWidth;
                    case 16:
                        return InnerLength;
                    case 17:
                        return InnerHeight;
                    case 18:
                        return WallThickness;
                    case 19:
                        // The surface name is shown as stored, with no empty-name label, unlike
                        // the pipe row.
                        return ReferenceSurfaceName;
                    case 20:
                        return CvxUtilities.DoubleValueOrNaNToString(ReferenceSurfaceZ, lStyle.StrElevationDisplayFormat);
                    case 21:
                        return CvxUtilities.DoubleValueOrNaNToString(ReferenceSurfaceCoverDepth, lStyle.StrElevationDisplayFormat);
                    case 22:
                        if (DomainType == DomainType.Structure)
                        {
                            return String.Empty; 
                        }

                        return CvxLocalize.PipeSubEntityTypeEnumToText((PipeSubEntityType) SubEnitityType);
                    case 23:
                        if (DomainType == DomainType.Structure)
                        {
                            return String.Empty;
                        }

                        return NetApi.GetPipePathRadiusString(lStyle.StrWorldDisplayFormat, PathRadius);
                    case 24:
                        // The same PartType int is localized with the structure or pipe text
                        // function depending on the domain.
                        if (DomainType == DomainType.Structure)
                        {
                            return CvxLocalize.StructurePartTypeEnumToText((PartType) PartType);
                        }

                        return CvxLocalize.PipePartTypeEnumToText((PartType) PartType);
                    case 25:
                        return PartDescription;
                    case 26:
                        return PartSizeName;
                    case 27:
                        return SweptShape;
                    case 28:
                        // Columns 28 to 35 show the comparison values and stay empty or unset
                        // until the caller fills the Compared properties.
                        return ComparedName;
                    case 29:
                        return ComparedFormattedStationString;
                    case 30:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.X, lStyle.StrWorldDisplayFormat);
                    case 31:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.Y, lStyle.StrWorldDisplayFormat);
                    case 32:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 33:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetXY, lStyle.StrWorldDisplayFormat);
                    case 34:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 35:
                        // Compared slope uses a grade helper that takes the whole style, unlike
                        // the other compared numbers that take only a format string.
                        return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);
                    case 36:
                        // The point's own stored handle; ToListViewItem is given its handle
                        // separately.
                        return AutoCADHandle;
                    default:
                        return String.Empty;
                }
            }
        }

        #endregion
    }
}

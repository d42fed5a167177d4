/*
 * Holds the properties of one pressure pipe and renders them as list-view cells for a layout's
 * pressure pipe columns. The constructor sets all text to empty, the connected part ids to null,
 * nearly every measurement to NaN and the radius point to a NaN point. Plan coordinates and
 * centerline elevations stay at zero until the caller fills them. Crown and invert elevations are
 * not stored; they are worked out on demand from the centerline elevations and the diameter
 * properties. ToArray walks the applied column indexes through the private indexer, and CompareTo
 * and ToListViewItem both reuse that array.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using System.Windows.Forms;
using System.Globalization;
using System;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressurePipe : IDisposable
    {
        #region Miscellaneous ======================================================================

        /// <summary>
        /// Set by the first Dispose call, so any later call returns at once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// After this call the pipe and both end parts have null ids, and the coordinates and
        /// radius point are reset to the origin.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Follows the standard dispose pattern: the reset runs only when disposing is true, and
        /// with false only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                Violations = new string[0];
                ObjectId = ObjectId.Null;
                // The connected part ids are cleared along with the pipe's own id, so a disposed
                // instance refers to no database object.
                StartPartId = ObjectId.Null;
                EndPartId = ObjectId.Null;
                StartCoordinate = new Point2d();
                EndCoordinate = new Point2d();
                RadiusPoint = new Point2d();
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal string Name { get; set; }
        internal string Description { get; set; }
        internal string ObjectStyleName { get; set; }
        internal string RenderMaterial { get; set; }
        internal string NominalDiameterDescription { get; set; }
        internal string StartPartName { get; set; }
        internal string EndPartName { get; set; }
        /// <summary>
        /// Ids of the parts at each end. Only the part names are rendered; the ids are kept for
        /// callers.
        /// </summary>
        internal ObjectId StartPartId { get; set; }
        internal ObjectId EndPartId { get; set; }
        /// <summary>
        /// Stored as an int and cast to PressurePartType only when the part type column is
        /// rendered.
        /// </summary>
        internal int PartType { get; set; }
        /// <summary>
        /// Plan coordinates only; the heights at each end come from the centerline elevations.
        /// </summary>
        internal Point2d StartCoordinate { get; set; }
        internal Point2d EndCoordinate { get; set; }
        /// <summary>
        /// Input to the crown and invert calculations, so it has to be in the same units as the
        /// diameters and wall thickness.
        /// </summary>
        internal double StartCenterlineElevation { get; set; }
        internal double EndCenterlineElevation { get; set; }
        internal double Bearing { get; set; }
        internal double TwoDLengthCenterToCenter { get; set; }
        internal double ThreeDLengthCenterToCenter { get; set; }
        internal double InnerDiameter { get; set; }
        internal double OuterDiameter { get; set; }
        internal double WallThickness { get; set; }
        internal double Slope { get; set; }
        internal double ChordLength { get; set; }
        internal double HorizontalRadius { get; set; }
        internal double StartDirection { get; set; }
        internal double EndDirection { get; set; }
        internal double VerticalRadius { get; set; }
        /// <summary>
        /// Starts as a NaN point. Its X and Y cells go through DoubleValueOrNaNToString like the
        /// other optional measurements.
        /// </summary>
        internal Point2d RadiusPoint { get; set; }
        internal string ReferenceAlignmentName { get; set; }
        internal double StartStation { get; set; }
        internal double EndStation { get; set; }
        /// <summary>
        /// The station columns show these preformatted strings; the numeric StartStation and
        /// EndStation are not rendered.
        /// </summary>
        internal string FormattedStartStationString { get; set; }
        internal string FormattedEndStationString { get; set; }
        internal double StartOffset { get; set; }
        internal double EndOffset { get; set; }
        internal string ReferenceSurfaceName { get; set; }
        internal double MinimumCover { get; set; }
        internal double MaximumCover { get; set; }
        internal string PartDescription { get; set; }
        internal int VerticalSegments { get; set; }
        internal int Connections { get; set; }
        internal string AutoCADHandle { get; set; }
        internal int PropertySetCount { get; set; }
        internal string[] Violations { get; set; }
        internal ObjectId ObjectId { get; set; }
        internal bool IsReferenceObject { get; set; }

        #endregion

        #region Constructor, initializer ===========================================================

        /// <summary>
        /// Starts the pipe with the given id and part type; every other property gets its default
        /// from initialize.
        /// </summary>
        internal CvxPressurePipe(ObjectId oId, int partType)
        {
            initialize(oId, partType);
        }

        /// <summary>
        /// StartCoordinate, EndCoordinate, both centerline elevations and PropertySetCount are not
        /// set here, so they stay at zero.
        /// </summary>
        private void initialize(ObjectId oId, int partType)
        {
            ObjectId = oId;
            PartType = partType;
            Violations = new string[0];
            IsReferenceObject = false;
            FormattedStartStationString = string.Empty;
            FormattedEndStationString = string.Empty;
            Name = string.Empty;
            Description = string.Empty;
            ObjectStyleName = string.Empty;
            RenderMaterial = string.Empty;
            NominalDiameterDescription = string.Empty;
            StartPartName = string.Empty;
            EndPartName = string.Empty;
            ReferenceAlignmentName = string.Empty;
            ReferenceSurfaceName = string.Empty;
            PartDescription = string.Empty;
            AutoCADHandle = string.Empty;
            StartPartId = ObjectId.Null;
            EndPartId = ObjectId.Null;
            StartStation = double.NaN;
            EndStation = double.NaN;
            StartOffset = double.NaN;
            EndOffset = double.NaN;
            Slope = double.NaN;
            Bearing = double.NaN;
            TwoDLengthCenterToCenter = double.NaN;
            ThreeDLengthCenterToCenter = double.NaN;
            InnerDiameter = double.NaN;
            OuterDiameter = double.NaN;
            WallThickness = double.NaN;
            MinimumCover = double.NaN;
            MaximumCover = double.NaN;
            HorizontalRadius = double.NaN;
            StartDirection = double.NaN;
            EndDirection = double.NaN;
            ChordLength = double.NaN;
            VerticalRadius = double.NaN;
            // A new pipe starts with one vertical segment and no connections.
            VerticalSegments = 1;
            Connections = 0;
            RadiusPoint = new Point2d(double.NaN, double.NaN);
        }

        #endregion

        #region Elevation calculations =============================================================

        /// <summary>
        /// Gives the top of the outer wall: centerline plus inner radius plus wall thickness. With
        /// a centerline of 100.0, an inner diameter of 0.30 and a wall thickness of 0.02, the
        /// result is 100.0 + 0.15 + 0.02 = 100.17. A NaN diameter or thickness makes the result
        /// NaN.
        /// </summary>
        internal double getPipeCrownElevation(double centerlineElevation)
        {
            return (centerlineElevation + ((InnerDiameter / 2) + WallThickness));
        }

        /// <summary>
        /// Gives the bottom of the bore: centerline minus inner radius, with no wall thickness.
        /// With a centerline of 100.0 and an inner diameter of 0.30 the result is 99.85. A NaN
        /// inner diameter gives NaN.
        /// </summary>
        internal double getPipeInvertElevation(double centerlineElevation)
        {
            return (centerlineElevation - (InnerDiameter / 2));
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// Compares this object with another object, specifying on which property comparison should occur.
        /// </summary>
        /// <param name="other">Other object for comparison.</param>
        /// <param name="columnIndex">Index of property for comparison.</param>
        /// <param name="lStyle">User configurations.</param>
        internal int CompareTo(CvxPressurePipe other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex is a position in the applied-column array, not a property index. Both
            // full arrays are rebuilt on every call, and an index past the applied count throws
            // IndexOutOfRangeException.
            return CvxUtilities.AlphanumericCompare(this.ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        /// <summary>
        /// Returns an array of string values based on which columns are selected for display by the user.
        /// </summary>
        /// <param name="lStyle">User configurations.</param>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // The output has one entry per applied index, in the same order. An index the indexer
            // does not handle gives an empty string.
            int[] appliedIndexes = lStyle.PressurePipeDataColumns.AppliedIndexes;
            string[] array = new string[appliedIndexes.Length];
            for (int i = 0; i < appliedIndexes.Length; i++)
                array[i] = this[appliedIndexes[i], lStyle];

            return array;
        }

        /// <summary>
        /// Returns a ListViewItem constructed from this part properties.
        /// </summary>
        /// <param name="pStyle">Extension configurations.</param>
        /// <param name="lStyle">User configurations.</param>
        /// <param name="isEditable">Indicates whether this PI type can accept changes.</param>
        /// <returns>An instance of ListViewItem containing column data relevant to an individual pressure pipe.</returns>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection lColumns = lStyle.PressurePipeDataColumns;
            // Which columns count as parameters depends on whether the row may be edited.
            int[] paramsArray = lColumns.GetParameterIndexes(isEditable);
            // Reference objects and local objects get different row type codes. The pipe run
            // sample rows use the same pair for pipes.
            int rowType = (IsReferenceObject) ? 158 : 154;

            return CvxListViewTools.CreateListViewItemForNetworkPart(ToArray(lStyle), pStyle, rowType, Violations,
                Name, AutoCADHandle, IsReferenceObject, lColumns, paramsArray);
        }

        #endregion

        #region Private properties =================================================================

        /// <summary>
        /// Maps a fixed property index from 0 to 43 to display text. These numbers are the values
        /// stored in AppliedIndexes, so renumbering a case changes which property any layout using
        /// that index shows.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // An empty name is replaced with the layout's no-name label; empty style,
                        // alignment, surface, part and material names get its none label instead.
                        return CvxUtilities.NameToStringWithEmptyReplacement(Name, lStyle.GenericLabelNoName);
                    case 1:
                        return Description;
                    case 2:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ObjectStyleName, lStyle.GenericLabelNone);
                    case 3:
                        return CvxLocalize.PressurePartTypeEnumToText((PressurePartType)PartType);
                    case 4:
                        return NominalDiameterDescription;
                    case 5:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceAlignmentName, lStyle.GenericLabelNone);
                    case 6:
                        return CvxUtilities.NameToStringWithEmptyReplacement(ReferenceSurfaceName, lStyle.GenericLabelNone);
                    case 7:
                        // Station cells come from the preformatted strings, while offset cells
                        // come from the numeric values.
                        return FormattedStartStationString;
                    case 8:
                        return CvxUtilities.DoubleValueOrNaNToString(StartOffset, lStyle.StrWorldDisplayFormat);
                    case 9:
                        return FormattedEndStationString;
                    case 10:
                        return CvxUtilities.DoubleValueOrNaNToString(EndOffset, lStyle.StrWorldDisplayFormat);
                    case 11:
                        return CvxUtilities.DoubleValueOrNaNToString(MinimumCover, lStyle.StrElevationDisplayFormat);
                    case 12:
                        return CvxUtilities.DoubleValueOrNaNToString(MaximumCover, lStyle.StrElevationDisplayFormat);
                    case 13:
                        // Coordinates are formatted directly with the invariant culture, not
                        // through DoubleValueOrNaNToString. Because of that, their cells are never
                        // empty, and they show zero until the coordinate is set.
                        return StartCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 14:
                        return StartCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 15:
                        return EndCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 16:
                        return EndCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 17:
                        return StartCenterlineElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 18:
                        return EndCenterlineElevation.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 19:
                        // Cases 19 to 22 work out invert and crown at each end from the matching
                        // centerline elevation. They are formatted directly with the elevation
                        // format rather than through DoubleValueOrNaNToString.
                        return getPipeInvertElevation(StartCenterlineElevation).ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 20:
                        return getPipeInvertElevation(EndCenterlineElevation).ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 21:
                        return getPipeCrownElevation(StartCenterlineElevation).ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 22:
                        return getPipeCrownElevation(EndCenterlineElevation).ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);
                    case 23:
                        return CvxUtilities.DoubleValueOrNaNToString(TwoDLengthCenterToCenter, lStyle.StrWorldDisplayFormat);
                    case 24:
                        return CvxUtilities.DoubleValueOrNaNToString(ThreeDLengthCenterToCenter, lStyle.StrWorldDisplayFormat);
                    case 25:
                        // The bearing helper receives true here, while the pipe run sample passes
                        // false for its bearing column.
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(Bearing, lStyle, true);
                    case 26:
                        // Slope has its own formatting helper driven by the layout style.
                        return CvxUtilities.ConvertPipeSlopeToFormattedString(Slope, lStyle);
                    case 27:
                        return CvxUtilities.DoubleValueOrNaNToString(HorizontalRadius, lStyle.StrWorldDisplayFormat);
                    case 28:
                        return CvxUtilities.DoubleValueOrNaNToString(ChordLength, lStyle.StrWorldDisplayFormat);
                    case 29:
                        // Cases 29 and 30 give the radius point's X and Y, which stay NaN unless
                        // the caller sets a point.
                        return CvxUtilities.DoubleValueOrNaNToString(RadiusPoint.X, lStyle.StrWorldDisplayFormat);
                    case 30:
                        return CvxUtilities.DoubleValueOrNaNToString(RadiusPoint.Y, lStyle.StrWorldDisplayFormat);
                    case 31:
                        return CvxUtilities.DoubleValueOrNaNToString(VerticalRadius, lStyle.StrWorldDisplayFormat);
                    case 32:
                        return CvxUtilities.DoubleValueOrNaNToString(InnerDiameter, lStyle.StrWorldDisplayFormat);
                    case 33:
                        return CvxUtilities.DoubleValueOrNaNToString(OuterDiameter, lStyle.StrWorldDisplayFormat);
                    case 34:
                        return CvxUtilities.DoubleValueOrNaNToString(WallThickness, lStyle.StrWorldDisplayFormat);
                    case 35:
                        // End part names are shown with the none label when empty; the stored ids
                        // are not rendered.
                        return CvxUtilities.NameToStringWithEmptyReplacement(StartPartName, lStyle.GenericLabelNone);
                    case 36:
                        return CvxUtilities.NameToStringWithEmptyReplacement(EndPartName, lStyle.GenericLabelNone);
                    case 37:
                        return Connections.ToString();
                    case 38:
                        return VerticalSegments.ToString();
                    case 39:
                        return CvxUtilities.NameToStringWithEmptyReplacement(RenderMaterial, lStyle.GenericLabelNone);
                    case 40:
                        return PartDescription;
                    case 41:
                        // Only the number of violations is shown in this column.
                        return Violations.Length.ToString();
                    case 42:
                        return PropertySetCount.ToString();
                    case 43:
                        return AutoCADHandle;
                }

                // Any index outside 0 to 43 gives an empty cell.
                return string.Empty;
            }
        }

        #endregion
    }
}

/*
 * Represents one sampled point along a pressure pipe run and turns it into a list-view row. Each
 * sample carries its own station, plan location, elevations and the part it lies on. It also
 * carries a separate group of Compared values that start as NaN or empty and can be reset on their
 * own through InitializeComparedProperties. The part domain decides the row type, whether the row
 * is treated as an element, and its indentation. ToArray maps the layout's pipe run column indexes
 * through the private indexer, and ToListViewItem passes that array to the list view helper.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressurePipeRunSample : IDisposable
    {
        #region Miscellaneous ======================================================================

        /// <summary>
        /// Set by the first Dispose call, so any later call returns at once.
        /// </summary>
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Only the violations, id and coordinate are reset; the compared values are left
                // as they are.
                Violations = new string[0];
                ObjectId = ObjectId.Null;
                Coordinate = new Point2d();
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }
        internal string PartName { get; set; }
        internal Point2d Coordinate { get; set; }
        /// <summary>
        /// Invert, centerline and crown are stored as given, not derived from diameters as the pipe
        /// class does.
        /// </summary>
        internal double InvertElevation { get; set; }
        internal double CenterlineElevation { get; set; }
        internal double CrownElevation { get; set; }
        internal double Slope { get; set; }
        internal double Bearing { get; set; }
        internal string SurfaceProfileName { get; set; }
        internal double SurfaceProfileZ { get; set; }
        internal string PipeRunName { get; set; }
        internal int PartType { get; set; }
        /// <summary>
        /// Stored as an int and cast to PressurePartDomainType. It defaults to Pipe, and any value
        /// outside the three handled domains is displayed as a pipe.
        /// </summary>
        internal int PartDomain { get; set; }
        internal double HorizontalRadius { get; set; }
        internal double VerticalRadius { get; set; }
        internal string AutoCADHandle { get; set; }
        internal string[] Violations { get; set; }
        internal bool IsReferenceObject { get; set; }
        internal ObjectId ObjectId { get; set; }

        #endregion

        #region Compared Type ======================================================================

        /// <summary>
        /// Values for a second point set against this sample. They appear only in columns 15 to 22.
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

        #region Constructor, initializer ===========================================================

        /// <summary>
        /// Starts the sample with only its object id; everything else gets a default from
        /// initialize.
        /// </summary>
        internal CvxPressurePipeRunSample(ObjectId oId)
        {
            initialize(oId);
        }

        private void initialize(ObjectId oId)
        {
            Violations = new string[0];
            ObjectId = oId;
            // The value -1 is kept until a part type is set, and it is still cast to
            // PressurePartType when the type column is rendered.
            PartType = -1;
            PartDomain = (int)PressurePartDomainType.Pipe;
            // Coordinate starts as a NaN point, and its X and Y cells are formatted directly with
            // ToString.
            Coordinate = new Point2d(double.NaN, double.NaN);
            Station = double.NaN;
            InvertElevation = double.NaN;
            CenterlineElevation = double.NaN;
            CrownElevation = double.NaN;
            Slope = double.NaN;
            Bearing = double.NaN;
            SurfaceProfileZ = double.NaN;
            HorizontalRadius = double.NaN;
            VerticalRadius = double.NaN;
            PipeRunName = string.Empty;
            PartName = string.Empty;
            FormattedStationString = string.Empty;
            SurfaceProfileName = string.Empty;
            AutoCADHandle = string.Empty;
            // The compared fields get their defaults from the same method that resets them later,
            // so both start states match.
            InitializeComparedProperties();
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// Resets only the compared group and leaves the sample's own values untouched.
        /// </summary>
        internal void InitializeComparedProperties()
        {
            ComparedName = string.Empty;
            ComparedStation = double.NaN;
            ComparedFormattedStationString = string.Empty;
            ComparedXY = new Point2d(double.NaN, double.NaN);
            ComparedZ = double.NaN;
            ComparedOffsetXY = double.NaN;
            ComparedOffsetZ = double.NaN;
            ComparedSlope = double.NaN;
        }

        /// <summary>
        /// Returns an array of string values based on which columns are selected for display by the user.
        /// </summary>
        /// <param name="lStyle">User configurations.</param>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // The output has one entry per applied index, in the same order. An index the indexer
            // does not handle gives an empty string.
            int[] appliedIndexes = lStyle.PressurePipeRunDataColumns.AppliedIndexes;
            string[] array = new string[appliedIndexes.Length];
            for (int i = 0; i < appliedIndexes.Length; i++)
                array[i] = this[appliedIndexes[i], lStyle];

            return array;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection lColumns = lStyle.PressurePipeRunDataColumns;
            int[] paramsArray = lColumns.GetParameterIndexes(isEditable);
            int rowType, subGroupType;
            // Chooses the row code from the part domain, with a separate code when the part is a
            // reference object.
            switch ((PressurePartDomainType)PartDomain)
            {
                case PressurePartDomainType.Appurtenance:
                    rowType = (IsReferenceObject) ? 160 : 156;
                    break;
                case PressurePartDomainType.Fitting:
                    rowType = (IsReferenceObject) ? 159 : 155;
                    break;
                case PressurePartDomainType.Pipe:
                // Pipe and any unknown domain share the pipe codes.
                default:
                    rowType = (IsReferenceObject) ? 158 : 154;
                    break;
            }
            // The sub-group code is always the same as the row code.
            subGroupType = rowType;

            // Element is true for fittings and appurtenances. It is passed to the helper and also
            // decides the indentation.
            bool element = ((PressurePartDomainType)PartDomain != PressurePartDomainType.Pipe);
            // Sample rows always pass true as the fifth argument, and they pass PartName where the
            // pipe and fitting rows pass Name.
            ListViewItem newItem = CvxListViewTools.CreateListViewItemForPipeRunSamplePoint(ToArray(lStyle), pStyle, rowType, subGroupType,
                true, Violations, PartName, AutoCADHandle, IsReferenceObject, element, lColumns, paramsArray);

            // Pipe samples are indented one level, while fittings and appurtenances stay at level
            // zero. For example, a local fitting sample gets row type 155 and indent 0, and a
            // local pipe sample gets 154 and indent 1.
            newItem.IndentCount = (!element) ? 1 : 0;
            return newItem;
        }

        #endregion

        #region Private properties =================================================================

        /// <summary>
        /// Maps a fixed property index from 0 to 23 to display text; index 0 is the formatted
        /// station.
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
                        return CvxUtilities.NameToStringWithEmptyReplacement(PartName, lStyle.GenericLabelNoName);
                    case 2:
                        return CvxLocalize.PressurePartTypeEnumToText((PressurePartType)PartType);
                    case 3:
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 4:
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 5:
                        return CvxUtilities.DoubleValueOrNaNToString(InvertElevation, lStyle.StrElevationDisplayFormat);
                    case 6:
                        return CvxUtilities.DoubleValueOrNaNToString(CenterlineElevation, lStyle.StrElevationDisplayFormat);
                    case 7:
                        return CvxUtilities.DoubleValueOrNaNToString(CrownElevation, lStyle.StrElevationDisplayFormat);
                    case 8:
                        return CvxUtilities.ConvertPipeSlopeToFormattedString(Slope, lStyle);
                    case 9:
                        // The bearing helper receives false here, while the pipe class passes
                        // true.
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(Bearing, lStyle, false);
                    case 10:
                        return CvxUtilities.NameToStringWithEmptyReplacement(SurfaceProfileName, lStyle.GenericLabelNone);
                    case 11:
                        return CvxUtilities.DoubleValueOrNaNToString(SurfaceProfileZ, lStyle.StrElevationDisplayFormat);
                    case 12:
                        return CvxUtilities.DoubleValueOrNaNToString(HorizontalRadius, lStyle.StrWorldDisplayFormat);
                    case 13:
                        return CvxUtilities.DoubleValueOrNaNToString(VerticalRadius, lStyle.StrWorldDisplayFormat);
                    case 14:
                        return CvxUtilities.NameToStringWithEmptyReplacement(PipeRunName, lStyle.GenericLabelNoName);
                    case 15:
                        // ComparedName is returned as it is, without the empty-name label that the
                        // other names get.
                        return ComparedName;
                    case 16:
                        return ComparedFormattedStationString;
                    case 17:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.X, lStyle.StrWorldDisplayFormat);
                    case 18:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.Y, lStyle.StrWorldDisplayFormat);
                    case 19:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 20:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetXY, lStyle.StrWorldDisplayFormat);
                    case 21:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 22:
                        // The compared slope goes through the grade helper, while the sample's own
                        // slope uses the pipe slope helper.
                        return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);
                    case 23:
                        return AutoCADHandle;
                }

                // Any index outside 0 to 23 gives an empty cell.
                return string.Empty;
            }
        }

        #endregion
    }
}

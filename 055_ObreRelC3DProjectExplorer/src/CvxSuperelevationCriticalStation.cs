/*
 * Holds one superelevation critical station for a list view. It keeps the station's index and
 * curve, its location, station type, transition region and description, and the station value with
 * its formatted string. It also keeps a slope and a length for the outside and inside lane and
 * shoulder on each side, plus any violation messages. Every number starts as NaN and every enum as
 * Unknown until the caller sets it. ToArray formats the values through the private indexer in the
 * order the layout style applies, and ToListViewItem sends that array, the violations and a
 * tooltip title to the list view helper.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A wrapper class encapsulating relevant data from a CriticalStation.
    /// This class may be used with UI tables and lists.
    /// It is designed to be efficient within sub-routines and requires caution when passed out of mid-level sub-routines.
    /// Because this class has no expensive objects, it will auto-garbage-collect when used locally.
    /// </summary>
    internal class CvxSuperelevationCriticalStation : IDisposable
    {
        /// <summary>
        /// Set on the first Dispose so that the reset below runs only once.
        /// </summary>
        private bool disposed = false;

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
                // Violations becomes an empty array, so a disposed station reports 0 in case 24.
                Violations = new string[0];
                Location = new Point2d();
            }

            disposed = true;
        }

        #region Properties
        /// <summary>
        /// Zero-based; case 0 shows it one-based.
        /// </summary>
        internal int StationIndex { get; set; }
        internal int CurveIndex { get; set; }

        /// <summary>
        /// Two-dimensional position, NaN in both parts until set; cases 4 and 5 format X and Y.
        /// </summary>
        internal Point2d Location { get; set; }

        internal string TransitionDescription { get; set; }
        internal string CurveName { get; set; }
        internal CvxSuperelevationStationType StationType { get; set; }
        internal CvxSuperelevationTransitionRegionType TransitionRegionType { get; set; }

        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }

        /// <summary>
        /// Slopes and lengths are kept per side (left, right) and per element (outside or inside,
        /// lane or shoulder). The indexer uses a different order for the columns than the one
        /// declared here.
        /// </summary>
        internal double LeftOutsideShoulderSlope { get; set; }
        internal double LeftOutsideLaneSlope { get; set; }
        internal double LeftInsideLaneSlope { get; set; }
        internal double LeftInsideShoulderSlope { get; set; }

        internal double RightOutsideShoulderSlope { get; set; }
        internal double RightOutsideLaneSlope { get; set; }
        internal double RightInsideLaneSlope { get; set; }
        internal double RightInsideShoulderSlope { get; set; }

        internal double LeftOutsideShoulderLength { get; set; }
        internal double LeftOutsideLaneLength { get; set; }
        internal double LeftInsideLaneLength { get; set; }
        internal double LeftInsideShoulderLength { get; set; }

        internal double RightOutsideShoulderLength { get; set; }
        internal double RightOutsideLaneLength { get; set; }
        internal double RightInsideLaneLength { get; set; }
        internal double RightInsideShoulderLength { get; set; }

        internal string[] Violations { get; set; }
        #endregion

        /// <summary>
        /// The station and curve indexes are the only values known at construction.
        /// </summary>
        internal CvxSuperelevationCriticalStation(int stationIndex, int curveIndex)
        {
            initialize(stationIndex, curveIndex);
        }

        private void initialize(int stationIndex, int curveIndex)
        {
            StationIndex = stationIndex;
            CurveIndex = curveIndex;

            // Unknown enums and NaN numbers mark values not read; the string conversions and
            // NaN-aware formatters receive them as they are.
            TransitionRegionType = CvxSuperelevationTransitionRegionType.Unknown;
            StationType = CvxSuperelevationStationType.Unknown;
            Location = new Point2d(double.NaN, double.NaN);
            Station = double.NaN;

            CurveName = string.Empty;
            TransitionDescription = string.Empty;
            FormattedStationString = string.Empty;

            LeftOutsideShoulderSlope = double.NaN;
            LeftOutsideLaneSlope = double.NaN;
            LeftInsideShoulderSlope = double.NaN;
            LeftInsideLaneSlope = double.NaN;

            RightOutsideShoulderSlope = double.NaN;
            RightOutsideLaneSlope = double.NaN;
            RightInsideShoulderSlope = double.NaN;
            RightInsideLaneSlope = double.NaN;

            LeftOutsideShoulderLength = double.NaN;
            LeftOutsideLaneLength = double.NaN;
            LeftInsideShoulderLength = double.NaN;
            LeftInsideLaneLength = double.NaN;

            RightOutsideShoulderLength = double.NaN;
            RightOutsideLaneLength = double.NaN;
            RightInsideShoulderLength = double.NaN;
            RightInsideLaneLength = double.NaN;

            // Starts empty rather than null, so Violations.Length in case 24 gives 0.
            Violations = new string[0];
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataColumnIndexes = lStyle.SuperelevationStationDataColumns.AppliedIndexes;
            string[] retString = new string[dataColumnIndexes.Length];

            for (int i = 0; i < dataColumnIndexes.Length; i++)
                retString[i] = this[dataColumnIndexes[i], lStyle];

            return retString;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.SuperelevationStationDataColumns;
            int[] indexes = dataColumns.GetParameterIndexes(isEditable);
            // string.Format fills the localized title's placeholder with FormattedStationString.
            // That string is empty until set, so the title then has nothing in that place.
            string toolTipText = string.Format(Localizer.GetString("EXUI_Superelevation_Violation_ToolTipTitle"), FormattedStationString);
            // The violations go to the helper together with the row strings and the tooltip title.
            ListViewItem retListViewItem = CvxListViewTools.CreateListViewItemForSuperelevationCriticalStation(ToArray(lStyle), pStyle, Violations, toolTipText, dataColumns, indexes);

            return retListViewItem;
        }

        #region Internal Subroutines
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // Shown one-based, so StationIndex 0 displays as "1".
                        return (StationIndex + 1).ToString();
                    case 1:
                        return CurveName;
                    case 2:
                        return CvxStringConversions.ConvertSuperelevationStationType(StationType, lStyle);
                    case 3:
                        return FormattedStationString;
                    case 4:
                        return CvxUtilities.DoubleValueOrNaNToString(Location.X, lStyle.StrWorldDisplayFormat);
                    case 5:
                        return CvxUtilities.DoubleValueOrNaNToString(Location.Y, lStyle.StrWorldDisplayFormat);
                    case 6:
                        return CvxStringConversions.ConvertSuperelevationTransitionRegionType(TransitionRegionType, lStyle);
                    case 7:
                        return TransitionDescription;
                    case 8:
                        // Slope columns run left outside shoulder, left outside lane, left inside
                        // lane, left inside shoulder, then right inside shoulder, right inside
                        // lane, right outside lane, right outside shoulder. This goes from the
                        // left edge across to the right edge, and the lengths in cases 16 to 23
                        // follow the same order.
                        return CvxUtilities.GradeValueOrNaNToString(LeftOutsideShoulderSlope, lStyle);
                    case 9:
                        return CvxUtilities.GradeValueOrNaNToString(LeftOutsideLaneSlope, lStyle);
                    case 10:
                        return CvxUtilities.GradeValueOrNaNToString(LeftInsideLaneSlope, lStyle);
                    case 11:
                        return CvxUtilities.GradeValueOrNaNToString(LeftInsideShoulderSlope, lStyle);
                    case 12:
                        return CvxUtilities.GradeValueOrNaNToString(RightInsideShoulderSlope, lStyle);
                    case 13:
                        return CvxUtilities.GradeValueOrNaNToString(RightInsideLaneSlope, lStyle);
                    case 14:
                        return CvxUtilities.GradeValueOrNaNToString(RightOutsideLaneSlope, lStyle);
                    case 15:
                        return CvxUtilities.GradeValueOrNaNToString(RightOutsideShoulderSlope, lStyle);
                    case 16:
                        // Lengths use the world display format, while the slopes above go through
                        // the grade formatter.
                        return CvxUtilities.DoubleValueOrNaNToString(LeftOutsideShoulderLength, lStyle.StrWorldDisplayFormat);
                    case 17:
                        return CvxUtilities.DoubleValueOrNaNToString(LeftOutsideLaneLength, lStyle.StrWorldDisplayFormat);
                    case 18:
                        return CvxUtilities.DoubleValueOrNaNToString(LeftInsideLaneLength, lStyle.StrWorldDisplayFormat);
                    case 19:
                        return CvxUtilities.DoubleValueOrNaNToString(LeftInsideShoulderLength, lStyle.StrWorldDisplayFormat);
                    case 20:
                        return CvxUtilities.DoubleValueOrNaNToString(RightInsideShoulderLength, lStyle.StrWorldDisplayFormat);
                    case 21:
                        return CvxUtilities.DoubleValueOrNaNToString(RightInsideLaneLength, lStyle.StrWorldDisplayFormat);
                    case 22:
                        return CvxUtilities.DoubleValueOrNaNToString(RightOutsideLaneLength, lStyle.StrWorldDisplayFormat);
                    case 23:
                        return CvxUtilities.DoubleValueOrNaNToString(RightOutsideShoulderLength, lStyle.StrWorldDisplayFormat);
                    case 24:
                        // The violation count is the array length, so it is 0 when no messages are
                        // stored.
                        return Violations.Length.ToString();

                    // Any index outside 0 to 24 gives an empty cell.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}

using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// One point of a section at a sample line: its offset and elevation in the section, its plan
    /// coordinate, the step from the previous point, and optional values compared against a
    /// surface. NaN marks values that are not set.
    /// </summary>
    internal class CvxSampleLineSectionPoint : IDisposable
    {
        #region Miscellaneous ======================================================================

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
                ComparedName = string.Empty;
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        /// <summary>
        /// Position of the point within its run of connected section points.
        /// </summary>
        internal int PointIndex { get; private set; }

        internal double Station { get; set; }

        /// <summary>
        /// Plan coordinate as (northing, easting).
        /// </summary>
        internal Point2d Coordinate { get; set; }

        /// <summary>
        /// Section coordinate as (offset, elevation).
        /// </summary>
        internal Point2d OffsetElevation { get; set; }

        /// <summary>
        /// Horizontal distance and elevation change from the previous point; NaN for the first.
        /// </summary>
        internal Point2d OffsetFromPreviousPoint { get; set; }

        internal double SlopeFromPreviousPoint { get; set; }

        internal string ComparedName { get; set; }
        internal double ComparedZ { get; set; }
        internal double ComparedOffsetZ { get; set; }
        internal double ComparedSlope { get; set; }

        #endregion

        #region Constructor ========================================================================

        internal CvxSampleLineSectionPoint(int pointIndex)
        {
            PointIndex = pointIndex;
            Station = double.NaN;
            Coordinate = new Point2d(double.NaN, double.NaN);
            OffsetElevation = new Point2d(double.NaN, double.NaN);
            OffsetFromPreviousPoint = new Point2d(double.NaN, double.NaN);
            SlopeFromPreviousPoint = double.NaN;
            InitializeComparedProperties();
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// Resets only the compared values, so a point can be compared again.
        /// </summary>
        internal void InitializeComparedProperties()
        {
            ComparedName = string.Empty;
            ComparedZ = double.NaN;
            ComparedOffsetZ = double.NaN;
            ComparedSlope = double.NaN;
        }

        /// <summary>
        /// One row in the order of the layout's applied sample line point columns.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataFields = lStyle.SampleLinePointDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];
            for (int i = 0; i < dataFields.Length; i++)
            {
                strArr[i] = this[dataFields[i], lStyle];
            }
            return strArr;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataCollection = lStyle.SampleLinePointDataColumns;
            int[] editableParameters = dataCollection.GetParameterIndexes(isEditable);
            return CvxListViewTools.CreateListViewItemForSampleLinePoint(ToArray(lStyle), pStyle, dataCollection, editableParameters);
        }

        #endregion

        #region Private methods ====================================================================

        /// <summary>
        /// Columns: index, station, easting, northing, elevation, offset, horizontal and vertical
        /// step and slope from the previous point, then the compared surface values. A surface
        /// is compared at the point's own plan position, so the compared station, coordinates
        /// and plan offset stay empty.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0: return (PointIndex + 1).ToString(CultureInfo.InvariantCulture);
                    case 1: return CvxUtilities.DoubleValueOrNaNToString(Station, lStyle.StrStationDisplayFormat);
                    case 2: return CvxUtilities.DoubleValueOrNaNToString(Coordinate.Y, lStyle.StrWorldDisplayFormat);
                    case 3: return CvxUtilities.DoubleValueOrNaNToString(Coordinate.X, lStyle.StrWorldDisplayFormat);
                    case 4: return CvxUtilities.DoubleValueOrNaNToString(OffsetElevation.Y, lStyle.StrElevationDisplayFormat);
                    case 5: return CvxUtilities.DoubleValueOrNaNToString(OffsetElevation.X, lStyle.StrWorldDisplayFormat);
                    case 6: return CvxUtilities.DoubleValueOrNaNToString(OffsetFromPreviousPoint.X, lStyle.StrWorldDisplayFormat);
                    case 7: return CvxUtilities.DoubleValueOrNaNToString(OffsetFromPreviousPoint.Y, lStyle.StrElevationDisplayFormat);
                    case 8: return CvxUtilities.GradeValueOrNaNToString(SlopeFromPreviousPoint, lStyle);
                    case 9: return ComparedName;
                    case 13: return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 15: return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 16: return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);
                    default: return string.Empty;
                }
            }
        }

        #endregion
    }
}

using Autodesk.AutoCAD.Geometry;
using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary><para>
    /// Description: This class represents a CvxSiteFeatureLinePoint object.
    /// </para></summary>
    internal class CvxSiteFeatureLinePoint : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Primary Dispose function.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) clears the cached compared and coordinate values. SuppressFinalize is
            // called even though this class has no finalizer, so the pattern stays correct for a
            // subclass that adds one.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Internal Dispose function.
        /// </summary>
        /// <param name="disposing">bool value indicating whether the instance is being disposed from dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so calling Dispose more than once does nothing.
            if (disposed)
            {
                return;
            }
            //
            if (disposing)
            {
                // These structs are reset to their default zero values, not to NaN. A disposed
                // point therefore shows 0 in the compared X and Y columns, not a blank value.
                ComparedXY = new Point2d();
                Coordinate = new Point3d();
            }
            //
            disposed = true;
        }



        #region Instance Properties

        /// <summary>
        /// This is a zero-based position along the feature line. The point number column shows it
        /// plus one, so index 0 appears as point 1.
        /// </summary>
        internal uint PointIndex { get; set; }
        internal double Station { get; set; }
        internal string FormattedStationString { get; set; }
        /// <summary>
        /// X, Y and Z are formatted separately. Z uses the elevation display format, and X and Y
        /// use the world format.
        /// </summary>
        internal Point3d Coordinate { get; set; }
        internal double Length2d { get; set; }
        internal double GradeBack { get; set; }
        internal double GradeAhead { get; set; }
        internal double SegmentBulge { get; set; }
        internal double Deflection { get; set; }
        internal string ComparedName { get; set; }
        internal double ComparedStation { get; set; }
        internal string ComparedFormattedStationString { get; set; }
        /// <summary>
        /// NaN in either component means no compared value exists. The indexer then hands it to
        /// DoubleValueOrNaNToString instead of formatting it directly.
        /// </summary>
        internal Point2d ComparedXY { get; set; }
        internal double ComparedZ { get; set; }
        internal double ComparedOffsetXY { get; set; }
        internal double ComparedOffsetZ { get; set; }
        internal double ComparedSlope { get; set; }
        internal bool IsEditable { get; set; }

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor for the CvxSiteFeatureLinePoint class.
        /// </summary>
        /// <param name="pointIndex">uint value indicating the index of the point. This is not the PointID value, as the PointID is
        /// not serialized on Site Feature Lines, contrary to Alignments.</param>
        /// <param name="isFeatureLineEditable">bool value indicating whether the Site Feature Line can be edited.</param>
        internal CvxSiteFeatureLinePoint(uint pointIndex, bool isFeatureLineEditable) => initialize(pointIndex, isFeatureLineEditable);

        /// <summary>
        /// Initializer for the CvxSiteFeatureLinePoint class.
        /// </summary>
        /// <param name="pointIndex">uint value indicating the index of the point. This is not the PointID value, as the PointID is
        /// not serialized on Site Feature Lines, contrary to Alignments.</param>
        /// <param name="isFeatureLineEditable">bool value indicating whether the Site Feature Line can be edited.</param>
        private void initialize(uint pointIndex, bool isFeatureLineEditable)
        {
            // The index is stored as given. Points are identified by their position, because Site
            // Feature Lines carry no serialized PointID.
            PointIndex = pointIndex;
            IsEditable = isFeatureLineEditable;
            // The bulge starts at 0.0, meaning a straight segment, until a caller sets an arc
            // value.
            SegmentBulge = 0.0;
            FormattedStationString = string.Empty;
            // All compared fields start as NaN or empty, so a point that was never compared shows
            // blank compared columns.
            InitializeComparedProperties();
        }



        /// <summary>
        /// Initializer for the compared properties of the CvxSiteFeatureLinePoint class.
        /// </summary>
        internal void InitializeComparedProperties()
        {
            ComparedName = string.Empty;
            // NaN marks "no comparison" for every numeric compared field. This can be called again
            // to clear the results of a previous comparison.
            ComparedStation = double.NaN;
            ComparedFormattedStationString = string.Empty;
            ComparedXY = new(double.NaN, double.NaN);
            ComparedZ = double.NaN;
            ComparedOffsetXY = double.NaN;
            ComparedOffsetZ = double.NaN;
            ComparedSlope = double.NaN;
        }

        #endregion


        #region Comparison Functions

        /// <summary>
        /// Compare of this object with another based on a given column index.
        /// Values are compared in the layout available in the UI, not the underlying network values.
        /// </summary>
        /// <param name="other">CvxSiteFeatureLinePoint object to compare against.</param>
        /// <param name="columnIndex">int value indicating the index of the column to compare.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <returns>int value indicating the result of the comparison. If the return value is less than 0, then this object should
        /// precede the other object in the sort result. If the return value is 0, then this object and the other object are
        /// equal with respect to the column indexed. If the return value is greater than 0, then this object should follow the
        /// other object in the sort result.</returns>
        internal int CompareTo(CvxSiteFeatureLinePoint other, int columnIndex, LayoutStyle lStyle) => CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);

        #endregion


        #region String and ListView Tools

        /// <summary>
        /// Creates an array of string containing the properties of this instance.
        /// </summary>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <returns>An array of string containing the properties of this instance.</returns>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            //indexes
            int[] ai = lStyle.SiteFeatureLinePointDataColumns.AppliedIndexes;
            // The array has one slot per applied column, in display order. Position k therefore
            // holds the value for AppliedIndexes[k], not for column k.
            string[] arr = new string[ai.Length];
            for (int ii = 0; ii < ai.Length; ii++)
            {
                // ai[ii] is the column identifier that the indexer switches on. For example, with
                // AppliedIndexes {0, 4, 2}, the array holds point number, Z, then X.
                arr[ii] = this[ai[ii], lStyle]; //the this[] is the indexer below
            }
            //
            return arr;
        }



        /// <summary>
        /// Creates a ListViewItem instance of this object.
        /// </summary>
        /// <param name="pStyle">PreferencesStyle object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="isEditable">bool value indicating whether the item can be edited.</param>
        /// <returns>A ListViewItem instance of this object.</returns>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dC = lStyle.SiteFeatureLinePointDataColumns;

            // Cells become editable only when the caller allows editing and the feature line
            // itself is editable. Either one being false makes every cell read-only.
            int[] paramIndexes = dC.GetParameterIndexes(isEditable && IsEditable);

            // ToArray is called again here, so the row text always follows the current layout
            // style.
            return CvxListViewTools.CreateListViewItemForSiteFeatureLinePoint(ToArray(lStyle), pStyle, dC, paramIndexes);
        }

        #endregion


        #region Indexer

        /// <summary>
        /// Indexer to retrieve a value by index.
        /// </summary>
        /// <param name="i">int value indicating the index of the value to retrive.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    //case obviously must match the ColumnOrderIndex
                    case 0: //Feature line point number
                        // The +1 turns the zero-based index into the point number users see. For
                        // example, PointIndex 0 shows "1".
                        return (PointIndex + 1).ToString();
                    case 1: //Station
                        return FormattedStationString;
                    case 2: //X
                        // InvariantCulture keeps the decimal separator as "." whatever the
                        // machine's locale. The sort and export code read these strings.
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 3: //Y
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 4: //Z
                        return Coordinate.Z.ToString(lStyle.StrElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 5: //Length2d
                        // The length is always formatted with the world format, never the
                        // elevation format, even though it is a distance.
                        return Length2d.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);//always world format!
                    case 6: //Grade in
                        return CvxUtilities.ConvertGradeToFormattedString(GradeBack, lStyle);
                    case 7: //Grade out
                        return CvxUtilities.ConvertGradeToFormattedString(GradeAhead, lStyle);
                    case 8: //Bulge
                        // The bulge is a unitless ratio, but it reuses the world number format to
                        // get its precision.
                        return SegmentBulge.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);//always world format!
                    case 9: //Deflection
                        // The deflection is stored in radians and converted to the user's angle
                        // format only for display.
                        return CvxUtilities.ConvertLocalAngleInRadiansToFormattedString(Deflection, lStyle);
                    case 10: //Compared Name
                        return this.ComparedName;
                    case 11: //Compared Station
                        return this.ComparedFormattedStationString;
                    case 12: //Compared X
                        // The compared values may be NaN, so they go through the NaN-aware helpers
                        // instead of plain ToString.
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.X, lStyle.StrWorldDisplayFormat);
                    case 13: //Compared Y
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.Y, lStyle.StrWorldDisplayFormat);
                    case 14: //Compared Z
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 15: //Compared Offset XY
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetXY, lStyle.StrWorldDisplayFormat);
                    case 16: //Compared Offset Z
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 17: //Compared Slope
                        return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);
                    default:
                        // An unknown column index gives an empty string instead of throwing, so a
                        // column id with no case shows up blank.
                        return string.Empty;
                }
            }
        }

        #endregion
    }
}

using Autodesk.AutoCAD.Geometry;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A wrapper class encapsulating relevant data from a Catchment Boundary.
    /// This class may be used with UI tables and lists.
    /// It is designed to be efficient within sub-routines and requires caution when passed out of mid-level sub-routines.
    /// Because this class has no expensive objects, it will auto-garbage-collect when used locally.
    /// </summary>
    internal class CvxCatchmentBdryPoint : IDisposable
    {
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
                Coordinate = new Point3d();
            }

            disposed = true;
        }

        #region Properties
        /// <summary>
        /// Zero-based position of the point on the boundary. It is shown one-based in column 0.
        /// </summary>
        internal int PointIndex { get; set; }
        internal Point3d Coordinate { get; set; }
        #endregion

        internal CvxCatchmentBdryPoint(int pointIndex, double x, double y, double z)
        {
            initialize(pointIndex, x, y, z);
        }

        private void initialize(int pointIndex, double x, double y, double z)
        {
            PointIndex = pointIndex;
            Coordinate = new Point3d(x, y, z);
        }

        /// <summary>
        /// Performs an alphanumeric comparison between two catchment boundary points' particular property value.
        /// </summary>
        /// <param name="other">Another <see cref="CvxCatchmentBdryPoint"/> to use in the comparison.</param>
        /// <param name="columnIndex">Index of the column whose values are compared.</param>
        /// <returns>returns 0 if this string and strToCompare are equal, negative number if strB comes after strToCompare, 
        /// positive number if strB comes before strToCompare</returns>
        internal int CompareTo(CvxCatchmentBdryPoint other, int columnIndex, LayoutStyle lStyle)
        {
            // Compares the formatted display text, not the coordinates. For example, with a format
            // of "0.00", the values 1.004 and 1.001 compare as equal. columnIndex indexes the
            // applied columns and must be in range.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataColumnIndexes = lStyle.CatchmentBoundaryDataColumns.AppliedIndexes;
            string[] retString = new string[dataColumnIndexes.Length];

            for (int i = 0; i < dataColumnIndexes.Length; i++)
                retString[i] = this[dataColumnIndexes[i], lStyle];

            return retString;
        }

        internal ListViewItem ToListViewItem(LayoutStyle lStyle)
        {
            // This row takes no preferences or edit flag, so boundary point rows are built with no
            // editable parameters.
            ListViewItem retListViewItem = CvxListViewTools.CreateListViewItemForCatchmentBdryPoint(ToArray(lStyle), lStyle.CatchmentBoundaryDataColumns);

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
                        // A PointIndex of 0 appears as "1".
                        return (PointIndex + 1).ToString();
                    case 1:
                        // X and Y are formatted with the invariant culture and no NaN check. Only
                        // Z goes through the helper that can show the none label.
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 2:
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    case 3:
                        return CvxUtilities.DoubleValueOrNaNToStringWithLabelNone(Coordinate.Z, lStyle.StrElevationDisplayFormat, lStyle);

                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}

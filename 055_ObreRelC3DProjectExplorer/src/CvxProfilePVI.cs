/*
 * Holds the values computed for one point of vertical intersection in a profile and renders them
 * as a text row or a list view item. initialize sets the curve values, grades and design speed to
 * NaN, the enum values to Unknown and the violation state to empty. The caller assigns the real
 * values afterwards. The private indexer maps a column index from the layout style's profile PVI
 * data columns to text. ToArray orders those strings by the applied indexes, and ToListViewItem
 * adds an icon index and a localized tooltip title.
 */
using Autodesk.AutoCAD.Geometry;
using System;

using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxProfilePVI : IDisposable
    {
        #region IDisposable Members
        
        private bool disposed = false;
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// A repeated call returns at once because of the disposed flag. The managed branch resets
        /// Violations to an empty array and Coordinate to the default zero point.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                // Free managed resources   
                this.Violations = new string[0];
                this.Coordinate = default;
            }

            this.disposed = true;
        }

        #endregion

        internal int PVIIndex { get; set; }
        internal Point3d Coordinate { get; set; }
        internal double PVIStation { get; set; }
        internal string FormattedPVIStationString { get; set; }
        internal CvxProfileSubEntityType EntityType { get; set; }
        internal CvxProfileCurveType CurveType { get; set; }
        /// <summary>
        /// IsViolatedPVI is a separate flag from Violations. The icon follows the flag, while
        /// column 15 counts the array, so the caller sets the two independently.
        /// </summary>
        internal bool IsViolatedPVI { get; set; }
        internal double Length { get; set; }
        internal double Radius { get; set; }
        internal double K { get; set; }
        internal double AsymmetricLength1 { get; set; }
        internal double AsymmetricLength2 { get; set; }
        internal double GradeChange { get; set; }
        internal double GradeIn { get; set; }
        internal double GradeOut { get; set; }        
        internal string[] Violations { get; set; }
        internal double DesignSpeed { get; set; }

        internal CvxProfilePVI(int pviIndex)
        {
            this.initialize(pviIndex);
        }
        /// <summary>
        /// Coordinate and PVIStation are not assigned here, so they start at zero rather than NaN.
        /// The east, north and elevation columns therefore show zero values until a coordinate is
        /// stored.
        /// </summary>
        private void initialize(int pviIndex)
        {
            this.PVIIndex = pviIndex;
            this.EntityType = CvxProfileSubEntityType.Unknown;
            this.CurveType = CvxProfileCurveType.Unknown;
            this.FormattedPVIStationString = string.Empty;
            this.AsymmetricLength1 = double.NaN;
            this.AsymmetricLength2 = double.NaN;
            this.GradeChange = double.NaN;
            this.GradeIn = double.NaN;
            this.GradeOut = double.NaN;
            this.K = double.NaN;
            this.Length = double.NaN;
            this.Radius = double.NaN;
            this.IsViolatedPVI = false;
            this.Violations = new string[0];
            this.DesignSpeed = double.NaN;
        }
        /// <summary>
        /// PVIIndex is zero-based, and the text is one-based: index 0 becomes "1". Column 0 and the
        /// tooltip title both use it.
        /// </summary>
        private string pviIndexToString()
        {
            return (this.PVIIndex + 1).ToString();
        }
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // The result has one string per applied PVI column, in the layout style's order. For
            // example, [0, 4] gives the one-based index and the formatted elevation.
            int[] dataFields = lStyle.ProfilePviDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];

            for (int i = 0; i < dataFields.Length; i++)
            {
                strArr[i] = this[dataFields[i], lStyle];
            }

            return strArr;
        }
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataCollection = lStyle.ProfilePviDataColumns;
            int[] editableParameters = dataCollection.GetParameterIndexes(isEditable);

            // The icon depends only on IsViolatedPVI. With the flag false, the second index is
            // used, even if Violations holds entries.
            int imageIndex = (this.IsViolatedPVI == true) ? 147 : 146; // design violation: alert (default: 1) -> success (default: 0)        
            // The localized template takes one argument, the one-based PVI index.
            string toolTipTitle = string.Format(Localizer.GetString("EXUI_ProfilePVI_Violation_ToolTipTitle"), this.pviIndexToString());

            return CvxListViewTools.CreateListViewItemForProfileDesignPVI(this.ToArray(lStyle), pStyle, imageIndex, this.Violations, toolTipTitle, dataCollection, editableParameters);
        }
        /// <summary>
        /// Maps a PVI column index to text. Coordinates, curve length, radius, K and design speed
        /// use the world display format, except that elevation uses the elevation format. The
        /// asymmetric lengths use the station format and grades use the grade formatter. Any
        /// unlisted index returns an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // PVI index
                        return this.pviIndexToString();

                    // selectable columns
                    case 1:
                        // PVI station
                        return this.FormattedPVIStationString;

                    case 2:
                        // PVI east
                        return CvxUtilities.DoubleValueOrNaNToString(this.Coordinate.X, lStyle.StrWorldDisplayFormat);

                    case 3:
                        // PVI north
                        return CvxUtilities.DoubleValueOrNaNToString(this.Coordinate.Y, lStyle.StrWorldDisplayFormat);

                    case 4:
                        // PVI elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.Coordinate.Z, lStyle.StrElevationDisplayFormat);

                    case 5:
                        // grade in
                        return CvxUtilities.GradeValueOrNaNToString(this.GradeIn, lStyle);

                    case 6:
                        // grade out
                        return CvxUtilities.GradeValueOrNaNToString(this.GradeOut, lStyle);

                    case 7:
                        // grade change
                        return CvxUtilities.GradeValueOrNaNToString(this.GradeChange, lStyle);

                    case 8:
                        // curve type
                        return CvxStringConversions.ConvertProfileCurveType(this.CurveType, lStyle);

                    case 9:
                        // entity type
                        return CvxStringConversions.ConvertProfileEntityTypeToString(this.EntityType, lStyle);

                    case 10:
                        // curve length
                        return CvxUtilities.DoubleValueOrNaNToString(this.Length, lStyle.StrWorldDisplayFormat);

                    case 11:
                        // curve radius
                        return CvxUtilities.DoubleValueOrNaNToString(this.Radius, lStyle.StrWorldDisplayFormat);

                    case 12:
                        // K value
                        return CvxUtilities.DoubleValueOrNaNToString(this.K, lStyle.StrWorldDisplayFormat);

                    case 13:
                        // asymmetric length 1
                        return CvxUtilities.DoubleValueOrNaNToString(this.AsymmetricLength1, lStyle.StrStationDisplayFormat);

                    case 14:
                        // asymmetric length 2
                        return CvxUtilities.DoubleValueOrNaNToString(this.AsymmetricLength2, lStyle.StrStationDisplayFormat);

                    case 15:
                        // design speed violation        
                        return this.Violations.Length.ToString();

                    // data value columns
                    case 16:
                        // design speed
                        return CvxUtilities.DoubleValueOrNaNToString(this.DesignSpeed, lStyle.StrWorldDisplayFormat);

                    default:
                        return string.Empty;
                }
            }
        }
    }
}

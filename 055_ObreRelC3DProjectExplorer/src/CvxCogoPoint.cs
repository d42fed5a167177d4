/*
 * Holds one Civil 3D COGO point's values as plain properties and turns them into display strings
 * for list views and column sorting. Construction goes through initialize, which sets empty
 * strings and NaN placeholders so the text and geodetic properties have a printable value before
 * the caller fills them in. The private indexer maps a fixed column number to one formatted
 * string, and ToArray picks the columns a LayoutStyle has applied. CompareTo and ToListViewItem
 * both build on that array. Items compared or listed together must use the same LayoutStyle so
 * that their array positions line up.
 */
using System;
using System.Windows.Forms;

using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    // Used as a structure to contain an Civl 3D COGO point's data in a reusable class that has UI abilities.
    internal class CvxCogoPoint : IDisposable
    {
        /// <summary>
        /// Set once the first Dispose run finishes; later calls return at once, so disposing twice
        /// does nothing more.
        /// </summary>
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance, as the standard dispose
            // pattern does.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                // Only the geometry values and the ObjectId are reset. Strings and numbers keep
                // their values after disposal, so the record can still be read but no longer
                // refers to a drawing object.
                ComparedXY = default(Autodesk.AutoCAD.Geometry.Point2d);
                Coordinate = default(Autodesk.AutoCAD.Geometry.Point3d);
                GridCoordinate = default(Autodesk.AutoCAD.Geometry.Point2d);
                ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
            }
            disposed = true;
        }

        // member properties
        internal uint PointNumber { get; set; }
        /// <summary>
        /// Identifies the drawing object this record was read from; it is set from the constructor
        /// and reset to ObjectId.Null on dispose.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.ObjectId ObjectId { get; set; }
        internal string Name { get; set; }
        internal Autodesk.AutoCAD.Geometry.Point3d Coordinate { get; set; }
        internal double ElevationOverride { get; set; }
        internal string RawDescription { get; set; }
        internal string FullDescription { get; set; }
        internal string DescriptionFormat { get; set; }
        internal string RawDescriptionOverride { get; set; }
        internal string FullDescriptionOverride { get; set; }
        /// <summary>
        /// Grid and geodetic values start as NaN rather than 0, so an unfilled value can be told
        /// apart from a real zero. The indexer sends them through CvxUtilities helpers instead of
        /// plain ToString.
        /// </summary>
        internal Autodesk.AutoCAD.Geometry.Point2d GridCoordinate { get; set; }
        internal double Longitude { get; set; }
        internal double Latitude { get; set; }
        internal double ScaleFactor { get; set; }
        internal double Convergence { get; set; }
        internal string PointStyle { get; set; }
        internal string PointStyleOverride { get; set; }
        internal string PointLabelStyle { get; set; }
        internal string PointLabelStyleOverride { get; set; }
        internal string PointLayer { get; set; }
        internal int ProjectVersion { get; set; }
        internal double XYScaleFactor { get; set; }
        internal double ZScaleFactor { get; set; }
        internal double MarkerRotation { get; set; }
        internal double LabelRotation { get; set; }
        internal bool CheckedOut { get; set; }
        internal bool Locked { get; set; }
        internal bool Movable { get; set; }
        internal bool ProjectPoint { get; set; }
        internal bool SurveyPoint { get; set; }
        internal int PropertySetCount { get; set; }
        internal string AutoCADHandle { get; set; }
        /// <summary>
        /// Starts as CvxFilterStatus.NotApplied and is handed to the list-view builder along with
        /// the row values.
        /// </summary>
        internal CvxFilterStatus FilterStatus { get; set; }
        /// <summary>
        /// The Compared group holds the results of a comparison against another object.
        /// InitializeComparedProperties clears the group back to empty strings and NaN.
        /// </summary>
        internal string ComparedName { get; set; }
        internal double ComparedStation { get; set; }
        internal string ComparedFormattedStationString { get; set; }
        internal Autodesk.AutoCAD.Geometry.Point2d ComparedXY { get; set; }
        internal double ComparedZ { get; set; }
        internal double ComparedOffsetXY { get; set; }
        internal double ComparedOffsetZ { get; set; }
        internal double ComparedSlope { get; set; }
        
        /// <summary>
        /// index becomes PointNumber, which the indexer shows as column 0.
        /// </summary>
        internal CvxCogoPoint(uint index, Autodesk.AutoCAD.DatabaseServices.ObjectId objectId)
        {
            initialize(index, objectId);
        }
        
        private void initialize(uint index, Autodesk.AutoCAD.DatabaseServices.ObjectId objectId)
        {
            PointNumber = index;
            FilterStatus = CvxFilterStatus.NotApplied;
            ObjectId = objectId;
            GridCoordinate = new Autodesk.AutoCAD.Geometry.Point2d(Double.NaN, Double.NaN);
            Longitude = Double.NaN;
            Latitude = Double.NaN;
            ScaleFactor = Double.NaN;
            Convergence = Double.NaN;
            Name = string.Empty;
            RawDescription = string.Empty;
            FullDescription = string.Empty;
            DescriptionFormat = string.Empty;
            RawDescriptionOverride = string.Empty;
            FullDescriptionOverride = string.Empty;
            PointStyle = string.Empty;
            PointStyleOverride = string.Empty;
            PointLabelStyle = string.Empty;
            PointLabelStyleOverride = string.Empty;
            PointLayer = string.Empty;
            AutoCADHandle = string.Empty;
            PropertySetCount = 0;
            // Compared values are cleared by the same method that can be called again on its own,
            // so a new object and a reset object start from the same empty state.
            InitializeComparedProperties();
        }
        
        /// <summary>
        /// Resets only the comparison results and leaves the point's own data untouched. Calling it
        /// before a new comparison stops old offsets and slopes from showing.
        /// </summary>
        internal void InitializeComparedProperties()
        {
            ComparedName = string.Empty;
            ComparedStation = Double.NaN;
            ComparedFormattedStationString = string.Empty;
            ComparedXY = new Autodesk.AutoCAD.Geometry.Point2d(Double.NaN, Double.NaN);
            ComparedZ = Double.NaN;
            ComparedOffsetXY = Double.NaN;
            ComparedOffsetZ = Double.NaN;
            ComparedSlope = Double.NaN;
        }

        // these are the main logic methods of this class, used either by list sorting operations, and also multiple UI display methods
        internal int CompareTo(CvxCogoPoint other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex is a position in the applied-column array, not a raw property number.
            // For example, with AppliedIndexes {0, 3, 4}, columnIndex 1 compares the formatted X
            // coordinates. Both arrays are rebuilt in full on every call, and a columnIndex at or
            // beyond the applied count throws IndexOutOfRangeException.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // Position i of the result holds the value for the i-th applied column. The order
            // therefore follows the layout, not the indexer's numbering.
            int[] appliedIndexes = lStyle.CogoPointDataColumns.AppliedIndexes;
            string[] resultArray = new string[appliedIndexes.Length];
            for (int i = 0; i < appliedIndexes.Length; i++)
                resultArray[i] = this[appliedIndexes[i], lStyle];
            return resultArray;
        }
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.CogoPointDataColumns;
            // Which parameters the row lets the user edit depends on isEditable; this list is
            // passed on with the values.
            int[] editableParameterIndexes = dataColumns.GetParameterIndexes(isEditable);
            // Builds the row from the applied-column strings, the handle, the filter status and
            // the preference's grayed-out colour.
            return CvxListViewTools.CreateListViewItemForCogoPoint(ToArray(lStyle), pStyle, AutoCADHandle, FilterStatus, dataColumns, pStyle.clrGrayedOut, editableParameterIndexes);
        }
        
        /// <summary>
        /// Maps a fixed column number from 0 to 40 to one formatted string, and any other number to
        /// an empty string. World values use StrWorldDisplayFormat and elevations use
        /// StrElevationDisplayFormat.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        return PointNumber.ToString();
                    case 1:
                        return CvxUtilities.NameToStringWithEmptyReplacement(Name, lStyle.GenericLabelNoName);
                    case 2:
                        return PointStyle;
                    case 3:
                        // InvariantCulture keeps the decimal separator fixed whatever the
                        // machine's regional settings, which also keeps text-based sorting
                        // consistent.
                        return Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 4:
                        return Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 5:
                        // Z and the elevation override go through a helper that receives the whole
                        // layout style as well as the format, while X and Y are formatted
                        // directly.
                        return CvxUtilities.DoubleValueOrNaNToStringWithLabelNone(Coordinate.Z, lStyle.StrElevationDisplayFormat, lStyle);
                    case 6:
                        return CvxUtilities.DoubleValueOrNaNToStringWithLabelNone(ElevationOverride, lStyle.StrElevationDisplayFormat, lStyle);
                    case 7:
                        return RawDescription;
                    case 8:
                        return FullDescription;
                    case 9:
                        return DescriptionFormat;
                    case 10:
                        return RawDescriptionOverride;
                    case 11:
                        return FullDescriptionOverride;
                    case 12:
                        return CvxUtilities.DoubleValueOrNaNToString(GridCoordinate.X, lStyle.StrWorldDisplayFormat);
                    case 13:
                        return CvxUtilities.DoubleValueOrNaNToString(GridCoordinate.Y, lStyle.StrWorldDisplayFormat);
                    case 14:
                        // Longitude, latitude, convergence and the two rotations are passed to
                        // CvxUtilities converters that take radians and the layout's settings.
                        return CvxUtilities.ConvertLongitudeInRadiansToFormattedString(Longitude, lStyle);
                    case 15:
                        return CvxUtilities.ConvertLatitudeInRadiansToFormattedString(Latitude, lStyle);
                    case 16:
                        return CvxUtilities.DoubleValueOrNaNToString(ScaleFactor, lStyle.StrWorldDisplayFormat);
                    case 17:
                        return CvxUtilities.ConvertConvergenceInRadiansToFormattedString(Convergence, lStyle);
                    case 18:
                        return PointStyleOverride;
                    case 19:
                        return PointLabelStyle;
                    case 20:
                        return PointLabelStyleOverride;
                    case 21:
                        return PointLayer;
                    case 22:
                        return ProjectVersion.ToString();
                    case 23:
                        return XYScaleFactor.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 24:
                        return ZScaleFactor.ToString(lStyle.StrWorldDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                    case 25:
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(MarkerRotation, lStyle, false);
                    case 26:
                        return CvxUtilities.ConvertBearingInRadiansToFormattedString(LabelRotation, lStyle, false);
                    case 27:
                        // Boolean flags are turned into text through CvxStringConversions using
                        // the layout style.
                        return CvxStringConversions.ConvertBooleanToString(CheckedOut, lStyle);
                    case 28:
                        return CvxStringConversions.ConvertBooleanToString(Locked, lStyle);
                    case 29:
                        return CvxStringConversions.ConvertBooleanToString(Movable, lStyle);
                    case 30:
                        return CvxStringConversions.ConvertBooleanToString(ProjectPoint, lStyle);
                    case 31:
                        return CvxStringConversions.ConvertBooleanToString(SurveyPoint, lStyle);
                    case 32:
                        return AutoCADHandle;
                    case 33:
                        return ComparedName;
                    case 34:
                        return ComparedFormattedStationString;
                    case 35:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.X, lStyle.StrWorldDisplayFormat);
                    case 36:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedXY.Y, lStyle.StrWorldDisplayFormat);
                    case 37:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedZ, lStyle.StrElevationDisplayFormat);
                    case 38:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetXY, lStyle.StrWorldDisplayFormat);
                    case 39:
                        return CvxUtilities.DoubleValueOrNaNToString(ComparedOffsetZ, lStyle.StrElevationDisplayFormat);
                    case 40:
                        // Slope uses its own grade formatter instead of a plain number format.
                        return CvxUtilities.GradeValueOrNaNToString(ComparedSlope, lStyle);
                    // Unknown column numbers fall through to here, so a layout that lists a column
                    // this class lacks shows a blank cell instead of failing.
                    default: return string.Empty;
                }
            }
        }
    }
}

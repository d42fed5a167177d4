/*
 * Holds the computed values of one profile design entity and renders them as a text row or a list
 * view item. initialize sets most numbers and points to NaN and all formatted station strings to
 * empty. The caller fills in the values later. The private indexer maps a column index from the
 * layout style's profile entity data columns to a string. It picks the world, elevation or station
 * display format, or the grade formatter, depending on the column. ToArray orders those strings by
 * the applied indexes. ToListViewItem adds an icon index chosen from the entity type and violation
 * state, and a localized tooltip title.
 */
using Autodesk.AutoCAD.Geometry;

using System;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxProfileEntity: IDisposable
    {
        #region IDisposable Members
        private bool disposed = false;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// A repeated call does nothing because of the disposed flag. The managed branch resets
        /// Violations to an empty array, which keeps IsViolated returning false rather than
        /// failing, and sets all coordinates and points to their default zero values.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                // Free managed resources              
                this.Violations = new string[0];
                this.StartCoordinate = default;
                this.EndCoordinate = default;
                this.HighLowPoint = default;
                this.PVIPoint = default;
                this.PassThroughPoint1 = default;
                this.PassThroughPoint2 = default;
                this.PassThroughPoint3 = default;
            }

            this.disposed = true;
        }

        #endregion

        internal int EntityIndex { get; set; }
        internal uint EntityId { get; set; }
        internal Point2d PassThroughPoint1 { get; set; }
        internal Point2d PassThroughPoint2 { get; set; }
        internal Point2d PassThroughPoint3 { get; set; }
        internal Point3d StartCoordinate { get; set; }
        internal Point3d EndCoordinate { get; set; }
        internal double StartStation { get; set; }
        internal double EndStation { get; set; }
        internal string FormattedStartStationString { get; set; }
        internal string FormattedEndStationString { get; set; }
        internal Point2d HighLowPoint { get; set; }
        internal string FormattedHighLowStationString { get; set; }
        internal Point2d PVIPoint { get; set; }
        internal string FormattedPVIStationString { get; set; }
        internal string FormattedThroughPoint1StationString { get; set; }
        internal string FormattedThroughPoint2StationString { get; set; }
        internal string FormattedThroughPoint3StationString { get; set; }
        /// <summary>
        /// EntityType selects the icon in ToListViewItem and supplies the type text for column 1
        /// and for the tooltip title.
        /// </summary>
        internal CvxProfileSubEntityType EntityType { get; set; } 

        // Profile design constraints 
        internal CvxProfileEntityConstraintType EntityConstraintType1 { get; set; }
        internal CvxProfileEntityVerticalConstraintType EntityConstraintType2 { get; set; }
        
        internal CvxProfileCurveType CurveType { get; set; }
        
        internal double Length { get; set; }
        internal double Radius { get; set; }
        internal double K { get; set; }
        internal double M { get; set; }
        internal double AsymmetricLength1 { get; set; }
        internal double AsymmetricLength2 { get; set; }
        internal double GradeAtThroughPoint1 { get; set; }
        internal double GradeAtThroughPoint2 { get; set; }
        internal double GradeChange { get; set; }
        internal double StartGrade { get; set; }
        internal double EndGrade { get; set; }
        internal double TangentOffsetAtPVI { get; set; }

        // design speed
        internal double HighestDesignSpeed { get; set; }                
        internal double StartDesignSpeed { get; set; }
        internal double EndDesignSpeed { get; set; }

        // design criteria violations        
        internal string[] Violations { get; set; }

        /// <summary>
        /// This reads Violations.Length, so it depends on Violations never being null. initialize
        /// and Dispose both assign an empty array, but assigning null from outside would make this
        /// access throw.
        /// </summary>
        internal bool IsViolated
        {
            get
            {
                return (this.Violations.Length != 0) ? true : false;
            }
        }

        internal CvxProfileEntity(int entityIndex, uint entityId)
        {
            this.initialize(entityIndex, entityId);
        }
        /// <summary>
        /// StartCoordinate, EndCoordinate, Length-independent values such as StartStation and the
        /// design speeds are set to NaN here. StartCoordinate and EndCoordinate are not assigned,
        /// so they keep the default zero Point3d until the caller sets them.
        /// </summary>
        private void initialize(int entityIndex, uint entityId)
        {
            this.EntityIndex = entityIndex;
            this.EntityId = entityId;

            this.EntityType = CvxProfileSubEntityType.Unknown;

            this.EntityConstraintType1 = CvxProfileEntityConstraintType.Unknown;
            this.EntityConstraintType2 = CvxProfileEntityVerticalConstraintType.Unknown;

            this.CurveType = CvxProfileCurveType.Unknown;

            this.FormattedStartStationString = string.Empty;
            this.FormattedEndStationString = string.Empty;
            this.FormattedHighLowStationString = string.Empty;
            this.FormattedPVIStationString = string.Empty;

            this.FormattedThroughPoint1StationString = string.Empty;
            this.FormattedThroughPoint2StationString = string.Empty;
            this.FormattedThroughPoint3StationString = string.Empty;

            // Points use NaN for both components. The elevation columns that read their Y value
            // therefore stay NaN until a real point is stored.
            this.HighLowPoint = new Point2d(double.NaN, double.NaN);
            this.PVIPoint = new Point2d(double.NaN, double.NaN);

            this.PassThroughPoint1 = new Point2d(double.NaN, double.NaN);
            this.PassThroughPoint2 = new Point2d(double.NaN, double.NaN);
            this.PassThroughPoint3 = new Point2d(double.NaN, double.NaN);

            this.StartStation = double.NaN;
            this.EndStation = double.NaN;

            this.HighestDesignSpeed = double.NaN;

            //parabolic curve
            this.AsymmetricLength1 = double.NaN;
            this.AsymmetricLength2 = double.NaN;
            this.GradeAtThroughPoint1 = double.NaN;
            this.GradeAtThroughPoint2 = double.NaN;
            this.GradeChange = double.NaN;
            this.StartGrade = double.NaN;
            this.EndGrade = double.NaN;
            this.K = double.NaN;
            this.Length = double.NaN;
            this.M = double.NaN;
            this.Radius = double.NaN;
            // vertical curve
            this.TangentOffsetAtPVI = double.NaN;

            this.StartDesignSpeed = double.NaN;
            this.EndDesignSpeed = double.NaN;

            this.Violations = new string[0];
        }

        /// <summary>
        /// EntityIndex is zero-based, and the text shown is one-based: index 0 displays as "1".
        /// Column 0 and the tooltip title both use this.
        /// </summary>
        internal string EntityIndexToString()
        {
            return (this.EntityIndex + 1).ToString();
        }
        /// <summary>
        /// The result has one string per applied column, in the layout style's order. For example,
        /// applied indexes [0, 4, 36] give the one-based index, the formatted length and the
        /// violation count.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataFields = lStyle.ProfileEntityDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];

            for (int i = 0; i < dataFields.Length; i++)
            {
                strArr[i] = this[dataFields[i], lStyle];
            }

            return strArr;
        }
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataCollection = lStyle.ProfileEntityDataColumns;
            // The editable parameter indexes come from the same column collection as the row. The
            // list view helper therefore receives matching column metadata.
            int[] editableParameters = dataCollection.GetParameterIndexes(isEditable);

            // -1 is kept for any entity type the switch below does not list, such as Unknown.
            int imageIndex = -1;

            // The three listed types share one pair of icon indexes, and Tangent has its own pair.
            // Within each pair, the first value is chosen when IsViolated is true.
            switch (this.EntityType)
            {
                case CvxProfileSubEntityType.TangentGradeRange:
                case CvxProfileSubEntityType.Intersection:
                case CvxProfileSubEntityType.ParabolaThroughHighLowPoint:
                    imageIndex = (this.IsViolated == true) ? 143 : 140;// design violation: alert (default: 1) -> success (default: 0)        
                    break;
                case CvxProfileSubEntityType.Tangent:
                    imageIndex = (this.IsViolated == true) ? 144 : 141; // design violation: alert (default: 1) -> success (default: 0)        
                    break;
            }

            // The localized template receives two arguments: the one-based entity index and the
            // entity type text, in that order.
            string toolTipTitle = string.Format(Localizer.GetString("EXUI_ProfileEntity_Violation_ToolTipTitle"), this.EntityIndexToString(), CvxStringConversions.ConvertProfileEntityTypeToString(this.EntityType, lStyle));


            // The Violations array is passed along with the row and the icon, so the list view
            // item can show the individual messages, not just their count.
            return CvxListViewTools.CreateListViewItemForProfileDesignEntity(this.ToArray(lStyle), pStyle, imageIndex, this.Violations, toolTipTitle, dataCollection, editableParameters);
        }
        /// <summary>
        /// Maps a profile entity column index to its text. Easting, northing, lengths, radius, K, M
        /// and speeds use the world display format. Elevations use the elevation format, asymmetric
        /// lengths use the station format, and grades go through the grade formatter with the whole
        /// layout style. Any unlisted index returns an empty string.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        //  Entity Index
                        return this.EntityIndexToString();

                    case 1:
                        //  Entity Type
                        return CvxStringConversions.ConvertProfileEntityTypeToString(this.EntityType, lStyle);

                    case 2:
                        // Constraint type 1
                        return CvxStringConversions.ConvertProfileEntityConstraintType(this.EntityConstraintType1, lStyle);

                    case 3:
                        // Constraint type 2
                        return CvxStringConversions.ConvertProfileEntityVerticalConstraintType(this.EntityConstraintType2, lStyle);

                    case 4:
                        // Length
                        return CvxUtilities.DoubleValueOrNaNToString(this.Length, lStyle.StrWorldDisplayFormat); 

                    case 5:
                        // start station
                        return this.FormattedStartStationString;

                    case 6:
                        // end station
                        return this.FormattedEndStationString;

                    case 7:
                        //start easting
                        return CvxUtilities.DoubleValueOrNaNToString(this.StartCoordinate.X, lStyle.StrWorldDisplayFormat);

                    case 8:
                        //start northing
                        return CvxUtilities.DoubleValueOrNaNToString(this.StartCoordinate.Y, lStyle.StrWorldDisplayFormat);

                    // Z values use the elevation format rather than the world format used for X
                    // and Y in the neighbouring columns.
                    case 9:
                        //start elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.StartCoordinate.Z, lStyle.StrElevationDisplayFormat);

                    case 10:
                        //end easting
                        return CvxUtilities.DoubleValueOrNaNToString(this.EndCoordinate.X, lStyle.StrWorldDisplayFormat);

                    case 11:
                        //end northing
                        return CvxUtilities.DoubleValueOrNaNToString(this.EndCoordinate.Y, lStyle.StrWorldDisplayFormat);

                    case 12:
                        //end elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.EndCoordinate.Z, lStyle.StrElevationDisplayFormat);

                    case 13:
                        //start grade
                        return CvxUtilities.GradeValueOrNaNToString(this.StartGrade, lStyle);

                    case 14:
                        //end grade
                        return CvxUtilities.GradeValueOrNaNToString(this.EndGrade, lStyle);

                    case 15:
                        // grade change
                        return CvxUtilities.GradeValueOrNaNToString(this.GradeChange, lStyle);

                    case 16:
                        // curve type
                        return CvxStringConversions.ConvertProfileCurveType(this.CurveType, lStyle);

                    case 17:
                        //circular curve radius
                        return CvxUtilities.DoubleValueOrNaNToString(this.Radius, lStyle.StrWorldDisplayFormat);

                    case 18:
                        //parabolic curve K value
                        return CvxUtilities.DoubleValueOrNaNToString(this.K, lStyle.StrWorldDisplayFormat);

                    case 19:
                        // parabolic curve M value
                        return CvxUtilities.DoubleValueOrNaNToString(this.M, lStyle.StrWorldDisplayFormat);

                    case 20:
                        //PVI station
                        return this.FormattedPVIStationString;

                    // Only the Y component of PVIPoint is shown, as the elevation. The PVI station
                    // comes from the separate preformatted string in column 20.
                    case 21:
                        //PVI elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.PVIPoint.Y, lStyle.StrElevationDisplayFormat);

                    case 22:
                        // tangent offset at PVI
                        return CvxUtilities.DoubleValueOrNaNToString(this.TangentOffsetAtPVI, lStyle.StrWorldDisplayFormat);

                    case 23:
                        // high/low point station
                        return this.FormattedHighLowStationString;

                    case 24:
                        //high/low point elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.HighLowPoint.Y, lStyle.StrElevationDisplayFormat);

                    case 25:
                        // parabolic asymmetric length 1
                        return CvxUtilities.DoubleValueOrNaNToString(this.AsymmetricLength1, lStyle.StrStationDisplayFormat);

                    case 26:
                        // parabolic asymmetric length 2
                        return CvxUtilities.DoubleValueOrNaNToString(this.AsymmetricLength2, lStyle.StrStationDisplayFormat);

                    case 27:
                        // through point 1 station
                        return this.FormattedThroughPoint1StationString;

                    case 28:
                        // through point 1 elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.PassThroughPoint1.Y, lStyle.StrElevationDisplayFormat);

                    case 29:
                        // through point 2 station
                        return this.FormattedThroughPoint2StationString;

                    case 30:
                        // through point 2 elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.PassThroughPoint2.Y, lStyle.StrElevationDisplayFormat);

                    case 31:
                        // through point 3 station
                        return this.FormattedThroughPoint3StationString;

                    case 32:
                        // through point 3 elevation
                        return CvxUtilities.DoubleValueOrNaNToString(this.PassThroughPoint3.Y, lStyle.StrElevationDisplayFormat);

                    case 33:
                        // grade at through point 1
                        return CvxUtilities.GradeValueOrNaNToString(this.GradeAtThroughPoint1, lStyle);

                    case 34:
                        // grade at through point 2
                        return CvxUtilities.GradeValueOrNaNToString(this.GradeAtThroughPoint2, lStyle);

                    case 35:
                        //highest design speed
                        return CvxUtilities.DoubleValueOrNaNToString(this.HighestDesignSpeed, lStyle.StrWorldDisplayFormat);

                    case 36:
                        //design speed violation
                        return this.Violations.Length.ToString();

                    case 37:
                        //start design speed
                        return CvxUtilities.DoubleValueOrNaNToString(this.StartDesignSpeed, lStyle.StrWorldDisplayFormat);

                    case 38:
                        //end design speed
                        return CvxUtilities.DoubleValueOrNaNToString(this.EndDesignSpeed, lStyle.StrWorldDisplayFormat);

                    default:
                        return string.Empty;
                }
            }
        }
    }
}

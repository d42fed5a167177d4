/*
 * Holds the computed geometry and display values for one alignment PI, and turns them into a
 * list-view row whose columns the layout style chooses. The constructor sets every number to NaN,
 * every string to empty and Violations to an empty array, and callers fill in the properties
 * afterward. ToArray asks the style which column ids are applied and reads each id through the
 * private indexer. ToListViewItem wraps that array with an icon, a tooltip title and the editable
 * column indexes. Disposing only resets the violations and the two points.
 */
using System;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxAlignmentPI : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose(bool) call, so any later call returns at once and the reset
        /// runs only once.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing unmanaged is held, so disposing only puts Violations back to an empty array and
        /// the two points to their default. When called with disposing false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                // An empty array rather than null, so IsViolated can still read Length after
                // disposal.
                Violations = new string[0];
                Location = new Point2d();
                CenterPoint = new Point2d();
            }
            disposed = true;
        }

        internal int PI_Index { get; set; }
        internal double ExtendedStation { get; set; }
        internal string FormattedExtendedStationString { get; set; }
        internal double PerpendicularStation { get; set; }
        internal string FormattedPerpendicularStationString { get; set; }

        internal Point2d Location { get; set; }

        internal CvxAlignmentPointType GeometryPointType { get; set; }

        internal double LengthIn { get; set; }
        internal double Radius { get; set; }
        internal double LengthOut { get; set; }

        internal double StartDirection { get; set; }
        internal double EndDirection { get; set; }

        internal double DeltaAngle { get; set; }
        internal double PI_IncludedAngle { get; set; }
        internal double CurveLength { get; set; }
        internal double ChordLength { get; set; }
        internal double ExternalSecant { get; set; }
        internal double ExternalTangent { get; set; }
        internal double MidOrdinate { get; set; }

        internal double RadiusIn { get; set; }
        internal double RadiusOut { get; set; }

        internal Point2d CenterPoint { get; set; }

        /// <summary>
        /// True as soon as there is one entry. This reads Violations.Length, so Violations must not
        /// be null; initialize and Dispose both leave it as an empty array.
        /// </summary>
        internal bool IsViolated
        {
            get
            {
                if (Violations.Length > 0) return true;
                return false;
            }
        }

        internal string[] Violations { get; set; }
        internal double DesignSpeed { get; set; }

        internal CvxAlignmentPI(int piIndex)
        {
            initialize(piIndex);
        }

        /// <summary>
        /// NaN marks a value that has not been computed yet. The indexer passes these values
        /// unchanged to the ...OrNaNToString helpers, which receive NaN for anything a caller never
        /// set.
        /// </summary>
        private void initialize(int piIndex)
        {
            PI_Index = piIndex;
            GeometryPointType = CvxAlignmentPointType.None;
            Location = new Point2d(double.NaN, double.NaN);
            CenterPoint = new Point2d(double.NaN, double.NaN);
            FormattedExtendedStationString = string.Empty;
            FormattedPerpendicularStationString = string.Empty;
            Radius = double.NaN;
            RadiusIn = double.NaN;
            RadiusOut = double.NaN;
            LengthIn = double.NaN;
            LengthOut = double.NaN;
            StartDirection = double.NaN;
            EndDirection = double.NaN;
            DeltaAngle = double.NaN;
            PI_IncludedAngle = double.NaN;
            CurveLength = double.NaN;
            ChordLength = double.NaN;
            ExternalSecant = double.NaN;
            ExternalTangent = double.NaN;
            MidOrdinate = double.NaN;
            ExtendedStation = double.NaN;
            PerpendicularStation = double.NaN;
            Violations = new string[] { };
            DesignSpeed = double.NaN;
        }

        /// <summary>
        /// PI_Index is zero-based but shown one-based, so index 0 displays as "1". Both the number
        /// column and the tooltip title use this.
        /// </summary>
        private string piIndexToString()
        {
            return (PI_Index + 1).ToString();
        }

        /// <summary>
        /// The result has one entry per applied column id, in the order the style gives. For
        /// example, ids [0, 2, 11] yield the one-based number, the extended station string and the
        /// formatted Radius. Any id the indexer does not know becomes an empty cell.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] iArray = lStyle.AlignmentPiDataColumns.AppliedIndexes;
            string[] theArray = new string[iArray.Length];

            for (int i = 0; i < iArray.Length; i++)
            {
                theArray[i] = this[iArray[i], lStyle];
            }

            return theArray;
        }

        internal System.Windows.Forms.ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            // The same column collection supplies both the applied ids for ToArray and the
            // editable indexes, so the cells and the editable flags line up.
            DataColumnCollection dataCols = lStyle.AlignmentPiDataColumns;
            int[] editableIndexes = dataCols.GetParameterIndexes(isEditable);

            // Picks one of two image-list entries, depending on whether any violation is recorded.
            int imageIndex = IsViolated ? 151 : 148;

            // The localized format string is filled with the one-based PI number and the
            // point-type text.
            string toolTipTitle = string.Format(Localizer.GetString("EXUI_AlignmentPI_Violation_ToolTipTitle"),
                piIndexToString(), CvxStringConversions.ConvertAlignmentPointCodeToString(GeometryPointType, lStyle));

            return CvxListViewTools.CreateListViewItemForAlignmentDesignPI(ToArray(lStyle), pStyle, imageIndex,
                Violations, toolTipTitle, dataCols, editableIndexes);
        }

        /// <summary>
        /// Maps a column id to the text for that column. Ids outside 0–23 fall to the default case
        /// and return an empty string. Id 21 shows how many violations there are, not the
        /// violations themselves.
        /// </summary>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                switch (i)
                {
                    case 0: return piIndexToString();
                    case 1: return CvxStringConversions.ConvertAlignmentPointCodeToString(GeometryPointType, lStyle);
                    case 2: return FormattedExtendedStationString;
                    case 3: return CvxUtilities.DoubleValueOrNaNToString(Location.X, lStyle.StrWorldDisplayFormat);
                    case 4: return CvxUtilities.DoubleValueOrNaNToString(Location.Y, lStyle.StrWorldDisplayFormat);
                    case 5: return CvxUtilities.DoubleValueOrNaNToString(LengthIn, lStyle.StrWorldDisplayFormat);
                    case 6: return CvxUtilities.DoubleValueOrNaNToString(LengthOut, lStyle.StrWorldDisplayFormat);
                    case 7: return CvxUtilities.BearingValueOrNaNToString(StartDirection, lStyle);
                    case 8: return CvxUtilities.BearingValueOrNaNToString(EndDirection, lStyle);
                    case 9: return CvxUtilities.LocalRadiansValueOrNaNToString(DeltaAngle, lStyle);
                    case 10: return CvxUtilities.LocalRadiansValueOrNaNToString(PI_IncludedAngle, lStyle);
                    case 11: return CvxStringConversions.ConvertRadiusValueToString(Radius, lStyle);
                    case 12: return CvxStringConversions.ConvertRadiusValueToString(RadiusIn, lStyle);
                    case 13: return CvxStringConversions.ConvertRadiusValueToString(RadiusOut, lStyle);
                    case 14: return CvxUtilities.DoubleValueOrNaNToString(CurveLength, lStyle.StrWorldDisplayFormat);
                    case 15: return CvxUtilities.DoubleValueOrNaNToString(ChordLength, lStyle.StrWorldDisplayFormat);
                    case 16: return CvxUtilities.DoubleValueOrNaNToString(ExternalTangent, lStyle.StrWorldDisplayFormat);
                    case 17: return CvxUtilities.DoubleValueOrNaNToString(ExternalSecant, lStyle.StrWorldDisplayFormat);
                    case 18: return CvxUtilities.DoubleValueOrNaNToString(MidOrdinate, lStyle.StrWorldDisplayFormat);
                    case 19: return CvxUtilities.DoubleValueOrNaNToString(CenterPoint.X, lStyle.StrWorldDisplayFormat);
                    case 20: return CvxUtilities.DoubleValueOrNaNToString(CenterPoint.Y, lStyle.StrWorldDisplayFormat);
                    case 21: return Violations.Length.ToString();
                    case 22: return CvxUtilities.DoubleValueOrNaNToString(DesignSpeed, lStyle.StrWorldDisplayFormat);
                    case 23: return FormattedPerpendicularStationString;
                    default: return string.Empty;
                }
            }
        }
    }
}

/*
 * Holds one catchment flow segment's values so they can be displayed in a list view. These values
 * are type, surface type, length, slope, rainfall, roughness, section area, wetted perimeter,
 * velocity and travel time. FlowType drives the behaviour: the Is...Supported properties tell
 * which values apply to each TR-55 flow type, and a FlowType of -1 marks a read-only row. The
 * constructor fills every number with NaN. ToArray formats the values through the private indexer
 * in the order the layout style applies, and ToListViewItem adds per-column parameter indexes on
 * top of that array.
 */
using System;
using System.Windows.Forms;

using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A wrapper class encapsulating relevant data from a Catchment Flow Segment.
    /// This class may be used with UI tables and lists.
    /// It is designed to be efficient within sub-routines and requires caution when passed out of mid-level sub-routines.
    /// Because this class has no expensive objects, it will auto-garbage-collect when used locally.
    /// </summary>
    internal class CvxCatchmentFlowSegment : IDisposable
    {
        /// <summary>
        /// Only the flag is kept; unlike the other row classes, Dispose(bool) resets no properties
        /// here.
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

            disposed = true;
        }

        #region Properties
        internal int SegmentIndex { get; set; }
        internal int FlowType { get; set; }
        internal int SurfaceType { get; set; }
        internal double Length { get; set; }
        internal double Slope { get; set; }
        internal double Rainfall { get; set; }
        internal double ManningRoughness { get; set; }
        internal double SectionArea { get; set; }
        internal double WettedPerimeter { get; set; }
        internal double Velocity { get; set; }
        internal double TravelTime { get; set; }

        /// <summary>
        /// -1 is not one of the TR55FlowSegmentType values used here. Such a row is shown with the
        /// kinematic time-of-concentration text and is never editable.
        /// </summary>
        internal bool IsReadOnly => FlowType == -1;
        /// <summary>
        /// Each flag ties a value to the flow types it applies to. A SheetFlow segment supports
        /// roughness and rainfall, a Channel segment supports roughness, section area and wetted
        /// perimeter, and only ShallowFlow supports a surface type.
        /// </summary>
        internal bool IsManningsRoughnessSupported => FlowType == (int)TR55FlowSegmentType.SheetFlow || FlowType == (int)TR55FlowSegmentType.Channel;
        internal bool IsRainfallSupported => FlowType == (int)TR55FlowSegmentType.SheetFlow;
        internal bool IsWettedPerimeterSupported => FlowType == (int)TR55FlowSegmentType.Channel;
        internal bool IsSectionAreaSupported => FlowType == (int)TR55FlowSegmentType.Channel;
        internal bool IsSurfaceTypeSupported => FlowType == (int)TR55FlowSegmentType.ShallowFlow;
        /// <summary>
        /// Velocity also needs the caller to pass true for a calculated travel time; with false it
        /// is unsupported for every flow type.
        /// </summary>
        internal bool IsVelocitySupported(bool isTravelTimeCalculated) => isTravelTimeCalculated && (FlowType == (int)TR55FlowSegmentType.ShallowFlow || FlowType == (int)TR55FlowSegmentType.Channel);
        #endregion

        /// <summary>
        /// flowType is stored as an int so that -1 can be held next to the TR55 enum values.
        /// </summary>
        internal CvxCatchmentFlowSegment(int segmentIndex, int flowType)
        {
            initialize(segmentIndex, flowType);
        }

        private void initialize(int segmentIndex, int flowType)
        {
            SegmentIndex = segmentIndex;
            FlowType = flowType;
            // -1 stays until a surface type is set; indexer case 5 casts it to
            // ShallowFlowSurfaceType as it is.
            SurfaceType = -1; // Unknown at init
            // NaN marks values not read yet; every numeric field starts this way.
            Length = double.NaN;
            Slope = double.NaN;
            Rainfall = double.NaN;
            ManningRoughness = double.NaN;
            SectionArea = double.NaN;
            WettedPerimeter = double.NaN;
            Velocity = double.NaN;
            TravelTime = double.NaN;
        }

        /// <summary>
        /// Performs an alphanumeric comparison between two flow segments' particular property value.
        /// </summary>
        /// <param name="other">Another <see cref="CvxCatchmentFlowSegment"/> to use in the comparison.</param>
        /// <param name="columnIndex">Index of the column whose values are compared.</param>
        /// <returns>returns 0 if this string and strToCompare are equal, negative number if strB comes after strToCompare, 
        /// positive number if strB comes before strToCompare</returns>
        internal int CompareTo(CvxCatchmentFlowSegment other, int columnIndex, LayoutStyle lStyle)
        {
            // columnIndex counts positions in the applied columns returned by ToArray, not indexer
            // cases.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataColumnIndexes = lStyle.CatchmentFlowSegmentDataColumns.AppliedIndexes;
            string[] retString = new string[dataColumnIndexes.Length];

            for (int i = 0; i < dataColumnIndexes.Length; i++)
                retString[i] = this[dataColumnIndexes[i], lStyle];

            return retString;
        }

        internal ListViewItem ToListViewItem(LayoutStyle lStyle, PreferencesStyle pStyle, bool isEditableInUI)
        {
            // A read-only segment is never editable, whatever the UI allows.
            bool isEditable = !IsReadOnly && isEditableInUI;
            int[] indexes = lStyle.CatchmentFlowSegmentDataColumns.GetParameterIndexes(isEditable);
            // Only the first column whose ParameterIndex is 8 is changed; the break leaves the
            // loop after it.
            foreach (DataColumn DataColumn in lStyle.CatchmentFlowSegmentDataColumns.FilteredDataColumns)
            {
                if (DataColumn.ParameterIndex == 8)
                {
                    // The entry at that column's Index is overwritten with 8 when the row is
                    // read-only but the UI is editable, and with 0 otherwise. For example,
                    // FlowType -1 with isEditableInUI true gives 8 there, even though isEditable
                    // is false.
                    if (IsReadOnly && isEditableInUI)
                    {
                        indexes[DataColumn.Index] = 8;
                        break;
                    }
                    else
                    {
                        indexes[DataColumn.Index] = 0;
                        break;
                    }
                }
            }
            // SegmentIndex is passed to the list item builder along with the strings and indexes.
            ListViewItem retListViewItem = CvxListViewTools.CreateListViewItemForCatchmentFlowSegment(ToArray(lStyle), pStyle, lStyle.CatchmentFlowSegmentDataColumns, indexes, SegmentIndex);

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
                        // Shown one-based, so segment 0 displays as "1".
                        return (SegmentIndex + 1).ToString();
                    case 1:
                        // A read-only row has no TR-55 type to cast, so it reports the Kinematic
                        // time-of-concentration method instead.
                        if (IsReadOnly)
                            return CvxLocalize.CatchmentTimeOfConcentrationEnumToText(TimeOfConcentrationCalculationMethod.Kinematic);
                        else
                            return CvxLocalize.CatchmentFlowSegmentTypeEnumToText((TR55FlowSegmentType)FlowType);
                    case 2:
                        return CvxUtilities.DoubleValueOrNaNToString(Length, lStyle.StrWorldDisplayFormat);
                    case 3:
                        // Slope goes through the grade formatter, not the plain number format.
                        return CvxUtilities.ConvertGradeToFormattedString(Slope, lStyle);
                    case 4:
                        return CvxUtilities.DoubleValueOrNaNToString(Rainfall, lStyle.StrWorldDisplayFormat);
                    case 5:
                        return CvxLocalize.CatchmentFlowSurfaceTypeEnumToText((ShallowFlowSurfaceType)SurfaceType);
                    case 6:
                        return CvxUtilities.DoubleValueOrNaNToString(ManningRoughness, lStyle.StrWorldDisplayFormat);
                    case 7:
                        // Section area uses the area display format, while the lengths use the
                        // world format.
                        return CvxUtilities.DoubleValueOrNaNToString(SectionArea, lStyle.StrAreaDisplayFormat);
                    case 8:
                        return CvxUtilities.DoubleValueOrNaNToString(WettedPerimeter, lStyle.StrWorldDisplayFormat);
                    case 9:
                        return CvxUtilities.SpeedValueOrNaNToString(Velocity, lStyle);
                    case 10:
                        return CvxUtilities.DoubleValueOrNaNToString(TravelTime, lStyle.StrWorldDisplayFormat);
                    // Any index outside 0 to 10 gives an empty cell.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}

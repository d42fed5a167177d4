/*
 * Holds one corridor baseline or feature line for a list view. It keeps names, start and end
 * stations with their formatted strings, offsets, point count, style and baseline names, several
 * indexes, points, break positions and any violation messages. The constructor sets indexes to -1,
 * offsets to NaN and collections to empty, and callers fill in the rest. ToArray formats the row
 * through the private indexer in the layout style's applied order. ToListViewItem builds the item
 * from that array, gives baselines an icon, bold text and no indent, and indents feature lines one
 * level.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A wrapper class encapsulating relevant data from a CvxCorridor LINK or SET.
    /// This class may be used with UI tables and lists.
    /// It is designed to be efficient within sub-routines and requires caution when passed out of mid-level sub-routines.
    /// Because this class has no expensive objects, it will auto-garbage-collect when used locally.
    /// </summary>
    internal class CvxCorridorLine : IDisposable
    {
        /// <summary>
        /// Guards the reset in Dispose(bool) so it runs only once.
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
                // Replaces the arrays and lists with new empty ones, so code still holding this
                // object reads zero points, breaks and violations.
                Violations = new string[0];
                CorridorId = ObjectId.Null;
                Points = new List<Point3d>();
                LineBreaks = new List<int>();
            }

            disposed = true;
        }

        #region Properties
        internal string Name { get; set; }
        internal double StartStation { get; set; }
        internal string FormattedStartStationString { get; set; }
        internal double EndStation { get; set; }
        internal string FormattedEndStationString { get; set; }
        internal double StartOffset { get; set; }
        internal double EndOffset { get; set; }
        internal int PointCount { get; set; }
        internal string FeatureLineStyleName { get; set; }
        internal string BaselineName { get; set; }
        /// <summary>
        /// These indexes start at -1, meaning not assigned; ToListViewItem checks
        /// OffsetBaselineIndex against -1.
        /// </summary>
        internal int BaselineIndex { get; set; }
        internal int RegionIndex { get; set; }
        internal int OffsetBaselineIndex { get; set; }
        internal int UniqueFeatureLineIndex { get; set; }
        internal bool IsBaseline { get; set; }
        internal CvxCorridorSideOfBaseline BaselineSide { get; set; }
        internal bool IsReferenceObject { get; set; }
        internal string[] Violations { get; set; }
        internal ObjectId CorridorId { get; set; }
        internal List<Point3d> Points { get; set; }
        internal List<int> LineBreaks { get; set; }
        #endregion

        /// <summary>
        /// codeName becomes Name, and the corridor ObjectId is stored; no drawing data is read
        /// here.
        /// </summary>
        internal CvxCorridorLine(ObjectId oId, string codeName)
        {
            initialize(oId, codeName);
        }

        private void initialize(ObjectId oId, string codeName)
        {
            CorridorId = oId;
            IsReferenceObject = false;
            BaselineSide = CvxCorridorSideOfBaseline.OnBaselineOrUnknown;
            Name = codeName;
            FormattedStartStationString = string.Empty;
            FormattedEndStationString = string.Empty;
            FeatureLineStyleName = string.Empty;
            BaselineName = string.Empty;
            BaselineIndex = -1;
            RegionIndex = -1;
            OffsetBaselineIndex = -1;
            UniqueFeatureLineIndex = -1;
            // NaN offsets are passed as they are to the NaN-aware formatter in cases 4 and 5.
            StartOffset = double.NaN;
            EndOffset = double.NaN;
            Violations = new string[0];
            Points = new List<Point3d>();
            LineBreaks = new List<int>();
        }

        internal int CompareTo(CvxCorridorLine other, int columnIndex, LayoutStyle lStyle)
        {
            // Compares the formatted texts found at position columnIndex in each row's ToArray
            // result.
            return CvxUtilities.AlphanumericCompare(ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
        }

        internal string[] ToArray(LayoutStyle lStyle)
        {
            int[] dataColumnIndexes = lStyle.CorridorLineDataColumns.AppliedIndexes;
            string[] retString = new string[dataColumnIndexes.Length];

            for (int i = 0; i < dataColumnIndexes.Length; i++)
                retString[i] = this[dataColumnIndexes[i], lStyle];

            return retString;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataColumns = lStyle.CorridorLineDataColumns;
            int[] indexes = dataColumns.GetParameterIndexes(isEditable);
            // Violations and Name are passed to the list item builder along with the strings and
            // indexes.
            ListViewItem retListViewItem = CvxListViewTools.CreateListViewItemForCorridorFeatureLine(ToArray(lStyle), pStyle, true, Violations, Name, dataColumns, indexes);
            if (IsBaseline)
            {
                // Baselines get image 5, or image 6 when OffsetBaselineIndex is set; for example,
                // OffsetBaselineIndex 2 gives 6.
                retListViewItem.ImageIndex = OffsetBaselineIndex == -1 ? 5 : 6;
                CvxListViewTools.SetItemStyleToBoldFont(retListViewItem);
            }

            // Indent 1 for feature lines and 0 for baselines.
            retListViewItem.IndentCount = !IsBaseline ? 1 : 0;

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
                        return CvxUtilities.NameToStringWithEmptyReplacement(Name, lStyle.GenericLabelNoName);
                    case 1:
                        // Baselines leave the style column and the line break column blank.
                        // Feature lines show the style name, with lStyle.GenericLabelNoName given
                        // as its empty replacement.
                        if (!IsBaseline)
                            return CvxUtilities.NameToStringWithEmptyReplacement(FeatureLineStyleName, lStyle.GenericLabelNoName);
                        else
                            return string.Empty;
                    case 2:
                        return FormattedStartStationString;
                    case 3:
                        return FormattedEndStationString;
                    case 4:
                        return CvxUtilities.DoubleValueOrNaNToString(StartOffset, lStyle.StrWorldDisplayFormat);
                    case 5:
                        return CvxUtilities.DoubleValueOrNaNToString(EndOffset, lStyle.StrWorldDisplayFormat);
                    case 6:
                        return PointCount.ToString();
                    case 7:
                        if (!IsBaseline)
                            return LineBreaks.Count.ToString();
                        else
                            return string.Empty;
                    case 8:
                        return CvxUtilities.NameToStringWithEmptyReplacement(BaselineName, lStyle.GenericLabelNoName);

                    // Any index outside 0 to 8 gives an empty cell.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}

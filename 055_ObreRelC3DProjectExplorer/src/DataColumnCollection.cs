/*
 * Keeps the ordered list of column definitions for a list view layout and derives views from it:
 * arrays of each column's settings, and a filtered set of the checked columns sorted by their
 * Index. ToListViewItems and GetFromListViewItems carry the columns to and from an editing list
 * view. ToColumnHeaders uses AppliedIndexes to turn the filtered set back into positions in
 * DataColumns and build the visible headers. Each filtered property rebuilds its result on every
 * read, so it reflects the current column state. The Reset and Update methods merge in another
 * collection position by position, and the legacy overloads overwrite columns from parallel
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObreRel.C3D.ProjectExplorer
{
    [Serializable]
    public class DataColumnCollection : IEquatable<DataColumnCollection>
    {
        /// <summary>
        /// The serialized column list. A column's position here is what Tag values and
        /// AppliedIndexes refer to, while each column's Index gives the order used for display.
        /// </summary>
        public List<DataColumn> DataColumns { get; set; }
        internal string[] LabelNames
        {
            get { return DataColumns.Select(x => x.LabelName).ToArray(); }
        }

        internal int[] Indexes
        {
            get { return DataColumns.Select(x => x.Index).ToArray(); }
        }

        internal int[] ParameterIndexes
        {
            get { return DataColumns.Select(x => x.ParameterIndex).ToArray(); }
        }

        internal int Count
        {
            get { return DataColumns.Count; }
        }

        [XmlIgnore]
        internal List<DataColumn> FilteredDataColumns
        {
            // Holds only checked columns, sorted by Index. A new list is built on every read, so a
            // loop that reads it on each pass, as GetColumnGroupColumnIndexes does, rebuilds it
            // each time.
            get { return DataColumns.Where(x => x.IsChecked).OrderBy(y => y.Index).ToList(); }
        }

        internal string[] FilteredLabelNames
        {
            get { return FilteredDataColumns.Select(x => x.LabelName).ToArray(); }
        }

        internal string[] FilteredObjectNames
        {
            get { return FilteredDataColumns.Select(x => x.ObjectName).ToArray(); }
        }

        internal DataColumnGroupMode[] FilteredColumnGroupModes
        {
            get { return FilteredDataColumns.Select(x => x.GroupMode).ToArray(); }
        }

        internal bool HasGroupedHeaders
        {
            get { return FilteredColumnGroupModes.Contains(DataColumnGroupMode.StartNewHeaderGroup); }
        }

        internal bool HasCheckedColumns
        {
            get { return FilteredDataColumns.Count > 0; }
        }

        internal bool HasComparedColumns
        {
            get { return FilteredDisplayTypes.Any(a => a == DataColumnDisplayType.Compared); }
        }

        internal int[] FilteredIndexes
        {
            get { return FilteredDataColumns.Select(x => x.Index).ToArray(); }
        }

        internal bool HasTotalsRow
        {
            get { return FilteredTotalTypes.Contains(DataColumnTotalCellMode.EnableTotalCell); }
        }



        /// <summary>
        /// Gives, for each checked column in Index order, its position in DataColumns. Example:
        /// Index values [2, 0, 1], all checked, give FilteredIndexes [0, 1, 2] and AppliedIndexes
        /// [1, 2, 0]. If two columns share an Index, both map to the first of them.
        /// </summary>
        internal int[] AppliedIndexes
        {
            get
            {
                int[] filteredIndexes = FilteredIndexes;
                int[] appliedIndexes = new int[filteredIndexes.Length];

                for (int i = 0; i < filteredIndexes.Length; i++)
                    appliedIndexes[i] = FindColumnIndex(filteredIndexes[i]);

                return appliedIndexes;
            }
        }

        internal int[] FilteredParameterIndexes
        {
            get { return FilteredDataColumns.Select(x => x.ParameterIndex).ToArray(); }
        }

        internal HorizontalAlignment[] FilteredLabelAlignments
        {
            get { return FilteredDataColumns.Select(x => x.LabelAlignment).ToArray(); }
        }

        internal DataColumnDisplayType[] FilteredDisplayTypes
        {
            get { return FilteredDataColumns.Select(x => x.DisplayType).ToArray(); }
        }

        internal DataColumnValueType[] FilteredValueTypes
        {
            get { return FilteredDataColumns.Select(x => x.DataType).ToArray(); }
        }

        internal DataColumnTotalCellMode[] FilteredTotalTypes
        {
            get { return FilteredDataColumns.Select(x => x.TotalCellMode).ToArray(); }
        }

        internal DataColumnCollection()
        {
            initialize();
        }

        private void initialize()
        {
            DataColumns = [];
        }

        internal void Clear()
        {
            DataColumns.Clear();
        }

        internal void AddRange(DataColumn[] dataColumns)
        {
            foreach (DataColumn dataColumn in dataColumns)
                DataColumns.Add(dataColumn);
        }

        internal int FindColumnIndex(int index)
        {
            // Returns -1 when no column has that Index.
            return Array.IndexOf(Indexes, index);
        }

        /// <summary>
        /// Places each column's item at the slot named by its Index, so the array follows Index
        /// order, and passes the column's list position along as itemCounter. The Index values must
        /// run from 0 to Count-1 without repeats; otherwise a slot stays null or the write goes out
        /// of range.
        /// </summary>
        internal ListViewItem[] ToListViewItems(Color editableForeColor)
        {
            int[] indexes = Indexes;
            ListViewItem[] listViewItems = new ListViewItem[indexes.Length];
            int itemCounter = -1;

            foreach (int index in indexes)
            {
                itemCounter++;
                listViewItems[index] = DataColumns[itemCounter].ToListViewItem(editableForeColor, itemCounter);
            }

            return listViewItems;
        }

        internal ColumnHeader[] ToColumnHeaders(bool isEditable)
        {
            int[] appliedIndexes = AppliedIndexes;
            ColumnHeader[] columnHeaders = new ColumnHeader[appliedIndexes.Length];
            int itemCounter = -1;

            foreach (int displayIndex in appliedIndexes)
            {
                itemCounter++;
                // displayIndex is a list position taken from AppliedIndexes, so the headers come
                // out in Index order and cover only checked columns.
                columnHeaders[itemCounter] = DataColumns[displayIndex].ToColumnHeader(isEditable);
            }

            return columnHeaders;
        }

        internal void GetFromListViewItems(ListView.ListViewItemCollection lvItems)
        {
            foreach (ListViewItem item in lvItems)
            {
                // Tag must hold a boxed int that is a position in DataColumns; any other value
                // makes the cast throw.
                int i = (int)item.Tag;
                DataColumns[i].GetFromListViewItem(item);
            }
        }

        /// <summary>
        /// The result always has one entry per checked column, and only editable layouts get the
        /// real parameter indexes.
        /// </summary>
        internal int[] GetParameterIndexes(bool isEditable)
        {
            if (isEditable)
                return FilteredParameterIndexes;

            // Each parameter happens to be 0 if not editable
            return new int[FilteredParameterIndexes.Length];
        }

        internal bool UseItemStyleForSubItems(int[] parameterIndexes)
        {
            // True only when no entry is nonzero and no checked column is shown as Compared. An
            // empty array with no compared columns also gives true.
            return !parameterIndexes.Any(a => a != 0) && !HasComparedColumns;
        }

        /// <summary>
        /// Returns the Index values of the header group that starts at arrayIndex in the filtered
        /// list: the starting column plus each directly following AddToExistingHeaderGroup column.
        /// It returns an empty array when dataColumn is not that exact instance at that position,
        /// or when it does not start a group. Example: filtered modes [Start, Add, Add, Start] with
        /// Index 0 to 3 and arrayIndex 0 give [0, 1, 2].
        /// </summary>
        internal int[] GetColumnGroupColumnIndexes(DataColumn dataColumn, int arrayIndex)
        {
            List<int> columnIndexes = new();

            if (!ReferenceEquals(FilteredDataColumns[arrayIndex], dataColumn) || dataColumn.GroupMode != DataColumnGroupMode.StartNewHeaderGroup)
                return columnIndexes.ToArray();

            columnIndexes.Add(dataColumn.Index);

            for (int i = arrayIndex + 1; i < FilteredDataColumns.Count; i++)
            {
                // The group ends at the first column that does not join it, so an Add column that
                // comes after a break is not collected.
                if (FilteredDataColumns[i].GroupMode != DataColumnGroupMode.AddToExistingHeaderGroup)
                    break;

                columnIndexes.Add(FilteredDataColumns[i].Index);
            }

            return columnIndexes.ToArray();
        }

        public bool Equals(DataColumnCollection? other)
        {
            // Equal when both lists hold equal columns in the same order, using DataColumn's own
            // equality.
            if (!DataColumns.SequenceEqual(other.DataColumns))
                return false;

            return true;
        }

        /// <summary>
        /// Copies other's TotalCellMode, position by position, into each column whose value is
        /// still Unknown. Does nothing when this collection is longer than other, which keeps
        /// other.DataColumns[i] in range.
        /// </summary>
        public void ResetUninitializedTotalsRow(DataColumnCollection other)
        {
            if (DataColumns.Count > other.DataColumns.Count)
                return;

            for (int i = 0; i < DataColumns.Count; i++)
            {
                if (DataColumns[i].TotalCellMode == DataColumnTotalCellMode.Unknown)
                    DataColumns[i].TotalCellMode = other.DataColumns[i].TotalCellMode;
            }
        }

        /// <summary>
        /// Works like ResetUninitializedTotalsRow but fills null or empty ObjectName values, with
        /// the same length guard.
        /// </summary>
        public void ResetObjectName(DataColumnCollection other)
        {
            if (DataColumns.Count > other.DataColumns.Count)
                return;

            for (int i = 0; i < DataColumns.Count; i++)
            {
                if (string.IsNullOrEmpty(DataColumns[i].ObjectName))
                    DataColumns[i].ObjectName = other.DataColumns[i].ObjectName;
            }
        }

        /// <summary>
        /// Appends the columns that other has beyond this collection's count, so both end with the
        /// same count. Nothing happens when this collection is not shorter. Example: 3 columns here
        /// and 5 in other add other's fourth and fifth columns.
        /// </summary>
        public void UpdateDataColumnsCount(DataColumnCollection other, bool isChecked)
        {
            if (DataColumns.Count >= other.DataColumns.Count)
                return;

            // The added columns are the same instances that other holds, so unchecking them below
            // also unchecks them in other.
            DataColumn[] itemsToAdd = [.. other.DataColumns.Skip(DataColumns.Count)];

            if (!isChecked)
            {
                foreach (DataColumn item in itemsToAdd)
                    item.IsChecked = false;
            }

            DataColumns.AddRange(itemsToAdd);
        }

        /// <summary>
        /// Overwrites the first columnNames.Length columns from parallel arrays, one entry per
        /// column. When the check fails, nothing changes and no error is raised.
        /// </summary>
        internal void FromLegacyLayoutStyle(string[] columnNames, int[] columnIndexes, int[] columnParams,
            bool[] columnChecked, HorizontalAlignment[] columnAlignment)
        {
            if (!validateLegacyDataColumnArrays(columnNames, columnIndexes, columnParams, columnChecked,
                columnAlignment))
                return;

            for (int i = 0; i < columnNames.Length; i++)
            {
                DataColumns[i].LabelName = columnNames[i];
                DataColumns[i].Index = columnIndexes[i];
                DataColumns[i].ParameterIndex = columnParams[i];
                DataColumns[i].IsChecked = columnChecked[i];
                DataColumns[i].LabelAlignment = columnAlignment[i];
            }
        }

        internal void FromLegacyLayoutStyle(string[] columnNames, int[] columnIndexes, bool[] columnChecked,
            HorizontalAlignment[] columnAlignment)
        {
            // The zero array only makes the length check pass; this overload leaves ParameterIndex
            // unchanged.
            if (!validateLegacyDataColumnArrays(columnNames, columnIndexes, new int[columnIndexes.Length],
                columnChecked,
                columnAlignment))
                return;

            for (int i = 0; i < columnNames.Length; i++)
            {
                DataColumns[i].LabelName = columnNames[i];
                DataColumns[i].Index = columnIndexes[i];
                DataColumns[i].IsChecked = columnChecked[i];
                DataColumns[i].LabelAlignment = columnAlignment[i];
            }
        }

        /// <summary>
        /// Returns false when the five arrays differ in length or when the collection has fewer
        /// columns than columnNames, since the callers write DataColumns[i] for every i in the
        /// arrays.
        /// </summary>
        private bool validateLegacyDataColumnArrays(string[] columnNames, int[] columnIndexes, int[] columnParams,
            bool[] columnChecked, HorizontalAlignment[] columnAlignment)
        {
            bool result = true;
            if (columnNames.Length != columnIndexes.Length || columnIndexes.Length != columnParams.Length ||
                columnParams.Length != columnChecked.Length ||
                columnChecked.Length != columnAlignment.Length)
                result = false;
            if (Count < columnNames.Length)
                result = false;

            return result;
        }
    }
}

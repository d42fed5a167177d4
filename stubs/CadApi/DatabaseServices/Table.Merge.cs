// Stand-in for the host CAD program's API: merging a table's cells, and inserting rows that take the format of a row beside them.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Table
    {
        private readonly List<CellRange> merged = new List<CellRange>();

        /// <summary>Merges the range into one cell (ranges it overlaps are unmerged first).</summary>
        public void MergeCells(CellRange range)
        {
            merged.RemoveAll(m => m.TopRow <= range.BottomRow && range.TopRow <= m.BottomRow && m.LeftColumn <= range.RightColumn && range.LeftColumn <= m.RightColumn);
            merged.Add(range);
        }

        public void UnmergeCells(CellRange range) => merged.RemoveAll(m => m.TopRow == range.TopRow && m.LeftColumn == range.LeftColumn);

        internal CellRange MergeRangeOf(int row, int column) => merged.FirstOrDefault(m => m.Contains(row, column));

        /// <summary>Inserts rows at the index, each taking the height and format of the row at inheritFrom.</summary>
        public void InsertRowsAndInherit(int index, int inheritFrom, int numRows)
        {
            var source = rows[inheritFrom];
            InsertRows(index, source.Height, numRows);
            var template = rows[inheritFrom >= index ? inheritFrom + numRows : inheritFrom];
            for (int i = index; i < index + numRows; i++)
            {
                rows[i].Style = template.Style;
                rows[i].BackgroundColor = template.BackgroundColor;
                rows[i].ContentColor = template.ContentColor;
                rows[i].TextHeight = template.TextHeight;
                rows[i].TextStyleId = template.TextStyleId;
            }
            // Merged ranges below the insertion move down with their rows.
            for (int k = 0; k < merged.Count; k++)
            {
                var m = merged[k];
                if (m.TopRow >= index)
                    merged[k] = CellRange.Create(this, m.TopRow + numRows, m.LeftColumn, m.BottomRow + numRows, m.RightColumn);
            }
        }
    }
}

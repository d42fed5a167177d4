// Stand-in for the host CAD program's API: a table cell's content alignment and the merged range it belongs to.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Cell
    {
        /// <summary>The table and place of the cell, set by the table when it hands the cell out.</summary>
        internal Table Owner;
        internal int RowIndex;
        internal int ColumnIndex;

        public CellAlignment? Alignment { get; set; } = CellAlignment.TopLeft;

        /// <summary>True where the cell lies in a merged range of its table.</summary>
        public bool? IsMerged => Owner != null && Owner.MergeRangeOf(RowIndex, ColumnIndex) != null;

        /// <summary>The merged range holding the cell; the cell alone where it is not merged.</summary>
        public CellRange GetMergeRange()
            => Owner?.MergeRangeOf(RowIndex, ColumnIndex) ?? CellRange.Create(Owner, RowIndex, ColumnIndex, RowIndex, ColumnIndex);
    }
}

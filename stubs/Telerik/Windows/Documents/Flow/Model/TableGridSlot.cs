// Stand-in for Telerik's flow documents: one grid position of a table row, for the writers.
namespace Telerik.Windows.Documents.Flow.Model
{
    /// <summary>The cell that starts at a grid column, or the cell from a row above that still covers it.</summary>
    internal sealed class TableGridSlot
    {
        public TableCell Cell;
        public int Column;
        public bool IsContinuation;
    }
}

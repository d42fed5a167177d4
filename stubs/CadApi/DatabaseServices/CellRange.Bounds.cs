// Stand-in for the host CAD program's API: a rectangular range of table cells, by its first and last rows and columns.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed partial class CellRange
    {
        public int TopRow { get; private set; }

        public int LeftColumn { get; private set; }

        public int BottomRow { get; private set; } = -1;

        public int RightColumn { get; private set; } = -1;

        public static CellRange Create(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
            => new CellRange(table) { TopRow = topRow, LeftColumn = leftColumn, BottomRow = bottomRow, RightColumn = rightColumn };

        internal bool Contains(int row, int column) => row >= TopRow && row <= BottomRow && column >= LeftColumn && column <= RightColumn;
    }
}

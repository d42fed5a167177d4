// Stand-in for the host CAD program's API: the cells of a table, by row and column.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed partial class CellRange
    {
        private readonly Table table;

        internal CellRange(Table table)
        {
            this.table = table;
        }

        public Cell this[int row, int column] => table.CellAt(row, column);
    }
}

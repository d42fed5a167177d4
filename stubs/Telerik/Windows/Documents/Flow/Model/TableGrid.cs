// Stand-in for Telerik's flow documents: lays a table's cells onto its column grid, spans included.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Flow.Model
{
    internal static class TableGrid
    {
        /// <summary>For each row, the slots in column order; a spanning cell takes one slot and counts its span.</summary>
        public static List<List<TableGridSlot>> Build(Table table)
        {
            var result = new List<List<TableGridSlot>>();
            // grid column -> the cell covering it from above, and how many rows below it still covers
            var covering = new Dictionary<int, KeyValuePair<TableCell, int>>();
            foreach (TableRow row in table.Rows)
            {
                var slots = new List<TableGridSlot>();
                int column = 0;
                var cells = new Queue<TableCell>(row.Cells);
                while (cells.Count > 0 || covering.Keys.Any(k => k >= column))
                {
                    if (cells.Count == 0 && !covering.ContainsKey(column))
                    {
                        column = covering.Keys.Where(k => k >= column).Min();
                    }
                    if (covering.TryGetValue(column, out var cover))
                    {
                        slots.Add(new TableGridSlot { Cell = cover.Key, Column = column, IsContinuation = true });
                        if (cover.Value <= 1) covering.Remove(column);
                        else covering[column] = new KeyValuePair<TableCell, int>(cover.Key, cover.Value - 1);
                        column += cover.Key.ColumnSpan;
                        continue;
                    }
                    TableCell cell = cells.Dequeue();
                    slots.Add(new TableGridSlot { Cell = cell, Column = column });
                    if (cell.RowSpan > 1) covering[column] = new KeyValuePair<TableCell, int>(cell, cell.RowSpan - 1);
                    column += cell.ColumnSpan;
                }
                result.Add(slots);
            }
            return result;
        }

        /// <summary>The number of grid columns a row's slots reach.</summary>
        public static int Width(List<TableGridSlot> slots)
        {
            if (slots.Count == 0) return 0;
            TableGridSlot last = slots[slots.Count - 1];
            return last.Column + last.Cell.ColumnSpan;
        }
    }
}

using ClosedXML.Excel;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;

/// <summary>Sizes the columns of a report sheet to their text.</summary>
public static class WorksheetFormatter
{
    /// <summary>
    /// Sets each used column's width to its longest text in the first <paramref name="rowsToCheck"/>
    /// rows (plus a margin of two characters), kept between <paramref name="minWidth"/> and
    /// <paramref name="maxWidth"/>.
    /// </summary>
    public static void AdjustColumContents(IXLWorksheet worksheet, int rowsToCheck, int minWidth, int maxWidth)
    {
        var used = worksheet.RangeUsed();
        if (used == null)
            return;
        int lastRow = Math.Min(used.LastRow().RowNumber(), Math.Max(1, rowsToCheck));
        foreach (var column in worksheet.ColumnsUsed())
        {
            int longest = 0;
            for (int row = 1; row <= lastRow; row++)
                longest = Math.Max(longest, column.Cell(row).GetFormattedString().Length);
            column.Width = Math.Max(minWidth, Math.Min(maxWidth, longest + 2));
        }
    }
}

/*
 * Writes cell values directly into an OpenXML worksheet part and builds sheet-qualified absolute
 * range references. WriteText and WriteNumber both go through GetOrCreateSheetData, GetOrCreateRow
 * and GetOrCreateCell. As a result, a repeated write to the same row and column reuses the
 * existing cell element and overwrites its value. New rows and cells are appended after the
 * existing ones, so their document order follows the order of the calls.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Globalization;
using System.Linq;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    internal static class WorksheetHelpers
    {
        public static SheetData GetOrCreateSheetData(WorksheetPart wsPart)
        {
            var sheetData = wsPart.Worksheet.GetFirstChild<SheetData>();
            if (sheetData is not null) return sheetData;

            sheetData = new SheetData();

            var firstChild = wsPart.Worksheet.FirstChild;
            // LastOrDefault takes the latest of these schema-earlier elements, so the new
            // SheetData goes after all of them.
            var preceding = wsPart.Worksheet.ChildElements.LastOrDefault(e => e is SheetProperties || e is SheetDimension || e is SheetViews || e is SheetFormatProperties || e is Columns);
            // SheetData is placed after the elements the schema puts ahead of it, else first among the worksheet's children.
            if (preceding is not null) wsPart.Worksheet.InsertAfter(sheetData, preceding);
            else if (firstChild is not null) wsPart.Worksheet.InsertBefore(sheetData, firstChild);
            else wsPart.Worksheet.Append(sheetData);

            return sheetData;
        }

        public static void WriteText(WorksheetPart wsPart, int row, int col, string text)
        {
            var sheetData = GetOrCreateSheetData(wsPart);
            var r = GetOrCreateRow(sheetData, (uint)row);
            var cell = GetOrCreateCell(r, col);

            // The String data type stores the text as a literal cell value rather than as a
            // shared-string index. A null text is written as an empty value.
            cell.DataType = CellValues.String;
            cell.CellValue = new CellValue(text ?? "");
        }

        public static void WriteNumber(WorksheetPart wsPart, int row, int col, double value)
        {
            var sheetData = GetOrCreateSheetData(wsPart);
            var r = GetOrCreateRow(sheetData, (uint)row);
            var cell = GetOrCreateCell(r, col);

            // Clearing DataType makes the cell read as a number. The invariant culture keeps a dot
            // as the decimal separator in every locale, so 1.5 is written as "1.5" and never as
            // "1,5".
            cell.DataType = null;
            cell.CellValue = new CellValue(value.ToString(CultureInfo.InvariantCulture));
        }

        public static string EscapeSheetName(string sheetName)
        {
            // A quote inside a sheet name is doubled, so "Pond's" becomes "Pond''s", as required
            // inside a quoted sheet reference.
            return (sheetName ?? "").Replace("'", "''");
        }

        public static string CellRange(string sheetName, int col1, int row1, int col2, int row2)
        {
            var sheet = EscapeSheetName(sheetName);
            var a = ToA1(col1, row1);
            var b = ToA1(col2, row2);

            // For example, CellRange("Data", 1, 2, 4, 10) gives "'Data'!$A$2:$D$10". The name is
            // always quoted, even when it has no spaces.
            return $"'{sheet}'!${a}:${b}";
        }

        public static string ToA1(int col, int row)
        {
            // Only the row carries a $ here. CellRange adds the $ before the column, which makes
            // both ends fully absolute.
            return $"{ToColumnName(col)}${row}";
        }

        public static string ToColumnName(int col)
        {
            // Letters are built as bijective base 26. For 28, (27 % 26) = 1 gives 'B' and (28 - 1)
            // / 26 = 1; then modulo 0 gives 'A' and the dividend becomes 0, so the result is "AB".
            // A zero or negative column returns "".
            int dividend = col;
            string name = "";

            while (dividend > 0)
            {
                int modulo = (dividend - 1) % 26;
                char nameItem = Convert.ToChar(65 + modulo);
                name = String.Concat(nameItem, name);
                dividend = (dividend - modulo) / 26;
            }

            return name;
        }

        static Row GetOrCreateRow(SheetData sheetData, uint rowIndex)
        {
            // A linear search by RowIndex; rows that have no RowIndex are never matched.
            var row = sheetData.Elements<Row>().FirstOrDefault(x => x.RowIndex is not null && x.RowIndex.Value == rowIndex);
            if (row is not null) return row;

            row = new Row { RowIndex = rowIndex };
            sheetData.Append(row);

            return row;
        }

        static Cell GetOrCreateCell(Row row, int col)
        {
            // The lookup key is a plain A1 reference without $, for example "C5" for column 3 in
            // row 5. The row must have a RowIndex, which rows from GetOrCreateRow always have.
            var cellRef = $"{ToColumnName(col)}{row.RowIndex!.Value}";

            // Cells are matched by their reference only, so a cell stored without a CellReference
            // is never reused.
            var cell = row.Elements<Cell>().FirstOrDefault(c => c.CellReference?.Value == cellRef);
            if (cell is not null) return cell;

            cell = new Cell { CellReference = cellRef };
            row.Append(cell);

            return cell;
        }
    }

}

/*
 * Builds AutoCAD table entities from report content given as rows of strings, appends them to a
 * block table record inside the caller's transaction, and also lists or counts the Civil 3D
 * alignments of the active drawing. GenerateReportTableInAutoCAD runs the table build in a fixed
 * order: title cell, column insertion, header row, data rows (normal or transposed), grouped
 * headers, removal of hidden title and header rows, totals, column sizing and layout. Totals are
 * written as Sum field expressions whose 1-based row numbers are worked out from the show-title
 * and show-header flags, so they must match the rows left after the deletions. The caller's Y
 * position is moved below each finished table, and AddNotesRowToAutoCADTables can later add a
 * merged notes row to the last generated table and move that position again.
 */
using System.Runtime.InteropServices;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

using AcAp = Autodesk.AutoCAD.ApplicationServices;
using AcCo = Autodesk.AutoCAD.Colors;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AcEd = Autodesk.AutoCAD.EditorInput;
using AcGe = Autodesk.AutoCAD.Geometry;

using CDA = Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Returns ObjectId.Null without touching the drawing when pushDataToNextObject is set,
        /// when there are no rows, or when the first row has no cells after column filtering;
        /// otherwise returns the new table's id. eTablePosX is only read, while eTablePosY is moved
        /// below the new table so the next call places its table underneath.
        /// </summary>
        internal static AcDb.ObjectId GenerateReportTableInAutoCAD(bool doTranspose, AcDb.Transaction ts, AcDb.BlockTableRecord btr, AcDb.ObjectId tableStyleId,
            List<List<string>>? tableContent, TableStyle tableStyle, ref double eTablePosX, ref double eTablePosY, DataColumnCollection dataColumns,
            string titleCellText, bool pushDataToNextObject, List<AcDb.ObjectId> generatedTableIds, CvxUsingPreFilteredData isDataPreFiltered,
            LayoutStyle lStyle, List<string> inlineNotes)
        {
            AcDb.ObjectId resultId = AcDb.ObjectId.Null;

            // This check runs before column filtering, so an empty row list never reaches the
            // filter.
            if (pushDataToNextObject || tableContent.Count == 0)
                return resultId;

            // 2024-09-23
            if (isDataPreFiltered == CvxUsingPreFilteredData.No)
                tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);

            // If filtering removes every column, the first row is empty and no table is created.
            if (tableContent[0].Count == 0)
                return resultId;

            // The forced upper case rewrites each string in place in the row lists held by
            // tableContent.
            if (tableStyle.ForceUpperCase)
            {
                foreach (List<string> row in tableContent)
                    for (int ii = 0; ii < row.Count; ii++)
                        row[ii] = row[ii].SetCellTextCase(true);
            }

            HorizontalAlignment[] filteredAlignments = dataColumns.FilteredLabelAlignments;

            // The code relies on the new table already having row 0 and column 0, which become the
            // title row and the first column.
            AcDb.Table acTable = new();
            acTable.TableStyle = tableStyleId;
            acTable.Position = new AcGe.Point3d(eTablePosX, eTablePosY, 0);

            AcDb.Cell titleCell = acTable.Cells[0, 0];
            titleCell.TextString = titleCellText.SetCellTextCase(tableStyle.ForceUpperCaseTitleRow);
            titleCell.Alignment = setAcadTableCellTextAlignment(tableStyle.TitleRowAlignment, tableStyle.CellVerticalAlignment);
            acTable.Rows[0].Height = tableStyle.RowHeightTitleRow;

            // The table already has one column, so only the extra columns are inserted, all at
            // column 0.
            int columnCountForReportTable = CvxOutputTools.GetColumnCountForReportTable(doTranspose, tableContent, dataColumns, tableStyle.ShowHeaderRow);
            if (columnCountForReportTable > 1)
            {
                // A starting width of fifteen data font heights, for example 2.5 * 15 = 37.5. Any
                // column that later gets a measured width has this value replaced during column
                // sizing.
                double width = tableStyle.FontSizeDataRows * 15;
                acTable.InsertColumns(0, width, columnCountForReportTable - 1);
            }

            // At this point the table holds only the title row, so rowCount is the index the
            // header row receives. It is passed later as the header row index for grouped headers.
            int rowCount = acTable.Rows.Count;

            if (doTranspose == false)
            {
                // In the normal layout the header row is always inserted, even when it is hidden.
                // This keeps data row indexes fixed while the table is built, and the row is
                // deleted afterwards.
                acTable.InsertRows(rowCount, tableStyle.RowHeightHeaderRow, 1);

                int i = -1;
                foreach (DataColumn column in dataColumns.FilteredDataColumns)
                {
                    ++i;
                    string header = column.GetFormattedLabelName(tableStyle.ForceUpperCaseHeaderRow);
                    AcDb.Cell headerCell = acTable.Cells[rowCount, i];
                    headerCell.TextString = header.InsertNewLineCharacters(Environment.NewLine);
                    headerCell.Alignment = setAcadTableCellTextAlignment(column.LabelAlignment, tableStyle.CellVerticalAlignment);
                }
            }

            // Inline notes are used only when there is exactly one note per content row. Otherwise
            // every note is ignored.
            bool hasInlineNotes = (tableContent.Count == inlineNotes.Count);

            if (doTranspose)
                AddTransposedDataRowsToAcadTable(ts, tableContent, tableStyle, dataColumns, inlineNotes, filteredAlignments, acTable, hasInlineNotes, lStyle);

            else
                AddDataRowsToAcadTable(ts, tableContent, tableStyle, dataColumns, inlineNotes, filteredAlignments, acTable, hasInlineNotes);

            // Grouped headers must be added while the title and header rows still sit at indexes 0
            // and 1, because that method inserts at row 1 and reads the header row by index.
            if (!doTranspose)
                AddGroupedHeadersRowToAcadTable(tableStyle, dataColumns, acTable, rowCount);
            // When the header row is hidden the grouped header method does nothing, so row 1 here
            // is still the plain header row.
            if (!doTranspose)
                if (!tableStyle.ShowHeaderRow)
                    acTable.DeleteRows(1, 1);

            // The title row is removed after the header row. Removing it first would shift the
            // header to index 0 and make the previous step delete the wrong row.
            if (!tableStyle.ShowTitleRow)
                acTable.DeleteRows(0, 1);

            // Totals are added after the deletions because their Sum ranges use the final 1-based
            // row numbers, which depend on which rows remain.
            if (!doTranspose)
                addTotalsRowToAutoCADTable(ts, tableStyle, acTable, dataColumns, lStyle);

            adjustAcadTableColumnWidthsForContent(acTable, tableStyle);

            // Layout is regenerated after the widths are set so that the geometric extents read
            // below reflect the final size.
            acTable.GenerateLayout();

            btr.AppendEntity(acTable);
            ts.AddNewlyCreatedDBObject(acTable, true);
            resultId = acTable.ObjectId;

            // The gap below the table is one data row height. For example, with a bottom edge at Y
            // = 120 and a row height of 4, the next table starts at Y = 116.
            eTablePosY = acTable.GeometricExtents.MinPoint.Y - tableStyle.RowHeightDataRows;

            acTable.Dispose();

            return resultId;
        }

        /// <summary>
        /// In the transposed layout each original data column becomes a table row. Row i uses the
        /// value type, alignment and totals setting of filtered column i, and each original content
        /// row becomes a column. Notes go in one extra row with one note per column, and totals go
        /// in the last column.
        /// </summary>
        private static void AddTransposedDataRowsToAcadTable(AcDb.Transaction ts, List<List<string>> tableContent, TableStyle tableStyle, DataColumnCollection dataColumns,
            List<string> inlineNotes,
            HorizontalAlignment[] filteredAlignments, AcDb.Table acadTable, bool hasInlineNotes,
            LayoutStyle lStyle)
        {
            List<List<string>> transposedContent = CvxOutputTools.TransposeTable(tableContent);

            // The helper may add a leading column of header labels and a trailing column for
            // totals. The cell loop below relies on that order.
            CvxOutputTools.AddHeaderAndTotalsColumnsToTransposedTable(ref transposedContent, tableStyle.ShowHeaderRow, dataColumns);

            int rowIndex = acadTable.Rows.Count;

            acadTable.InsertRows(rowIndex, tableStyle.RowHeightDataRows, transposedContent.Count);

            for (int i = 0; i < transposedContent.Count; i++)
            {
                // Each new row is given the _Data cell style, and individual cells are restyled
                // below where needed.
                acadTable.Rows[rowIndex].Style = "_Data";

                List<string> rowContent = transposedContent[i];

                for (int j = 0; j < rowContent.Count; j++)
                {
                    // With the header row shown, column 0 holds the label of the original column.
                    // It is styled as a header and always left-aligned.
                    if (j == 0 && tableStyle.ShowHeaderRow)
                    {
                        string cellText = rowContent[j].SetCellTextCase(tableStyle.ForceUpperCaseHeaderRow);
                        AcDb.Cell cell = acadTable.Cells[rowIndex, j];
                        cell.Style = "_Header";
                        cell.TextString = cellText.InsertNewLineCharacters(Environment.NewLine);
                        cell.Alignment = setAcadTableCellTextAlignment(HorizontalAlignment.Left, tableStyle.CellVerticalAlignment);
                    }
                    else if (j == rowContent.Count - 1 && dataColumns.HasTotalsRow)
                    {
                        // The sum spans the data columns between the header column and the totals
                        // column. The start and end row are both the 1-based row number this same
                        // row will have once a hidden title row is deleted.
                        if (dataColumns.FilteredDataColumns[i].HasTotalValue)
                        {
                            // The sum starts after the header label column, if there is one, and
                            // ends just before the totals column. For example, with a header
                            // column and five cells in the row (j = 4), the sum covers columns 1
                            // to 3 by 0-based index.
                            int startColIndex = tableStyle.ShowHeaderRow == true ? 1 : 0;
                            int endColIndex = j - 1;
                            int targetRowIndex = tableStyle.ShowTitleRow ? rowIndex + 1 : rowIndex;
                            addTotalsCellToAutoCADTable(ts, tableStyle, acadTable, targetRowIndex, targetRowIndex, rowIndex, startColIndex,
                                endColIndex, j, dataColumns.FilteredDataColumns[i], lStyle);
                        }
                        else if (i == 0)
                        {
                            // A row whose column has no total gets the generic totals label in the
                            // totals column, but only when it is the first row. This labels the
                            // totals column once.
                            string cellText = lStyle.GenericLabelTotals.SetCellTextCase(tableStyle.ForceUpperCaseTotalsRow);
                            AcDb.Cell cell = acadTable.Cells[rowIndex, j];
                            cell.TextString = cellText.InsertNewLineCharacters(Environment.NewLine);
                            cell.Alignment = setAcadTableCellTextAlignment(HorizontalAlignment.Left, tableStyle.CellVerticalAlignment);
                        }
                    }
                    else
                        PopulateDataCell(rowContent[j], acadTable, rowIndex, j, dataColumns.FilteredValueTypes[i], filteredAlignments[i], tableStyle);
                }

                rowIndex++;
            }

            if (hasInlineNotes)
            {
                // A notes row is added only if at least one note has visible text. Otherwise the
                // row would be empty.
                if (inlineNotes.All(String.IsNullOrWhiteSpace) == false)
                {
                    // The row is inserted with the notes font size as its height, and that height
                    // is replaced by RowHeightNotes two lines later.
                    acadTable.InsertRows(rowIndex, tableStyle.FontSizeNotes, 1);
                    AcDb.Row notesRow = acadTable.Rows[rowIndex];
                    notesRow.TextHeight = tableStyle.FontSizeNotes;
                    notesRow.ContentColor = tableStyle.FgColorNotes.ToAcadColor();
                    notesRow.Height = tableStyle.RowHeightNotes;

                    if (tableStyle.ShowBackground)
                        notesRow.BackgroundColor = tableStyle.BgColorNotes.ToAcadColor();

                    AcDb.ObjectId textStyleId = CreateOrGetExistingAcadTextStyle(ts, tableStyle.PreferredNotesFont);
                    if (IsValidObjectId(textStyleId))
                        notesRow.TextStyleId = textStyleId;

                    int colIndex = 0;

                    // With a header label column, the first note moves to column 1. Each note then
                    // sits under the column of the object it belongs to.
                    if (tableStyle.ShowHeaderRow)
                    {
                        acadTable.Cells[rowIndex, colIndex].Style = "_Header";
                        colIndex++;
                    }

                    foreach (var note in inlineNotes)
                    {
                        AcDb.Cell cell = acadTable.Cells[rowIndex, colIndex];
                        string cleanNotes = note.SetCellTextCase(tableStyle.ForceUpperCaseNotes);
                        cell.TextString = cleanNotes.InsertNewLineCharacters(Environment.NewLine);
                        cell.Alignment = setAcadTableCellTextAlignment(tableStyle.NotesAlignment, tableStyle.CellVerticalAlignment);
                        colIndex++;
                    }
                }
            }

            // In the transposed layout totals form a column, so the totals font, colours and text
            // style are applied to the last column as a whole rather than to a row.
            if (dataColumns.HasTotalsRow)
            {
                AcDb.Column totalsColumn = acadTable.Columns.Last();
                totalsColumn.TextHeight = tableStyle.FontSizeTotalsRow;
                totalsColumn.ContentColor = tableStyle.FgColorTotalsRow.ToAcadColor();

                if (tableStyle.ShowBackground)
                    totalsColumn.BackgroundColor = tableStyle.BgColorTotalsRow.ToAcadColor();

                AcDb.ObjectId textStyleId = CreateOrGetExistingAcadTextStyle(ts, tableStyle.PreferredTotalsRowFont);
                if (IsValidObjectId(textStyleId))
                    totalsColumn.TextStyleId = textStyleId;
            }
        }

        /// <summary>
        /// Writes one table row per content row, starting after the rows that already exist. Each
        /// non-empty inline note gets its own row, merged across the table, directly below its data
        /// row.
        /// </summary>
        private static void AddDataRowsToAcadTable(AcDb.Transaction ts, List<List<string>> tableContent, TableStyle tableStyle, DataColumnCollection dataColumns,
            List<string> inlineNotes,
            HorizontalAlignment[] filteredAlignments, AcDb.Table acadTable, bool hasInlineNotes)
        {
            int rowIndex = acadTable.Rows.Count;

            // 2024-09-23
            int numberOfNotesRows = 0;
            // Non-empty notes are counted first so that all data and notes rows can be inserted in
            // one call. The fill loop below then only writes into existing rows.
            if (hasInlineNotes)
                foreach (string note in inlineNotes)
                    if (!String.IsNullOrEmpty(note))
                        numberOfNotesRows++;

            // For example, 3 content rows and 1 non-empty note insert 4 rows.
            acadTable.InsertRows(rowIndex, tableStyle.RowHeightDataRows, tableContent.Count + numberOfNotesRows);

            // The vertical gutter space above a table is larger if the first row is created as a Header than as Data
            if (rowIndex == 1)
                acadTable.Rows[rowIndex].Style = "_Data";

            // Cell k of every row uses filtered value type k and alignment k, so no row may have
            // more cells than there are filtered columns.
            for (int i = 0; i < tableContent.Count; i++)
            {
                int colIndex = -1;
                foreach (string cellData in tableContent[i])
                {
                    ++colIndex;
                    PopulateDataCell(cellData, acadTable, rowIndex, colIndex, dataColumns.FilteredValueTypes[colIndex], filteredAlignments[colIndex], tableStyle);
                }
                rowIndex++;
                if (hasInlineNotes)
                {
                    if (!String.IsNullOrEmpty(inlineNotes[i]))
                    {
                        // rowIndex already points past the data row, so the note fills the row
                        // directly below it, and the index is then moved past the note.
                        populateNotesRowInAutoCADTable(ts, inlineNotes[i], tableStyle, acadTable, rowIndex);
                        rowIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one cell. Verbatim string values are kept literally, and every other type passes
        /// through newline insertion first.
        /// </summary>
        private static void PopulateDataCell(string strText, AcDb.Table acadTable, int rowIndex, int colIndex, DataColumnValueType valueType,
            HorizontalAlignment filteredAlignment, TableStyle tStyle)
        {
            AcDb.Cell cell = acadTable.Cells[rowIndex, colIndex];

            if (valueType == DataColumnValueType.VertabimStringValue)
            {
                // Backslashes are doubled so that AutoCAD does not read them as text formatting
                // codes, for example C:\a becomes C:\\a. A leading = gets an apostrophe in front
                // so the text is not read as a formula, for example =A1 becomes '=A1.
                string cleanText = strText.Replace(@"\", @"\\");
                if (cleanText.Length > 0 && cleanText.Substring(0, 1) == "=")
                    cleanText = ("'" + cleanText);

                cell.TextString = cleanText;
            }
            else
                cell.TextString = strText.InsertNewLineCharacters(Environment.NewLine);

            cell.Alignment = setAcadTableCellTextAlignment(filteredAlignment, tStyle.CellVerticalAlignment);
        }

        /// <summary>
        /// Only runs with the header row shown and grouped headers present. It inserts a group row
        /// at index 1, which pushes the column headers to headerRowIndex + 1, and fills the group
        /// row with group captions.
        /// </summary>
        private static void AddGroupedHeadersRowToAcadTable(TableStyle tableStyle, DataColumnCollection dataColumns, AcDb.Table acadTable, int headerRowIndex)
        {
            if (dataColumns.HasGroupedHeaders && tableStyle.ShowHeaderRow)
            {
                int groupRowIndex = 1;
                // The new row copies its format from row 1, which is the header row before the
                // insertion.
                acadTable.InsertRowsAndInherit(groupRowIndex, groupRowIndex, 1);

                List<int> groupedHeaderColumnIndexes = new();

                int idx = -1;
                foreach (DataColumn column in dataColumns.FilteredDataColumns)
                {
                    ++idx;
                    // A non-empty result means this column starts a group. Its length is the
                    // number of columns the group caption spans to the right.
                    int[] groupedColumnsIndexes = dataColumns.GetColumnGroupColumnIndexes(column, idx);
                    if (groupedColumnsIndexes.Length > 0)
                    {
                        // For example, a group starting at column 2 with three members merges
                        // columns 2 to 4 in the group row.
                        acadTable.MergeCells(AcDb.CellRange.Create(acadTable, groupRowIndex, idx, groupRowIndex, idx + groupedColumnsIndexes.Length - 1));

                        string groupHeader = column.GetFormattedGroupName(tableStyle.ForceUpperCaseHeaderRow);
                        AcDb.Cell headerCell = acadTable.Cells[groupRowIndex, idx];
                        headerCell.TextString = groupHeader.InsertNewLineCharacters(Environment.NewLine);
                        headerCell.Alignment = setAcadTableCellTextAlignment(column.GroupAlignment, tableStyle.CellVerticalAlignment);
                    }

                    // The collected values are compared below with DataColumn.Index, not with the
                    // column's position in the filtered list.
                    groupedHeaderColumnIndexes.AddRange(groupedColumnsIndexes);
                }

                for (int i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
                {
                    // For a column outside every group, its header text is moved up into the group
                    // row and the two rows are merged vertically. The header then fills both rows.
                    if (!groupedHeaderColumnIndexes.Contains(dataColumns.FilteredDataColumns[i].Index))
                    {
                        // The text and alignment are copied only when the lower header cell has
                        // text. The merge is done in either case.
                        if (!String.IsNullOrEmpty(acadTable.Cells[(headerRowIndex + 1), i].TextString))
                        {
                            acadTable.Cells[headerRowIndex, i].TextString = acadTable.Cells[headerRowIndex + 1, i].TextString;
                            acadTable.Cells[headerRowIndex, i].Alignment = acadTable.Cells[headerRowIndex + 1, i].Alignment;
                        }

                        acadTable.MergeCells(AcDb.CellRange.Create(acadTable, headerRowIndex, i, headerRowIndex + 1, i));
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no table was generated or the item has no notes. Otherwise it opens
        /// only the most recently generated table for writing and adds the notes as a final row.
        /// </summary>
        internal static void AddNotesRowToAutoCADTables(AcDb.Transaction ts, CvxObjectSetItem cvxItem, TableStyle tableStyle,
            List<AcDb.ObjectId> tableIds, ref double eTablePosY)
        {
            if (tableIds.Count == 0 || String.IsNullOrEmpty(cvxItem.Notes))
                return;

            AcDb.ObjectId tableId = tableIds[tableIds.Count - 1];

            using (AcDb.Table acadTable = ts.GetObject(tableId, AcDb.OpenMode.ForWrite) as AcDb.Table)
            {
                int rowCount = acadTable.Rows.Count;
                acadTable.InsertRows(rowCount, tableStyle.RowHeightNotes, 1);
                populateNotesRowInAutoCADTable(ts, cvxItem.Notes, tableStyle, acadTable, rowCount);

                acadTable.GenerateLayout();
                // The gap below the table is twice the data font size, for example 2.5 * 2 = 5
                // drawing units.
                double gutter = tableStyle.FontSizeDataRows * 2;
                eTablePosY = acadTable.GeometricExtents.MinPoint.Y - gutter;
            }
        }

        /// <summary>
        /// The row is merged across all columns first, so cell 0 holds the whole note. The notes
        /// font size, colours, row height and text style are then applied to the entire row.
        /// </summary>
        private static void populateNotesRowInAutoCADTable(AcDb.Transaction ts, string notes, TableStyle tableStyle, AcDb.Table acadTable, int rowIndex)
        {
            acadTable.MergeCells(AcDb.CellRange.Create(acadTable, rowIndex, 0, rowIndex, acadTable.Columns.Count - 1));

            AcDb.Row notesRow = acadTable.Rows[rowIndex];
            notesRow.TextHeight = tableStyle.FontSizeNotes;
            notesRow.ContentColor = tableStyle.FgColorNotes.ToAcadColor();
            notesRow.Height = tableStyle.RowHeightNotes;

            if (tableStyle.ShowBackground)
                notesRow.BackgroundColor = tableStyle.BgColorNotes.ToAcadColor();

            // The text style is applied only when the helper returns a valid id. Otherwise the row
            // keeps the style it inherited.
            AcDb.ObjectId textStyleId = CreateOrGetExistingAcadTextStyle(ts, tableStyle.PreferredNotesFont);

            if (IsValidObjectId(textStyleId))
                notesRow.TextStyleId = textStyleId;

            AcDb.Cell cell = acadTable.Cells[rowIndex, 0];
            string cleanNotes = notes.SetCellTextCase(tableStyle.ForceUpperCaseNotes);
            cell.TextString = cleanNotes.InsertNewLineCharacters(Environment.NewLine);
            cell.Alignment = setAcadTableCellTextAlignment(tableStyle.NotesAlignment, tableStyle.CellVerticalAlignment);
        }

        /// <summary>
        /// Appends a totals row after the last existing row. Each column with a total gets a Sum
        /// field over all rows below the title and header rows, and runs of columns without totals
        /// are merged into single cells.
        /// </summary>
        private static void addTotalsRowToAutoCADTable(AcDb.Transaction ts, TableStyle tableStyle, AcDb.Table acadTable, DataColumnCollection dataColumns,
            LayoutStyle lStyle)
        {
            // startRowIndex is the 1-based row number of the first data row. For example, title
            // and header shown without groups gives 1 + 1 + 1 = 3, which is the row at index 2.
            int startRowIndex = 1;
            if (tableStyle.ShowTitleRow)
                startRowIndex++;
            if (tableStyle.ShowHeaderRow)
            {
                startRowIndex++;
                if (dataColumns.HasGroupedHeaders)
                    startRowIndex++;
            }

            int rowIndex = acadTable.Rows.Count;

            // Returns when totals are off or when no data row exists. For example, with title and
            // header shown, Rows.Count = 2 is less than 3.
            if (!dataColumns.HasTotalsRow || rowIndex < startRowIndex)
                return;

            // The new row's index equals the old row count, which is also the 1-based number of
            // the last row above it. That is why rowIndex serves as the end row of each Sum.
            acadTable.InsertRows(rowIndex, tableStyle.RowHeightTotalsRow, 1);
            AcDb.Row totalsRow = acadTable.Rows[rowIndex];
            totalsRow.TextHeight = tableStyle.FontSizeTotalsRow;
            totalsRow.ContentColor = tableStyle.FgColorTotalsRow.ToAcadColor();

            if (tableStyle.ShowBackground)
                totalsRow.BackgroundColor = tableStyle.BgColorTotalsRow.ToAcadColor();

            AcDb.ObjectId textStyleId = CreateOrGetExistingAcadTextStyle(ts, tableStyle.PreferredTotalsRowFont);

            if (IsValidObjectId(textStyleId))
                totalsRow.TextStyleId = textStyleId;

            // Each sum covers one column, and any notes rows lying between the data rows fall
            // inside the range.
            for (int i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
                addTotalsCellToAutoCADTable(ts, tableStyle, acadTable, startRowIndex, rowIndex, rowIndex, i, i, i, dataColumns.FilteredDataColumns[i], lStyle);

            // Merge Totals cells that don't have a total value into a single cell
            for (int i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
            {
                if (!dataColumns.FilteredDataColumns[i].HasTotalValue)
                {
                    int j = i;
                    for (; j < dataColumns.FilteredDataColumns.Count; j++)
                        if (dataColumns.FilteredDataColumns[j].HasTotalValue)
                            break;
                    // The scan stops at the next column that has a total, or at the end of the
                    // row. For example, columns 0 and 1 without totals and column 2 with one
                    // merges columns 0 to 1. Setting i = j then skips column 2, which has a total
                    // anyway.
                    acadTable.MergeCells(AcDb.CellRange.Create(acadTable, rowIndex, i, rowIndex, j - 1));

                    i = j;
                }
            }

            // The totals label goes in column 0 only when that column has no total of its own, so
            // it never hides a sum.
            if (!dataColumns.FilteredDataColumns[0].HasTotalValue)
            {
                string cleanText = lStyle.GenericLabelTotals.SetCellTextCase(tableStyle.ForceUpperCaseTotalsRow);
                AcDb.Cell cell = acadTable.Cells[rowIndex, 0];
                cell.TextString = cleanText.InsertNewLineCharacters(Environment.NewLine);
                cell.Alignment = setAcadTableCellTextAlignment(HorizontalAlignment.Left, tableStyle.CellVerticalAlignment);
            }
        }

        /// <summary>
        /// Columns without a total are left empty. Otherwise the cell receives an AutoCAD field
        /// whose Sum runs from the start column and start row to the end column and end row,
        /// formatted with the column's decimal places. The column indexes are 0-based and converted
        /// to 1-based for the column name lookup, while the row indexes are passed through as
        /// given.
        /// </summary>
        private static void addTotalsCellToAutoCADTable(AcDb.Transaction ts, TableStyle tableStyle, AcDb.Table acadTable, int startRowIndex, int endRowIndex,
            int targetRowIndex, int startColumnIndex, int endColumnIndex, int targetColumnIndex, DataColumn dataColumn, LayoutStyle lStyle)
        {
            if (!dataColumn.HasTotalValue)
                return;

            string startColumnName = CvxUtilities.GetTableColumnNameByIndex((startColumnIndex + 1));
            string endColumnName = CvxUtilities.GetTableColumnNameByIndex((endColumnIndex + 1));
            string sumStr = String.Format(@"%<\AcExpr (Sum({0}{2}: {1}{3})) \f ""%lu2%pr{4}"">%", startColumnName, endColumnName, startRowIndex, endRowIndex, dataColumn.GetDecimalPlaces(lStyle));

            AcDb.Cell totalsCell = acadTable.Cells[targetRowIndex, targetColumnIndex];
            totalsCell.TextString = sumStr;
            totalsCell.Alignment = setAcadTableCellTextAlignment(dataColumn.LabelAlignment, tableStyle.CellVerticalAlignment);
        }

        /// <summary>
        /// Each column gets the largest width required by any row. Columns in which no cell
        /// produced a width keep their current width, so a width may become smaller than the
        /// starting value.
        /// </summary>
        private static void adjustAcadTableColumnWidthsForContent(AcDb.Table acadTable, TableStyle tableStyle)
        {
            double[] cellWidthsArray = new double[acadTable.Columns.Count];

            for (int i = 0; i < acadTable.Rows.Count; i++)
                getRequiredColumnWidths(acadTable, tableStyle, i, ref cellWidthsArray);

            for (int i = 0; i < cellWidthsArray.Length; i++)
            {
                if (cellWidthsArray[i] > 0)
                    acadTable.Columns[i].Width = cellWidthsArray[i];
            }
        }

        /// <summary>
        /// Widens entries of cellWidthsArray only. Each character is counted as the larger of the
        /// data and header font sizes, which overestimates narrow text but keeps every line inside
        /// the cell.
        /// </summary>
        private static void getRequiredColumnWidths(AcDb.Table acadTable, TableStyle tableStyle, int rowIndex, ref double[] cellWidthsArray)
        {
            double charSize = Math.Max(tableStyle.FontSizeDataRows, tableStyle.FontSizeHeaderRow);

            for (int i = 0; i < acadTable.Columns.Count; i++)
            {
                AcDb.Cell cell = acadTable.Cells[rowIndex, i];

                // Skip Start/End merged cells
                if (cell.IsMerged.Value)
                {
                    // Cells merged across more than one column are skipped because their text
                    // spans several columns. Cells merged only vertically are still measured.
                    AcDb.CellRange cellRange = cell.GetMergeRange();
                    if (cellRange.LeftColumn != cellRange.RightColumn)
                        continue;
                }

                // Exit if there's no cell content
                var cellText = cell.TextString;
                if (String.IsNullOrEmpty(cellText))
                    continue;


                // Get length of longest line in the cell
                int longestCellLineLength = cellText.Split([Environment.NewLine], StringSplitOptions.None).Select(str => str.Trim()).ToArray()
                    .OrderByDescending(s => s.Length).First().Length;

                // Exit if the longest line is empty
                if (longestCellLineLength == 0)
                    continue;

                // For example, a longest line of 10 characters at charSize 2.5 with a horizontal
                // margin of 1 needs 25 + 2 + 1.25 = 28.25.
                double reqWidth = longestCellLineLength * charSize
                    + tableStyle.CellMarginHorizontal * 2
                    + charSize / 2; // One character more for length padding on the right side

                if (reqWidth > cellWidthsArray[i])
                    cellWidthsArray[i] = reqWidth;
            }
        }

        // From cell style value to CellAlignment
        private static AcDb.CellAlignment setAcadTableCellTextAlignment(HorizontalAlignment horizAlignment, VerticalAlignment verticalAlignment)
        {
            AcDb.CellAlignment cellAlignment;
            if (verticalAlignment == VerticalAlignment.Top)
            {
                cellAlignment = horizAlignment switch
                {
                    HorizontalAlignment.Right => AcDb.CellAlignment.TopRight,
                    HorizontalAlignment.Center => AcDb.CellAlignment.TopCenter,
                    _ => AcDb.CellAlignment.TopLeft,
                };
            }
            else if (verticalAlignment == VerticalAlignment.Bottom)
            {
                cellAlignment = horizAlignment switch
                {
                    HorizontalAlignment.Left => AcDb.CellAlignment.BottomLeft,
                    HorizontalAlignment.Center => AcDb.CellAlignment.BottomCenter,
                    HorizontalAlignment.Right => AcDb.CellAlignment.BottomRight,
                    _ => AcDb.CellAlignment.BottomLeft,
                };
            }
            else
            {
                cellAlignment = horizAlignment switch
                {
                    HorizontalAlignment.Right => AcDb.CellAlignment.MiddleRight,
                    HorizontalAlignment.Center => AcDb.CellAlignment.MiddleCenter,
                    _ => AcDb.CellAlignment.MiddleLeft,
                };
            }
            return cellAlignment;
        }



        #region GetAlignmentDictionary
        // 2024-06-24
        internal static Dictionary<AcDb.ObjectId, string> GetAlignmentDictionary(AcDb.Transaction ts, bool addNullId)
        {
            Dictionary<AcDb.ObjectId, string> alignmentsDictionary = new();

            if (addNullId)
                alignmentsDictionary.Add(AcDb.ObjectId.Null, CvxStringConversions.strNone);

            Autodesk.Civil.ApplicationServices.CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            if (civilDocument is null)
                return alignmentsDictionary;

            using (AcDb.ObjectIdCollection alignmentIds = civilDocument.GetAlignmentIds())
            {
                foreach (AcDb.ObjectId alignmentId in alignmentIds)
                {
                    // Invalid ids, ids already in the dictionary and objects that do not open as
                    // alignments are skipped. Duplicates therefore never make Add throw.
                    if (!IsValidObjectId(alignmentId))
                        continue;

                    if (alignmentsDictionary.ContainsKey(alignmentId))
                        continue;

                    using CDA.Alignment? alignment = ts.GetObject(alignmentId, AcDb.OpenMode.ForRead) as CDA.Alignment;

                    if (alignment != null)
                        alignmentsDictionary.Add(alignmentId, alignment.Name);
                }
            }

            return alignmentsDictionary;
        }
        #endregion GetAlignmentDictionary

        // 2024-11-03
        internal static int GetAlignmentsCount(AcDb.Transaction ts, Autodesk.Civil.ApplicationServices.CivilDocument civilDocument)
        {
            int alClCount = 0;

            using (AcDb.ObjectIdCollection alignmentIds = civilDocument.GetAlignmentIds())
            {
                foreach (AcDb.ObjectId alignmentId in alignmentIds)
                {
                    if (!IsValidObjectId(alignmentId))
                        continue;

                    alClCount++;
                }
            }

            return alClCount;
        }
    }
}

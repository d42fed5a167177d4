/*
 * Writes the spreadsheet form of a report through a Telerik streaming workbook exporter: one
 * worksheet per object table and its sub-object tables for alignments and profiles, plus optional
 * report header and footer sheets. Each sheet builder creates a worksheet with a unique, sanitized
 * name and sets column widths before any row is written. It then writes rows strictly in order,
 * passing a running rowIndex (starting at -1 and incremented before each row), a column span and a
 * list of merge ranges {firstRow, firstCol, lastRow, lastCol} by ref through the helpers. The
 * collected merges go to mergeWorksheetCells after the last row, just before the worksheet
 * exporter is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.Documents.SpreadsheetStreaming;

using cuDb = Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Writes one worksheet: the object table first, then every sub-object table, then a notes
        /// block and a blank row. Sub-object tables are stacked one after another below the object
        /// table on the same sheet, all sharing one rowIndex and one merge list. The sub-object
        /// type selects which column set from lStyle describes the sub-object tables.
        /// </summary>
        private static void generateSpreadsheetBodyForAlignmentsAndProfiles(string worksheetName, List<List<string>> objectTableContent, List<List<List<string>>> subObjectTableContent, CvxObjectSetItem cvxItem, int objIndex, IWorkbookExporter workbook, string titleCellText, ReportStyle reportStyle, LayoutStyle lStyle, cuDb.AlignmentType alignmentType)
        {
            // The worksheet exporter is disposed at the end of the using block, so every row and
            // the cell merges must be written inside it.
            using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, worksheetName, reportStyle.ForceUpperCase, lStyle)))
            {
                int colSpan = 0;
                // Starts at -1 because each helper increments rowIndex before it creates a row, so
                // the first row written is row 0.
                int rowIndex = -1;
                var mergedCellsList = new List<int[]>();
                // Defines 50 columns, each 20 characters wide, before any row exporter exists,
                // since the streaming exporter writes column definitions ahead of row data.
                setColumnWidthsInSpreadsheet(worksheet, 50, 20);
                // The object table is transposed when the item's layout is UseDataRows. It is
                // passed as not pre-filtered, so the helper applies column filtering for
                // AlignmentDataColumns itself. This call also sets colSpan, which the notes rows
                // rely on later.
                formatSpreadsheetFromStringArrayList(cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows, reportStyle, objectTableContent, lStyle.AlignmentDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.No, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                // Each case below differs only in the column collection passed to the helper;
                // every sub-object table is treated as already filtered and is never transposed.
                var objType = (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType;
                switch (objType)
                {
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:
                        {
                            // Each sub-object table gets its own title row, header rows and spacer
                            // row. colSpan is overwritten by every non-empty table, so the value
                            // used for notes comes from the last table that had rows.
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.AlignmentEntityDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:
                        {
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.AlignmentPiDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:
                        {
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.ProfileEntityDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:
                        {
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.ProfilePviDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:
                        {
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.SuperelevationStationDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:
                        {
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.CantCurveDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:
                        {
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, lStyle.PropertySetDataColumns, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                    // Station samples share the default branch, so any sub-object type not listed
                    // above is also written with the station column set.
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:
                    default:
                        {
                            // The station column set depends on the alignment type, so it is
                            // looked up once before the loop instead of being a fixed layout
                            // property.
                            DataColumnCollection thisStationDataColumnSet = lStyle.GetAlignmentStationDataColumns(alignmentType);
                            foreach (List<List<string>> subObjectTable in subObjectTableContent)
                            {
                                formatSpreadsheetFromStringArrayList(false, reportStyle, subObjectTable, thisStationDataColumnSet, reportStyle.TableHeaderRowIsShown, worksheet, false, CvxUsingPreFilteredData.Yes, ref rowIndex, ref mergedCellsList, ref colSpan, titleCellText, lStyle);
                            }
                            break;
                        }
                }
                // Notes are merged across colSpan + 1 columns, taken from the last table that had
                // rows. If every table was empty, colSpan stays 0 and each notes row covers only
                // column 0.
                addNotesRowToSpreadsheet(cvxItem, reportStyle, lStyle, worksheet, colSpan, ref rowIndex, ref mergedCellsList);
                addBlankWorksheetRow(worksheet, ref rowIndex);
                // Merges are applied only after all rows exist, because the row exporters write
                // rows in sequence and cannot be revisited.
                mergeWorksheetCells(worksheet, mergedCellsList);
            }
        }
        /// <summary>
        /// Writes a separate report-header worksheet as a two-column key/value table. Nothing is
        /// created when the style hides the header, so no empty sheet is added to the workbook.
        /// </summary>
        private static void generateSpreadsheetHeader(ReportStyle reportStyle, string objectSetName, int thisRevision, string myReportOutputFileAndPath, IWorkbookExporter workbook, LayoutStyle lStyle, List<int[]> objectSetsOutputHistory)
        {
            if (!reportStyle.ShowReportHeader) return;
            // The sheet name is a localized label, sanitized and made unique against sheets
            // already in the workbook.
            using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, Localizer.GetString("EXCEL_Worksheet_Title_Report_Header"), reportStyle.ForceUpperCase, lStyle)))
            {
                int colSpan = 0;
                int rowIndex = -1;
                var mergedCellsList = new List<int[]>();
                // Two columns, 60 characters wide, for the label and value columns of the header
                // fields.
                setColumnWidthsInSpreadsheet(worksheet, 2, 60);
                if (reportStyle.ShowReportHeader)
                {
                    // Produces the header rows from the configured header fields, the output path,
                    // the object set name, the revision and the output history.
                    var contentList = FormatReportHeaderOrFooterContent(reportStyle.ReportHeaderFields, myReportOutputFileAndPath, objectSetName, thisRevision, objectSetsOutputHistory);
                    var dataColumns = new DataColumnCollection();
                    // Both columns are left-aligned string columns with empty labels; header rows
                    // are turned off in the call below, so these labels never appear.
                    dataColumns.AddRange(new DataColumn[] {
                        new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty),
                        new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty)
                    });
                    // Not transposed, no header rows, marked as having a header column, and not
                    // pre-filtered, so column filtering still runs on the two columns. The empty
                    // title text is passed to the title-row helper.
                    formatSpreadsheetFromStringArrayList(false, reportStyle, contentList, dataColumns, false, worksheet, true, CvxUsingPreFilteredData.No, ref rowIndex, ref mergedCellsList, ref colSpan, string.Empty, lStyle);
                }
                addBlankWorksheetRow(worksheet, ref rowIndex);
                mergeWorksheetCells(worksheet, mergedCellsList);
            }
        }
        /// <summary>
        /// Same layout as the report header sheet, but filled from the footer fields. Nothing is
        /// created when the footer is hidden.
        /// </summary>
        private static void generateSpreadsheetFooter(LayoutStyle layoutStyle, ReportStyle reportStyle, string objectSetName, int thisRevision, string myReportOutputFileAndPath, IWorkbookExporter workbook, List<int[]> objectSetsOutputHistory)
        {
            if (!reportStyle.ShowReportFooter) return;
            using (IWorksheetExporter worksheet = workbook.CreateWorksheetExporter(generateUniqueSanitizedWorkSheetName(workbook, Localizer.GetString("EXCEL_Worksheet_Title_Report_Footer"), reportStyle.ForceUpperCase, layoutStyle)))
            {
                int colSpan = 0;
                int rowIndex = -1;
                var mergedCellsList = new List<int[]>();
                // Two 60-character columns for the footer's label/value pairs.
                setColumnWidthsInSpreadsheet(worksheet, 2, 60);
                if (reportStyle.ShowReportFooter)
                {
                    // Footer content is built by the same formatter as the header, so both sheets
                    // accept the same field kinds.
                    var contentList = FormatReportHeaderOrFooterContent(reportStyle.ReportFooterFields, myReportOutputFileAndPath, objectSetName, thisRevision, objectSetsOutputHistory);
                    var dataColumns = new DataColumnCollection();
                    dataColumns.AddRange(new DataColumn[] {
                        new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty),
                        new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty)
                    });
                    // Written with the same two-column, untransposed, header-less layout as the
                    // report header.
                    formatSpreadsheetFromStringArrayList(false, reportStyle, contentList, dataColumns, false, worksheet, true, CvxUsingPreFilteredData.No, ref rowIndex, ref mergedCellsList, ref colSpan, string.Empty, layoutStyle);
                }
                addBlankWorksheetRow(worksheet, ref rowIndex);
                mergeWorksheetCells(worksheet, mergedCellsList);
            }
        }
        /// <summary>
        /// Writes the item's notes as one row per line, each merged horizontally from column 0 to
        /// colSpan. For example, with colSpan 4 and two note lines starting at rowIndex 10, the
        /// merges are {10,0,10,4} and {11,0,11,4}. Returns without writing when the notes are null
        /// or empty.
        /// </summary>
        private static void addNotesRowToSpreadsheet(CvxObjectSetItem cvxItem, ReportStyle reportStyle, LayoutStyle lStyle, IWorksheetExporter worksheet, int colSpan, ref int rowIndex, ref List<int[]> mergedCellsList)
        {
            if (string.IsNullOrEmpty(cvxItem.Notes)) return;
            // Casing is applied before splitting, so every line follows the notes-row upper-case
            // setting.
            string[] notesLines = CvxUtilities.SplitStringByNewLineCharacter(CvxUtilities.SetCellTextCase(cvxItem.Notes, reportStyle.ForceUpperCaseNotesRow));
            // The border is thin when table borders are shown and None otherwise, but its color is
            // always taken from the table border color.
            SpreadBorder cellBorder = new SpreadBorder(reportStyle.TableBorderIsShown ? SpreadBorderStyle.Thin : SpreadBorderStyle.None, new SpreadThemableColor(new SpreadColor(reportStyle.TableBorderColor.R, reportStyle.TableBorderColor.G, reportStyle.TableBorderColor.B)));
            SpreadVerticalAlignment cellVertAlign = setTelerikSpreadsheetCellVerticalAlignment(reportStyle.CellVerticalAlignment);
            // The font, colors and fill are built once and reused for every note line.
            SpreadThemableFontFamily notesFont = new SpreadThemableFontFamily(reportStyle.PreferredNotesFont);
            SpreadThemableColor textColor = new SpreadThemableColor(new SpreadColor(reportStyle.TableFgColorNotesRow.R, reportStyle.TableFgColorNotesRow.G, reportStyle.TableFgColorNotesRow.B));
            ISpreadFill cellFill = SpreadPatternFill.CreateSolidFill(new SpreadColor(reportStyle.TableBgColorNotesRow.R, reportStyle.TableBgColorNotesRow.G, reportStyle.TableBgColorNotesRow.B));
            foreach (string s in notesLines)
            {
                // Incremented before the row is created, so rowIndex always points at the row just
                // written, matching the merge entry added below.
                rowIndex++;
                using (IRowExporter row = worksheet.CreateRowExporter())
                {
                    writeTableCellToSpreadsheet(row, lStyle, s, reportStyle.NotesRowAlignment, reportStyle.TableNotesRowIsBold, textColor, cellFill, notesFont, cellBorder, cellVertAlign, reportStyle, colSpan, true, reportStyle.FontSizeNotesRow, DataColumnValueType.StringValue);
                }
                // The merge range is recorded per line instead of per block, so each line stays
                // its own merged row.
                mergedCellsList.Add(new[] { rowIndex, 0, rowIndex, colSpan });
            }
        }
        /// <summary>
        /// Each CreateColumnExporter call moves on to the next column, so the loop defines columns
        /// 0 through columnCount - 1 with the same width; r only counts iterations.
        /// </summary>
        private static void setColumnWidthsInSpreadsheet(IWorksheetExporter worksheet, int columnCount, int columnnWidthInChars)
        {
            for (int r = 0; r < columnCount; r++)
            {
                using (IColumnExporter colExporter = worksheet.CreateColumnExporter())
                {
                    colExporter.SetWidthInCharacters(columnnWidthInChars);
                }
            }
        }
        /// <summary>
        /// Builds a worksheet name in several steps: it applies case, truncates, falls back to the
        /// no-name label, replaces forbidden characters and then adds " (n)" until the name is
        /// unused in this workbook. Case is applied first, so the length limit counts the final
        /// text.
        /// </summary>
        private static string generateUniqueSanitizedWorkSheetName(IWorkbookExporter workbook, string baseName, bool forceUpperCase, LayoutStyle lStyle)
        {
            // Sanitize the worksheet name:

            string uniqueName = CvxUtilities.SetCellTextCase(baseName, forceUpperCase);

            // Excel requires that sheet names be 31 characters (bytes) or fewer.  Overflow is truncated.
            if (uniqueName.Length > 24) uniqueName = uniqueName.Substring(0, 24);

            // Excel does not allow empty sheet names
            if (string.IsNullOrEmpty(uniqueName)) uniqueName = lStyle.GenericLabelNoName;

            // Make invalid worksheet name characters safe:
            //    The following are not allowed for worksheet names:
            //       \/?*[]:  (universally non-allowed characters, regardless of Excel version)
            uniqueName = uniqueName.Replace('\\', '_');
            // Each forbidden character is replaced one for one with an underscore, so the length
            // set by the earlier truncation does not change.
            uniqueName = uniqueName.Replace('/', '_');
            uniqueName = uniqueName.Replace('?', '_');
            uniqueName = uniqueName.Replace('*', '_');
            uniqueName = uniqueName.Replace('[', '_');
            uniqueName = uniqueName.Replace(']', '_');
            uniqueName = uniqueName.Replace(':', '_');

            // Gather a list of the world sheet names that are already used:
            List<string> existingSheetNames = new List<string>();
            // Only sheets already created in this workbook are checked, so uniqueness is relative
            // to the order in which sheets are generated.
            SheetInfo[] existingWorksheets = workbook.GetSheetInfos().ToArray();
            if (existingWorksheets.Length > 0)
            {
                foreach (SheetInfo worksheet in existingWorksheets)
                {
                    existingSheetNames.Add(worksheet.Name);
                }
            }
            // Excel requires that worksheet names be unique, so force uniqueness:
            int i = 1;
            string worksheetNameCandidate = uniqueName;
            // Truncating to 24 leaves room for the suffix: 24 + " (" + up to four digits + ")" is
            // at most 31 characters. Example: if "Alignments" and "Alignments (1)" exist, the loop
            // yields "Alignments (2)". If the name is still empty, the empty-string test forces a
            // suffix, and TrimStart turns " (1)" into "(1)".
            while (existingSheetNames.Contains(worksheetNameCandidate) || string.IsNullOrEmpty(worksheetNameCandidate))
            {
                // force generation of a new name:
                worksheetNameCandidate = (uniqueName + " (" + i.ToString() + ")").TrimStart(' ');
                // The counter grows until no match is found. Candidates are compared with
                // List.Contains, which uses exact, case-sensitive string equality.
                i++;
            }
            uniqueName = worksheetNameCandidate;

            return uniqueName;
        }
        /// <summary>
        /// Writes one table block: a title row, optional header rows, the data (normal or
        /// transposed) and a blank spacer row. runningColSpanValue is set to the zero-based index
        /// of the table's last column. When worksheet is null, only the column span is computed and
        /// nothing is written.
        /// </summary>
        private static void formatSpreadsheetFromStringArrayList(bool doTranspose, ReportStyle reportStyle, List<List<string>> tableContent, DataColumnCollection dataColumns, bool showHeaderRows, IWorksheetExporter worksheet, bool hasHeaderColumn, CvxUsingPreFilteredData isDataPreFiltered, ref int rowIndex, ref List<int[]> mergedCellsList, ref int runningColSpanValue, string titleCellText, LayoutStyle lStyle)
        {
            // An empty table returns before runningColSpanValue is touched, so the caller keeps
            // the span of the previous table.
            if (tableContent.Count == 0) return;
            // Data that is not pre-filtered is reduced here to the visible columns. The count is
            // then checked again because filtering can leave an empty table.
            if (isDataPreFiltered == CvxUsingPreFilteredData.No) tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);
            if (tableContent.Count == 0) return;
            HorizontalAlignment[] filteredCellAlignments = dataColumns.FilteredLabelAlignments;
            // For example, a table with 6 output columns gives runningColSpanValue 5, the last
            // column that title and notes rows are merged to.
            runningColSpanValue = GetColumnCountForReportTable(doTranspose, tableContent, dataColumns, showHeaderRows) - 1;
            if (worksheet != null)
            {
                // One border and one vertical alignment are built here and shared by the title,
                // header and data cells of this block.
                SpreadBorder cellBorder = new SpreadBorder(reportStyle.TableBorderIsShown ? SpreadBorderStyle.Thin : SpreadBorderStyle.None, new SpreadThemableColor(new SpreadColor(reportStyle.TableBorderColor.R, reportStyle.TableBorderColor.G, reportStyle.TableBorderColor.B)));
                SpreadVerticalAlignment cellVertAlign = setTelerikSpreadsheetCellVerticalAlignment(reportStyle.CellVerticalAlignment);

                // Set title row:
                addTitleRowToSpreadsheet(worksheet, dataColumns, reportStyle, lStyle, cellBorder, cellVertAlign, titleCellText, hasHeaderColumn, ref rowIndex, ref mergedCellsList, runningColSpanValue);

                // Create and apply header row

                if (showHeaderRows)
                {
                    // Header rows are written only for untransposed tables; transposed tables
                    // place their labels in the first column of each transposed row.
                    if (!doTranspose)
                    {
                        SpreadThemableFontFamily headerRowFont = new SpreadThemableFontFamily(reportStyle.PreferredHeaderFont);
                        SpreadThemableColor headerRowColor = new SpreadThemableColor(new SpreadColor(reportStyle.TableFgColorHeaderRow.R, reportStyle.TableFgColorHeaderRow.G, reportStyle.TableFgColorHeaderRow.B));
                        ISpreadFill headerRowBgColor = SpreadPatternFill.CreateSolidFill(new SpreadColor(reportStyle.TableBgColorHeaderRow.R, reportStyle.TableBgColorHeaderRow.G, reportStyle.TableBgColorHeaderRow.B));

                        // Holds DataColumn indexes already covered by a written group cell, so the
                        // later members of that group are skipped in the first header row.
                        List<int> headerColsUsed = new List<int>();
                        if (dataColumns.HasGroupedHeaders)
                        {
                            using (IRowExporter headerRow = worksheet.CreateRowExporter())
                            {
                                // With grouped headers this extra row comes before the label row,
                                // so the block has two header rows.
                                rowIndex++;
                                var columnIndex = -1;
                                foreach (DataColumn dColumn in dataColumns.FilteredDataColumns)
                                {
                                    // columnIndex advances for every filtered column, including
                                    // skipped group members, so merge ranges stay aligned with
                                    // sheet column positions.
                                    columnIndex++;
                                    if (!(headerColsUsed.Contains(dColumn.Index)))
                                    {
                                        // A non-empty result means the column belongs to a group;
                                        // its length is the number of columns the group cell
                                        // covers.
                                        int[] thisGroupColumnIndexes = dataColumns.GetColumnGroupColumnIndexes(dColumn, columnIndex);
                                        if (thisGroupColumnIndexes.Length > 0)
                                        {
                                            string headerCellText = dColumn.GetFormattedGroupName(reportStyle.ForceUpperCaseHeaderRows);
                                            // The span argument is the group width minus one. For
                                            // example, a group of 3 columns starting at
                                            // columnIndex 2 is merged as {row,2,row,4}.
                                            writeTableCellToSpreadsheet(headerRow, lStyle, headerCellText, dColumn.GroupAlignment, reportStyle.TableHeaderRowIsBold, headerRowColor, headerRowBgColor, headerRowFont, cellBorder, cellVertAlign, reportStyle, thisGroupColumnIndexes.Length - 1, true, reportStyle.FontHeaderSize, DataColumnValueType.StringValue);
                                            headerColsUsed.AddRange(thisGroupColumnIndexes);

                                            // merge cells in X direction
                                            mergedCellsList.Add(new[] { rowIndex, columnIndex, rowIndex, columnIndex + thisGroupColumnIndexes.Length - 1 });
                                        }
                                        else
                                        {
                                            // the next header row will generate the column header text.  Next, we need to merge the cells in the Y direction.
                                            string headerCellText = dColumn.GetFormattedLabelName(reportStyle.ForceUpperCaseHeaderRows);
                                            // Ungrouped columns get their own label here and are
                                            // merged down into the label row below, so the label
                                            // fills both header rows.
                                            writeTableCellToSpreadsheet(headerRow, lStyle, headerCellText, dColumn.LabelAlignment, reportStyle.TableHeaderRowIsBold, headerRowColor, headerRowBgColor, headerRowFont, cellBorder, cellVertAlign, reportStyle, 0, true, reportStyle.FontHeaderSize, DataColumnValueType.StringValue);

                                            // merge cells in Y direction
                                            mergedCellsList.Add(new[] { rowIndex, columnIndex, rowIndex + 1, columnIndex });
                                        }
                                    }
                                }
                            }
                        }
                        // The label row always writes one cell per filtered column, including
                        // under groups and under the vertical merges made above.
                        using (IRowExporter headerRow = worksheet.CreateRowExporter())
                        {
                            rowIndex++;
                            foreach (DataColumn dColumn in dataColumns.FilteredDataColumns)
                            {
                                string headerCellText = dColumn.GetFormattedLabelName(reportStyle.ForceUpperCaseHeaderRows);
                                writeTableCellToSpreadsheet(headerRow, lStyle, headerCellText, dColumn.LabelAlignment, reportStyle.TableHeaderRowIsBold, headerRowColor, headerRowBgColor, headerRowFont, cellBorder, cellVertAlign, reportStyle, 0, true, reportStyle.FontHeaderSize, DataColumnValueType.StringValue);
                            }
                        }
                    }
                }

                // Add table content:
                if (doTranspose)
                {
                    // Transposed output does not record merges, so only the title row's merges are
                    // added for this block.
                    AddXlsxTransposedDataContent(reportStyle, tableContent, dataColumns, worksheet, showHeaderRows, ref rowIndex, lStyle, filteredCellAlignments, cellBorder);
                }
                else
                {
                    // Normal output also receives the merge list and the header-column flag, which
                    // the transposed path does not take.
                    AddXlsxDataContent(reportStyle, tableContent, dataColumns, worksheet, hasHeaderColumn, ref rowIndex, ref mergedCellsList, lStyle, filteredCellAlignments, cellBorder);
                }

                // Create a blank spacer row after table contents:
                addBlankWorksheetRow(worksheet, ref rowIndex);
            }
        }
        /// <summary>
        /// Writes a table with rows and columns swapped: each original column becomes a sheet row,
        /// so rowCount indexes FilteredDataColumns and the cell alignments. When header rows are
        /// on, position 0 of each row is the column label. When the columns have a totals row, the
        /// last position is a totals cell.
        /// </summary>
        private static void AddXlsxTransposedDataContent(ReportStyle rStyle, List<List<string>> tableContent, DataColumnCollection dataColumns, IWorksheetExporter worksheet, bool showHeaderRows, ref int rowIndex, LayoutStyle lStyle, System.Windows.Forms.HorizontalAlignment[] filteredCellAlignments, SpreadBorder cellBorder)
        {
            SpreadVerticalAlignment cellVertAlign = setTelerikSpreadsheetCellVerticalAlignment(rStyle.CellVerticalAlignment);
            SpreadThemableFontFamily defaultFont = new SpreadThemableFontFamily(rStyle.PreferredFont);
            // The "odd" colors are used when rowIndex is even, because rowIndex is zero-based. For
            // example, rowIndex 4 is the fifth sheet row and gets odd-row colors.
            SpreadThemableColor cellColor = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorOddRows.R, rStyle.TableFgColorOddRows.G, rStyle.TableFgColorOddRows.B));
            SpreadThemableColor cellColorEvenRows = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorEvenRows.R, rStyle.TableFgColorEvenRows.G, rStyle.TableFgColorEvenRows.B));
            SpreadColor cellBgColor = new SpreadColor(rStyle.TableBgColorOddRows.R, rStyle.TableBgColorOddRows.G, rStyle.TableBgColorOddRows.B);
            SpreadColor cellBgColorEvenRows = new SpreadColor(rStyle.TableBgColorEvenRows.R, rStyle.TableBgColorEvenRows.G, rStyle.TableBgColorEvenRows.B);
            ISpreadFill cellBgColorColorOddRows = SpreadPatternFill.CreateSolidFill(cellBgColor);
            ISpreadFill cellBgColorEvenRowsColor = SpreadPatternFill.CreateSolidFill(cellBgColorEvenRows);

            SpreadThemableFontFamily headerRowFont = new SpreadThemableFontFamily(rStyle.PreferredHeaderFont);
            SpreadThemableColor headerRowColor = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorHeaderRow.R, rStyle.TableFgColorHeaderRow.G, rStyle.TableFgColorHeaderRow.B));
            ISpreadFill headerRowBgColor = SpreadPatternFill.CreateSolidFill(new SpreadColor(rStyle.TableBgColorHeaderRow.R, rStyle.TableBgColorHeaderRow.G, rStyle.TableBgColorHeaderRow.B));

            SpreadThemableFontFamily totalsRowFont = new SpreadThemableFontFamily(rStyle.PreferredTotalsRowFont);
            SpreadThemableColor totalsRowColor = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorTotalsRow.R, rStyle.TableFgColorTotalsRow.G, rStyle.TableFgColorTotalsRow.B));
            ISpreadFill totalsRowBgColor = SpreadPatternFill.CreateSolidFill(new SpreadColor(rStyle.TableBgColorTotalsRow.R, rStyle.TableBgColorTotalsRow.G, rStyle.TableBgColorTotalsRow.B));

            // The table is transposed first, then the label and totals columns are added around
            // it, so data values sit between those two positions.
            List<List<string>> transposedTable = TransposeTable(tableContent);
            AddHeaderAndTotalsColumnsToTransposedTable(ref transposedTable, showHeaderRows, dataColumns);

            for (int rowCount = 0; rowCount < transposedTable.Count; rowCount++)
            {
                List<string> thisTransposedRowContent = transposedTable[rowCount];
                using (IRowExporter row = worksheet.CreateRowExporter())
                {
                    rowIndex++;
                    for (int colCount = 0; colCount < thisTransposedRowContent.Count; colCount++)
                    {
                        // The label cell is always left-aligned and uses the header-row case, font
                        // and colors, whatever the column's own alignment is.
                        if (colCount == 0 && showHeaderRows)
                        {
                            string forceCase = CvxUtilities.SetCellTextCase(thisTransposedRowContent[colCount], rStyle.ForceUpperCaseHeaderRows);
                            writeTableCellToSpreadsheet(row, lStyle, forceCase, System.Windows.Forms.HorizontalAlignment.Left, rStyle.TableHeaderRowIsBold, headerRowColor, headerRowBgColor, headerRowFont, cellBorder, cellVertAlign, rStyle, 0, true, rStyle.FontHeaderSize, DataColumnValueType.StringValue);
                        }
                        else if (colCount == thisTransposedRowContent.Count - 1 && dataColumns.HasTotalsRow)
                        {
                            // startRow and endRow are positions within this transposed row. For
                            // example, with header rows shown and 5 records, the data occupies
                            // positions 1 through 5.
                            int startRow;
                            if (showHeaderRows == true) { startRow = 1; }
                            else { startRow = 0; }
                            int endRow = startRow + tableContent.Count - 1;
                            // The totals cell is driven by the column for this transposed row,
                            // with its range spanning the data positions computed above.
                            addTotalsCellToSpreadsheet(true, row, rStyle, lStyle, dataColumns.FilteredDataColumns[rowCount], startRow, endRow, rowIndex, totalsRowColor, totalsRowBgColor, totalsRowFont, cellBorder, cellVertAlign);
                        }
                        else
                        {
                            string forceCase = CvxUtilities.SetCellTextCase(thisTransposedRowContent[colCount], rStyle.ForceUpperCase);
                            // Data cells use the column's alignment and value type. Their color
                            // alternates by sheet row, so all values of one original column share
                            // a color.
                            writeTableCellToSpreadsheet(row, lStyle, forceCase, filteredCellAlignments[rowCount], rStyle.TableDataRowsAreBold, ((rowIndex % 2) == 0 ? cellColor : cellColorEvenRows), ((rowIndex % 2) == 0 ? cellBgColorColorOddRows : cellBgColorEvenRowsColor), defaultFont, cellBorder, cellVertAlign, rStyle, 0, false, rStyle.FontSize, dataColumns.FilteredDataColumns[rowCount].DataType);
                        }
                    }
                }
            }
        }
    }
}

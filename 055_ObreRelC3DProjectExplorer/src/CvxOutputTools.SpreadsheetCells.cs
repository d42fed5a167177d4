/*
 * Writes report tables into a streamed spreadsheet and writes report data to an XML file. The
 * spreadsheet helpers share a row counter and a list of merge ranges, both passed by reference.
 * Each row writer opens one row exporter, advances the counter, and writes its cells through
 * writeTableCellToSpreadsheet or writeFormulaCellToSpreadsheet, both of which format cells through
 * setCellFormatForSpreadsheet. The title and totals rows add ranges to the merge list, and
 * mergeWorksheetCells applies them as a separate step. The XML side builds the whole document in
 * memory, and its block writers emit header, footer, object, sub-object and notes elements through
 * CvxXmlTools.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Telerik.Documents.SpreadsheetStreaming;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Writes one spreadsheet row for each entry of tableContent, then a totals row when the
        /// columns ask for one. rowIndex is advanced once per row, so on return it holds the index
        /// of the last row written. Each row may have no more cells than filteredCellAlignments and
        /// FilteredDataColumns have entries, because both are read at the same column index.
        /// </summary>
        private static void AddXlsxDataContent(ReportStyle rStyle, List<List<string>> tableContent, DataColumnCollection dataColumns, IWorksheetExporter worksheet, bool thisDataIncludesHeaderColumn, ref int rowIndex, ref List<int[]> mergedCellsList, LayoutStyle lStyle, HorizontalAlignment[] filteredCellAlignments, SpreadBorder cellBorder)
        {
            // Gives the one-based sheet row number of the first data row, which the SUM formulas
            // in the totals row need. If rowIndex is 3, the next row created has zero-based index
            // 4, which is sheet row 5, so numTableRows is 5.
            var numTableRows = rowIndex + 2;
            var cellValign = setTelerikSpreadsheetCellVerticalAlignment(rStyle.CellVerticalAlignment);

            // Fonts, colours and fills are built once here and then shared by every cell in the
            // loop, not rebuilt for each cell.
            var cellFont = new SpreadThemableFontFamily(rStyle.PreferredFont);
            var fgColorEvenRow = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorEvenRows.R,
                rStyle.TableFgColorEvenRows.G, rStyle.TableFgColorEvenRows.B));
            var fgColorOddRow = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorOddRows.R,
                rStyle.TableFgColorOddRows.G, rStyle.TableFgColorOddRows.B));

            var bgColorOddRow = new SpreadColor(rStyle.TableBgColorOddRows.R, rStyle.TableBgColorOddRows.G,
                rStyle.TableBgColorOddRows.B);
            var bgColorEvenRow = new SpreadColor(rStyle.TableBgColorEvenRows.R, rStyle.TableBgColorEvenRows.G,
                rStyle.TableBgColorEvenRows.B);
            ISpreadFill bgFillOddRow = SpreadPatternFill.CreateSolidFill(bgColorOddRow);
            ISpreadFill bgFillEvenRow = SpreadPatternFill.CreateSolidFill(bgColorEvenRow);

            var headerRowFont = new SpreadThemableFontFamily(rStyle.PreferredHeaderFont);
            var headerRowFgColor = new SpreadThemableColor(new SpreadColor(rStyle.TableFgColorHeaderRow.R,
                rStyle.TableFgColorHeaderRow.G, rStyle.TableFgColorHeaderRow.B));
            ISpreadFill headerRowBgFill =
                SpreadPatternFill.CreateSolidFill(new SpreadColor(rStyle.TableBgColorHeaderRow.R,
                    rStyle.TableBgColorHeaderRow.G, rStyle.TableBgColorHeaderRow.B));

            foreach (var rowContent in tableContent)
            {
                using (var row = worksheet.CreateRowExporter())
                {
                    // The counter goes up before the cells are written, so the striping choice
                    // below and the later merge ranges both see the index of the current row.
                    rowIndex = rowIndex + 1;

                    for (var colIndex = 0; colIndex < rowContent.Count; colIndex++)
                    {
                        // When the data has a header column, the first cell of each row takes
                        // header styling, header upper-casing and multi-line support, and it is
                        // always written as text whatever the column's data type.
                        if (colIndex == 0 & thisDataIncludesHeaderColumn)
                        {
                            var cellText = CvxUtilities.SetCellTextCase(rowContent[colIndex], rStyle.ForceUpperCaseHeaderRows);
                            writeTableCellToSpreadsheet(row, lStyle, cellText, filteredCellAlignments[colIndex],
                                rStyle.TableHeaderRowIsBold, headerRowFgColor, headerRowBgFill, headerRowFont,
                                cellBorder, cellValign, rStyle, 0, true, rStyle.FontHeaderSize, DataColumnValueType.StringValue);
                        }
                        else
                        {
                            var cellText = CvxUtilities.SetCellTextCase(rowContent[colIndex], rStyle.ForceUpperCase);
                            // Striping follows the zero-based row index. An even index takes the
                            // odd-row colours, so with one-based numbering the rows styled as odd
                            // are the odd rows. The column's DataType decides whether the text is
                            // stored as a number.
                            writeTableCellToSpreadsheet(row, lStyle, cellText, filteredCellAlignments[colIndex],
                                rStyle.TableDataRowsAreBold, rowIndex % 2 == 0 ? fgColorOddRow : fgColorEvenRow,
                                rowIndex % 2 == 0 ? bgFillOddRow : bgFillEvenRow, cellFont, cellBorder, cellValign, rStyle, 0, false, rStyle.FontSize,
                                dataColumns.FilteredDataColumns[colIndex].DataType);
                        }
                    }
                }
            }

            // After three data rows starting from rowIndex 3, rowIndex is 6 here. The totals row
            // becomes row 7, and its sums run from sheet row 5 to sheet row 7.
            addTotalsRowToSpreadsheet(worksheet, dataColumns, rStyle, lStyle, cellBorder, cellValign, numTableRows, ref rowIndex, ref mergedCellsList);
        }

        /// <summary>
        /// Writes a single title row whose text cell spans columnCount + 1 cells, then records a
        /// merge over that span.
        /// </summary>
        private static void addTitleRowToSpreadsheet(IWorksheetExporter worksheet, DataColumnCollection dataColumns, ReportStyle rStyle, LayoutStyle lStyle, SpreadBorder cellBorder, SpreadVerticalAlignment cellValign, string titleCellText, bool hasHeaderColumn, ref int rowIndex, ref List<int[]> mergedCellsList, int columnCount)
        {
            // No title row is written when the style hides it or when the table has a header
            // column. In that case rowIndex stays unchanged.
            if (!rStyle.TitleRowIsShown || hasHeaderColumn) return;

            var titleRowFont = new SpreadThemableFontFamily(rStyle.TitleRowFont);
            var titleRowFgColor = new SpreadThemableColor(new SpreadColor(rStyle.TitleRowFgColor.R,
                rStyle.TitleRowFgColor.G, rStyle.TitleRowFgColor.B));
            ISpreadFill titleRowBgFill =
                SpreadPatternFill.CreateSolidFill(new SpreadColor(rStyle.TitleRowBgColor.R,
                    rStyle.TitleRowBgColor.G, rStyle.TitleRowBgColor.B));

            using (var row = worksheet.CreateRowExporter())
            {
                rowIndex = rowIndex + 1;
                var cellText = CvxUtilities.SetCellTextCase(titleCellText, rStyle.TitleRowForceUpperCase);
                // Each environment newline becomes the two-character sequence backslash-n before
                // the text is passed on with multi-line support turned on.
                cellText = cellText.Replace(Environment.NewLine, "\\n");
                // Passing columnCount as colSpan makes the writer add columnCount blank cells
                // after the text cell that carry the same format, so the merged block has uniform
                // fill and borders.
                writeTableCellToSpreadsheet(row, lStyle, cellText, rStyle.TitleRowAlignment,
                    rStyle.TitleRowIsBold, titleRowFgColor, titleRowBgFill, titleRowFont, cellBorder, cellValign,
                    rStyle, columnCount, true, rStyle.TitleRowFontSize, DataColumnValueType.StringValue);
                // The range is stored as {startRow, startColumn, endRow, endColumn} and is applied
                // later by mergeWorksheetCells.
                mergedCellsList.Add(new int[] { rowIndex, 0, rowIndex, columnCount });
            }
        }

        /// <summary>
        /// Writes the totals row, with a SUM formula under each column that has a total and label
        /// or blank cells elsewhere. Each run of consecutive non-total columns after the first
        /// column is then recorded as a merge range.
        /// </summary>
        private static void addTotalsRowToSpreadsheet(IWorksheetExporter worksheet, DataColumnCollection dataColumns, ReportStyle reportStyle, LayoutStyle lStyle, SpreadBorder cellBorder, SpreadVerticalAlignment cellValign, int startRowIndex, ref int rowIndex, ref List<int[]> mergedCellsList)
        {
            // With no totals row configured, neither the row nor the counter is touched.
            if (!dataColumns.HasTotalsRow) return;
            var totalsRowFont = new SpreadThemableFontFamily(reportStyle.PreferredTotalsRowFont);
            var totalsRowFgColor = new SpreadThemableColor(new SpreadColor(reportStyle.TableFgColorTotalsRow.R,
                reportStyle.TableFgColorTotalsRow.G, reportStyle.TableFgColorTotalsRow.B));
            ISpreadFill totalsRowBgFill =
                SpreadPatternFill.CreateSolidFill(new SpreadColor(reportStyle.TableBgColorTotalsRow.R,
                    reportStyle.TableBgColorTotalsRow.G, reportStyle.TableBgColorTotalsRow.B));

            var filteredDataColumns = dataColumns.FilteredDataColumns;

            using (var row = worksheet.CreateRowExporter())
            {
                rowIndex = rowIndex + 1;
                // Every filtered column gets exactly one cell, so the cells line up with the data
                // columns above. startRowIndex and the row index passed here are treated as
                // one-based sheet row numbers for the formula.
                for (var i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
                {
                    addTotalsCellToSpreadsheet(false, row, reportStyle, lStyle, filteredDataColumns[i], startRowIndex, rowIndex, i, totalsRowFgColor,
                        totalsRowBgFill, totalsRowFont, cellBorder, cellValign);
                }

                // This finds runs of columns without totals. For columns [label, none, sum, none,
                // none], i=1 scans to column 2 and records columns 1..1. i=3 scans to the end and
                // records columns 3..4. A run of one column still gives a one-cell range. Column 0
                // is never merged.
                for (var i = 0; i < filteredDataColumns.Count; i++)
                {
                    if (!filteredDataColumns[i].HasTotalValue && i != 0)
                    {
                        var totalsRowMillRight = i;
                        for (; totalsRowMillRight < filteredDataColumns.Count; totalsRowMillRight++)
                        {
                            if (filteredDataColumns[totalsRowMillRight].HasTotalValue) break;
                        }

                        mergedCellsList.Add(new int[]
                            { rowIndex, i, rowIndex, totalsRowMillRight - 1 });
                        // Moving i to the column that stopped the scan, plus the loop's own i++,
                        // resumes checking just past that column. That column holds a total or
                        // lies past the end.
                        i = totalsRowMillRight;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one totals cell. For a column with a total this is a SUM formula; otherwise it is
        /// the generic totals label in column 0 and an empty styled cell in every other column.
        /// </summary>
        private static void addTotalsCellToSpreadsheet(bool doTranspose, IRowExporter row, ReportStyle reportStyle, LayoutStyle lStyle, DataColumn dataColumn, int startRowIndex,
                    int endRowIndex, int colIndex, SpreadThemableColor totalsRowFgColor, ISpreadFill totalsRowBgFill, SpreadThemableFontFamily totalsRowFont, SpreadBorder cellBorder, SpreadVerticalAlignment cellValign)
        {
            if (dataColumn.HasTotalValue)
            {
                string stringFormulaSUM;
                // In transposed mode the sum runs along sheet row colIndex + 1. The column names
                // are derived from startRowIndex + 1 and endRowIndex + 1, so the row bounds act as
                // column positions.
                if (doTranspose)
                {
                    var totalsRowListStart = CvxUtilities.GetTableColumnNameByIndex(startRowIndex + 1);
                    var totalsRowRulesListEnd = CvxUtilities.GetTableColumnNameByIndex(endRowIndex + 1);
                    stringFormulaSUM = string.Format("=SUM({0}{2}:{1}{2})", totalsRowListStart, totalsRowRulesListEnd, colIndex + 1);
                }
                else
                {
                    // The column name comes from the one-based position colIndex + 1. With start 5
                    // and end 7, the formula takes the form =SUM(<name>5:<name>7).
                    var totalsRowListColumn = CvxUtilities.GetTableColumnNameByIndex(colIndex + 1);
                    stringFormulaSUM = string.Format("=SUM({0}{1}:{0}{2})", totalsRowListColumn,
                            startRowIndex, endRowIndex);
                }

                writeFormulaCellToSpreadsheet(row, reportStyle, lStyle, dataColumn, stringFormulaSUM, totalsRowFgColor,
                    totalsRowBgFill, totalsRowFont, cellBorder, cellValign);
                return;
            }

            // Cells without a total default to empty text with the column's label alignment. Only
            // the first column is replaced by the left-aligned totals label.
            string strCellVal = String.Empty;
            HorizontalAlignment myHorizAlign = dataColumn.LabelAlignment;
            if (colIndex == 0)
            {
                strCellVal = CvxUtilities.SetCellTextCase(lStyle.GenericLabelTotals, reportStyle.ForceUpperCaseTotalsRow);
                myHorizAlign = HorizontalAlignment.Left;
            }

            writeTableCellToSpreadsheet(row, lStyle, strCellVal, myHorizAlign, reportStyle.TableTotalsRowIsBold, totalsRowFgColor, 
                totalsRowBgFill, totalsRowFont, cellBorder, cellValign, reportStyle, 0, false, reportStyle.FontSizeTotalsRow, DataColumnValueType.StringValue);
        }

        /// <summary>
        /// Creating and disposing an empty row exporter moves the sheet on by one row. The counter
        /// is kept in step so that later formulas and merge ranges still point at the right rows.
        /// </summary>
        private static void addBlankWorksheetRow(IWorksheetExporter worksheet, ref int rowIndex)
        {
            using (worksheet.CreateRowExporter())
            {
                rowIndex = rowIndex + 1;
            }
        }

        /// <summary>
        /// Each entry holds {startRow, startColumn, endRow, endColumn}, as collected by the title
        /// and totals row writers, and is applied in list order.
        /// </summary>
        private static void mergeWorksheetCells(IWorksheetExporter worksheet, List<int[]> mergedCellsList)
        {
            foreach (var cellRange in mergedCellsList)
            {
                var startRow = cellRange[0];
                var startColumn = cellRange[1];
                var endRow = cellRange[2];
                var endColumn = cellRange[3];
                worksheet.MergeCells(startRow, startColumn, endRow, endColumn);
            }
        }

        /// <summary>
        /// Writes one cell, storing numeric column types as numbers when the text parses, and then
        /// adds colSpan extra empty cells with the same format.
        /// </summary>
        private static void writeTableCellToSpreadsheet(IRowExporter row, LayoutStyle lStyle, string cellText, HorizontalAlignment horizAlign,
                    bool isBoldText, SpreadThemableColor fgColor, ISpreadFill bgFill, SpreadThemableFontFamily cellFont, SpreadBorder cellBorder, SpreadVerticalAlignment cellValign,
                    ReportStyle reportStyle, int colSpan, bool supportMultipleLines, int fontSize, DataColumnValueType valueType)
        {
            string formattedCellText = cellText;
            var isMultiLine = false;
            // The line check runs on the original text, while the stored text is the one with
            // newlines inserted. WrapText is set only when the original text splits into more than
            // one line.
            if (supportMultipleLines)
            {
                formattedCellText = CvxUtilities.InsertNewLineCharacters(cellText, Environment.NewLine);
                isMultiLine = CvxUtilities.SplitStringByNewLineCharacter(cellText).Length > 1;
            }

            var numberFormat = setNumberFormatForSpreadsheetCell(valueType, lStyle);
            // When the style hides the table background, the fill is null, so the cell gets no
            // fill from this format.
            ISpreadFill myBGFill = reportStyle.TableBackgroundIsShown ? bgFill : null;

            using (var cell = row.CreateCellExporter())
            {
                // Every numeric and integer column type shares this branch, and any other type is
                // stored as plain text.
                switch (valueType)
                {
                    case DataColumnValueType.DoubleValue:
                    case DataColumnValueType.DoubleValueArea:
                    case DataColumnValueType.DoubleValueBearing:
                    case DataColumnValueType.DoubleValueCant:
                    case DataColumnValueType.DoubleValueCantGradient:
                    case DataColumnValueType.DoubleValueElevation:
                    case DataColumnValueType.DoubleValueSlope:
                    case DataColumnValueType.DoubleValueStation:
                    case DataColumnValueType.DoubleValueVolume:
                    case DataColumnValueType.DoubleValueSpeed:
                    case DataColumnValueType.IntegerValue:
                        // The parse uses the current culture. Text that does not parse, or a value
                        // the exporter rejects, is stored as text instead, but it still receives
                        // the numeric format chosen above.
                        if (double.TryParse(formattedCellText, out double doubleValue))
                        {
                            try
                            {
                                cell.SetValue(doubleValue);
                            }
                            catch
                            {
                                cell.SetValue(formattedCellText);
                            }
                        }
                        else
                        {
                            cell.SetValue(formattedCellText);
                        }
                        break;

                    default:
                        cell.SetValue(formattedCellText);
                        break;
                }

                setCellFormatForSpreadsheet(cell, horizAlign, isBoldText, fgColor, myBGFill, cellFont, cellBorder,
                    cellValign, fontSize, isMultiLine, numberFormat);
            }

            // A colSpan of zero or less writes only the single cell.
            if (colSpan <= 0) return;

            for (var i = 0; i < colSpan; i++)
            {
                using (var cell = row.CreateCellExporter())
                {
                    setCellFormatForSpreadsheet(cell, horizAlign, isBoldText, fgColor, myBGFill, cellFont, cellBorder,
                        cellValign, fontSize, isMultiLine, numberFormat);
                }
            }
        }

        /// <summary>
        /// Builds a number-format code with as many decimal zeros as the layout style sets for the
        /// value type. For example, 3 elevation places gives "0.000" and 0 places gives "0.". A
        /// negative count makes the string constructor throw. Text types get an empty format.
        /// </summary>
        private static string setNumberFormatForSpreadsheetCell(DataColumnValueType valueType, LayoutStyle lStyle)
        {
            switch (valueType)
            {
                case DataColumnValueType.DoubleValue:
                    return "0." + new string('0', lStyle.WorldDecimalPlaces);
                case DataColumnValueType.DoubleValueArea:
                    return "0." + new string('0', lStyle.AreaDecimalPlaces);
                case DataColumnValueType.DoubleValueBearing:
                    return "0." + new string('0', lStyle.BearingDecimalPlaces);
                case DataColumnValueType.DoubleValueCant:
                    return "0." + new string('0', lStyle.CantDecimalPlaces);
                case DataColumnValueType.DoubleValueCantGradient:
                    return "0." + new string('0', lStyle.CantGradientDecimalPlaces);
                case DataColumnValueType.DoubleValueElevation:
                    return "0." + new string('0', lStyle.ElevationDecimalPlaces);
                case DataColumnValueType.DoubleValueSlope:
                    return "0." + new string('0', lStyle.SlopeDecimalPlaces);
                case DataColumnValueType.DoubleValueStation:
                    return "0." + new string('0', lStyle.StationDecimalPlaces);
                case DataColumnValueType.DoubleValueVolume:
                    return "0." + new string('0', lStyle.VolumeDecimalPlaces);
                case DataColumnValueType.DoubleValueSpeed:
                    return "0." + new string('0', lStyle.SpeedDecimalPlaces);
                case DataColumnValueType.IntegerValue:
                    return "0";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Writes a formula cell using the totals row's boldness and font size, with alignment and
        /// number format taken from the column. Wrapping is always off.
        /// </summary>
        private static void writeFormulaCellToSpreadsheet(IRowExporter row, ReportStyle reportStyle, LayoutStyle lStyle, DataColumn dataColumn, string cellFormula, 
                    SpreadThemableColor fgColor, ISpreadFill bgFill, SpreadThemableFontFamily cellFont, SpreadBorder cellBorder, SpreadVerticalAlignment cellValign)
        {
            var numberFormat = setNumberFormatForSpreadsheetCell(dataColumn.DataType, lStyle);
            ISpreadFill myBGFill = reportStyle.TableBackgroundIsShown ? bgFill : null;

            using (var cell = row.CreateCellExporter())
            {
                cell.SetFormula(cellFormula);

                setCellFormatForSpreadsheet(cell, dataColumn.LabelAlignment, reportStyle.TableTotalsRowIsBold, fgColor,
                    myBGFill, cellFont, cellBorder, cellValign, reportStyle.FontSizeTotalsRow,
                    false, numberFormat);
            }
        }

        /// <summary>
        /// Applies one combined format to a cell, with the same border on all four sides.
        /// </summary>
        private static void setCellFormatForSpreadsheet(ICellExporter cell, HorizontalAlignment horizAlign,
                    bool isBoldText, SpreadThemableColor fgColor, ISpreadFill bgFill, SpreadThemableFontFamily cellFont, SpreadBorder cellBorder, SpreadVerticalAlignment cellValign,
                    int fontSize, bool isWrapText, string numberFormat)
        {
            var theCell = cell;
            var cellFormat = new SpreadCellFormat
            {
                HorizontalAlignment = setTelerikSpreadsheetCellHorizontalAlignment(horizAlign),
                VerticalAlignment = cellValign,
                TopBorder = cellBorder,
                BottomBorder = cellBorder,
                LeftBorder = cellBorder,
                RightBorder = cellBorder,
                Fill = bgFill,
                FontFamily = cellFont,
                FontSize = fontSize,
                ForeColor = fgColor,
                IsBold = isBoldText,
                WrapText = isWrapText,
                NumberFormat = numberFormat
            };

            theCell.SetFormat(cellFormat);
        }

        /// <summary>
        /// Top and bottom map directly; center and any other value fall back to center.
        /// </summary>
        private static SpreadVerticalAlignment setTelerikSpreadsheetCellVerticalAlignment(VerticalAlignment verticalAlignment)
        {
            switch (verticalAlignment)
            {
                case VerticalAlignment.Top:
                    return SpreadVerticalAlignment.Top;
                case VerticalAlignment.Bottom:
                    return SpreadVerticalAlignment.Bottom;
                case VerticalAlignment.Center:
                default:
                    return SpreadVerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Left, center and right map directly; any other value falls back to left.
        /// </summary>
        private static SpreadHorizontalAlignment setTelerikSpreadsheetCellHorizontalAlignment(HorizontalAlignment myHorizAlign)
        {
            switch (myHorizAlign)
            {
                case HorizontalAlignment.Left:
                    return SpreadHorizontalAlignment.Left;
                case HorizontalAlignment.Center:
                    return SpreadHorizontalAlignment.Center;
                case HorizontalAlignment.Right:
                    return SpreadHorizontalAlignment.Right;
                default:
                    return SpreadHorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Builds the full XML report in a memory stream and writes it to exportFilePath only after
        /// the root element is closed and flushed. An exception while writing therefore leaves any
        /// existing file untouched.
        /// </summary>
        internal static void GenerateReportToXMLFile(LayoutStyle lStyle, ReportStyle rStyle, List<CvxObjectSetItem> cvxItems, string objectSetName, int thisRevision, string exportFilePath,
                    List<int[]> objectSetsOutputHistory, ref Timer timerObjectModified)
        {
            // With Entitize, newlines inside text are written as character entities, so multi-line
            // values keep their line breaks when the file is read back.
            var xmlOutputSettings = new XmlWriterSettings
            {
                NewLineHandling = NewLineHandling.Entitize,
                Indent = true
            };

            using (var newStream = new MemoryStream())
            {
                using (var xmlWriter = XmlWriter.Create(newStream, xmlOutputSettings))
                {
                    CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.Drawing);
                    
                    CvxXmlTools.WriteAttribute(xmlWriter, CvxXmlKey.DrawingPath, CvxUtilities.GetAcadDocumentPathVariable());
                    // The header and footer are written only when the style shows them, and they
                    // sit before and after the object content inside the root element.
                    if (rStyle.ShowReportHeader)
                    {
                        WriteFileHeaderOrFooterDataBlockToXML(xmlWriter, exportFilePath, objectSetName, thisRevision, rStyle.ReportHeaderFields, CvxXmlKey.ReportHeader, rStyle, lStyle, objectSetsOutputHistory);
                    }

                    WriteCivil3dContentToXML(xmlWriter, cvxItems, rStyle, lStyle, ref timerObjectModified);

                    if (rStyle.ShowReportFooter)
                    {
                        WriteFileHeaderOrFooterDataBlockToXML(xmlWriter, exportFilePath, objectSetName, thisRevision, rStyle.ReportFooterFields, 
                            CvxXmlKey.ReportFooter, rStyle, lStyle, objectSetsOutputHistory);
                    }

                    CvxXmlTools.WriteEndElement(xmlWriter);
                    // The writer buffers its output, so it must be flushed before the memory
                    // stream is copied; otherwise the file could be missing its end.
                    xmlWriter.Flush();
                    
                    // FileMode.Create overwrites any existing file at the path or creates a new
                    // one.
                    using (var xmlFileStream = new FileStream(exportFilePath, FileMode.Create, FileAccess.Write))
                    {
                        newStream.Position = 0;
                        newStream.WriteTo(xmlFileStream);
                    }
                }
            }
        }

        /// <summary>
        /// Writes header or footer rows as name/value pairs under one element. Each row from
        /// FormatReportHeaderOrFooterContent must have at least two entries, because index 0 is the
        /// name and index 1 is the value.
        /// </summary>
        private static void WriteFileHeaderOrFooterDataBlockToXML(XmlWriter xmlWriter, string exportFilePath, string objectSetName, int thisRevision, Collection<string> fields, 
                    CvxXmlKey xmlKey, ReportStyle rStyle, LayoutStyle lStyle, List<int[]> objectSetsOutputHistory)
        {
            var tableContent = FormatReportHeaderOrFooterContent(fields, exportFilePath, objectSetName, thisRevision, objectSetsOutputHistory);

            CvxXmlTools.WriteStartElement(xmlWriter, xmlKey);
            foreach (var rowContent in tableContent)
            {
                CvxXmlTools.WriteXmlPropertyPair(xmlWriter, rowContent[0], string.Empty, rowContent[1], DataColumnValueType.StringValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase, new());
            }
            CvxXmlTools.WriteEndElement(xmlWriter);
        }

        /// <summary>
        /// Opens an element for one object, with its handle, name and any custom attributes, and
        /// may add a single data row. The element is not closed here, so blocks written after it
        /// nest inside it until an end element is written.
        /// </summary>
        private static void WriteBaseObjectDataBlockToXML(CvxObjectSetItem cvxItem, XmlWriter xmlWriter, 
                    DataColumnCollection dataColumns, CvxUsingPreFilteredData isDataPreFiltered, List<List<string>> tableContent, ReportStyle rStyle, LayoutStyle lStyle,
                    CvxXmlKey xmlKey, List<KeyValuePair<CvxXmlKey, string>> customAttributes)
        {
            CvxXmlTools.WriteStartElement(xmlWriter, xmlKey);

            CvxXmlTools.WriteAttribute(xmlWriter, CvxXmlKey.AttributeHandle, cvxItem.ObjectId.Handle.ToString());
            CvxXmlTools.WriteAttribute(xmlWriter, CvxXmlKey.AttributeName, NetApi.GetCivil3DObjectNameByObjectId(cvxItem.ObjectId));

            foreach (var keyValuePair in customAttributes)
            {
                CvxXmlTools.WriteAttribute(xmlWriter, keyValuePair.Key, keyValuePair.Value);
            }

            // The data row is written only when the object uses a table, at least one column is
            // checked and the table is not empty.
            if (cvxItem.UseObjectTable && dataColumns.HasCheckedColumns)
            {
                if (tableContent.Count > 0)
                {
                    // Column filtering runs only when the caller says the rows are not filtered
                    // yet, so already-filtered rows are not filtered twice.
                    if (isDataPreFiltered == CvxUsingPreFilteredData.No)
                    {
                        tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);
                    }

                    // Only the first row of the table is written for the base object; any further
                    // rows are ignored here.
                    CvxXmlTools.WriteXmlDataRow(xmlWriter, dataColumns, tableContent[0].ToArray(), rStyle, lStyle);
                }
            }
        }
        /// <summary>
        /// Writes every row of a sub-object table as one element inside an array element. An empty
        /// table still produces the array element, with no children.
        /// </summary>
        private static void WriteSubObjectDataBlockToXML(XmlWriter xmlWriter, DataColumnCollection dataColumns, 
                    CvxUsingPreFilteredData isDataPreFiltered, CvxXmlKey xmlArrayKey, CvxXmlKey xmlKey, List<string[]> tableContentIn, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Write the table content using XML
            var tableContent = new List<List<string>>();
            foreach (var rowIn in tableContentIn)
            {
                // Each array row is copied into a list because the filtering step takes a list of
                // lists.
                tableContent.Add(new(rowIn));
            }
            if (isDataPreFiltered == CvxUsingPreFilteredData.No)
            {
                tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);
            }

            CvxXmlTools.WriteArrayStartElement(xmlWriter, xmlArrayKey);
            for (var i = 0; i < tableContent.Count; i++)
            {
                var rowContent = tableContent[i];
                CvxXmlTools.WriteStartElement(xmlWriter, xmlKey);
                CvxXmlTools.WriteXmlDataRow(xmlWriter, dataColumns, rowContent.ToArray(), rStyle, lStyle); 
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }

        /// <summary>
        /// Writes the notes as one name/value pair, with the name taken from the Notes key. Header
        /// upper-casing applies to the name and notes upper-casing applies to the value.
        /// </summary>
        private static void WriteNotesDataBlockToXML(string notes, XmlWriter xmlWriter, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Null or empty notes write nothing at all.
            if (string.IsNullOrEmpty(notes)) return;

            CvxXmlTools.WriteXmlPropertyPair(xmlWriter, CvxXmlTools.GetXmlKeyString(CvxXmlKey.Notes), string.Empty, notes, DataColumnValueType.StringValue, lStyle, 
                            rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCaseNotesRow, new());
        }
    }
}

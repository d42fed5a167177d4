/*
 * Writes the HTML form of a report: a head section whose embedded style sheet is built from a
 * ReportStyle, then a single data table with an optional title row, one or two column-header rows,
 * data rows in either normal or transposed orientation, inline notes rows and a totals row. The
 * CSS class names written into the style sheet (datatable, title, notes, totals, and
 * left/center/right) are the same names that the table-writing methods attach to cells, so the two
 * halves must be changed together. Every cell goes through writeTableCellToHTML, which sanitizes
 * the text, adds optional line breaks, spans and classes, and emits one th or td element.
 * HtmlTextWriter applies queued AddAttribute calls to the next RenderBeginTag, and each
 * RenderEndTag closes the most recently opened tag, so every attribute must be added just before
 * its tag and begin/end calls must stay balanced.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web.UI;
using Telerik.Documents.SpreadsheetStreaming;
using Telerik.Windows.Documents.Flow.FormatProviders.Html;
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;
using Telerik.Windows.Documents.Flow.FormatProviders.Txt;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.WinControls;

using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

using AcadDb = Autodesk.AutoCAD.DatabaseServices;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Xml.Serialization;
using System.Data;
using System.Text.Json.Serialization;
using System.Text.Json;

#endregion


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Emits only the head element: a UTF-8 meta tag, a style block with body, page
        /// header/footer and datatable rules taken from reportStyle, and a title. The caller opens
        /// the document and body around it. Every numeric style value is formatted with
        /// InvariantCulture so a margin of 1.5 is written as "1.5cm" and not "1,5cm" on a machine
        /// with a comma decimal separator, which CSS would not accept. The file-name, revision and
        /// history parameters are used only to build the title text.
        /// </summary>
        private static void GenerateReportHeaderToHTMLFile(ReportStyle reportStyle, string objectSetName, int thisRevision, string reportOutputFileAndPath, HtmlTextWriter htmlWriter, List<int[]> objectSetsOutputHistory)
        {
            // Set the basic HTML header and body properties
            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Head);
            // The attribute is queued here and attached to the meta tag opened on the next line;
            // opening a different tag in between would move it there.
            htmlWriter.AddAttribute("charset", "UTF-8");
            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Meta);
            htmlWriter.RenderEndTag();
            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Style);
            htmlWriter.WriteLine("body {");
            htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-family", reportStyle.PreferredFont));
            htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-size", reportStyle.FontSize.ToString(CultureInfo.InvariantCulture) + "pt"));
            htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("margin-left", reportStyle.PageMarginLeftInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
            htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("margin-right", reportStyle.PageMarginRightInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
            htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("margin-top", reportStyle.PageMarginTopInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
            htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("margin-bottom", reportStyle.PageMarginBottomInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
            htmlWriter.WriteLine("}");
            htmlWriter.WriteLine(".pageheader {");
            // Only Left, Right and Center produce a text-align declaration; any other alignment
            // value leaves the .pageheader rule empty, so the browser default applies. The footer
            // switch below follows the same rule.
            switch (reportStyle.PageHeaderAlignment)
            {
                case HorizontalAlignment.Left:
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "left"));
                    break;
                case HorizontalAlignment.Right:
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "right"));
                    break;
                case HorizontalAlignment.Center:
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "center"));
                    break;
                default:
                    break;
            }
            htmlWriter.WriteLine("}");
            htmlWriter.WriteLine(".pagefooter {");
            switch (reportStyle.PageFooterAlignment)
            {
                case HorizontalAlignment.Left:
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "left"));
                    break;
                case HorizontalAlignment.Right:
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "right"));
                    break;
                case HorizontalAlignment.Center:
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "center"));
                    break;
                default:
                    break;
            }
            htmlWriter.WriteLine("}");
            // The width string is computed once and shared by the table, th and td border
            // declarations so all three borders match.
            string borderWidthInPoints = SetHtmlReportBorderWidth(reportStyle);
            {
                // When borders are hidden the th and td rules are still written, but with the
                // "none" style, which suppresses their borders; the table-level border is only
                // written when the border is shown.
                string tableBorderMode = "none";
                if (reportStyle.TableBorderIsShown)
                    tableBorderMode = "solid";

                htmlWriter.WriteLine(".datatable {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("width", "100%"));
                if (reportStyle.TableBorderIsShown)
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("border", borderWidthInPoints + " " + tableBorderMode + " " + CvxUtilities.ColorRgbToHex(reportStyle.TableBorderColor.Color)));
                }
                // Collapsing borders merges the borders of neighbouring cells into one line
                // instead of drawing two side by side.
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("border-collapse", "collapse"));
                htmlWriter.WriteLine("}");
                // Alternating row colours: the text colour is always set, while the background
                // colour is written only when TableBackgroundIsShown, so with backgrounds off both
                // even and odd rows fall back to the page background.
                htmlWriter.WriteLine(".datatable tr:nth-child(even) {");
                if (reportStyle.TableBackgroundIsShown)
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("background-color", CvxUtilities.ColorRgbToHex(reportStyle.TableBgColorEvenRows.Color)));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("color", CvxUtilities.ColorRgbToHex(reportStyle.TableFgColorEvenRows.Color)));
                htmlWriter.WriteLine("}");
                htmlWriter.WriteLine(".datatable tr:nth-child(odd) {");
                if (reportStyle.TableBackgroundIsShown)
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("background-color", CvxUtilities.ColorRgbToHex(reportStyle.TableBgColorOddRows.Color)));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("color", CvxUtilities.ColorRgbToHex(reportStyle.TableFgColorOddRows.Color)));
                htmlWriter.WriteLine("}");
                // Header cells get their own font, size, colours and weight, but the same padding
                // and vertical alignment as data cells so that header and data columns line up.
                htmlWriter.WriteLine(".datatable th {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("border", borderWidthInPoints + " " + tableBorderMode + " " + CvxUtilities.ColorRgbToHex(reportStyle.TableBorderColor.Color)));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-family", reportStyle.PreferredHeaderFont));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-size", reportStyle.FontHeaderSize.ToString(CultureInfo.InvariantCulture) + "pt"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("color", CvxUtilities.ColorRgbToHex(reportStyle.TableFgColorHeaderRow.Color)));
                if (reportStyle.TableBackgroundIsShown)
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("background-color", CvxUtilities.ColorRgbToHex(reportStyle.TableBgColorHeaderRow.Color)));
                if (reportStyle.TableHeaderRowIsBold)
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "bold"));
                }
                else
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "normal"));
                }
                // Cell margins are expressed as CSS padding in centimetres, e.g. a left margin of
                // 0.2 becomes "padding-left: 0.2cm".
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-left", reportStyle.CellMarginLeftInCm.ToString(CultureInfo.InvariantCulture)+"cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-right", reportStyle.CellMarginRightInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-top", reportStyle.CellMarginTopInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-bottom", reportStyle.CellMarginBottomInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("vertical-align", CvxUtilities.ConvertVerticalAlignmentToCssValue(reportStyle.CellVerticalAlignment)));
                htmlWriter.WriteLine("}");
                // Rule for ordinary data cells; the bold setting comes from TableDataRowsAreBold
                // rather than the header-row flag.
                htmlWriter.WriteLine(".datatable td {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("border", borderWidthInPoints + " " + tableBorderMode + " " + CvxUtilities.ColorRgbToHex(reportStyle.TableBorderColor.Color)));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-left", reportStyle.CellMarginLeftInCm.ToString(CultureInfo.InvariantCulture)+"cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-right", reportStyle.CellMarginRightInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-top", reportStyle.CellMarginTopInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("padding-bottom", reportStyle.CellMarginBottomInCm.ToString(CultureInfo.InvariantCulture) + "cm"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("vertical-align", CvxUtilities.ConvertVerticalAlignmentToCssValue(reportStyle.CellVerticalAlignment)));
                if (reportStyle.TableDataRowsAreBold)
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "bold"));
                }
                else
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "normal"));
                }
                htmlWriter.WriteLine("}");
                // These six alignment rules take effect for cells whose class list includes left,
                // center or right, which writeTableCellToHTML adds from each cell's
                // HorizontalAlignment.
                htmlWriter.WriteLine(".datatable td.left {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "left"));
                htmlWriter.WriteLine("}");
                htmlWriter.WriteLine(".datatable td.center {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "center"));
                htmlWriter.WriteLine("}");
                htmlWriter.WriteLine(".datatable td.right {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "right"));
                htmlWriter.WriteLine("}");
                htmlWriter.WriteLine(".datatable th.left {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "left"));
                htmlWriter.WriteLine("}");
                htmlWriter.WriteLine(".datatable th.center {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "center"));
                htmlWriter.WriteLine("}");
                htmlWriter.WriteLine(".datatable th.right {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("text-align", "right"));
                htmlWriter.WriteLine("}");
                // Matches the "title" class that WriteHTMLReportFile passes for the title row
                // cell; font, size, colours and weight come from the TitleRow settings instead of
                // the header-row settings.
                htmlWriter.WriteLine(".datatable th.title {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-family", reportStyle.TitleRowFont));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-size", reportStyle.TitleRowFontSize.ToString(CultureInfo.InvariantCulture) + "pt"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("color", CvxUtilities.ColorRgbToHex(reportStyle.TitleRowFgColor.Color)));
                if (reportStyle.TableBackgroundIsShown)
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("background-color", CvxUtilities.ColorRgbToHex(reportStyle.TitleRowBgColor.Color)));
                if (reportStyle.TitleRowIsBold)
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "bold"));
                }
                else
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "normal"));
                }
                htmlWriter.WriteLine("}");
                // Style for notes cells; in this file the transposed notes row passes the "notes"
                // class to its cells.
                htmlWriter.WriteLine(".datatable td.notes {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-family", reportStyle.PreferredNotesFont));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-size", reportStyle.FontSizeNotesRow.ToString(CultureInfo.InvariantCulture) + "pt"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("color", CvxUtilities.ColorRgbToHex(reportStyle.TableFgColorNotesRow.Color)));
                if (reportStyle.TableBackgroundIsShown)
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("background-color", CvxUtilities.ColorRgbToHex(reportStyle.TableBgColorNotesRow.Color)));
                if (reportStyle.TableNotesRowIsBold)
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "bold"));
                }
                else
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "normal"));
                }
                htmlWriter.WriteLine("}");
                // Style for totals cells; both the normal totals row and the transposed totals
                // column pass the "totals" class.
                htmlWriter.WriteLine(".datatable td.totals {");
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-family", reportStyle.PreferredTotalsRowFont));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-size", reportStyle.FontSizeTotalsRow.ToString(CultureInfo.InvariantCulture) + "pt"));
                htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("color", CvxUtilities.ColorRgbToHex(reportStyle.TableFgColorTotalsRow.Color)));
                if (reportStyle.TableBackgroundIsShown)
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("background-color", CvxUtilities.ColorRgbToHex(reportStyle.TableBgColorTotalsRow.Color)));
                if (reportStyle.TableTotalsRowIsBold)
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "bold"));
                }
                else
                {
                    htmlWriter.WriteLine(CvxUtilities.RenderHtmlStyleAttribute("font-weight", "normal"));
                }
                htmlWriter.WriteLine("}");
            }

            // Closes the style element opened before the body rule; the head remains open until
            // the final RenderEndTag below.
            htmlWriter.RenderEndTag(); // </style>

            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Title); // <title>
            // The title is the template "{Drawing_Name}.dwg" expanded by
            // ConvertReportHeaderAndFooterVariables using the output path, object set name,
            // revision and output history.
            htmlWriter.Write(CvxUtilities.ConvertReportHeaderAndFooterVariables("{Drawing_Name}.dwg", reportOutputFileAndPath, objectSetName, thisRevision, objectSetsOutputHistory));
            htmlWriter.RenderEndTag(); // </title>

            htmlWriter.RenderEndTag(); // </head>
        }


        /// <summary>
        /// Creates HTML text that represents the table rows and columns of data that make up everything below
        /// the page header section of the report.
        /// </summary>
        /// <param name="doTranspose">boolean representing whether to transpose the table or not</param>
        /// <param name="reportStyle">object of ReportStyle type encapsulating formatting information about the report</param>
        /// <param name="streamWriter">I/O streamwriter object used to write text file output</param>
        /// <param name="tableContent">the prepared input data to be written into the output HTML file</param>
        /// <param name="myFileType">HTML or Microsoft Word formatted output</param>
        /// <param name="dataColumns">Data Column Collection object</param>
        /// <param name="showHeaderRows">Boolean whether to show column header rows</param>
        /// <param name="htmlWriter">HTML Text Writer object</param>
        /// <param name="telerikDoc">Telerik Flow Document Object</param>
        private static void WriteHTMLReportFile(bool doTranspose, ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent, ReportOutputType myFileType, DataColumnCollection dataColumns, bool showHeaderRows, HtmlTextWriter htmlWriter, RadFlowDocument telerikDoc, bool hasHeaderColumn, LayoutStyle lStyle, List<string> inlineNotes, string titleCellText, HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes)
        {
            // Without an HTML writer the method returns before writing anything, so no table is
            // produced.
            if (htmlWriter == null) return;

            // The class is queued before the table tag so every .datatable rule in the style sheet
            // applies to this table.
            htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "datatable");
            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Table);

            // The column count is used for the colgroup widths, for the title cell's colspan and
            // for the notes rows in the normal layout.
            int columnCount = GetColumnCountForReportTable(doTranspose, tableContent, dataColumns, showHeaderRows);

            // The single "|" evaluates both operands but gives the same result as "||". Column
            // widths are fixed only for tables with a header column or a transposed layout; the
            // first column gets the fixed header width when either header rows or a header column
            // are present.
            if (hasHeaderColumn | doTranspose)
            {
                AddColumnGroups(htmlWriter, columnCount, showHeaderRows | hasHeaderColumn);
            }

            // The title row is skipped for tables with a header column, even when TitleRowIsShown
            // is set.
            if (reportStyle.TitleRowIsShown && !hasHeaderColumn)
            {
                // Write Title Row ONLY when the header columns are not present
                string sTitleOut = CvxUtilities.SetCellTextCase(titleCellText, reportStyle.TitleRowForceUpperCase);
                // Each Environment.NewLine in the title is replaced with the two characters
                // backslash and n before the text reaches writeTableCellToHTML.
                sTitleOut = sTitleOut.Replace(Environment.NewLine, @"\n"); // Escape Sequence for HTML layout
                string tableClass = "title";

                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
                // Write Title Row cell content with spans
                writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, sTitleOut, reportStyle.TitleRowAlignment, 0, columnCount, true, tableClass);
                htmlWriter.RenderEndTag();
            }

            // Write the column headers
            if (showHeaderRows && !doTranspose)
            {
                // deal with grouped headers, first add those in, if there are any
                List<int> groupPrintedColumnIndexes = new List<int>();
                // With grouped headers the header area has two rows. In the first row a grouped
                // column writes its group name once with a colspan equal to the group size, and
                // all its member indexes are marked as printed. An ungrouped column writes its own
                // label with rowspan 2 and is not marked. Example: A and B in group G plus
                // ungrouped C give a first row "G(colspan 2), C(rowspan 2)" and a second row "A,
                // B".
                if (dataColumns.HasGroupedHeaders)
                {
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
                    // i is the column's position in the filtered list and is passed to
                    // GetColumnGroupColumnIndexes, while dc.Index is the value compared with the
                    // printed-index list.
                    int i = -1;
                    foreach (DataColumn dc in dataColumns.FilteredDataColumns)
                    {
                        i += 1;
                        // Later members of a group that has already been written are skipped here,
                        // so each group name appears only once.
                        if (!groupPrintedColumnIndexes.Contains(dc.Index))
                        {
                            int[] colsIdxs = dataColumns.GetColumnGroupColumnIndexes(dc, i);
                            if (colsIdxs.Length > 0)
                            {
                                // if the output column is part of a group (if it has an attached groupingName)
                                // spans of greater than one are possible only for non-transposed tables
                                string sOut = dc.GetFormattedGroupName(reportStyle.ForceUpperCaseHeaderRows);
                                writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, sOut, dc.GroupAlignment, 0, colsIdxs.Length, true, string.Empty);
                                groupPrintedColumnIndexes.AddRange(colsIdxs);
                            }
                            else
                            {
                                // if the output column is NOT part of a group, (it has an empty groupingName),
                                // then add the valueName as the rowspan=2
                                // there can be only a span of two here, because any greater, would duplicate columns in the second header row
                                string sOut = dc.GetFormattedLabelName(reportStyle.ForceUpperCaseHeaderRows);
                                // A rowspan of 2 lets the ungrouped label fill both header rows,
                                // which is why it is left out of groupPrintedColumnIndexes and not
                                // repeated in the second row.
                                writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, sOut, dc.LabelAlignment, 2, 0, true, string.Empty);
                            }
                        }
                    }
                    htmlWriter.RenderEndTag();
                }
                else
                {
                    // Without groups every filtered index is marked, so the loop below writes
                    // every label in a single header row.
                    groupPrintedColumnIndexes = dataColumns.FilteredIndexes.ToList();
                }

                // The second (or only) header row writes labels only for columns that were marked,
                // which is how ungrouped columns with a rowspan of 2 are skipped.
                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (DataColumn dc in dataColumns.FilteredDataColumns)
                {
                    if (groupPrintedColumnIndexes.Contains(dc.Index))
                    {
                        string sOut = dc.GetFormattedLabelName(reportStyle.ForceUpperCaseHeaderRows);
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, sOut, dc.LabelAlignment, 0, 0, true, string.Empty);
                    }
                }
                htmlWriter.RenderEndTag();
            }

            // Column headers above are written only in the normal layout; in the transposed layout
            // the headers become the first cell of each row instead.
            if (doTranspose)
            {
                AddTransposedHtmlDataContent(reportStyle, tableContent, htmlWriter, showHeaderRows, inlineNotes, filteredCellAlignments, hasInlineNotes, dataColumns, lStyle);
            }
            else
            {
                AddHtmlDataContent(reportStyle, streamWriter, tableContent, myFileType, htmlWriter, telerikDoc, hasHeaderColumn, inlineNotes, filteredCellAlignments, hasInlineNotes, columnCount, dataColumns, lStyle);
            }

            // Closes the table element opened at the start of this method.
            htmlWriter.RenderEndTag(); // </table>

            // A line break follows the table so any content written after it starts on a new line.
            htmlWriter.WriteBreak();
        }


        /// <summary>
        /// Builds the transposed body: tableContent is transposed and
        /// AddHeaderAndTotalsColumnsToTransposedTable extends it, then each resulting row is
        /// written. Each output row corresponds to one filtered data column, which is why the row
        /// index selects FilteredDataColumns[row] and filteredCellAlignments[row]. A single notes
        /// row follows when any note has text.
        /// </summary>
        private static void AddTransposedHtmlDataContent(ReportStyle reportStyle, List<List<string>> tableContent, HtmlTextWriter htmlWriter, bool showHeaderRows, List<string> inlineNotes, HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes, DataColumnCollection dataColumns, LayoutStyle lStyle)
        {
            string tableClassTotals = "totals";
            string tableClassForNotesColumnToTranspose = "notes";

            List<List<string>> transposedContent = TransposeTable(tableContent);
            AddHeaderAndTotalsColumnsToTransposedTable(ref transposedContent, showHeaderRows, dataColumns);

            // Transposed Data Content
            for (int row = 0; row < transposedContent.Count; row++)
            {
                List<string> rowData = transposedContent[row];
                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
                for (int cell = 0; cell < rowData.Count; cell++)
                {
                    // The single "&" evaluates both operands. When header rows are shown, the
                    // first cell of every transposed row is the former column header, written as a
                    // left-aligned th.
                    if (cell == 0 & showHeaderRows)
                    {
                        // Write Transposed Header Column Cell - the original columns are all headers and left aligned.
                        string sOut = CvxUtilities.SetCellTextCase(rowData[cell], reportStyle.ForceUpperCaseHeaderRows);
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, sOut, HorizontalAlignment.Left, 0, 0, true, string.Empty);
                    }
                    else if (cell == rowData.Count - 1 && dataColumns.HasTotalsRow)
                    {
                        // Write Transposed Totals Column Cell
                        string sOut = getFormattedTotalsCellValue(tableContent, dataColumns.FilteredDataColumns[row], row , reportStyle.ForceUpperCaseTotalsRow, lStyle, out HorizontalAlignment alignOut);
                        // The totals cell value is not taken from rowData;
                        // getFormattedTotalsCellValue recomputes it from the untransposed
                        // tableContent for the column this row represents, and also returns the
                        // alignment to use.
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, sOut, alignOut, 0, 0, false, tableClassTotals);
                    }
                    else
                    {
                        // Write Transposed Data Cells
                        string sOut = CvxUtilities.SetCellTextCase(rowData[cell], reportStyle.ForceUpperCase);
                        // Data cells use the alignment of their source column, which in the
                        // transposed layout is indexed by row rather than by cell.
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, sOut, filteredCellAlignments[row], 0, 0, false, string.Empty);
                    }
                }
                htmlWriter.RenderEndTag();
            }

            // Transposed Notes Row (All Notes in One Row, even if originally on multiple rows)
            if (hasInlineNotes)
            {
                // The notes row is written only if at least one note has visible text; all notes
                // share this one row, one cell per note.
                if (!inlineNotes.All(string.IsNullOrWhiteSpace))
                {
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
                    // An empty header cell keeps the notes cells shifted right by one, under the
                    // data cells rather than under the header column.
                    if (showHeaderRows)
                    {
                        // Write the Notes Header Cell
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, string.Empty, reportStyle.NotesRowAlignment, 0, 0, true, string.Empty);
                    }
                    foreach (string singleNoteCellText in inlineNotes)
                    {
                        // Write each of the Note Row Cells

                        string sOut = CvxUtilities.SetCellTextCase(singleNoteCellText, reportStyle.ForceUpperCaseNotesRow);
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, sOut, reportStyle.NotesRowAlignment, 0, 0, true, tableClassForNotesColumnToTranspose);
                    }
                    // An empty totals cell fills the totals column so the notes row has the same
                    // cell count as the other rows.
                    if (dataColumns.HasTotalsRow)
                    {
                        // Write the empty Totals Cell
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, string.Empty, reportStyle.NotesRowAlignment, 0, 0, true, tableClassTotals);
                    }
                    htmlWriter.RenderEndTag();
                }
            }
        }


        /// <summary>
        /// Writes the normal (untransposed) body: one tr per tableContent row, an optional notes
        /// row after each data row, then the totals row via addTotalsRowToHtmlFile. Cell alignment
        /// is indexed by cell position, so filteredCellAlignments needs at least as many entries as
        /// the longest row.
        /// </summary>
        private static void AddHtmlDataContent(ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent, ReportOutputType myFileType, HtmlTextWriter htmlWriter, RadFlowDocument telerikDoc, bool hasHeaderColumn, List<string> inlineNotes, HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes, int columnCount, DataColumnCollection dataColumns, LayoutStyle lStyle)
        {
            // add the data content rows
            for (int row = 0; row < tableContent.Count; row++)
            {
                List<string> rowData = tableContent[row];
                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);
                for (int cell = 0; cell < rowData.Count; cell++)
                {
                    // With a header column the first cell of each row is written as a th using the
                    // header-row upper-case setting; all other cells are td elements using the
                    // data upper-case setting.
                    if (cell == 0 & hasHeaderColumn)
                    {
                        // For Report Tables with a Header Column - the cells of the first column are written as header cells
                        string sOut = CvxUtilities.SetCellTextCase(rowData[cell], reportStyle.ForceUpperCaseHeaderRows);
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Th, sOut, filteredCellAlignments[cell], 0, 0, true, string.Empty);
                    }
                    else
                    {
                        string sOut = CvxUtilities.SetCellTextCase(rowData[cell], reportStyle.ForceUpperCase);
                        writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, sOut, filteredCellAlignments[cell], 0, 0, false, string.Empty);
                    }
                }
                htmlWriter.RenderEndTag();
                
                // Notes are indexed by row, so when hasInlineNotes is true inlineNotes needs an
                // entry for each data row; columnCount is passed to addNotesRowToReport together
                // with the writers for each output type.
                if (hasInlineNotes)
                {
                    addNotesRowToReport(inlineNotes[row], reportStyle, myFileType, streamWriter, htmlWriter, telerikDoc, true, columnCount);
                }
            }

            // Add Totals Row
            addTotalsRowToHtmlFile(htmlWriter, tableContent, dataColumns, reportStyle, lStyle);
        }


        /// <summary>
        /// Adds a column group with a width for each column to an HTML rendered table
        /// </summary>
        private static void AddColumnGroups(HtmlTextWriter htmlWriter, int columnCount, bool useFixedHeaderColumn)
        {
            // Widths are written as percentages with three decimals in invariant culture. Example:
            // a fixed width of 20 and a columnCount of 5 give one 20.000% column, then 4 columns
            // of (100 - 20) / 4 = 20.000%. Without a fixed column, 4 columns each get 25.000%.
            double fixedHeaderColumnWidth = 0.0;
            string formatString = "F3";

            // Align table columns to match final spacing in Word/Excel documents
            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Colgroup);
            if (useFixedHeaderColumn)
            {
                fixedHeaderColumnWidth = headerColumnFixedWidth;
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Style, string.Format("width: {0}%", fixedHeaderColumnWidth.ToString(formatString, CultureInfo.InvariantCulture)));
                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Col); // <col style="width:20%">
                htmlWriter.RenderEndTag();
                // The fixed column is removed from the count so the remaining percentage is
                // divided only among the other columns.
                columnCount -= 1;
            }

            // Dividing a double keeps fractional widths, e.g. 100 / 3 is written as 33.333%.
            double dynamicColumnWidth = (100 - fixedHeaderColumnWidth) / columnCount;
            for (int i = 0; i < columnCount; i++)
            {
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Style, string.Format("width: {0}%", dynamicColumnWidth.ToString(formatString, CultureInfo.InvariantCulture)));
                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Col); // <col style="width:${columnWidthPercent}%">
                htmlWriter.RenderEndTag();
            }
            htmlWriter.RenderEndTag();
        }


        /// <summary>
        /// This is a helper function that takes some some of the parameters necessary to add a table header cell or regular table cell to
        ///  the current position in an HTML rendered table. It is agnostic about where in the table the cell is being written  (Title Area, Table Body, Notes Area, Totals Area)
        /// </summary>
        /// <param name="htmlWriter">The Html Text Writer instance used to write into the HTML file.</param>
        /// <param name="htmlTag">Enum for whether it's a <th> or <td></param>
        /// <param name="cellText">The text to be written into the cell</param>
        /// <param name="cellAlignment">A Horizontal Alignment to configure the text alignment within the cell</param>
        /// <param name="rowSpan">The row span value - Only leave to zero if no spanning is desired</param>
        /// <param name="colSpan">The column span value - Only leave to zero if no spanning is desired</param>
        /// <param name="supportMultipleLines">If true - insert html line breaks - making  the text contained in the cell wrap - Use when cell value contain newline characters</param>
        private static void writeTableCellToHTML(HtmlTextWriter htmlWriter, HtmlTextWriterTag htmlTag, string cellText, HorizontalAlignment cellAlignment, int rowSpan, int colSpan, bool supportMultipleLines, string htmlClass)
        {
            // The text is sanitized before the break markup is added, so the inserted break tags
            // are not passed through the sanitizer.
            string sOut = CvxStringConversions.SanitizeStringForOutputToHTML(cellText);

            // Support inclusion of newlines as text content into table cells
            // (important for notes rows that may contain multiple lines of text)
            if (supportMultipleLines)
            {
                // Used for titles, headers and notes; data and totals cells pass false and keep
                // their text on one line.
                sOut = CvxUtilities.InsertNewLineCharacters(sOut, "<BR />");
            }

            // Add span attributes only when requested
            if (rowSpan > 0)
            {
                // Spans of zero or less add no attribute. Like the class below, the attribute is
                // only queued here and is attached to the tag opened by RenderBeginTag.
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Rowspan, rowSpan.ToString());
            }
            if (colSpan > 0)
            {
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Colspan, colSpan.ToString());
            }

            // The class attribute lists the optional section class first and the alignment value
            // second, e.g. "totals right", so a cell can match both the section rule and an
            // alignment rule.
            List<string> tableCellCls = new List<string>();
            if (!string.IsNullOrEmpty(htmlClass))
            {
                tableCellCls.Add(htmlClass);
            }
            tableCellCls.Add(CvxUtilities.ConvertHorizontalAlignmentToCssValue(cellAlignment));
            htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, string.Join(" ", tableCellCls));

            htmlWriter.RenderBeginTag(htmlTag);
            // Write outputs sOut as-is, so any escaping has to happen in the sanitize step above.
            htmlWriter.Write(sOut);
            htmlWriter.RenderEndTag();
        }


        /// <summary>
        /// Adds a totals row to an HTML rendered table
        /// </summary>
        private static void addTotalsRowToHtmlFile(HtmlTextWriter htmlWriter, List<List<string>> tableContent, DataColumnCollection dataColumns, ReportStyle reportStyle, LayoutStyle lStyle)
        {
            // Tables without a totals row get no extra tr at all.
            if (!dataColumns.HasTotalsRow)
                return;

            htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);

            string tableClassTotals = "totals";

            for (int i = 0; i < dataColumns.FilteredDataColumns.Count; i++)
            {
                // calculate the total and/or add the totalsText and write the cell to the output file
                string stringOut = getFormattedTotalsCellValue(tableContent, dataColumns.FilteredDataColumns[i], i, reportStyle.ForceUpperCaseTotalsRow, lStyle, out HorizontalAlignment alignOut);
                // getMergedCellCountForTotalsCell receives i by reference and can advance it past
                // merged columns so they are not written again; its result becomes the colspan,
                // and 0 writes no colspan. The value is computed before i moves, so a merged cell
                // shows the total of the first column in its run.
                int horizMergeCellCount = getMergedCellCountForTotalsCell(dataColumns, ref i);
                writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, stringOut, alignOut, 0, horizMergeCellCount, false, tableClassTotals);
            }
            htmlWriter.RenderEndTag();
        }

        /// <summary>
        /// accepts a microsoft table border width enum and converts it to a rough html equivalent
        /// </summary>
        /// <param name="reportStyle">object of type ReportStyle encapsulating formatting information about the report</param>
        private static string SetHtmlReportBorderWidth(ReportStyle reportStyle)
        {
            // Extend the knowledge contained in https://learn.microsoft.com/en-us/openspecs/office_standards/ms-docx/bd9396fa-b524-4331-b765-1e873deec9e1
            string borderWidthInPoints = "0.5px";
            // Maps each table border width option to a CSS width string with the same numeric
            // value, e.g. OnePointFivePoint becomes "1.5px"; any value not listed keeps the
            // initial "0.5px".
            switch (reportStyle.TableBorderWidth)
            {
                case TableBorderWidth.QuarterPoint:
                    borderWidthInPoints = "0.25px";
                    break;
                case TableBorderWidth.HalfPoint:
                    borderWidthInPoints = "0.5px";
                    break;
                case TableBorderWidth.ThreeQuarterPoint:
                    borderWidthInPoints = "0.75px";
                    break;
                case TableBorderWidth.OnePoint:
                    borderWidthInPoints = "1.0px";
                    break;
                case TableBorderWidth.OnePointFivePoint:
                    borderWidthInPoints = "1.5px";
                    break;
                case TableBorderWidth.TwoPointTwoFivePoint:
                    borderWidthInPoints = "2.25px";
                    break;
                case TableBorderWidth.ThreePoint:
                    borderWidthInPoints = "3.0px";
                    break;
                case TableBorderWidth.FourPointFivePoint:
                    borderWidthInPoints = "4.5px";
                    break;
                case TableBorderWidth.SixPoint:
                    borderWidthInPoints = "6.0px";
                    break;
                default:
                    break;
            }

            return borderWidthInPoints;
        }
    }
}

/*
 * Builds report output from tables held as lists of string rows and writes them to plain text,
 * CSV, HTML or a Telerik flow document. It also chooses file extensions and report revision
 * numbers. formatReportFromStringArrayList is the shared path for header, footer, notes-free
 * sub-tables and the alignment/profile body: it skips empty or deferred tables, applies column
 * filtering unless the rows are already filtered, and hands the rows to the writer for the
 * requested output type. Callers pass a StreamWriter, an HtmlTextWriter and a RadFlowDocument
 * together, and each method uses only the one that matches the output type. Revision numbering
 * reads the last entry of the output history list and may append a new version to that list
 * through NetApi.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Web.UI;
using System.Xml.Serialization;
using Telerik.Windows.Documents.Flow.FormatProviders.Docx;
using Telerik.Windows.Documents.Flow.FormatProviders.Html;
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;
using Telerik.Windows.Documents.Flow.FormatProviders.Rtf;
using Telerik.Windows.Documents.Flow.FormatProviders.Txt;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Writes the base object table first, then one table per group of sub-object rows. The
        /// column set for those tables depends on the item's sub-object type. The base table is
        /// transposed when the item uses the data-rows layout. It is the only table here that gets
        /// inline notes, and it can have its closing suppressed. Sub-object groups are written as
        /// already filtered and with an empty notes list. A non-empty group never matches an empty
        /// notes list in count, so no inline notes appear in the sub-object tables.
        /// </summary>
        private static void generateReportBodyFromAlignmentAndProfile(CvxObjectSetItem cvxItem, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, string titleCellText, ReportOutputType reportOutputType, bool suppressBaseObjectTableClose, ReportStyle reportStyle, LayoutStyle lStyle, List<List<string>> objectTableContent, List<List<List<string>>> subObjectTableContent, List<string> inlineNotes, Autodesk.Civil.DatabaseServices.AlignmentType alignmentType)
        {
            // The base table goes through column filtering against the alignment columns, because
            // it is passed as not pre-filtered.
            formatReportFromStringArrayList(
                         cvxItem.ObjectTableLayout == BaseObjectTableLayout.UseDataRows,
                         reportStyle,
                         streamWriter,
                         objectTableContent,
                         reportOutputType,
                         lStyle.AlignmentDataColumns,
                         reportStyle.TableHeaderRowIsShown,
                         htmlWriter,
                         telerikDoc,
                         false,
                         suppressBaseObjectTableClose,
                         CvxUsingPreFilteredData.No,
                         lStyle,
                         inlineNotes,
                        titleCellText);

            // SubObjectType is cast to the alignment/profile enum. A value with no matching case
            // below writes only the base table.
            CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles subObjectTypeForAlignmentOrProfile = (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType;
            switch (subObjectTypeForAlignmentOrProfile)
            {
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:
                    DataColumnCollection dataColumns;
                    // Only station samples choose their columns from the alignment type. Every
                    // other case uses a fixed column collection from the layout style.
                    dataColumns = lStyle.GetAlignmentStationDataColumns(alignmentType);

                    // Each group becomes its own table, so a list of three groups produces three
                    // consecutive tables using the same column set.
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            dataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.AlignmentEntityDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.AlignmentPiDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.ProfileEntityDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.ProfilePviDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;

                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.SuperelevationStationDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.CantCurveDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:
                    foreach (List<List<string>> subObjectTableGroup in subObjectTableContent)
                    {
                        formatReportFromStringArrayList(
                            false,
                            reportStyle,
                            streamWriter,
                            subObjectTableGroup,
                            reportOutputType,
                            lStyle.PropertySetDataColumns,
                            reportStyle.TableHeaderRowIsShown,
                            htmlWriter,
                            telerikDoc,
                            false,
                            false,
                            CvxUsingPreFilteredData.Yes,
                            lStyle,
                            new List<string>(),
                            titleCellText);
                    }
                    break;

            }
        }

        /// <summary>
        /// Writes a two-column label/value table when the style enables a report header, and writes
        /// nothing otherwise. The table is written with hasHeaderColumn set and without header
        /// rows. Because the content is passed as not pre-filtered, it is filtered against the two
        /// columns built here.
        /// </summary>
        private static void generateReportHeader(ReportStyle reportStyle, string objectSetName, int thisRevision, string myReportOutputFileAndPath, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, LayoutStyle lStyle, List<int[]> objectSetsOutputHistory)
        {
            if (reportStyle.ShowReportHeader)
            {
                // Header fields are read as label/value pairs, and the variables in the value half
                // are expanded (see FormatReportHeaderOrFooterContent).
                List<List<string>> headerContent = FormatReportHeaderOrFooterContent(reportStyle.ReportHeaderFields,
                    myReportOutputFileAndPath, objectSetName, thisRevision, objectSetsOutputHistory);

                // Two left-aligned string columns, indexed 0 and 1, match the label/value pairs
                // produced above.
                DataColumnCollection dataColumns = new DataColumnCollection();
                dataColumns.AddRange(new DataColumn[] {
                        new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty),
                        new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty) });

                formatReportFromStringArrayList(
                    false,
                    reportStyle,
                    streamWriter,
                    headerContent,
                    reportOutputType,
                    dataColumns,
                    false,
                    htmlWriter,
                    telerikDoc,
                    true,
                    false,
                    CvxUsingPreFilteredData.No,
                    lStyle,
                    new List<string>(),
                    string.Empty);
            }
        }

        /// <summary>
        /// Works like generateReportHeader but uses the footer flag and the footer fields. It
        /// writes the same two-column, header-column-style table with no header rows.
        /// </summary>
        private static void generateReportFooter(LayoutStyle lStyle, ReportStyle reportStyle, string objectSetName, int thisRevision, string myReportOutputFileAndPath, RadFlowDocument telerikDoc, StreamWriter streamWriter, HtmlTextWriter htmlWriter, ReportOutputType reportOutputType, List<int[]> objectSetsOutputHistory)
        {
            if (reportStyle.ShowReportFooter)
            {
                List<List<string>> footerContent = FormatReportHeaderOrFooterContent(reportStyle.ReportFooterFields,
                   myReportOutputFileAndPath, objectSetName, thisRevision, objectSetsOutputHistory);

                DataColumnCollection dataColumns = new DataColumnCollection();
                dataColumns.AddRange(new DataColumn[] {
                        new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty),
                        new DataColumn(1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty) });

                formatReportFromStringArrayList(
                    false,
                    reportStyle,
                    streamWriter,
                    footerContent,
                    reportOutputType,
                    dataColumns,
                    false,
                    htmlWriter,
                    telerikDoc,
                    true,
                    false,
                    CvxUsingPreFilteredData.No,
                    lStyle,
                    new List<string>(),
                    string.Empty);

            }

        }

        /// <summary>
        /// Appends corridor rows to objectTableContent only when the item uses an object table and
        /// the region column set has at least one checked column. The baseline row always goes in
        /// first. After it, each region row is followed by that region's offset-baseline rows. For
        /// example, with two regions holding three offsets and zero offsets, the list gains six
        /// rows: baseline, region 0, its three offsets, region 1. Each row is copied into a new
        /// List&lt;string&gt;.
        /// </summary>
        private static void addCorridorBaselineRowsToBaseObjectTable(CvxObjectSetItem cvxItem, LayoutStyle lStyle, string[] baselineRows, List<string[]> regionTableRows, List<List<string[]>> offsetBaselineTableRows, ref List<List<string>> objectTableContent)
        {
            if (cvxItem.UseObjectTable == true && lStyle.CorridorRegionDataColumns.HasCheckedColumns == true)
            {
                // the first element in the objectTableContent list is the baselines line
                objectTableContent.Add(new List<string>(baselineRows));

                // regionTableRows and offsetBaselineTableRows are paired by index. If their counts
                // differ, only the baseline row is kept, and no region is written with offsets
                // that belong to another region.
                if (regionTableRows.Count != offsetBaselineTableRows.Count)
                {
                    return;
                }

                for (int i = 0; i < regionTableRows.Count; i++)
                {
                    // each element of the objectTableContent list is the start of a region object's data
                    // the first row is the region data
                    objectTableContent.Add(new List<string>(regionTableRows[i]));

                    // the subsequent rows are the offset baselines
                    foreach (string[] offsetBaseline in offsetBaselineTableRows[i])
                    {
                        objectTableContent.Add(new List<string>(offsetBaseline));
                    }
                }
            }

        }
        /// <summary>
        /// Adds a notes row to the report in the format chosen by myFileType, and does nothing for
        /// null or empty notes. Text and CSV write each note line on its own line. Telerik formats
        /// append a row to the last table in the first section. HTML either appends a row to a
        /// table that is still open or, when closing is not suppressed, wraps the row in a table of
        /// its own. colspanForNotesRow is used only by the HTML branch.
        /// </summary>
        private static void addNotesRowToReport(string notes, ReportStyle reportStyle, ReportOutputType myFileType, StreamWriter streamWriter, HtmlTextWriter htmlWriter, RadFlowDocument telerikDoc, bool tableClosedIsSuppressed, int colspanForNotesRow)
        {
            if (string.IsNullOrEmpty(notes))
            {
                return;
            }

            if (myFileType == ReportOutputType.TxtFile || myFileType == ReportOutputType.CsvFile)
            {
                if (streamWriter != null)
                {
                    // Case is applied before splitting, so a multi-line note such as "a\nb" under
                    // forced upper case writes "A" and "B" as two lines.
                    string[] rows = CvxUtilities.SplitStringByNewLineCharacter(CvxUtilities.SetCellTextCase(notes, reportStyle.ForceUpperCaseNotesRow));
                    for (int i = 0; i < rows.Length; i++)
                    {
                        streamWriter.WriteLine(rows[i]);
                    }

                    // A blank separator line is written only when the table is being closed. A
                    // suppressed close leaves the following content directly below.
                    if (!tableClosedIsSuppressed)
                    {
                        streamWriter.WriteLine("");
                    }
                }
            }

            if (myFileType == ReportOutputType.TelerikDocxFile
                || myFileType == ReportOutputType.TelerikPdfFile
                || myFileType == ReportOutputType.TelerikRtfFile)
            {
                if (telerikDoc != null)
                {
                    // A document with no sections has no table to attach notes to, so the method
                    // returns here. This return is safe for the other formats because each call
                    // takes only one format branch.
                    if (telerikDoc.Sections.Count == 0)
                    {
                        return;
                    }

                    BlockCollection allBlocks = telerikDoc.Sections.First().Blocks;
                    // Blocks are scanned from last to first, so the notes land in the most
                    // recently added table even if paragraphs follow it. The loop stops at the
                    // first table found. If there is none, nothing is written.
                    for (int cb = allBlocks.Count; cb > 0; cb--)
                    {
                        BlockBase thisObject = allBlocks[cb - 1];
                        // The exact type is compared, so a subclass of Table would not match here.
                        if (thisObject.GetType() == typeof(Table))
                        {
                            addNotesRowToTelerikRadTable((Table)thisObject, notes, reportStyle);
                            break;
                        }
                    }
                }
            }

            if (myFileType == ReportOutputType.HtmlFile)
            {
                if (htmlWriter != null)
                {
                    // When the table is not being suppressed, a new datatable element is opened
                    // just for the notes. The colspan is reset to 0 so that the cell does not span
                    // columns of a table it does not belong to.
                    if (!tableClosedIsSuppressed)
                    {
                        string cssClass = "datatable";
                        htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
                        htmlWriter.RenderBeginTag(HtmlTextWriterTag.Table);

                        colspanForNotesRow = 0;
                    }

                    // add notes row
                    string cellText = CvxUtilities.SetCellTextCase(notes, reportStyle.ForceUpperCaseNotesRow);
                    string cssClassForCell = "notes";
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Tr);

                    // The notes cell carries the notes CSS class and the style's notes alignment.
                    // The colspan is whatever the caller passed, or 0 when a standalone table was
                    // opened above.
                    writeTableCellToHTML(htmlWriter, HtmlTextWriterTag.Td, cellText, reportStyle.NotesRowAlignment, 0, colspanForNotesRow, true, cssClassForCell);

                    htmlWriter.RenderEndTag();

                    // The standalone table opened above is closed and followed by a break. In
                    // suppressed mode the surrounding table is left open for the caller.
                    if (!tableClosedIsSuppressed)
                    {
                        htmlWriter.RenderEndTag();
                        htmlWriter.WriteBreak();
                    }

                }
            }

        }

        /// <summary>
        /// Reads the flat field collection as consecutive label/value pairs and turns each pair
        /// into one two-cell row. Only the second item of a pair is passed through variable
        /// conversion, so the label text is kept as written. For example, four entries give two
        /// rows. The loop needs an even count, because an odd count makes the last contentIn[i + 1]
        /// read past the end. An empty collection returns an empty list.
        /// </summary>
        private static List<List<string>> FormatReportHeaderOrFooterContent(System.Collections.ObjectModel.Collection<string> contentIn, string reportFilePath, string objectSetName, int revision, List<int[]> objectSetsOutputHistory)
        {
            List<List<string>> contentOut = new List<List<string>>();
            for (int i = 0; i < contentIn.Count; i += 2)
            {
                string item1 = contentIn[i];
                string item2 = contentIn[i + 1];

                contentOut.Add(
                    new List<string> {
                         item1,
                         CvxUtilities.ConvertReportHeaderAndFooterVariables(item2, reportFilePath, objectSetName, revision, objectSetsOutputHistory) }
                    );
            }

            return contentOut;
        }
        /// <summary>
        /// This is the shared path from table rows to output. It returns without writing when
        /// pushDataToNextObject is set or there are no rows. Rows that are not pre-filtered are
        /// first filtered against dataColumns. The method then dispatches on myFileType to the
        /// matching writer. Output types with no case here, such as XLSX, JSON and XML, write
        /// nothing through this path.
        /// </summary>
        private static void formatReportFromStringArrayList(
            bool doTranspose,
            ReportStyle reportStyle,
            StreamWriter streamWriter,
            List<List<string>> tableContent,
            ReportOutputType myFileType,
            DataColumnCollection dataColumns,
            bool showHeaderRows,
            HtmlTextWriter htmlWriter,
            RadFlowDocument telerikDoc,
            bool hasHeaderColumn,
            bool pushDataToNextObject,
            CvxUsingPreFilteredData isDataPreFiltered,
            LayoutStyle lStyle,
            List<string> inlineNotes,
            string titleCellText)
        {
            // Deferring with pushDataToNextObject leaves the rows unwritten, so the content is
            // skipped entirely for this call.
            if (pushDataToNextObject == true || tableContent.Count == 0)
            {
                return;
            }

            if (isDataPreFiltered == CvxUsingPreFilteredData.No)
            {
                // Filtering can remove every row, which is why the row count is checked again
                // afterwards.
                tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);
            }

            if (tableContent.Count == 0)
            {
                return;
            }

            // get the column-based HorizontalAlignments
            HorizontalAlignment[] columnHorizontalAlignments = dataColumns.FilteredLabelAlignments;

            // Inline notes are written only when there is exactly one note per row. For example,
            // five rows with five notes show them, while five rows with four notes, or with an
            // empty list, show none.
            bool showInlineNotes = tableContent.Count == inlineNotes.Count;

            switch (myFileType)
            {
                case ReportOutputType.TxtFile:
                    WriteTXTReportFile(
                        doTranspose,
                        reportStyle,
                        streamWriter,
                        tableContent,
                        myFileType,
                        dataColumns,
                        showHeaderRows,
                        htmlWriter,
                        telerikDoc,
                        hasHeaderColumn,
                        lStyle,
                        inlineNotes,
                        titleCellText,
                        columnHorizontalAlignments,
                        showInlineNotes);
                    break;

                // The CSV writer is the only writer that is not given the column alignments.
                case ReportOutputType.CsvFile:
                    WriteCSVReportFile(
                        doTranspose,
                        reportStyle,
                        streamWriter,
                        tableContent,
                        myFileType,
                        dataColumns,
                        showHeaderRows,
                        htmlWriter,
                        telerikDoc,
                        hasHeaderColumn,
                        lStyle,
                        inlineNotes,
                        titleCellText,
                        showInlineNotes);
                    break;

                // PDF, DOCX and RTF share one writer that builds into telerikDoc. The actual file
                // format is decided when that document is saved.
                case ReportOutputType.TelerikPdfFile:
                case ReportOutputType.TelerikDocxFile:
                case ReportOutputType.TelerikRtfFile:
                    WriteTelerikReportFile(
                        doTranspose,
                        reportStyle,
                        tableContent,
                        dataColumns,
                        showHeaderRows,
                        telerikDoc,
                        hasHeaderColumn,
                        lStyle,
                        inlineNotes,
                        titleCellText,
                        columnHorizontalAlignments,
                        showInlineNotes);
                    break;

                case ReportOutputType.HtmlFile:
                    WriteHTMLReportFile(
                        doTranspose,
                        reportStyle,
                        streamWriter,
                        tableContent,
                        myFileType,
                        dataColumns,
                        showHeaderRows,
                        htmlWriter,
                        telerikDoc,
                        hasHeaderColumn,
                        lStyle,
                        inlineNotes,
                        titleCellText,
                        columnHorizontalAlignments,
                        showInlineNotes);
                    break;

            }
        }

        /// <summary>
        /// Returns the base object type of the item at index, so the caller can look at
        /// neighbouring items. It returns None when the index is outside the list (for example -1
        /// before the first item) and when that item uses a sub-object table.
        /// </summary>
        private static CvxBaseObjectType getAdjacentBaseObjectType(List<CvxObjectSetItem> cvxItems, int index)
        {
            if (index < 0 || index >= cvxItems.Count)
            {
                return CvxBaseObjectType.None;
            }
            if (cvxItems[index].UseSubObjectTable == true)
            {
                return CvxBaseObjectType.None;
            }
            else
            {
                return cvxItems[index].BaseObjectType;
            }
        }

        /// <summary>
        /// Works like getAdjacentBaseObjectType but returns the item's table layout. None means out
        /// of range or a sub-object table item.
        /// </summary>
        private static BaseObjectTableLayout getAdjacentBaseTableLayout(List<CvxObjectSetItem> cvxItems, int index)
        {
            if (index < 0 || index >= cvxItems.Count)
            {
                return BaseObjectTableLayout.None;
            }
            if (cvxItems[index].UseSubObjectTable == true)
            {
                return BaseObjectTableLayout.None;
            }
            else
            {
                return cvxItems[index].ObjectTableLayout;
            }
        }

        /// <summary>
        /// Splits rows into several tables using the index ranges from NetApi. Each range is
        /// inclusive at both ends, so a pair (0, 49) copies 50 rows. Every slice is converted to
        /// List&lt;List&lt;string&gt;&gt; on its own. The row arrays are shared between the input
        /// and the slices, not cloned.
        /// </summary>
        private static List<List<List<string>>> divideSubObjectTableIntoMultipleTables(List<string[]> tableRowsContent, int maxRowsPerTable)
        {
            List<List<List<string>>> dividedTables = new List<List<List<string>>>();
            List<KeyValuePair<int, int>> tableIndexRanges = NetApi.GetSubTableIndexRangesByMaxRowsPerTable(tableRowsContent.Count, maxRowsPerTable);
            foreach (KeyValuePair<int, int> tableIndexRange in tableIndexRanges)
            {
                List<string[]> tableRows = new List<string[]>();
                for (int j = tableIndexRange.Key; j <= tableIndexRange.Value; j++)
                {
                    tableRows.Add(tableRowsContent[j]);
                }
                List<List<string>> dividedTable = formatCvxObjectArrayForReport(tableRows);
                dividedTables.Add(dividedTable);
            }

            return dividedTables;
        }

        /// <summary>
        /// Wraps each string array in a new List&lt;string&gt;, keeping row order. An empty input
        /// gives an empty table.
        /// </summary>
        private static List<List<string>> formatCvxObjectArrayForReport(List<string[]> dataContent)
        {
            List<List<string>> tableData = new List<List<string>>();
            foreach (string[] s in dataContent)
            {
                tableData.Add(new List<string>(s));
            }
            return tableData;
        }

        /// <summary>
        /// Builds the text of one cell in a totals row. A column flagged for totals sums every row
        /// value in columnIndex that parses as a double and formats the sum with the column's
        /// number format. For example, "12.5", "abc" and "7" give 19.5, because unparseable cells
        /// are skipped. If the column has no total and is the first column, the cell shows the
        /// style's totals label, aligned left. Any other column without a total returns an empty
        /// string with the column's label alignment.
        /// </summary>
        internal static string getFormattedTotalsCellValue(List<List<string>> tableContent, DataColumn dataColumn, int columnIndex, bool forceUpperCase, LayoutStyle lStyle, out HorizontalAlignment cellAlignment)
        {
            string cellText = string.Empty;
            cellAlignment = dataColumn.LabelAlignment;
            if (dataColumn.HasTotalValue)
            {
                double cellValueTotal = 0;
                foreach (var tableDataRow in tableContent)
                {
                    // Each row must have at least columnIndex + 1 cells. Parsing uses
                    // double.TryParse without an explicit culture, so it follows the current
                    // culture's number format.
                    if (double.TryParse(tableDataRow[columnIndex], out double parsedCellValue))
                    {
                        cellValueTotal += parsedCellValue;
                    }
                }
                cellText = CvxUtilities.DoubleValueOrNaNToString(cellValueTotal, dataColumn.GetNumberFormat(lStyle));
            }
            else if (columnIndex == 0)
            {
                cellText = CvxUtilities.SetCellTextCase(lStyle.GenericLabelTotals, forceUpperCase);
                cellAlignment = HorizontalAlignment.Left;
            }
            return cellText;
        }

        /// <summary>
        /// Collects property sets for one object set item. In sub-object mode they come from the
        /// filter's sub-object ids, narrowed to a single definition when the item itself is a
        /// property set definition; otherwise the definition id stays Null. Outside sub-object mode
        /// they are read from the item's own object id. The layout definition is refreshed for
        /// every item except a property set definition.
        /// </summary>
        private static List<CvxPropertySet> GetPropertySetsByObjectSetItem(Autodesk.AutoCAD.DatabaseServices.Transaction ts, CvxObjectSetItem cvxItem, CvxPropertySetFilter pSetFilter, LayoutStyle lStyle)
        {
            bool refreshLayoutDefinition = cvxItem.BaseObjectType == CvxBaseObjectType.PropertySetDefinition ? false : true;
            if (pSetFilter.IsSubObjectMode(cvxItem.BaseObjectType))
            {
                Autodesk.AutoCAD.DatabaseServices.ObjectId pSetDefId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                if (cvxItem.BaseObjectType == CvxBaseObjectType.PropertySetDefinition)
                {
                    pSetDefId = cvxItem.ObjectId;
                }

                return NetApi.GetCommonPropertySetsByIdList(ts, pSetFilter.SubObjectIds, pSetDefId, lStyle, refreshLayoutDefinition);
            }
            else
            {
                return NetApi.GetPropertySetsByObjectId(ts, cvxItem.ObjectId, lStyle, refreshLayoutDefinition);
            }
        }

        /// <summary>
        /// Creates a named Civil waypoint carrying the base object type as text plus the property
        /// set and property counts, then marks it reached. No report content is written.
        /// </summary>
        private static void WriteAdpWaypointForPropertySetsOutput(CvxBaseObjectType baseObjectType, int propertySetsCount, int propertiesCount)
        {
            Autodesk.Civil.Internal.AdpWaypoint waypoint = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.PE.CreateOutputContainingPropertySets");
            waypoint.addAttribute("BaseObjectType", baseObjectType.ToString(), false);

            waypoint.addAttribute("PropertySetsCount", propertySetsCount);
            waypoint.addAttribute("PropertiesCount", propertiesCount);

            waypoint.reached();

        }

        /// <summary>
        /// Works out how many columns, starting at columnIndex, should merge into one totals cell.
        /// A column that has a total returns 0 and leaves columnIndex unchanged. Otherwise the run
        /// of following columns without totals is counted. For example, with columns [no, no, yes]
        /// and columnIndex 0, the count is 2 and columnIndex becomes 1. The caller's loop increment
        /// then lands on column 2. If no later column has a total, the merge reaches the last
        /// filtered column.
        /// </summary>
        private static int getMergedCellCountForTotalsCell(DataColumnCollection dataColumns, ref int columnIndex)
        {
            int cellMergeCount = 0;
            if (!dataColumns.FilteredDataColumns[columnIndex].HasTotalValue)
            {
                // merge the remaining columns
                int i;
                for (i = columnIndex; i < dataColumns.FilteredDataColumns.Count; i++)
                {
                    if (dataColumns.FilteredDataColumns[i].HasTotalValue)
                    {
                        break;
                    }
                }

                cellMergeCount = i - columnIndex;
                // The method sets columnIndex to the last merged column rather than the next one,
                // because the caller's loop increment moves past it.
                columnIndex = i - 1;

            }
            return cellMergeCount;
        }

        /// <summary>
        /// Copies the information-block rows into lists after replacing null cells with empty
        /// strings. The replacement happens inside the caller's arrays, so the input rows are
        /// changed as well.
        /// </summary>
        private static List<List<string>> formatObjectInformationBlockForReport(List<string[]> tableDataContent)
        {
            List<List<string>> tableData = new List<List<string>>();

            foreach (var row in tableDataContent)
            {
                replaceNullStringsInRow(row);
            }

            foreach (string[] array in tableDataContent)
            {
                tableData.Add(new List<string>(array));
            }
            return tableData;
        }

        /// <summary>
        /// Changes the array it receives and returns that same instance. Null and empty cells both
        /// end up as string.Empty.
        /// </summary>
        private static string[] replaceNullStringsInRow(string[] tableRow)
        {
            for (int i = 0; i < tableRow.Length; i++)
            {
                if (string.IsNullOrEmpty(tableRow[i]))
                {
                    tableRow[i] = string.Empty;
                }
            }
            return tableRow;
        }

        /// <summary>
        /// Appends the extension that matches the output type to the given name. Any extension
        /// already on the name is kept, so "report.txt" as CSV becomes "report.txt.csv". TxtFile
        /// and any unlisted type get ".txt".
        /// </summary>
        internal static string SetReportFilenameExtension(string myReportFileName, ReportOutputType reportOutputType)
        {
            switch (reportOutputType)
            {
                case ReportOutputType.CsvFile:
                    return myReportFileName + ".csv";
                case ReportOutputType.HtmlFile:
                    return myReportFileName + ".htm";
                case ReportOutputType.TelerikDocxFile:
                    return myReportFileName + ".docx";
                case ReportOutputType.TelerikPdfFile:
                    return myReportFileName + ".pdf";
                case ReportOutputType.TelerikRtfFile:
                    return myReportFileName + ".rtf";
                case ReportOutputType.TelerikXlsxFile:
                    return myReportFileName + ".xlsx";
                case ReportOutputType.JsonFile:
                    return myReportFileName + ".json";
                case ReportOutputType.XmlFile:
                    return myReportFileName + ".xml";
                case ReportOutputType.TxtFile:
                default:
                    return myReportFileName + ".txt";
            }
        }

        /// <summary>
        /// Returns the revision number for the next output and may update the history through
        /// NetApi. An empty history, or a version rollover required by the preferences, adds a new
        /// report version and returns revision 0. Otherwise the next revision inside the current
        /// version is returned. The history list is passed by ref so NetApi can change or replace
        /// it.
        /// </summary>
        internal static int PrepareVersionDirectoryAndGetNextAvailableRevisionInteger(PreferencesStyle pStyle, ref List<int[]> objectSetsOutputHistory)
        {
            int thisRevision = 0;

            // With no history yet, isReportVersionUpdateRequired would always return false, so a
            // first version is created here directly.
            if (objectSetsOutputHistory.Count == 0)
            {
                NetApi.AddNewReportVersionToDirectory(ref objectSetsOutputHistory);
                return thisRevision;
            }

            if (isReportVersionUpdateRequired(pStyle, objectSetsOutputHistory) == true)
            {
                NetApi.AddNewReportVersionToDirectory(ref objectSetsOutputHistory);
                return thisRevision;
            }

            thisRevision = NetApi.GetNextRevisionForCurrentReportVersion(ref objectSetsOutputHistory);

            return thisRevision;

        }
        /// <summary>
        /// Maps the object set's report action to an output type. The text-file action and any
        /// action not listed here produce TxtFile.
        /// </summary>
        internal static ReportOutputType GetReportOutputTypeFromObjectSetAction(CvxObjectSet objectSet)
        {
            ReportOutputType reportOutputType;
            switch (objectSet.Action)
            {
                case ObjectSetAction.GenerateReportToCsvFile:
                    reportOutputType = ReportOutputType.CsvFile;
                    break;

                case ObjectSetAction.GenerateReportToDOCXFile:
                    reportOutputType = ReportOutputType.TelerikDocxFile;
                    break;

                case ObjectSetAction.GenerateReportToHTMLFile:
                    reportOutputType = ReportOutputType.HtmlFile;
                    break;

                case ObjectSetAction.GenerateReportToPDFFile:
                    reportOutputType = ReportOutputType.TelerikPdfFile;
                    break;

                case ObjectSetAction.GenerateReportToRTFFile:
                    reportOutputType = ReportOutputType.TelerikRtfFile;
                    break;

                case ObjectSetAction.GenerateReportToXLSXFile:
                    reportOutputType = ReportOutputType.TelerikXlsxFile;
                    break;

                case ObjectSetAction.GenerateReportToJSONFile:
                    reportOutputType = ReportOutputType.JsonFile;
                    break;

                case ObjectSetAction.GenerateReportToXMLFile:
                    reportOutputType = ReportOutputType.XmlFile;
                    break;

                case ObjectSetAction.GenerateReportToTextFile:
                default:
                    reportOutputType = ReportOutputType.TxtFile;
                    break;
            }

            return reportOutputType;
        }

        /// <summary>
        /// Decides whether the last history entry belongs to an earlier version period under the
        /// preference's increment style. Each style compares a single field of that entry with the
        /// current value: index 5 with the main window handle, index 6 with the UTC day of year,
        /// index 1 with the week number, index 3 with the UTC month and index 4 with the UTC year.
        /// Only the chosen field is compared, so under EachMonth a history entry from the same
        /// month of a different year does not trigger a new version. An empty history or an
        /// unlisted style returns false.
        /// </summary>
        private static bool isReportVersionUpdateRequired(PreferencesStyle pStyle, List<int[]> objectSetsOutputHistory)
        {
            bool createNewReportVersion = false;
            if (objectSetsOutputHistory.Count > 0)
            {
                int[] currentOutputHistory = objectSetsOutputHistory.Last();
                // The date is read once in UTC, so every period check in this call compares
                // against the same moment.
                DateTime rightNow = DateTime.UtcNow;

                switch (pStyle.IncrementReportVersionBy)
                {
                    case (int)CvxReportVersionIncrementStyle.EachAutoCADSession:
                        {
                            if (currentOutputHistory[5] != NetApi.GetAcadMainWindowHandle())
                            {
                                createNewReportVersion = true;
                            }
                            break;
                        }
                    case (int)CvxReportVersionIncrementStyle.EachDay:
                        {
                            if (currentOutputHistory[6] != rightNow.DayOfYear)
                            {
                                createNewReportVersion = true;
                            }
                            break;
                        }
                    case (int)CvxReportVersionIncrementStyle.EachWeek:
                        {
                            if (currentOutputHistory[1] != NetApi.GetWeekOfYearFromDateTime(rightNow))
                            {
                                createNewReportVersion = true;
                            }
                            break;
                        }

                    case (int)CvxReportVersionIncrementStyle.EachMonth:
                        {
                            if (currentOutputHistory[3] != rightNow.Month)
                            {
                                createNewReportVersion = true;
                            }
                            break;
                        }
                    case (int)CvxReportVersionIncrementStyle.EachYear:
                        {
                            if (currentOutputHistory[4] != rightNow.Year)
                            {
                                createNewReportVersion = true;
                            }
                            break;
                        }

                    default:
                        break;
                }
            }

            return createNewReportVersion;
        }
    }
}

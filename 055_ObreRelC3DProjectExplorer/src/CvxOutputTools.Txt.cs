/*
 * Writes report tables as fixed-width plain text, and drives the spreadsheet export of drawing
 * objects. For text, WriteTXTReportFile gathers the header lines, a totals row and the column
 * widths, then writes the optional group band and the header band between dash dividers. It then
 * passes the body to AddTxtDataContent or, when transposed, to AddTransposedTxtDataContent, which
 * measures its own widths. Each text line pads every cell to its column width with
 * padCellContentForTextFiles and joins the cells with one space, so dividers and cell text share
 * the same columns. The spreadsheet path creates the output file and an XLSX exporter and writes
 * header, body and footer in that order; the body reads each object inside one transaction under a
 * document lock and dispatches on the object's type.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web.UI;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Documents.SpreadsheetStreaming;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Writes content to the target text file.
        /// </summary>
        private static void WriteTXTReportFile(bool doTranspose, ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent,
            ReportOutputType myFileType, DataColumnCollection dataColumns, bool showHeaderRows, HtmlTextWriter htmlWriter, RadFlowDocument telerikDoc, 
            bool hasHeaderColumn, LayoutStyle lStyle, List<string> inlineNotes, string titleCellText, HorizontalAlignment[] filteredCellAlignments, 
            bool hasInlineNotes)
        {
            // No widths are computed and nothing is written when no text writer is supplied.
            if (streamWriter == null) { return; }

            // Write the table caption (title).
            if (reportStyle.TitleRowIsShown && !hasHeaderColumn)
            {
                // The caption is written as one unpadded line, so it does not follow the column
                // widths computed below.
                streamWriter.WriteLine(CvxUtilities.SetCellTextCase(titleCellText, reportStyle.TitleRowForceUpperCase));
            }

            // Get the content of the header row and the grand totals (bottom) row, if any.
            List<List<string>> headerRowContent = new List<List<string>>();
            if (showHeaderRows)
            {
                // The label array is upper-cased in place, element by element, before it is split.
                // Each element of the split result is one printed header line holding one cell per
                // filtered column.
                string[] labelCells = dataColumns.FilteredLabelNames;
                if (reportStyle.ForceUpperCaseHeaderRows)
                {
                    for (int c = 0; c < labelCells.Length; c++)
                    {
                        labelCells[c] = CvxUtilities.SetCellTextCase(labelCells[c], true);
                    }
                }
                // The result is a single line when no label splits into pieces, and otherwise one
                // line for each piece of the tallest label.
                headerRowContent = splitHeaderRowIntoMultipleLines(labelCells);
            }
            List<string> totalsRowContent = new List<string>();
            List<HorizontalAlignment> totalsRowAlignments = new List<HorizontalAlignment>();
            // Totals are formatted here, before AddTxtDataContent pads the rows of tableContent in
            // place, so getFormattedTotalsCellValue is given the table before any padding.
            if (dataColumns.HasTotalsRow)
            {
                // Loop position a is also the column index passed to getFormattedTotalsCellValue,
                // so totals values and their alignments line up with FilteredDataColumns.
                for (int a = 0; a < dataColumns.FilteredDataColumns.Count; a++)
                {
                    string cValue = getFormattedTotalsCellValue(tableContent, dataColumns.FilteredDataColumns[a], a, reportStyle.ForceUpperCaseTotalsRow,
                                    lStyle, out HorizontalAlignment cellAlignment);
                    totalsRowContent.Add(cValue);
                    totalsRowAlignments.Add(cellAlignment);
                }
            }

            //Prepare to calculate the maximum cell width of each column
            int[] columnWidths = new int[GetColumnCountForReportTable(doTranspose, tableContent, dataColumns, showHeaderRows)];
            // Widths start at zero and only grow. In the plain layout they are measured over
            // header lines, data rows and the totals row. In the transposed layout the array stays
            // unmeasured here and is filled later inside AddTransposedTxtDataContent.
            if (!doTranspose)
            {
                determineColumnWidthsforTextFiles(headerRowContent, ref columnWidths);
                determineColumnWidthsforTextFiles(tableContent, ref columnWidths);
                determineColumnWidthsforTextFiles(totalsRowContent, ref columnWidths);
            }

            //Write the header row and header division row.
            if (showHeaderRows && !doTranspose)
            {
                //First add the group headers
                if (dataColumns.HasGroupedHeaders)
                {
                    // These lists stay parallel: each group, and each ungrouped column, adds one
                    // entry giving the printed width, the text and the alignment of its cell in
                    // the group band.
                    List<HorizontalAlignment> datagroupHeaderAlignments = new List<HorizontalAlignment>();
                    List<int> datagroupHeaderSizes = new List<int>();
                    List<int> processedColumnIndexes = new List<int>();

                    List<string> datagroupHeaderContent = new List<string>();
                    // dcIndex is the column's position in the filtered list and indexes
                    // columnWidths. processedColumnIndexes holds the values returned by
                    // GetColumnGroupColumnIndexes and is compared with dColumn.Index, so a column
                    // already covered by an earlier group adds no band cell.
                    int dcIndex = -1;

                    foreach (DataColumn dColumn in dataColumns.FilteredDataColumns)
                    {
                        dcIndex++;

                        if (processedColumnIndexes.Contains(dColumn.Index)) { continue; }

                        // An empty result means the column belongs to no group and gets a band
                        // cell of its own.
                        int[] groupColumnIndexes = dataColumns.GetColumnGroupColumnIndexes(dColumn, dcIndex);
                        if (groupColumnIndexes.Length > 0)
                        {
                            processedColumnIndexes.AddRange(groupColumnIndexes);
                            string gName = dColumn.GetFormattedGroupName(reportStyle.ForceUpperCaseHeaderRows);

                            // The group width is the sum of the widths of as many positions as the
                            // group has columns, starting at dcIndex, plus one separator space
                            // between each pair. For widths 5, 6 and 4 that gives 5 + 7 + 5 = 17.
                            // The group's columns are therefore taken to sit side by side in
                            // filtered order.
                            int gSize = columnWidths[dcIndex];
                            for (int a = dcIndex + 1; a < dcIndex + groupColumnIndexes.Length; a++)
                            {
                                gSize += columnWidths[a] + 1;
                            }

                            // Widens every column under the group by one character per pass until
                            // the group name fits with one spare character. Each pass sums the
                            // widths plus the separating spaces; the widened widths are shared
                            // with the header and data rows written later.
                            while (gName.Length > gSize - 1)
                            {
                                // Example: three columns at widths 5, 6 and 4 (size 17) with an
                                // 18-character name fail the test 18 > 16. The widths become 6, 7
                                // and 5, and the size is reset to 2 separators plus 18 = 20. The
                                // test 18 > 19 then fails and the loop ends.
                                gSize = groupColumnIndexes.Length - 1;
                                for (int a = dcIndex; a < dcIndex + groupColumnIndexes.Length; a++)
                                {
                                    columnWidths[a]++;
                                    gSize += columnWidths[a];
                                }
                            }
                            datagroupHeaderSizes.Add(gSize);
                            datagroupHeaderContent.Add(gName);
                            datagroupHeaderAlignments.Add(dColumn.GroupAlignment);
                        }
                        else
                        {
                            // A column outside any group gets an empty band cell exactly as wide
                            // as the column, which keeps later band cells above their own columns.
                            datagroupHeaderSizes.Add(columnWidths[dcIndex]);
                            datagroupHeaderContent.Add(string.Empty);
                            datagroupHeaderAlignments.Add(dColumn.LabelAlignment);
                        }
                    }

                    // Group names are split into lines the same way as labels, so a name with
                    // several pieces produces several band lines.
                    List<List<string>> multilinedatagroupHeaderContent = splitHeaderRowIntoMultipleLines(datagroupHeaderContent.ToArray());

                    // Write the divider above the group line
                    List<string> dgDivider = new List<string>();
                    for (int dg = 0; dg < datagroupHeaderSizes.Count; dg++)
                    {
                        // Each group size already includes its inner separator spaces, so joining
                        // these dashes with single spaces lines the group divider up with the
                        // column divider written below it.
                        dgDivider.Add(new string('-', datagroupHeaderSizes[dg]));
                    }
                    streamWriter.WriteLine(string.Join(" ", dgDivider));

                    foreach (List<string> dg in multilinedatagroupHeaderContent)
                    {
                        // Band lines are padded to the group sizes with the group alignments, not
                        // the column widths.
                        padCellContentForTextFiles(datagroupHeaderAlignments.ToArray(), datagroupHeaderSizes.ToArray(), dg);
                        streamWriter.WriteLine(string.Join(" ", dg));
                    }
                }


                // Write the divider above the header line.
                List<string> hrDivider = new List<string>();

                for (int c = 0; c < columnWidths.Length; c++)
                {
                    // This same divider list is written both above and below the header lines.
                    hrDivider.Add(new string('-', columnWidths[c]));
                }

                streamWriter.WriteLine(string.Join(" ", hrDivider));

                foreach (List<string> thisHeaderRow in headerRowContent)
                {
                    // Header lines use the data columns' alignments from filteredCellAlignments;
                    // there is no separate header alignment.
                    padCellContentForTextFiles(filteredCellAlignments, columnWidths, thisHeaderRow);

                    streamWriter.WriteLine(string.Join(" ", thisHeaderRow));
                }

                // Write the divider below the header line.
                streamWriter.WriteLine(string.Join(" ", hrDivider));
            }

            //Write the data content. First, do a special calculation if data is to be transposed.
            if (doTranspose)
            {
                // columnWidths is still unmeasured here; the transposed writer fills this same
                // array in place before it prints anything.
                AddTransposedTxtDataContent(reportStyle, streamWriter, tableContent, dataColumns, showHeaderRows, inlineNotes,
                                    filteredCellAlignments, hasInlineNotes, columnWidths, lStyle);
            }
            else
            {
                // The totals row built above is passed along and written after the last data row.
                AddTxtDataContent(reportStyle, streamWriter, tableContent, myFileType, dataColumns, htmlWriter, telerikDoc,
                    hasHeaderColumn, inlineNotes, filteredCellAlignments, hasInlineNotes, totalsRowContent, totalsRowAlignments, columnWidths);
            }

            // Every table written by this method ends with a blank line.
            streamWriter.WriteLine("");
        }

        private static void AddTransposedTxtDataContent(ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent, 
            DataColumnCollection dataColumns, bool showHeaderRows, List<string> inlineNotes, HorizontalAlignment[] filteredCellAlignments, 
            bool hasInlineNotes, int[] columnWidths, LayoutStyle lStyle)
        {
            // In the loop below, each transposed row c3 is matched to filtered data column c3,
            // both for FilteredDataColumns and for filteredCellAlignments.
            List<List<string>> transposedTableContent = TransposeTable(tableContent);
            AddHeaderAndTotalsColumnsToTransposedTable(ref transposedTableContent, showHeaderRows, dataColumns);
            List<string[]> dataTableContent = new List<string[]>();
            List<HorizontalAlignment[]> dataCellAlignments = new List<HorizontalAlignment[]>();

            for (int c3 = 0; c3 < transposedTableContent.Count; c3++)
            {
                List<string> thisTransposedRow = transposedTableContent[c3];
                // thisTransposedRow is the same list as transposedTableContent[c3], so case
                // changes and the totals value reach the table measured below. dataTableContent
                // keeps an array copy of each row, with a parallel alignment array.
                HorizontalAlignment[] cellAlignments = new HorizontalAlignment[transposedTableContent[c3].Count];
                for (int c4 = 0; c4 < thisTransposedRow.Count; c4++)
                {
                    // Cell 0 counts as the label only when header rows are shown; it is then
                    // left-aligned and follows the header upper-case setting.
                    if ((c4 == 0) & showHeaderRows == true)
                    {
                        thisTransposedRow[c4] = CvxUtilities.SetCellTextCase(thisTransposedRow[c4], reportStyle.ForceUpperCaseHeaderRows);
                        cellAlignments[c4] = HorizontalAlignment.Left;
                    }
                    else if ((c4 == (thisTransposedRow.Count - 1)) & dataColumns.HasTotalsRow == true)
                    {
                        // The totals cell is recomputed from the untransposed tableContent for
                        // filtered column c3, replacing whatever the last position held.
                        string cValue = getFormattedTotalsCellValue(tableContent, dataColumns.FilteredDataColumns[c3], c3, reportStyle.ForceUpperCaseTotalsRow,
                                        lStyle, out HorizontalAlignment thisCellAlignment);
                        thisTransposedRow[c4] = cValue;
                        cellAlignments[c4] = thisCellAlignment;
                        transposedTableContent[c3][c4] = cValue;
                    }
                    else
                    {
                        thisTransposedRow[c4] = CvxUtilities.SetCellTextCase(thisTransposedRow[c4], reportStyle.ForceUpperCase);
                        cellAlignments[c4] = filteredCellAlignments[c3];
                    }
                }
                dataTableContent.Add(thisTransposedRow.ToArray());
                dataCellAlignments.Add(cellAlignments);
            }

            // Widths are measured only now, after the case changes and totals are in place. Rows
            // whose cell count differs from columnWidths.Length add nothing to the widths.
            determineColumnWidthsforTextFiles(transposedTableContent, ref columnWidths);

            // Write the top divider
            List<string> hrDivider = new List<string>();

            for (int c = 0; c < columnWidths.Length; c++)
            {
                hrDivider.Add(new string('-', columnWidths[c]));
            }

            streamWriter.WriteLine(string.Join(" ", hrDivider));

            for (int c5 = 0; c5 < dataTableContent.Count; c5++)
            {
                // Each printed row is a fresh list built from the stored array and padded with
                // that row's own alignments, so its label and totals cells can align differently
                // from its data cells.
                List<string> reportRow = dataTableContent[c5].ToList();
                padCellContentForTextFiles(dataCellAlignments[c5], columnWidths, reportRow);
                streamWriter.WriteLine(string.Join(" ", reportRow));
            }

            // Write the bottom divider.
            streamWriter.WriteLine(string.Join(" ", hrDivider));

            // Add inline notes, if any.
            if (hasInlineNotes)
            {
                // Nothing, not even the closing divider, is written when every note is null or
                // whitespace.
                if (inlineNotes.All(string.IsNullOrWhiteSpace) == false)
                {
                    List<string[]> multiLineNoteContent = new List<string[]>();
                    int noteIndex = 0;
                    // When header rows are shown, the first column holds labels, so an empty
                    // placeholder keeps each note under its own data column. Note k then sits in
                    // column k + 1.
                    if (showHeaderRows)
                    {
                        multiLineNoteContent.Add(Array.Empty<string>());
                        noteIndex += 1;
                    }

                    foreach (string thisNote in inlineNotes)
                    {
                        // Each note is wrapped one character narrower than its column. For this
                        // lookup, columnWidths must have at least as many entries as there are
                        // notes plus the header offset.
                        int maxColumnWidth = columnWidths[noteIndex];
                        string[] noteLinesThisCell = WrapNotesParagraph(CvxUtilities.SetCellTextCase(thisNote, reportStyle.ForceUpperCaseNotesRow), maxColumnWidth - 1);
                        multiLineNoteContent.Add(noteLinesThisCell);
                        noteIndex += 1;
                    }

                    // The height of the notes band is set by the note that wrapped into the most
                    // lines.
                    int maxLines = 0;
                    foreach (string[] tlc in multiLineNoteContent)
                    {
                        if (tlc.Length > maxLines)
                        {
                            maxLines = tlc.Length;
                        }
                    }

                    // Line j takes piece j of every note cell.
                    for (int j = 0; j < maxLines; j++)
                    {
                        List<string> thisLinesOfInlineNotes = new List<string>();
                        for (int k = 0; k < multiLineNoteContent.Count; k++)
                        {
                            string[] tlc = multiLineNoteContent[k];
                            int numLines = tlc.Length;

                            // A cell with no piece left gets a single space, which padding widens
                            // to the column width. The header placeholder has no lines, so it
                            // always gets a space.
                            if (j < numLines)
                            {
                                thisLinesOfInlineNotes.Add(tlc[j]);
                            }
                            else
                            {
                                thisLinesOfInlineNotes.Add(" ");
                            }
                        }

                        List<HorizontalAlignment> notealignments = new List<HorizontalAlignment>();
                        // All note cells share the report's notes alignment. Only as many widths
                        // are used as the line has cells.
                        notealignments.AddRange(Enumerable.Repeat(reportStyle.NotesRowAlignment, thisLinesOfInlineNotes.Count));
                        padCellContentForTextFiles(notealignments.ToArray(), columnWidths, thisLinesOfInlineNotes);
                        streamWriter.WriteLine(string.Join(" ", thisLinesOfInlineNotes));
                    }

                    // A closing divider follows the notes band.
                    streamWriter.WriteLine(string.Join(" ", hrDivider));
                }
            }
        }

        private static void AddTxtDataContent(ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent, 
            ReportOutputType myFileType, DataColumnCollection dataColumns, HtmlTextWriter htmlWriter, RadFlowDocument telerikDoc, 
            bool hasHeaderColumn, List<string> inlineNotes, HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes, 
            List<string> totalsRowContent, List<HorizontalAlignment> totalsRowAlignments, int[] columnWidths)
        {
            for (int idx2 = 0; idx2 < tableContent.Count; idx2++)
            {
                // Rows are changed in place: case is applied and each cell is padded. After this
                // call the lists in tableContent hold padded text.
                List<string> curRow = tableContent[idx2];
                for (int cellIdx = 0; cellIdx < curRow.Count; cellIdx++)
                {
                    // With a header column, cell 0 follows the header upper-case setting; every
                    // other cell follows the data setting.
                    if (cellIdx == 0 & hasHeaderColumn == true)
                    {
                        curRow[cellIdx] = CvxUtilities.SetCellTextCase(curRow[cellIdx], reportStyle.ForceUpperCaseHeaderRows);
                    }
                    else
                    {
                        curRow[cellIdx] = CvxUtilities.SetCellTextCase(curRow[cellIdx], reportStyle.ForceUpperCase);
                    }
                }
                padCellContentForTextFiles(filteredCellAlignments, columnWidths, curRow);
                streamWriter.WriteLine(string.Join(" ", curRow));
                // inlineNotes is read at idx2, so it needs one entry per table row. Each note row
                // is written straight after its data row by addNotesRowToReport.
                if (hasInlineNotes == true)
                {
                    addNotesRowToReport(inlineNotes[idx2], reportStyle, myFileType, streamWriter, htmlWriter, telerikDoc, true,
                        dataColumns.FilteredDataColumns.Count);
                }
            }

            // The totals row, if there is one, closes the table after the last data row and its
            // note.
            addTotalsRowToTextFile(streamWriter, dataColumns, columnWidths, totalsRowContent, totalsRowAlignments);
        }

        private static List<List<string>> splitHeaderRowIntoMultipleLines(string[] headerCells)
        {
            List<List<string>> multiLineHeaderContent = new List<List<string>>();
            int maxLineCount = 1;
            foreach (string hdrCell in headerCells)
            {
                int numLines = CvxUtilities.SplitStringByNewLineCharacter(hdrCell).Length;
                if (numLines > maxLineCount)
                {
                    maxLineCount = numLines;
                }
            }

            // When no cell splits, the original cells are returned unchanged as the only line.
            if (maxLineCount == 1)
            {
                multiLineHeaderContent.Add(headerCells.ToList());
                return multiLineHeaderContent;
            }

            for (int iCount = 0; iCount < maxLineCount; iCount++)
            {
                List<string> multiLineHeaderRow = new List<string>();
                for (int iCellCount = 0; iCellCount < headerCells.Length; iCellCount++)
                {
                    multiLineHeaderRow.Add(string.Empty);
                }
                multiLineHeaderContent.Add(multiLineHeaderRow);
            }

            for (int hrIdx = 0; hrIdx < headerCells.Length; hrIdx++)
            {
                string[] hrLines = CvxUtilities.SplitStringByNewLineCharacter(headerCells[hrIdx]);
                for (int hrlIdx = 0; hrlIdx < hrLines.Length; hrlIdx++)
                {
                    multiLineHeaderContent[hrlIdx][hrIdx] = hrLines[hrlIdx];
                }
            }

            return multiLineHeaderContent;
        }

        /// <summary>
        /// Widths build up across calls, so the same array can be given header lines, data rows and
        /// the totals row in turn.
        /// </summary>
        private static void determineColumnWidthsforTextFiles(List<List<string>> tableContent, ref int[] columnWidths)
        {
            foreach (List<string> tRow in tableContent)
            {
                determineColumnWidthsforTextFiles(tRow, ref columnWidths);
            }
        }

        private static void determineColumnWidthsforTextFiles(List<string> rowContent, ref int[] columnWidths)
        {
            // A row whose cell count differs from the width array is skipped whole and changes no
            // width.
            if (columnWidths.Length != rowContent.Count) { return; }

            for (int xCnt = 0; xCnt < rowContent.Count; xCnt++)
            {
                // A cell longer than the current width sets the width to the cell's length plus
                // one. Example: from 0, "Name" gives 5; "Names" (5) is not longer than 5, so the
                // width stays 5; "Station" (7) then gives 8. The final width is at least the
                // length of the longest cell.
                if (rowContent[xCnt].Length > columnWidths[xCnt])
                {
                    columnWidths[xCnt] = rowContent[xCnt].Length + 1;
                }
            }
        }

        // Pads table cell values to create padding for each cell.
        private static void padCellContentForTextFiles(HorizontalAlignment[] filteredCellAlignments, int[] myColumnSizes,
            List<string> dataCells)
        {
            // Cells are padded in place to their column width. Padding never shortens text, so a
            // cell longer than its width is left as it is. The alignment and width arrays are
            // indexed by cell position and need at least as many entries as dataCells.
            for (int v1 = 0; v1 < dataCells.Count; v1++)
            {
                int myWidth = myColumnSizes[v1];
                // Any alignment other than Left, Right or Center leaves the cell unpadded.
                switch (filteredCellAlignments[v1])
                {
                    case HorizontalAlignment.Left:
                        {
                            dataCells[v1] = dataCells[v1].PadRight(myWidth);
                            break;
                        }
                    case HorizontalAlignment.Right:
                        {
                            dataCells[v1] = dataCells[v1].PadLeft(myWidth);
                            break;
                        }
                    case HorizontalAlignment.Center:
                        {
                            // Center puts the smaller half of the spare space on the left. Width 9
                            // with "abc" gives a left width of 6, so "   abc   ". Width 8 gives 5,
                            // so "  abc   ", with one more space on the right.
                            int padLeftWidth = (myWidth - dataCells[v1].Length) / 2 + dataCells[v1].Length;
                            dataCells[v1] = dataCells[v1].PadLeft(padLeftWidth).PadRight(myWidth);
                            break;
                        }
                }
            }
        }

        private static void addTotalsRowToTextFile(StreamWriter streamWriter, DataColumnCollection dataColumns, int[] columnWidths,
            List<string> totalsRowContent, List<HorizontalAlignment> totalsRowAlignments)
        {
            // Nothing is written, not even the divider, when there is no totals row or when the
            // values and alignments differ in count.
            if ((dataColumns.HasTotalsRow == false) || (totalsRowContent.Count != totalsRowAlignments.Count)) { return; }

            List<string> totDivider = new List<string>();
            for (int colIdx = 0; colIdx < columnWidths.Length; colIdx++)
            {
                totDivider.Add(new string('-', columnWidths[colIdx]));
            }

            streamWriter.WriteLine(string.Join(" ", totDivider));

            // totalsRowContent is padded in place, the same way the data rows are.
            padCellContentForTextFiles(totalsRowAlignments.ToArray(), columnWidths, totalsRowContent);
            streamWriter.WriteLine(string.Join(" ", totalsRowContent));
        }

        /// <summary>
        /// Splits note text into newline-separated paragraphs and splits each paragraph into words
        /// on space characters. Words are packed onto lines against the limit maxCellWidth, and a
        /// word too long for an empty line is cut into chunks that end in a hyphen. Paragraphs are
        /// separated by one empty line.
        /// </summary>
        private static string[] WrapNotesParagraph(string strNotes, int maxCellWidth)
        {
            // Null, empty or whitespace text, and widths below 1, return an empty array; the notes
            // band then shows that cell as spaces.
            if (string.IsNullOrWhiteSpace(strNotes) || maxCellWidth < 1) return Array.Empty<string>();

            var lines = new List<string>();
            // Handle explicit new lines first.
            var paragraphs = strNotes.Split('\n');

            foreach (var para in paragraphs)
            {
                // Normalize spaces/tabs within paragraph treatment.
                var words = para.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var current = new StringBuilder();

                foreach (var wordOrig in words)
                {
                    var remaining = wordOrig;

                    // Place the word (or its chunks) onto lines.
                    int i = 0;
                    while (i < remaining.Length)
                    {
                        var remainingWord = remaining.Substring(i);
                        // capacity is the room left on the current line. It is recomputed on every
                        // pass because a pass may flush the line or emit a chunk.
                        int capacity = maxCellWidth - current.Length;

                        if (capacity <= 0)
                        {
                            // No space left on current line; start new line.
                            lines.Add(current.ToString().TrimEnd());
                            current.Clear();
                            capacity = maxCellWidth;
                        }

                        // A word that fits goes after one space when the line already holds text.
                        // The while loop then ends for this word without advancing i.
                        if (remainingWord.Length <= capacity)
                        {
                            // Word fits entirely in capacity.
                            if (current.Length > 0) current.Append(' ');
                            current.Append(remainingWord);
                            break; // word fully consumed
                        }

                        // Word must be split.
                        if (capacity <= 1)
                        {
                            // An empty line has capacity equal to maxCellWidth, so this branch
                            // only runs when maxCellWidth is 1. Each character then becomes its
                            // own line, with no hyphen.
                            if (current.Length == 0)
                            {
                                // A line of one character holds one character of the word.
                                lines.Add(wordOrig.Substring(i, 1));
                                i += 1;
                            }
                            else
                            {
                                // Not enough space even for 1 char + hyphen; push current line.
                                lines.Add(current.ToString().TrimEnd());
                                current.Clear();
                            }
                        }
                        else
                        {
                            // Word must be split to fit.
                            // Leave 1 char for the hyphen.
                            int chunkLen = capacity - 1;
                            var chunk = wordOrig.Substring(i, chunkLen) + "-";

                            // A partly filled line is flushed first and the pass repeats on an
                            // empty line, so a split word always starts its own line. Example:
                            // maxCellWidth 5 and "abcdefgh" on an empty line give capacity 5 and
                            // the chunk "abcd-", and i becomes 4. "efgh" then fits and starts the
                            // next line.
                            if (current.Length > 0)
                            {
                                lines.Add(current.ToString().TrimEnd());
                                current.Clear();
                                continue;
                            }
                            // Now add the hyphenated part as its own line segment.
                            lines.Add(chunk);

                            // Continue wrapping with the rest of the word.
                            i += chunkLen;
                        }
                    }
                }

                // Text left on the line after the last word is kept. An empty paragraph
                // contributes only the separator line below.
                if (current.Length > 0)
                {
                    lines.Add(current.ToString().TrimEnd());
                }

                // Separate paragraphs with a blank line.
                lines.Add(string.Empty);
            }

            // Remove trailing blank line if it came from the last newline.
            if (lines.Count > 0 && string.IsNullOrEmpty(lines.Last())) lines.RemoveAt(lines.Count - 1);

            return lines.ToArray();
        }

        internal static void GenerateReportToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, List<CvxObjectSetItem> cvxItems, string objectSetName,
            int thisRevision, string titleCellText, string reportOutputFileAndPath, List<int[]> objectSetsOutputHistory, ref Timer timerObjectModified)
        {
            // File.Create empties an existing file before the new content is written.
            using (FileStream fs0 = File.Create(reportOutputFileAndPath))
            {
                // The exporter is the inner using, so it is disposed before the file stream it
                // writes into. Header, body and footer go into this one workbook in that order.
                using (IWorkbookExporter workbook = SpreadExporter.CreateWorkbookExporter(SpreadDocumentFormat.Xlsx, fs0))
                {
                    generateSpreadsheetHeader(reportStyle, objectSetName, thisRevision,
                        reportOutputFileAndPath, workbook, lStyle, objectSetsOutputHistory);

                    // The timer is passed by ref into the body and goes on only to the alignment
                    // and profile writers.
                    GenerateSpreadsheetBodyFromCivil3DContent(lStyle, reportStyle, cvxItems, workbook, ref timerObjectModified, titleCellText);

                    generateSpreadsheetFooter(lStyle, reportStyle, objectSetName, thisRevision,
                        reportOutputFileAndPath, workbook, objectSetsOutputHistory);
                }
            }
        }

        private static void GenerateSpreadsheetBodyFromCivil3DContent(LayoutStyle lStyle, ReportStyle reportStyle, List<CvxObjectSetItem> cvxItems,
            IWorkbookExporter workbook, ref Timer timerObjectModified, string titleCellText)
        {
            string allLabels = Localizer.GetString("EUI_MultipleObjects");
            // The body reads from the active drawing. The document is locked and a single
            // transaction covers every item, and the writers shown here open their objects for
            // read.
            Document thisDrawing = Application.DocumentManager.MdiActiveDocument;
            using (thisDrawing.LockDocument())
            {
                using (Transaction ts = thisDrawing.Database.TransactionManager.StartTransaction())
                {
                    for (int objIndex = 0; objIndex < cvxItems.Count; objIndex++)
                    {
                        CvxObjectSetItem cvxItem = cvxItems[objIndex];
                        // objectTableContent starts empty for each item and is filled through ref
                        // by the writer for that item's type.
                        List<List<string>> objectTableContent = new List<List<string>>();
                        ObjectId otID = cvxItem.ObjectId;
                        // An item whose ObjectId fails NetApi.IsValidObjectId is skipped with no
                        // output.
                        if (NetApi.IsValidObjectId(otID) == true)
                        {
                            switch (cvxItem.BaseObjectType)
                            {
                                case CvxBaseObjectType.AlignmentOrProfile:
                                    WriteAlignmentOrProfileToXLSXFile(lStyle, reportStyle, workbook, ref timerObjectModified,
                                                                  titleCellText, ts, objIndex, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.Assembly:
                                    WriteAssemblyToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.Subassembly:
                                    WriteSubassemblyToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.Corridor:
                                    WriteCorridorToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.PointGroup:
                                    WritePointGroupToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.SiteFeatureLine:
                                    WriteFeaturelineToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.SiteParcel:
                                    WriteParcelToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.Catchment:
                                    WriteCatchmentToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.PipeNetwork:
                                    WritePipeNetworkToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.PressureNetwork:
                                    WritePressureNetworkToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.SampleLineGroup:
                                    WriteSampleLineGroupToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.BlockTableRecord:
                                    WriteBlockRecordToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.PropertySetDefinition:
                                    WritePropertySetDefinitionToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                case CvxBaseObjectType.Surface:
                                    WriteSurfaceToXLSXFile(lStyle, reportStyle, workbook, titleCellText, ts, cvxItem, ref objectTableContent, otID);
                                    continue;
                                // Object types without a case here write nothing.
                                default:
                                    continue;
                            }
                        }
                    }
                }
            }
        }

        private static void WriteAlignmentOrProfileToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, ref Timer timerObjectModified,
            string titleCellText, Transaction ts, int objIndex, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId entityId)
        {
            // The id's exact runtime class is compared with those of Alignment and Profile; an id
            // of any other class writes nothing.
            if (entityId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                WriteAlignmentToXLSXFile(lStyle, reportStyle, workbook, ref timerObjectModified, titleCellText, ts, objIndex, cvxItem,
                    ref objectTableContent, entityId);
            }
            else if (entityId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                WriteProfileToXLSXFile(lStyle, reportStyle, workbook, ref timerObjectModified, titleCellText, ts, objIndex, cvxItem,
                    ref objectTableContent, entityId);
            }
        }

        private static void WriteAlignmentToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, ref Timer timerObjectModified,
            string titleCellText, Transaction ts, int objIndex, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId alignmentId)
        {
            // The as cast yields null when the object is not an Alignment, and then nothing is
            // written for it.
            using (Alignment thisAlignment = ts.GetObject(alignmentId, OpenMode.ForRead) as Alignment)
            {
                if (thisAlignment != null)
                {
                    string objectName = thisAlignment.Name;
                    string actualTitleText = CvxUtilities.GetActualTableCaption(titleCellText, thisAlignment.Name);

                    // getAlignmentReportContent gets a null profile here. It fills
                    // objectTableContent and returns the design point rows, which
                    // divideSubObjectTableIntoMultipleTables then splits using
                    // MaximumRowsPerReportTable.
                    getAlignmentReportContent(cvxItem, lStyle, ts, thisAlignment, null, ref objectTableContent, out List<string[]> designPointsTableContent, ref timerObjectModified);
                    List<List<List<string>>> cvxDesignPointsTableContent = divideSubObjectTableIntoMultipleTables(designPointsTableContent, reportStyle.MaximumRowsPerReportTable);

                    generateSpreadsheetBodyForAlignmentsAndProfiles(objectName, objectTableContent, cvxDesignPointsTableContent,
                    cvxItem, objIndex, workbook, actualTitleText, reportStyle, lStyle, thisAlignment.AlignmentType);
                }
            }
        }

        private static void WriteProfileToXLSXFile(LayoutStyle lStyle, ReportStyle reportStyle, IWorkbookExporter workbook, ref Timer timerObjectModified,
            string titleCellText, Transaction ts, int objIndex, CvxObjectSetItem cvxItem, ref List<List<string>> objectTableContent, ObjectId profileId)
        {
            using (Profile thisProfile = ts.GetObject(profileId, OpenMode.ForRead) as Profile)
            {
                if (thisProfile != null)
                {
                    // A profile report also opens the profile's parent alignment through
                    // AlignmentId. Both objects are passed to getAlignmentReportContent, and the
                    // alignment type given to the spreadsheet body comes from that parent
                    // alignment.
                    using (Alignment thisAlignment = ts.GetObject(thisProfile.AlignmentId, OpenMode.ForRead) as Alignment)
                    {
                        string objectName = thisProfile.Name;
                        string actualTitleText = CvxUtilities.GetActualTableCaption(titleCellText, thisProfile.Name);

                        getAlignmentReportContent(cvxItem, lStyle, ts, thisAlignment, thisProfile, ref objectTableContent, out List<string[]> designPointsTableContent, ref timerObjectModified);
                        List<List<List<string>>> cvxDesignPointsTableContent = divideSubObjectTableIntoMultipleTables(designPointsTableContent, reportStyle.MaximumRowsPerReportTable);
                        generateSpreadsheetBodyForAlignmentsAndProfiles(objectName, objectTableContent, cvxDesignPointsTableContent,
                        cvxItem, objIndex, workbook, actualTitleText, reportStyle, lStyle, thisAlignment.AlignmentType);
                    }
                }
            }
        }
    }
}

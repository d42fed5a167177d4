/*
 * Builds report tables for two targets. In Telerik flow documents, rows of string cells become a
 * styled table with an optional title row, a header column, banded data rows, inline note rows and
 * a totals row. In AutoCAD drawings, the selected object set items are written as native tables.
 * On the document side, createRadTable makes the table and its style, AddTelerikDataContent
 * appends data, note and totals rows, and every cell goes through writeTableCellToDocument and
 * formatRadParagraph, so fonts, colours and alignment are set in one place. On the drawing side,
 * one document lock and one transaction cover all items, and consecutive items of the same type
 * and layout share one growing row list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Civil.Internal;
using Autodesk.AutoCAD.DatabaseServices;
using ObreRel.C3D.ProjectExplorer;
using Acad = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using BorderStyle = Telerik.Windows.Documents.Flow.Model.Styles.BorderStyle;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Padding = Telerik.Windows.Documents.Primitives.Padding;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Model;
using Section = Telerik.Windows.Documents.Flow.Model.Section;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    ///     Provides the functionality to write report output to documents and AutoCAD tables.
    /// </summary>
    internal partial class CvxOutputTools
    {
        #region Nested Class Methods

        /// <summary>
        /// Returns the width, as a percentage of table width, of each column that is not a fixed
        /// header column. When useFixedHeaderColumn is set, headerColumnFixedWidth is taken off the
        /// 100 percent and that column is dropped from the count. For example, six columns with a
        /// fixed width of 20 give (100 - 20) / 5 = 16 percent each, while six columns without it
        /// give 100 / 6, about 16.67. The division is in double because the numerator is a double.
        /// </summary>
        private static double GetFlexibleColumnWidth(int columnCount, bool useFixedHeaderColumn)
        {
            double headerColumnWidth = 0;
            if (useFixedHeaderColumn)
            {
                headerColumnWidth = headerColumnFixedWidth;
                columnCount--;
            }

            return (100 - headerColumnWidth) / columnCount;
        }

        #endregion
        #region CsvToPdfTable specific methods

        /// <summary>
        /// Appends one table row per entry in tableContent, then the totals row. Each inner list is
        /// one row of cell strings. filteredCellAlignments is indexed by cell position, and
        /// inlineNotes is indexed by row position when hasInlineNotes is set. Both must therefore
        /// be at least as long as the widest row and the row count respectively. All colours are
        /// converted and wrapped once here and reused for every cell.
        /// </summary>
        private static void AddTelerikDataContent(ReportStyle reportStyle, List<List<string>> tableContent, bool hasHeaderColumn, List<string> inlineNotes, HorizontalAlignment[] filteredCellAlignments, bool hasInlineNotes, Telerik.Windows.Documents.Flow.Model.Table myTable, DataColumnCollection dataColumns, LayoutStyle lStyle)
        {
            var tableFontColor = reportStyle.TableFgColorHeaderRow.ToMediaColor();
            var headerRowBackgroundColor = reportStyle.TableBgColorHeaderRow.ToMediaColor();

            var colorOdd = reportStyle.TableBgColorOddRows.ToMediaColor();
            var tableFontColorOdd = reportStyle.TableFgColorOddRows.ToMediaColor();

            var colorEven = reportStyle.TableBgColorEvenRows.ToMediaColor();
            var tableFontColorEven = reportStyle.TableFgColorEvenRows.ToMediaColor();

            var tableFontColorForeColorTotalsRow = reportStyle.TableFgColorTotalsRow.ToMediaColor();

            var headerRowBackgroundColorThemableColor = new ThemableColor(headerRowBackgroundColor);
            var bgColorOddRThemableColor = new ThemableColor(colorOdd);
            var bgColorEvenThemableColor = new ThemableColor(colorEven);
            var bgColorTotalsRowThemableColor = new ThemableColor(reportStyle.TableBgColorTotalsRow.ToMediaColor());

            //calculate the starting row pointer for the row banding
            var addAtThisRow = myTable.Rows.Count - 1;


            // Banding follows table rows, not content rows. addAtThisRow starts at Rows.Count - 1
            // and is raised before each data row, so the first data row gets the number of rows
            // already in the table. With one header row present it gets 1 and takes the even
            // colours; with an empty table it gets 0 and takes the odd colours. Notes rows added
            // in this loop do not raise the counter, so they do not shift the alternation.
            for (var rowIndex = 0; rowIndex < tableContent.Count; rowIndex++)
            {
                // set up the current iteration row data to be parsed based on user and object property column options

                var myRowData = tableContent[rowIndex];

                //increment the row pointer for tracking
                addAtThisRow++;

                //create new row after setting the zero index to the header list
                var myTableRow = myTable.Rows.AddTableRow();

                // write the row cells to output document
                for (var cellIndex = 0; cellIndex < myRowData.Count; cellIndex++)
                {
                    // Only the first cell of a row is treated as a header cell, and only when the
                    // data carries a header column. Its case follows ForceUpperCaseHeaderRows
                    // instead of ForceUpperCase.
                    if (cellIndex == 0 && hasHeaderColumn)
                    {
                        var txt = CvxUtilities.SetCellTextCase(myRowData[cellIndex],
                            reportStyle.ForceUpperCaseHeaderRows);
                        // Spans of 0 leave the cell's default span. Multi-line support is on, so a
                        // header cell's text can become several paragraphs.
                        var tableCell = writeTableCellToDocument(myTableRow, txt,
                            filteredCellAlignments[cellIndex], reportStyle.TableHeaderRowIsBold,
                            tableFontColor, headerRowBackgroundColorThemableColor, 0, 0,
                            reportStyle, true, reportStyle.FontHeaderSize, reportStyle.PreferredHeaderFont);
                        // The header cell is pinned to headerColumnFixedWidth percent. This is the
                        // same value GetFlexibleColumnWidth subtracts before sharing out the rest,
                        // so the two stay consistent only while both use that field.
                        tableCell.PreferredWidth =
                            new TableWidthUnit(TableWidthUnitType.Percent, headerColumnFixedWidth);
                    }

                    //write data cell
                    else
                    {
                        // Data cells are written with multi-line support off. The whole text goes
                        // into one paragraph, whatever line breaks it holds.
                        var txt = CvxUtilities.SetCellTextCase(myRowData[cellIndex], reportStyle.ForceUpperCase);

                        // An even counter selects the colours named Odd and an odd counter selects
                        // the Even ones. Boldness comes from TableDataRowsAreBold, not from the
                        // header setting.
                        writeTableCellToDocument(myTableRow, txt,
                            filteredCellAlignments[cellIndex], reportStyle.TableDataRowsAreBold,
                            addAtThisRow % 2 == 0 ? tableFontColorOdd : tableFontColorEven,
                            addAtThisRow % 2 == 0 ? bgColorOddRThemableColor : bgColorEvenThemableColor, 0, 0,
                            reportStyle, false, reportStyle.FontSize, reportStyle.PreferredFont);
                    }
                }

                //insert inline notes row if need be
                if (!hasInlineNotes) continue;
                // The notes row goes directly under its data row. addNotesRowToTelerikRadTable
                // adds nothing when that row's note is null or empty.
                addNotesRowToTelerikRadTable(myTable, inlineNotes[rowIndex], reportStyle);
            }

            // Called after the loop, so the totals row comes after every data and notes row.
            addTotalsRowToTelerikFile(myTable, tableContent, dataColumns, reportStyle, lStyle,
                tableFontColorForeColorTotalsRow, bgColorTotalsRowThemableColor);
        }

        /// <summary>
        /// Puts a title row spanning all grid columns at the top of the table. Nothing is added
        /// when the style hides the title row or when the data has a header column.
        /// </summary>
        private static void addTitleRowToTelerikFile(Telerik.Windows.Documents.Flow.Model.Table radTable, 
            RadFlowDocument telerikDoc, ReportStyle rStyle, string titleCellText, bool hasHeaderColumn)
        {
            if (!rStyle.TitleRowIsShown || hasHeaderColumn) return;

            var fgColorMedia = rStyle.TitleRowFgColor.ToMediaColor();
            var radBgColor = new ThemableColor(rStyle.TitleRowBgColor.ToMediaColor());

            //create new insert row at the top of the table
            var myTableRow = new TableRow(telerikDoc);
            // Inserting at index 0, instead of appending, places the title above every row already
            // in the table, including a header row. The method can therefore run after the data
            // rows are added.
            radTable.Rows.Insert(0, myTableRow);
            var cellValue = CvxUtilities.SetCellTextCase(titleCellText, rStyle.TitleRowForceUpperCase);
            // Environment.NewLine is replaced by the two-character text backslash-n before the
            // multi-line cell writer receives the value.
            cellValue = cellValue.Replace(Environment.NewLine, "\\n");

            // write the table tile row to output document
            writeTableCellToDocument(myTableRow, cellValue, rStyle.TitleRowAlignment,
                rStyle.TitleRowIsBold, fgColorMedia, radBgColor, 0, radTable.GridColumnsCount,
                rStyle, true, rStyle.TitleRowFontSize, rStyle.TitleRowFont);
        }


        /// <summary>
        /// Adds the totals row when dataColumns.HasTotalsRow is set. For each filtered column, it
        /// computes the cell text and alignment from tableContent, then writes a cell that may span
        /// several columns.
        /// </summary>
        private static void addTotalsRowToTelerikFile(Telerik.Windows.Documents.Flow.Model.Table radTable, List<List<string>> tableContent, DataColumnCollection dataColumns, ReportStyle reportStyle, LayoutStyle lStyle, System.Windows.Media.Color fgColor, Telerik.Documents.Common.Model.ThemableColor bgColor)
        {
            // add the totals row if need be

            if (!dataColumns.HasTotalsRow) return;

            // AddTableRow appends, so this row lands after whatever rows exist when the method
            // runs.
            var myTableRow = radTable.Rows.AddTableRow();
            // The loop index is also advanced inside the body by getMergedCellCountForTotalsCell,
            // so the loop can run fewer times than there are filtered columns.
            for (var cellIndex = 0; cellIndex < dataColumns.FilteredDataColumns.Count; cellIndex++)
            {
                // The text and alignment come from the column at the current index, before that
                // index is moved past any merged columns.
                var totalsCellText = getFormattedTotalsCellValue(tableContent,
                    dataColumns.FilteredDataColumns[cellIndex],
                    cellIndex, reportStyle.ForceUpperCaseTotalsRow, lStyle,
                    out var currentTablecellAlignment);

                // cellIndex is passed by ref, so the helper can move it forward over the columns
                // merged into this cell. The next iteration then resumes after the merged block
                // instead of writing those columns again.
                var mergedCellCount = getMergedCellCountForTotalsCell(dataColumns, ref cellIndex);

                // Totals cells are single-line and never span rows; their colours are the ones
                // AddTelerikDataContent prepared for the totals row.
                writeTableCellToDocument(myTableRow, totalsCellText, currentTablecellAlignment,
                    reportStyle.TableTotalsRowIsBold, fgColor, bgColor, 0,
                    mergedCellCount, reportStyle, false, reportStyle.FontSizeTotalsRow,
                    reportStyle.PreferredTotalsRowFont);
            }
        }

        /// <summary>
        /// Appends a notes row spanning all grid columns under the current last row of the table.
        /// </summary>
        private static void addNotesRowToTelerikRadTable(Telerik.Windows.Documents.Flow.Model.Table radTable,
            string notes, ReportStyle reportStyle)
        {
            // Null or empty notes add no row, so items without notes leave no blank row behind.
            if (string.IsNullOrEmpty(notes)) return;

            var txt = CvxUtilities.SetCellTextCase(notes, reportStyle.ForceUpperCaseNotesRow);

            var notesTableRow = radTable.Rows.AddTableRow();
            // CanSplit set to false keeps the notes row from being broken across a page boundary.
            notesTableRow.CanSplit = false;
            var notesCellFontColor = reportStyle.TableFgColorNotesRow.ToMediaColor();
            var notesRowBackgroundColor = reportStyle.TableBgColorNotesRow.ToMediaColor();
            // The notes text is never bold, is split into lines, and spans GridColumnsCount
            // columns, so it covers the full table width.
            writeTableCellToDocument(notesTableRow, txt, reportStyle.NotesRowAlignment, false, notesCellFontColor,
                new ThemableColor(notesRowBackgroundColor), 0, radTable.GridColumnsCount, reportStyle, true,
                reportStyle.FontSizeNotesRow, reportStyle.PreferredNotesFont);
        }

        /// <summary>
        ///     write cell
        /// </summary>
        /// <param name="tableRow">row to array cell onto</param>
        private static TableCell writeTableCellToDocument(TableRow tableRow, string cellText,
            HorizontalAlignment cellAlignment, bool isBoldText, System.Windows.Media.Color fgColor,
            ThemableColor radBgColor, int rowSpan, int colSpan, ReportStyle reportStyle, bool supportMultipleLines,
            int fontSize, string fontName)
        {
            // Only a multi-line cell has its text split. Otherwise the whole text, line breaks
            // included, becomes a single paragraph.
            string[] lines;
            if (supportMultipleLines)
                lines = CvxUtilities.SplitStringByNewLineCharacter(cellText);
            else
                lines = new[] {cellText};


            // The cell is appended after the row's existing cells, so the order of calls fixes the
            // column order.
            var tableCell = tableRow.Cells.AddTableCell();
            // The cell background is set only when the style shows backgrounds. Otherwise the cell
            // keeps whatever the table style gives it.
            if (reportStyle.TableBackgroundIsShown) tableCell.Properties.BackgroundColor.LocalValue = radBgColor;
            // A span of zero or less leaves the cell's default single-row, single-column span.
            if (rowSpan > 0) tableCell.RowSpan = rowSpan;
            if (colSpan > 0) tableCell.ColumnSpan = colSpan;

            // Each line becomes its own paragraph, and every paragraph gets the same font, size,
            // colour, alignment and weight.
            foreach (var s in lines)
            {
                var para = tableCell.Blocks.AddParagraph();
                formatRadParagraph(para, s, fontSize, fontName, cellAlignment, fgColor, isBoldText);
            }

            // The cell is returned so callers can set further properties, as AddTelerikDataContent
            // does for the header column width.
            return tableCell;
        }

        /// <summary>
        /// Creates a table tied to telerikDoc, plus a table style registered in the document's
        /// style repository. The table has a fixed layout at 100 percent of the available width. It
        /// is not placed in any section here.
        /// </summary>
        private static Telerik.Windows.Documents.Flow.Model.Table createRadTable(RadFlowDocument telerikDoc, ReportStyle reportStyle, bool userWantsToShowHeaderRow, bool thisDataIncludesHeaderColumn, System.Windows.Media.Color colorBorder)
        {
            // The odd-row colour also serves as the table-wide background when backgrounds are
            // shown.
            var colorOdd = reportStyle.TableBgColorOddRows.ToMediaColor();
            var myTable = new Telerik.Windows.Documents.Flow.Model.Table(telerikDoc)
            {
                LayoutType = TableLayoutType.FixedWidth,
                PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100)
            };

            // Cell margins are converted from centimetres to device-independent pixels, at 96 per
            // inch. For example, 0.1 cm becomes about 3.78.
            var cellMargins = new Padding(
                Unit.CmToDip(reportStyle.CellMarginLeftInCm),
                Unit.CmToDip(reportStyle.CellMarginTopInCm),
                Unit.CmToDip(reportStyle.CellMarginRightInCm),
                Unit.CmToDip(reportStyle.CellMarginBottomInCm)
            );

            // create a new style to define the table aesthetics
            var newStyle = new Style("TableStyle", StyleType.Table) {Name = "Table Style 1"};
            // A border width that matches no case below stays at 0.5 point, the same as HalfPoint.
            double borderWidthValue = 0.5;
            switch (reportStyle.TableBorderWidth)
            {
                case TableBorderWidth.QuarterPoint: borderWidthValue = 0.25;
                    break;
                case TableBorderWidth.HalfPoint: borderWidthValue = 0.5;
                    break;
                case TableBorderWidth.ThreeQuarterPoint: borderWidthValue = 0.75;
                    break;
                case TableBorderWidth.OnePoint: borderWidthValue = 1;
                    break;
                case TableBorderWidth.OnePointFivePoint: borderWidthValue = 1.5;
                    break;
                case TableBorderWidth.TwoPointTwoFivePoint: borderWidthValue = 2.25;
                    break;
                case TableBorderWidth.ThreePoint: borderWidthValue = 3;
                    break;
                case TableBorderWidth.FourPointFivePoint: borderWidthValue = 4.5;
                    break;
                case TableBorderWidth.SixPoint: borderWidthValue = 6;
                    break;
            }

            // The table is left-aligned on the page.
            newStyle.TableProperties.Alignment.LocalValue = Alignment.Left;
            // This table-level colour shows only where a cell sets no background of its own. The
            // cell writer overrides it per cell when backgrounds are on.
            if (reportStyle.TableBackgroundIsShown)
                {
                    newStyle.TableProperties.BackgroundColor.LocalValue = new ThemableColor(colorOdd);
                }

                // A hidden border keeps its width and colour but uses the None style, so nothing
                // is drawn.
                var borderStyle = BorderStyle.Single;
                if (!reportStyle.TableBorderIsShown) borderStyle = BorderStyle.None;
                // The single Border given to TableBorders is used for every outer and inner edge.
                // Its width is converted from points, so 0.5 point becomes about 0.67 DIP.
                newStyle.TableProperties.Borders.LocalValue = new TableBorders(
                    new Border(Unit.PointToDip(borderWidthValue), borderStyle,
                        new ThemableColor(colorBorder)));
                newStyle.TableProperties.TableCellPadding.LocalValue = cellMargins;
                // A banding size of 1 makes the style alternate every row.
                newStyle.TableProperties.RowBanding.LocalValue = 1;

                // Vertical alignment is set on the style's cell properties, so every cell of the
                // table inherits it.
                newStyle.TableCellProperties.VerticalAlignment.LocalValue =
                    setTelerikTableCellVerticalAlignment(reportStyle.CellVerticalAlignment);

                // The style must be in the repository before the table's StyleId refers to its id.
                telerikDoc.StyleRepository.Add(newStyle);
                myTable.StyleId = newStyle.Id;

                // style the table

                if (thisDataIncludesHeaderColumn)
                {
                    // BandedRows is always set. FirstColumn is added when the data has a header
                    // column, and FirstRow when the header row is to be shown.
                    if (userWantsToShowHeaderRow)
                        myTable.Looks = TableLooks.FirstColumn | TableLooks.BandedRows | TableLooks.FirstRow;
                    else
                        myTable.Looks = TableLooks.FirstColumn | TableLooks.BandedRows;
                }
                else
                {
                    if (userWantsToShowHeaderRow)
                        myTable.Looks = TableLooks.BandedRows | TableLooks.FirstRow;
                    else
                        myTable.Looks = TableLooks.BandedRows;
                }

                return myTable;
        }

        /// <summary>
        ///     formats right text
        /// </summary>
        /// <param name="para">paragraph format text</param>
        /// <param name="text">text to add</param>
        /// <param name="fontPointSize">size of font</param>
        /// <param name="fontName">name of the font</param>
        /// <param name="hAlignment">horizontal alignment of text</param>
        /// <param name="foreColor">text font color</param>
        /// <param name="isBold">is the text bold?</param>
        private static void formatRadParagraph(Paragraph para, string text, int fontPointSize, string fontName,
            HorizontalAlignment hAlignment, System.Windows.Media.Color foreColor, bool isBold)
        {
            // Zero spacing lets the lines of a multi-line cell sit tight, so row height comes from
            // text size and cell padding only.
            para.Spacing.SpacingBefore = 0;
            para.Spacing.SpacingAfter = 0;

            var run = para.Inlines.AddRun(text);
            // Font sizes are given in points and stored in DIP, at 4/3 DIP per point. For example,
            // 9 pt becomes 12 DIP.
            run.FontSize = Unit.PointToDip(fontPointSize);
            run.FontFamily = new ThemableFontFamily(new System.Windows.Media.FontFamily(fontName));
            run.ForegroundColor = new ThemableColor(foreColor);
            // Bold is only ever switched on here, never explicitly off, so a run that is not bold
            // takes the inherited weight.
            if (isBold) run.FontWeight = System.Windows.FontWeights.Bold;

            // Alignment is set on the paragraph, so each line of a multi-line cell is aligned on
            // its own.
            para.TextAlignment = setTelerikTextAlignment(hAlignment);
        }


        /// <summary>
        ///     sets the vertical alignment of the CELL in the TABLE
        /// </summary>
        /// <param name="vertAlign">the alignment value</param>
        private static Telerik.Windows.Documents.Flow.Model.Styles.VerticalAlignment setTelerikTableCellVerticalAlignment(
            VerticalAlignment vertAlign)
        {
            Telerik.Windows.Documents.Flow.Model.Styles.VerticalAlignment returnValue;

            // Default shares the Top branch, so any value other than Center or Bottom yields Top.
            switch (vertAlign)
            {
                default:
                case VerticalAlignment.Top:
                    returnValue = Telerik.Windows.Documents.Flow.Model.Styles.VerticalAlignment.Top;
                    break;
                case VerticalAlignment.Center:
                    returnValue = Telerik.Windows.Documents.Flow.Model.Styles.VerticalAlignment.Center;
                    break;
                case VerticalAlignment.Bottom:
                    returnValue = Telerik.Windows.Documents.Flow.Model.Styles.VerticalAlignment.Bottom;
                    break;
            }

            return returnValue;
        }

        ///  <summary>
        /// sets the alignment of the TEXT in the CELL  (associated with the vertical above)
        ///  </summary>
        private static Alignment setTelerikTextAlignment(HorizontalAlignment myHorizAlign)
        {
            Alignment alignment;
            // Center and Right map directly. Left and any other value fall to the default and
            // yield Left.
            switch (myHorizAlign)
            {
                case HorizontalAlignment.Center:
                    alignment = Alignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    alignment = Alignment.Right;
                    break;
                default:
                    alignment = Alignment.Left;
                    break;
            }

            return alignment;
        }

        private static System.Drawing.Imaging.ImageFormat SetReportImageFormat(string fileExtension)
        {
            // The match is exact and case-sensitive on a lower-case extension without a dot.
            // "PNG", ".png", null or an unknown extension all yield Jpeg.
            switch (fileExtension)
            {
                default:
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                case "jpg":
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                case "gif":
                    return System.Drawing.Imaging.ImageFormat.Gif;
                case "bmp":
                    return System.Drawing.Imaging.ImageFormat.Bmp;
                case "png":
                    return System.Drawing.Imaging.ImageFormat.Png;
            }
        }

        /// <summary>
        /// Padding takes left, top, right, bottom in that order, each converted from centimetres.
        /// For example, 2.54 cm gives 96 DIP.
        /// </summary>
        private static Padding SetReportPageMargins(ReportStyle reportStyle) =>
            new Padding(
                Unit.CmToDip(reportStyle.PageMarginLeftInCm),
                Unit.CmToDip(reportStyle.PageMarginTopInCm),
                Unit.CmToDip(reportStyle.PageMarginRightInCm),
                Unit.CmToDip(reportStyle.PageMarginBottomInCm)
            );

        private static System.Windows.Size SetRadFilePageSize(ReportStyle reportStyle)
        {
            PaperTypes pageSettings;
            // Any PageSize without its own case below resolves to Letter.
            switch (reportStyle.PageSize)
            {
                default:
                    pageSettings = PaperTypes.Letter;
                    break;
                case PageSize.Legal:
                    pageSettings = PaperTypes.Legal;
                    break;
                case PageSize.Executive:
                    pageSettings = PaperTypes.Executive;
                    break;
                case PageSize.A3:
                    pageSettings = PaperTypes.A3;
                    break;
                case PageSize.A4:
                    pageSettings = PaperTypes.A4;
                    break;
                case PageSize.A5:
                    pageSettings = PaperTypes.A5;
                    break;
                case PageSize.B3:
                    pageSettings = PaperTypes.B3;
                    break;
                case PageSize.B4:
                    pageSettings = PaperTypes.B4;
                    break;
                case PageSize.B5:
                    pageSettings = PaperTypes.B5;
                    break;
                case PageSize.Folio:
                    pageSettings = PaperTypes.Folio;
                    break;
                case PageSize.Quarto:
                    pageSettings = PaperTypes.Quarto;
                    break;
                case PageSize.Statement:
                    pageSettings = PaperTypes.Statement;
                    break;
                case PageSize.Tabloid:
                    pageSettings = PaperTypes.Tabloid;
                    break;
            }

            // The chosen paper type is turned into a page size through PaperTypeConverter.ToSize.
            return PaperTypeConverter.ToSize(pageSettings);
        }

        /// <summary>
        /// Adds a paragraph to the section's header or footer and fills it with the given text.
        /// Report variables are expanded first. The page number and page count tokens become
        /// document fields, so they show real values when the document is laid out.
        /// </summary>
        private static void addContentToTelerikPageHeaderOrFooter(ReportStyle reportStyle, string myOutputFile,
            Section radSection, string myText, HorizontalAlignment myAlignment, bool isHeader, string objectSetName,
            int thisRevision, List<int[]> objectSetsOutputHistory)
        {
            Paragraph para;
            if (isHeader)
                para = radSection.Headers.Add().Blocks.AddParagraph();
            else
                para = radSection.Footers.Add().Blocks.AddParagraph();
            // The alignment applies to the whole paragraph, so all words and fields share it.
            para.TextAlignment = setTelerikTextAlignment(myAlignment);

            //set the font of the header - footer
            var font = new ThemableFontFamily(new System.Windows.Media.FontFamily(reportStyle.PreferredFont));

            // The editor's character formatting is set before any insertion and applies to
            // everything inserted afterwards. MoveToParagraphStart puts the caret in the new
            // paragraph, so all following text and fields land there.
            var editor = new RadFlowDocumentEditor(radSection.Document);
            editor.CharacterFormatting.FontFamily.LocalValue = font;
            var fontHeightInDip = Unit.PointToDip(reportStyle.FontSize);
            editor.CharacterFormatting.FontSize.LocalValue = fontHeightInDip;
            editor.MoveToParagraphStart(para);
            // Footers get space before the paragraph equal to the font size, which separates them
            // from the page body. Headers get none.
            if (!isHeader)
                editor.ParagraphFormatting.SpacingBefore.LocalValue =
                    Unit.PointToDip(reportStyle.FontSize);

            //scan based on spaces for tokens..;
            var wordArr = CvxUtilities
                .ConvertPageHeaderAndFooterVariables(myText, myOutputFile, objectSetName, thisRevision,
                    objectSetsOutputHistory).Split(' ');
            // The text is split on single spaces after variable expansion, so a token matches only
            // when it stands alone. "{Page_Number}." is written as plain text. Consecutive spaces
            // produce empty words, and each still receives its trailing space, so the spacing
            // survives.
            for (var i = 0; i < wordArr.Length; i++)
            {
                var word = wordArr[i];
                if (word == "{Page_Number}")
                {
                    // When a page token is the first word, a space is inserted before the field.
                    // The paragraph therefore never starts with a field.
                    if (i == 0)
                        editor.InsertText(" ");
                    // "1" is only the field's initial displayed result; the PAGE field itself
                    // yields the current page number.
                    editor.InsertField("PAGE", "1");
                }
                else if (word == "{Page_Count}")
                {
                    if (i == 0)
                        editor.InsertText(" ");
                    editor.InsertField("NUMPAGES", "1");
                }
                else
                {
                    // Only plain words are case-converted, and they follow ForceUpperCase, the
                    // data-cell setting, not a header-specific one.
                    editor.InsertText(CvxUtilities.SetCellTextCase(word, reportStyle.ForceUpperCase));
                }

                // Every word, field or not, is followed by one space, so the paragraph ends with a
                // trailing space. For example, "Page {Page_Number} of {Page_Count}" yields "Page
                // ", the PAGE field, " of ", the NUMPAGES field and " ".
                editor.InsertText(" ");
            }
        }

        #endregion


        #region Files/FDO Objects (Alignments, Subassemblies, Corridors, Catchments, Point Groups, Properties)

        #region Write output file or table-------------------------------------------------------------------------
        #region Write output to an AutoCAD table --------------------------------------------------------------------------------------------------------------------

        /// <summary>
        ///     Write selected objects to AutoCAD Table
        /// </summary>
        /// <param name="cvxItems">FDO items</param>
        /// <param name="lStyle">User selected layout style</param>
        /// <param name="tableStyle">Table type</param>
        /// <param name="titleCellText">Title cell at top of table</param>
        /// <param name="toPaperSpace">write to layout, or model space?</param>
        /// <param name="local_reportTables">ids of the generated tables</param>
        /// <param name="timerObjectModified">used to autoupdate AC table data if existing objects changed</param>
        internal static void GenerateReportToAutoCADTables(List<CvxObjectSetItem> cvxItems, LayoutStyle lStyle,
            TableStyle tableStyle, string titleCellText, bool toPaperSpace,
            ref List<ObjectId> local_reportTables, double eTablePosX, double eTablePosY,
            bool useExistingAutoCADTableStyle, ref string lastUsedTableStyle, ref Timer timerObjectModified)
        {
            // The localized multiple-objects text is fetched once and passed to every writer.
            var multObjectsString = Localizer.GetString("EUI_MultipleObjects");
            // The caller's list is replaced by a fresh one, so ids from earlier calls are not
            // carried into this run.
            local_reportTables = new List<ObjectId>();

            var doc = Acad.DocumentManager.MdiActiveDocument;
            // The document is locked and one transaction covers all items. If any writer throws
            // before Commit, the transaction is disposed uncommitted and none of this call's
            // changes are kept.
            using (doc.LockDocument())
            {
                using (var trans = doc.Database.TransactionManager.StartTransaction())
                {
                    // The table style is resolved once for the whole run. Its name goes back to
                    // the caller through lastUsedTableStyle so a later run can reuse it.
                    var tableStyleSettings = NetApi.CreateOrGetExistingAcadTableStyle(trans, tableStyle,
                        useExistingAutoCADTableStyle, lastUsedTableStyle);
                    var styleId = tableStyleSettings.Key;
                    lastUsedTableStyle = tableStyleSettings.Value;

                    // These two lists collect rows and notes across consecutive items that form
                    // one chain. The rows list is passed by ref, so a writer can replace it.
                    var pvoPropCaptionArray =
                        new List<List<string>>(); // rows of columns
                    var notes = new List<string>();

                    for (var cvxItemsIndex = 0; cvxItemsIndex < cvxItems.Count; cvxItemsIndex++)
                    {
                        var currentItem = cvxItems[cvxItemsIndex];
                        var entID = currentItem.ObjectId;
                        // Items with invalid ids are skipped before the neighbour checks, and
                        // the items around them do not chain across them.
                        if (!NetApi.IsValidObjectId(entID)) continue;
                        // look at the previous (before we subjugate this CvxItem and look at something else).
                        var prevBaseObjectType = getAdjacentBaseObjectType(cvxItems, cvxItemsIndex - 1);

                        // the next base object type after the current base object type
                        var baseObjectTypeCurrent = currentItem.BaseObjectType;
                        // The previous and next item's base type and layout are read so that the
                        // current item can be compared with its neighbours.
                        var cvxItemsFollowingBaseObjectType =
                            getAdjacentBaseObjectType(cvxItems, cvxItemsIndex + 1);

                        var prevTableLayout = getAdjacentBaseTableLayout(cvxItems, cvxItemsIndex - 1);
                        var currentTableLayout = currentItem.ObjectTableLayout;
                        var cvxItemsFollowingTableLayout = getAdjacentBaseTableLayout(cvxItems, cvxItemsIndex + 1);

                        // A chain continues forward only when the next item exists, has a valid
                        // id, shares this item's layout and base type, and this item does not use
                        // a sub-object table. The bounds check comes before cvxItems[cvxItemsIndex
                        // + 1], so && stops before the index is read on the last item.
                        var isChainBuildingTable = cvxItemsFollowingTableLayout == currentTableLayout &&
                                                   baseObjectTypeCurrent == cvxItemsFollowingBaseObjectType &&
                                                   !currentItem.UseSubObjectTable &&
                                                   cvxItemsIndex + 1 < cvxItems.Count && NetApi.IsValidObjectId(cvxItems[cvxItemsIndex + 1].ObjectId);
                        // This mirrors the forward test against the previous item. cvxItemsIndex >
                        // 0 is checked before cvxItems[cvxItemsIndex - 1] is read.
                        var isChainEndingTable = prevTableLayout == currentTableLayout &&
                                                 prevBaseObjectType == baseObjectTypeCurrent &&
                                                 !currentItem.UseSubObjectTable &&
                                                 cvxItemsIndex > 0 && NetApi.IsValidObjectId(cvxItems[cvxItemsIndex - 1].ObjectId);

                        // The accumulators are cleared unless this item continues a chain. For
                        // items A, B and C of one type and layout followed by D of another, A
                        // clears and builds, B both builds and ends without clearing, C ends
                        // without clearing, and D clears and stands alone.
                        if (!isChainEndingTable)
                        {
                            pvoPropCaptionArray.Clear();
                            notes.Clear();
                        }

                        // Both branches add the same note, so an item in the middle of a chain
                        // adds its note once. A standalone item adds none and leaves the notes
                        // list empty.
                        if (isChainBuildingTable)
                            notes.Add(currentItem.Notes);
                        else if (isChainEndingTable)
                            notes.Add(currentItem.Notes);

                        // The block table is opened for each item. The record written to is
                        // *Paper_Space or *Model_Space depending on toPaperSpace, and it is opened
                        // for write.
                        using (var bt =
                            (BlockTable) trans.GetObject(doc.Database.BlockTableId, OpenMode.ForRead))
                        {
                            using (var btrLayout = (BlockTableRecord) trans.GetObject(
                                toPaperSpace
                                    ? bt[BlockTableRecord.PaperSpace]
                                    : bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite))
                            {
                                // Dispatch is by base object type. A type without a case writes
                                // nothing, although the accumulators may already have been cleared
                                // or given a note for this item.
                                switch (currentItem.BaseObjectType)
                                {
                                    case CvxBaseObjectType.AlignmentOrProfile:
                                        // Only this writer receives entID by ref and the
                                        // modification timer. The table position is passed by ref
                                        // to every writer, so each one can move the insertion
                                        // point for the next table.
                                        WriteAlignmentOrProfileToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, ref entID,
                                            isChainBuildingTable, isChainEndingTable, btrLayout, ref timerObjectModified);
                                        break;
                                    case CvxBaseObjectType.Assembly:
                                        WriteAssemblyToAutoCADTables(lStyle, tableStyle, titleCellText, local_reportTables,
                                            ref eTablePosX, ref eTablePosY, multObjectsString, trans, styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.Subassembly:
                                        WriteSubassemblyToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables,
                                            ref eTablePosX, ref eTablePosY, multObjectsString, trans, styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.Corridor:
                                        WriteCorridorToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID,
                                            isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.PointGroup:
                                        WritePointGroupToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID,
                                            isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.SiteFeatureLine:
                                        WriteFeaturelineToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID,
                                            isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.SiteParcel:
                                        WriteParcelToAutoCADTables(lStyle, tableStyle, titleCellText, local_reportTables,
                                            ref eTablePosX, ref eTablePosY, multObjectsString, trans, styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.Catchment:
                                        WriteCatchmentToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.PipeNetwork:
                                        WritePipNetworkToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.PressureNetwork:
                                        WritePressureNetworkToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.SampleLineGroup:
                                        WriteSampleLineGroupToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID,
                                            isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.BlockTableRecord:
                                        WriteBlockTableRecordToAutoCADTables(lStyle, tableStyle, titleCellText, local_reportTables,
                                            ref eTablePosX, ref eTablePosY, multObjectsString, trans, styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.PropertySetDefinition:
                                        WritePropertySetDefinitionToAutoCADTables(lStyle, tableStyle, titleCellText, local_reportTables,
                                            ref eTablePosX, ref eTablePosY, multObjectsString, trans, styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                    case CvxBaseObjectType.Surface:
                                        WriteSurfaceToAutoCADTables(lStyle, tableStyle, titleCellText,
                                            local_reportTables, ref eTablePosX, ref eTablePosY, multObjectsString, trans,
                                            styleId,
                                            ref pvoPropCaptionArray, notes, currentItem, entID, isChainBuildingTable, isChainEndingTable, btrLayout);
                                        break;
                                }
                            }
                        }
                    }

                    // A single commit follows the loop, so every table written in this run is
                    // committed together.
                    trans.Commit();
                }
            }
            // After the transaction, at most one cant-data waypoint is reached per run, however
            // many items use cant data, because of the break.
            foreach (var cvxItem in cvxItems)
            {
                if (cvxItem.IsUsingCantData)
                {
                    var waypoint = new AdpWaypoint("CIV3D.PE.CreateAutoCADTableContainingCantData");
                    waypoint.reached();
                    break;
                }
            }
            // At most one filter waypoint is reached per run, at the first item that uses a sample
            // line group filter.
            foreach (var cvxItem in cvxItems)
            {
                if (cvxItem.IsUsingSampleLineGroupFilter)
                {
                    var waypoint =
                        new AdpWaypoint("CIV3D.PE.CreateAutoCADTableContainingSampleLineGroupFilter");
                    // The FilterType attribute is the enum name of the layout style's
                    // calculated-stations filter type. It is the same for the whole run, whichever
                    // item triggered the waypoint.
                    waypoint.addAttribute("FilterType",
                        System.Enum.GetName(typeof(CvxCalculatedStationsFilterType),
                            lStyle.CalculatedStationsFilterType),
                        escapeReservedCharacters: false);
                    waypoint.reached();
                    break;
                }
            }
        }


        #endregion
        #endregion
        #endregion
    }
}

// Stand-in for Telerik's flow documents: lays out sections, paragraphs and tables on PDF pages and draws them with PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Fields;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
    /// <summary>
    /// Telerik's flow PDF export draws through its own PDF library; this class lays out the pages
    /// itself and draws them with PDFsharp.
    /// </summary>
    internal sealed class PdfFlowRenderer
    {
        private const double PointsPerDip = 0.75;
        private const string DefaultFont = "Arial";

        private readonly RadFlowDocument document;
        private readonly PdfDocument pdf = new PdfDocument();
        private readonly List<KeyValuePair<PdfPage, Section>> pages = new List<KeyValuePair<PdfPage, Section>>();
        private PdfPage page;
        private XGraphics gfx;
        private Section section;
        private double y;

        public PdfFlowRenderer(RadFlowDocument document)
        {
            this.document = document;
        }

        public void Render(Stream output)
        {
            foreach (Section current in document.Sections)
            {
                section = current;
                NewPage();
                foreach (BlockBase block in current.Blocks) DrawBlock(block);
            }
            if (pages.Count == 0)
            {
                section = new Section(document);
                NewPage();
            }
            gfx?.Dispose();
            gfx = null;
            DrawHeadersAndFooters();
            pdf.Save(output, false);
        }

        // ---- pages

        private double Left => Pt(section.PageMargins.Left);
        private double Top => Pt(section.PageMargins.Top);
        private double ContentWidth => Pt(section.PageSize.Width - section.PageMargins.Left - section.PageMargins.Right);
        private double Bottom => Pt(section.PageSize.Height - section.PageMargins.Bottom);

        private void NewPage()
        {
            gfx?.Dispose();
            page = pdf.AddPage();
            page.Width = XUnit.FromPoint(Pt(section.PageSize.Width));
            page.Height = XUnit.FromPoint(Pt(section.PageSize.Height));
            gfx = XGraphics.FromPdfPage(page);
            pages.Add(new KeyValuePair<PdfPage, Section>(page, section));
            y = Top;
        }

        private void DrawHeadersAndFooters()
        {
            for (int i = 0; i < pages.Count; i++)
            {
                Section owner = pages[i].Value;
                // Only the default header and footer are drawn; first-page and even-page headers
                // and footers are ignored, unlike Telerik, which uses them when the section asks
                // for them.
                if (owner.Headers.Default == null && owner.Footers.Default == null) continue;
                section = owner;
                using (XGraphics pageGfx = XGraphics.FromPdfPage(pages[i].Key))
                {
                    gfx = pageGfx;
                    string pageNumber = (i + 1).ToString();
                    string pageCount = pages.Count.ToString();
                    if (owner.Headers.Default != null)
                    {
                        y = Math.Min(Pt(36), Top / 2);
                        foreach (Paragraph p in owner.Headers.Default.Blocks.OfType<Paragraph>()) DrawParagraph(p, Left, ContentWidth, pageNumber, pageCount, false);
                    }
                    if (owner.Footers.Default != null)
                    {
                        double height = owner.Footers.Default.Blocks.OfType<Paragraph>().Sum(p => MeasureParagraph(p, ContentWidth, pageNumber, pageCount));
                        double pageHeight = Pt(owner.PageSize.Height);
                        y = Math.Max(Bottom + 2, pageHeight - Math.Min(Pt(36), Pt(owner.PageMargins.Bottom) / 2) - height);
                        foreach (Paragraph p in owner.Footers.Default.Blocks.OfType<Paragraph>()) DrawParagraph(p, Left, ContentWidth, pageNumber, pageCount, false);
                    }
                }
                gfx = null;
            }
        }

        // ---- blocks

        private void DrawBlock(BlockBase block)
        {
            // Only paragraphs and tables are drawn; any other block kind is skipped.
            switch (block)
            {
                case Paragraph paragraph:
                    double height = MeasureParagraph(paragraph, ContentWidth, null, null);
                    if (y + height > Bottom && y > Top) NewPage();
                    DrawParagraph(paragraph, Left, ContentWidth, null, null, true);
                    break;
                case Table table:
                    DrawTable(table);
                    break;
            }
        }

        private sealed class Piece
        {
            public string Text;
            public XFont Font;
            public XBrush Brush;
            public XImage Image;
            public double Width;
            public double Height;
            public double ImageWidth;
            public double ImageHeight;
        }

        private sealed class Line
        {
            public readonly List<Piece> Pieces = new List<Piece>();
            public double Width;
            public double Height;
            public double Ascent;
        }

        /// <summary>
        /// No bullets or list numbers are laid out, so a list paragraph comes out as plain text,
        /// whereas Telerik's export draws its marker.
        /// </summary>
        private List<Line> LayoutParagraph(Paragraph paragraph, double width, string pageNumber, string pageCount)
        {
            var lines = new List<Line>();
            var line = new Line();
            double fallbackHeight = 0;
            foreach (InlineBase inline in paragraph.Inlines)
            {
                if (inline is ImageInline imageInline)
                {
                    XImage image = LoadImage(imageInline);
                    if (image == null) continue;
                    double w = Math.Min(width, Pt(imageInline.Image.Width));
                    double h = imageInline.Image.Width > 0 ? Pt(imageInline.Image.Height) * w / Pt(imageInline.Image.Width) : Pt(imageInline.Image.Height);
                    if (line.Pieces.Count > 0 && line.Width + w > width) { lines.Add(line); line = new Line(); }
                    line.Pieces.Add(new Piece { Image = image, Width = w, ImageWidth = w, ImageHeight = h, Height = h });
                    line.Width += w;
                    line.Height = Math.Max(line.Height, h);
                    line.Ascent = Math.Max(line.Ascent, h);
                    continue;
                }
                // Only PAGE and NUMPAGES get fresh values, and only in headers and footers; every
                // other field shows its stored result. Any inline that is neither image, field nor
                // run, a floating image among them, is left out.
                string text = inline is FieldInfo field ? FieldText(field, pageNumber, pageCount) : (inline as Run)?.Text;
                if (text == null) continue;
                XFont font = Font(inline as Run);
                XBrush brush = Brush(inline as Run);
                double lineHeight = font.GetHeight();
                double ascent = lineHeight * font.CellAscent / font.CellSpace;
                fallbackHeight = Math.Max(fallbackHeight, lineHeight);
                string[] hardLines = text.Replace("\r\n", "\n").Split('\n');
                for (int h = 0; h < hardLines.Length; h++)
                {
                    if (h > 0) { if (line.Height == 0) line.Height = lineHeight; lines.Add(line); line = new Line(); }
                    foreach (string word in SplitKeepingSpaces(hardLines[h]).SelectMany(w => BreakToWidth(w, font, width)))
                    {
                        double w = gfx.MeasureString(word, font).Width;
                        if (line.Pieces.Count > 0 && line.Width + w > width && word.Trim().Length > 0)
                        {
                            lines.Add(line);
                            line = new Line();
                        }
                        if (line.Pieces.Count == 0 && word.Trim().Length == 0 && lines.Count > 0) continue;
                        line.Pieces.Add(new Piece { Text = word, Font = font, Brush = brush, Width = w, Height = lineHeight });
                        line.Width += w;
                        line.Height = Math.Max(line.Height, lineHeight);
                        line.Ascent = Math.Max(line.Ascent, ascent);
                    }
                }
            }
            if (line.Pieces.Count > 0 || lines.Count == 0)
            {
                if (line.Height == 0)
                {
                    XFont font = Font(null);
                    line.Height = fallbackHeight > 0 ? fallbackHeight : font.GetHeight();
                    line.Ascent = line.Height * font.CellAscent / font.CellSpace;
                }
                lines.Add(line);
            }
            return lines;
        }

        private static IEnumerable<string> SplitKeepingSpaces(string text)
        {
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == ' ')
                {
                    yield return text.Substring(start, i - start + 1);
                    start = i + 1;
                }
            }
            if (start < text.Length) yield return text.Substring(start);
        }

        /// <summary>A word wider than the line, broken into pieces that each fit it; a word that fits, whole.</summary>
        private IEnumerable<string> BreakToWidth(string word, XFont font, double width)
        {
            while (word.Length > 1 && gfx.MeasureString(word.TrimEnd(' '), font).Width > width)
            {
                int n = word.Length - 1;
                while (n > 1 && gfx.MeasureString(word.Substring(0, n), font).Width > width) n--;
                yield return word.Substring(0, n);
                word = word.Substring(n);
            }
            yield return word;
        }

        private double MeasureParagraph(Paragraph paragraph, double width, string pageNumber, string pageCount)
        {
            return Pt(paragraph.Spacing.SpacingBefore) + LayoutParagraph(paragraph, width, pageNumber, pageCount).Sum(l => l.Height) + Pt(paragraph.Spacing.SpacingAfter);
        }

        private void DrawParagraph(Paragraph paragraph, double left, double width, string pageNumber, string pageCount, bool breakPages)
        {
            y += Pt(paragraph.Spacing.SpacingBefore);
            foreach (Line line in LayoutParagraph(paragraph, width, pageNumber, pageCount))
            {
                if (breakPages && y + line.Height > Bottom && y > Top) NewPage();
                double x = left;
                // A line wider than its room starts at the left and runs on to the right.
                double free = Math.Max(0, width - line.Width + TrailingSpaceWidth(line));
                // A justified paragraph is drawn as if left-aligned; Telerik stretches its lines
                // to the full width.
                if (paragraph.TextAlignment == Alignment.Center) x += free / 2;
                else if (paragraph.TextAlignment == Alignment.Right) x += free;
                foreach (Piece piece in line.Pieces)
                {
                    if (piece.Image != null)
                    {
                        gfx.DrawImage(piece.Image, x, y + line.Ascent - piece.ImageHeight, piece.ImageWidth, piece.ImageHeight);
                    }
                    else
                    {
                        gfx.DrawString(piece.Text, piece.Font, piece.Brush, x, y + line.Ascent, XStringFormats.BaseLineLeft);
                    }
                    x += piece.Width;
                }
                y += line.Height;
            }
            y += Pt(paragraph.Spacing.SpacingAfter);
        }

        private double TrailingSpaceWidth(Line line)
        {
            Piece last = line.Pieces.LastOrDefault();
            if (last?.Text == null || !last.Text.EndsWith(" ")) return 0;
            return last.Width - gfx.MeasureString(last.Text.TrimEnd(' '), last.Font).Width;
        }

        // ---- tables

        private void DrawTable(Table table)
        {
            List<List<TableGridSlot>> grid = TableGrid.Build(table);
            if (grid.Count == 0) return;
            double tableWidth = Pt(FlowStyles.TableWidth(table, section.PageSize.Width - section.PageMargins.Left - section.PageMargins.Right));
            double[] widths = FlowStyles.ColumnWidths(table, grid, tableWidth);
            Padding padding = FlowStyles.CellPadding(table);
            FitColumns(table, grid, widths, padding, tableWidth);
            TableBorders borders = FlowStyles.Borders(table);

            // Row heights: single-row cells first, then rows grown so cells spanning rows fit.
            var heights = new double[grid.Count];
            for (int r = 0; r < grid.Count; r++)
            {
                double minimum = Font(null).GetHeight() + Pt(padding.Top + padding.Bottom);
                heights[r] = grid[r].Where(s => !s.IsContinuation && s.Cell.RowSpan == 1).Select(s => CellHeight(s, widths, padding)).DefaultIfEmpty(minimum).Max();
            }
            for (int r = 0; r < grid.Count; r++)
            {
                foreach (TableGridSlot slot in grid[r].Where(s => !s.IsContinuation && s.Cell.RowSpan > 1))
                {
                    int last = Math.Min(grid.Count - 1, r + slot.Cell.RowSpan - 1);
                    double need = CellHeight(slot, widths, padding);
                    double have = heights.Skip(r).Take(last - r + 1).Sum();
                    if (need > have) heights[last] += need - have;
                }
            }

            var repeated = new List<int>();
            for (int r = 0; r < table.Rows.Count && table.Rows[r].RepeatOnEveryPage; r++) repeated.Add(r);

            for (int r = 0; r < grid.Count; r++)
            {
                if (y + heights[r] > Bottom && y > Top)
                {
                    NewPage();
                    if (!repeated.Contains(r))
                    {
                        foreach (int header in repeated) DrawRow(table, grid, header, heights, widths, padding, borders);
                    }
                }
                DrawRow(table, grid, r, heights, widths, padding, borders);
            }
        }

        /// <summary>
        /// Where a cell's widest word is wider than its column, the columns are laid out again: each takes the width of
        /// its cells' widest letters, then of the widest words of the rows below the header rows, then of the header
        /// rows' widest words, the narrowest first while the table has room (the first that does not fit takes the room
        /// left); room to spare is shared in proportion to the widths the table asked for. Words that still do not fit
        /// break in their cells.
        /// </summary>
        private void FitColumns(Table table, List<List<TableGridSlot>> grid, double[] widths, Padding padding, double tableWidth)
        {
            // Each need: its column, its width, and its turn.
            var needs = new List<Tuple<int, double, int>>();
            for (int r = 0; r < grid.Count; r++)
            {
                foreach (TableGridSlot slot in grid[r].Where(s => !s.IsContinuation && s.Cell.ColumnSpan == 1 && Widest(s.Cell, true) > 0))
                {
                    // A letter broken off a word may run into the cell's padding; a whole word keeps clear of it.
                    needs.Add(Tuple.Create(slot.Column, Math.Ceiling(Widest(slot.Cell, true)), 0));
                    needs.Add(Tuple.Create(slot.Column, Math.Ceiling(Widest(slot.Cell, false)) + Pt(padding.Left + padding.Right), table.Rows[r].RepeatOnEveryPage ? 2 : 1));
                }
            }
            if (needs.All(n => n.Item2 <= widths[n.Item1])) return;
            var fitted = new double[widths.Length];
            foreach (Tuple<int, double, int> need in needs.OrderBy(n => n.Item3).ThenBy(n => n.Item2))
            {
                if (need.Item2 <= fitted[need.Item1]) continue;
                double room = tableWidth - fitted.Sum() + fitted[need.Item1];
                fitted[need.Item1] = Math.Min(need.Item2, room);
                if (need.Item2 > room) break;
            }
            double rest = tableWidth - fitted.Sum();
            for (int i = 0; i < widths.Length; i++) widths[i] = fitted[i] + rest * widths[i] / tableWidth;
        }

        /// <summary>The width of a cell's widest letter, or of its widest word.</summary>
        private double Widest(TableCell cell, bool letters)
        {
            return cell.Blocks.OfType<Paragraph>().SelectMany(p => p.Inlines.OfType<Run>()).SelectMany(run =>
                    (letters ? (run.Text ?? string.Empty).Select(c => c.ToString()) : (run.Text ?? string.Empty).Split(' ', '\r', '\n'))
                    .Select(text => gfx.MeasureString(text, Font(run)).Width))
                .DefaultIfEmpty(0).Max();
        }

        private double CellHeight(TableGridSlot slot, double[] widths, Padding padding)
        {
            double width = SlotWidth(slot, widths) - Pt(padding.Left + padding.Right);
            return Pt(padding.Top + padding.Bottom) + slot.Cell.Blocks.OfType<Paragraph>().Sum(p => MeasureParagraph(p, Math.Max(1, width), null, null));
        }

        private static double SlotWidth(TableGridSlot slot, double[] widths)
        {
            return widths.Skip(slot.Column).Take(slot.Cell.ColumnSpan).Sum();
        }

        private void DrawRow(Table table, List<List<TableGridSlot>> grid, int r, double[] heights, double[] widths, Padding padding, TableBorders borders)
        {
            double top = y;
            double left = Left;
            foreach (TableGridSlot slot in grid[r])
            {
                if (slot.IsContinuation) continue;
                double x = left + widths.Take(slot.Column).Sum();
                double width = SlotWidth(slot, widths);
                int lastRow = Math.Min(grid.Count - 1, r + slot.Cell.RowSpan - 1);
                double height = heights.Skip(r).Take(lastRow - r + 1).Sum();
                ThemableColor background = FlowStyles.CellBackground(slot.Cell, table);
                if (background != null) gfx.DrawRectangle(new XSolidBrush(ToXColor(background)), x, top, width, height);
                if (borders != null && borders.Top.Style != BorderStyle.None && borders.Top.Thickness > 0)
                {
                    // The top border's colour and thickness frame all four sides of every cell;
                    // Telerik draws each side and the inside borders as set.
                    gfx.DrawRectangle(new XPen(ToXColor(borders.Top.Color), Pt(borders.Top.Thickness)), x, top, width, height);
                }

                double contentHeight = CellHeight(slot, widths, padding) - Pt(padding.Top + padding.Bottom);
                VerticalAlignment alignment = FlowStyles.CellVerticalAlignment(slot.Cell, table);
                double free = height - Pt(padding.Top + padding.Bottom) - contentHeight;
                y = top + Pt(padding.Top) + (alignment == VerticalAlignment.Center ? free / 2 : alignment == VerticalAlignment.Bottom ? free : 0);
                foreach (Paragraph paragraph in slot.Cell.Blocks.OfType<Paragraph>())
                {
                    DrawParagraph(paragraph, x + Pt(padding.Left), Math.Max(1, width - Pt(padding.Left + padding.Right)), null, null, false);
                }
            }
            y = top + heights[r];
        }

        // ---- text and images

        private static string FieldText(FieldInfo field, string pageNumber, string pageCount)
        {
            string code = (field.Code ?? string.Empty).Trim().ToUpperInvariant();
            if (code.StartsWith("PAGE") && pageNumber != null) return pageNumber;
            if (code.StartsWith("NUMPAGES") && pageCount != null) return pageCount;
            return field.Result ?? string.Empty;
        }

        private XFont Font(Run run)
        {
            string family = run?.FontFamily?.Name;
            if (string.IsNullOrWhiteSpace(family)) family = DefaultFont;
            double size = Pt(run?.FontSize ?? Run.DefaultFontSize);
            // Only bold is honoured; italic, underline and strikethrough on a run are dropped,
            // unlike in Telerik's output.
            return new XFont(family, size > 0 ? size : 11, run != null && run.IsBold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
        }

        private static XBrush Brush(Run run)
        {
            return run?.ForegroundColor == null ? XBrushes.Black : new XSolidBrush(ToXColor(run.ForegroundColor));
        }

        private static XColor ToXColor(ThemableColor color)
        {
            return color == null ? XColors.Black : XColor.FromArgb(color.LocalValue.A, color.LocalValue.R, color.LocalValue.G, color.LocalValue.B);
        }

        private static XImage LoadImage(ImageInline inline)
        {
            byte[] data = inline.Image.ImageSource?.Data;
            if (data == null) return null;
            try
            {
                return XImage.FromStream(new MemoryStream(data));
            }
            catch (Exception)
            {
                // A format PDFsharp cannot read leaves the image out.
                return null;
            }
        }

        private static double Pt(double dip) => dip * PointsPerDip;
    }
}

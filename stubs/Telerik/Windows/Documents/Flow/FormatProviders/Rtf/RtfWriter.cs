// Stand-in for Telerik's flow documents: turns sections, paragraphs, tables, images and fields into RTF.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Fields;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Rtf
{
    /// <summary>
    /// Builds RTF text from a flow document. Write renders the sections into a body first, because
    /// writing runs and tables fills the font and color lists that the header's tables are then
    /// built from. Font 0 is Arial, the \deff0 default used by runs with no family, and color
    /// numbers start at 1 since the color table opens with an empty entry. Lengths are DIPs times
    /// 15 twips, and a font size of 16 becomes \fs24, 12 points in half-points. Each row declares
    /// its cells as cumulative right edges, so with column widths 100 and 200 the second cell ends
    /// at 300 × 15 = 4500 twips. The top border's style is used for all four sides, continuation
    /// slots of a row span get an empty paragraph, and images go as hex, with formats other than
    /// JPEG and PNG re-encoded to PNG.
    /// </summary>
    internal sealed class RtfWriter
    {
        private const double TwipsPerDip = 15.0;

        private readonly RadFlowDocument document;
        private readonly List<string> fonts = new List<string> { "Arial" };
        private readonly List<string> colors = new List<string>();

        public RtfWriter(RadFlowDocument document)
        {
            this.document = document;
        }

        public string Write()
        {
            var body = new StringBuilder();
            bool first = true;
            foreach (Section section in document.Sections)
            {
                if (!first) body.Append("\\sect\n");
                first = false;
                body.Append("\\sectd");
                bool landscape = section.PageOrientation == PageOrientation.Landscape || section.PageOrientation == PageOrientation.Rotate270;
                body.Append($"\\pgwsxn{Twips(section.PageSize.Width)}\\pghsxn{Twips(section.PageSize.Height)}");
                body.Append($"\\marglsxn{Twips(section.PageMargins.Left)}\\margrsxn{Twips(section.PageMargins.Right)}\\margtsxn{Twips(section.PageMargins.Top)}\\margbsxn{Twips(section.PageMargins.Bottom)}");
                if (landscape) body.Append("\\lndscpsxn");
                body.Append('\n');
                double contentWidth = section.PageSize.Width - section.PageMargins.Left - section.PageMargins.Right;
                if (section.Headers.Default != null) body.Append("{\\header ").Append(Blocks(section.Headers.Default.Blocks, contentWidth)).Append("}\n");
                if (section.Footers.Default != null) body.Append("{\\footer ").Append(Blocks(section.Footers.Default.Blocks, contentWidth)).Append("}\n");
                body.Append(Blocks(section.Blocks, contentWidth));
            }

            var rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0\n{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++) rtf.Append($"{{\\f{i}\\fnil {Escape(fonts[i])};}}");
            rtf.Append("}\n{\\colortbl ;");
            foreach (string color in colors) rtf.Append(color).Append(';');
            rtf.Append("}\n");
            rtf.Append(body);
            rtf.Append("}");
            return rtf.ToString();
        }

        private string Blocks(IEnumerable<BlockBase> blocks, double width)
        {
            var text = new StringBuilder();
            foreach (BlockBase block in blocks)
            {
                if (block is Paragraph paragraph) text.Append(Paragraph(paragraph, false)).Append("\\par\n");
                else if (block is Table table) text.Append(Table(table, width));
            }
            return text.ToString();
        }

        private string Paragraph(Paragraph paragraph, bool inTable)
        {
            var text = new StringBuilder("\\pard\\plain");
            if (inTable) text.Append("\\intbl");
            text.Append(paragraph.TextAlignment == Alignment.Center ? "\\qc" : paragraph.TextAlignment == Alignment.Right ? "\\qr" : paragraph.TextAlignment == Alignment.Justified ? "\\qj" : "\\ql");
            text.Append($"\\sb{Twips(paragraph.Spacing.SpacingBefore)}\\sa{Twips(paragraph.Spacing.SpacingAfter)} ");
            foreach (InlineBase inline in paragraph.Inlines)
            {
                switch (inline)
                {
                    case FieldInfo field:
                        text.Append($"{{\\field{{\\*\\fldinst {Escape(field.Code)}}}{{\\fldrslt {{{CharacterFormat(field)} {Escape(field.Result)}}}}}}}");
                        break;
                    case Run run:
                        text.Append('{').Append(CharacterFormat(run)).Append(' ').Append(Escape(run.Text)).Append('}');
                        break;
                    case ImageInline image:
                        text.Append(Image(image));
                        break;
                }
            }
            return text.ToString();
        }

        private string CharacterFormat(Run run)
        {
            var format = new StringBuilder();
            string family = run.FontFamily?.Name;
            int font = 0;
            if (!string.IsNullOrEmpty(family))
            {
                font = fonts.IndexOf(family);
                if (font < 0) { fonts.Add(family); font = fonts.Count - 1; }
            }
            format.Append($"\\f{font}\\fs{(int)Math.Round(run.FontSize * 0.75 * 2)}");
            if (run.IsBold) format.Append("\\b");
            if (run.ForegroundColor != null) format.Append($"\\cf{Color(run.ForegroundColor)}");
            return format.ToString();
        }

        private string Table(Table table, double availableWidth)
        {
            List<List<TableGridSlot>> grid = TableGrid.Build(table);
            double tableWidth = FlowStyles.TableWidth(table, availableWidth);
            double[] widths = FlowStyles.ColumnWidths(table, grid, tableWidth);
            var padding = FlowStyles.CellPadding(table);
            TableBorders borders = FlowStyles.Borders(table);
            string border = borders != null && borders.Top.Style != BorderStyle.None && borders.Top.Thickness > 0
                ? $"\\brdrs\\brdrw{Math.Max(1, Twips(borders.Top.Thickness))}" + (borders.Top.Color != null ? $"\\brdrcf{Color(borders.Top.Color)}" : string.Empty)
                : "\\brdrnone";
            var text = new StringBuilder();
            for (int r = 0; r < grid.Count; r++)
            {
                text.Append($"\\trowd\\trgaph{Twips(padding.Left)}\\trleft0");
                text.Append($"\\trpaddl{Twips(padding.Left)}\\trpaddr{Twips(padding.Right)}\\trpaddt{Twips(padding.Top)}\\trpaddb{Twips(padding.Bottom)}\\trpaddfl3\\trpaddfr3\\trpaddft3\\trpaddfb3");
                if (table.Rows[r].RepeatOnEveryPage) text.Append("\\trhdr");
                if (!table.Rows[r].CanSplit) text.Append("\\trkeep");
                text.Append('\n');
                foreach (TableGridSlot slot in grid[r])
                {
                    if (slot.Cell.RowSpan > 1) text.Append(slot.IsContinuation ? "\\clvmrg" : "\\clvmgf");
                    VerticalAlignment alignment = FlowStyles.CellVerticalAlignment(slot.Cell, table);
                    text.Append(alignment == VerticalAlignment.Center ? "\\clvertalc" : alignment == VerticalAlignment.Bottom ? "\\clvertalb" : "\\clvertalt");
                    ThemableColor background = FlowStyles.CellBackground(slot.Cell, table);
                    if (background != null) text.Append($"\\clcbpat{Color(background)}");
                    text.Append($"\\clbrdrt{border}\\clbrdrl{border}\\clbrdrb{border}\\clbrdrr{border}");
                    text.Append($"\\cellx{Twips(widths.Take(slot.Column + slot.Cell.ColumnSpan).Sum())}\n");
                }
                foreach (TableGridSlot slot in grid[r])
                {
                    List<Paragraph> paragraphs = slot.IsContinuation ? new List<Paragraph>() : slot.Cell.Blocks.OfType<Paragraph>().ToList();
                    if (paragraphs.Count == 0) text.Append("\\pard\\plain\\intbl ");
                    for (int p = 0; p < paragraphs.Count; p++)
                    {
                        if (p > 0) text.Append("\\par ");
                        text.Append(Paragraph(paragraphs[p], true));
                    }
                    text.Append("\\cell\n");
                }
                text.Append("\\row\n");
            }
            return text.ToString();
        }

        private static string Image(ImageInline inline)
        {
            byte[] data = inline.Image.ImageSource?.Data;
            if (data == null) return string.Empty;
            string extension = (inline.Image.ImageSource.Extension ?? "png").TrimStart('.').ToLowerInvariant();
            // RTF carries PNG and JPEG pictures; other formats are converted to PNG.
            string blip = extension == "jpg" || extension == "jpeg" ? "\\jpegblip" : "\\pngblip";
            if (blip == "\\pngblip" && extension != "png")
            {
                using (var input = new System.IO.MemoryStream(data))
                using (var bitmap = System.Drawing.Image.FromStream(input))
                using (var output = new System.IO.MemoryStream())
                {
                    bitmap.Save(output, System.Drawing.Imaging.ImageFormat.Png);
                    data = output.ToArray();
                }
            }
            var hex = new StringBuilder(data.Length * 2);
            foreach (byte b in data) hex.Append(b.ToString("x2"));
            return $"{{\\pict{blip}\\picwgoal{Twips(inline.Image.Width)}\\pichgoal{Twips(inline.Image.Height)} {hex}}}";
        }

        private int Color(ThemableColor color)
        {
            string entry = $"\\red{color.LocalValue.R}\\green{color.LocalValue.G}\\blue{color.LocalValue.B}";
            int index = colors.IndexOf(entry);
            if (index < 0) { colors.Add(entry); index = colors.Count - 1; }
            return index + 1;
        }

        private static string Escape(string text)
        {
            var escaped = new StringBuilder();
            foreach (char c in (text ?? string.Empty).Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}') escaped.Append('\\').Append(c);
                else if (c == '\n') escaped.Append("\\line ");
                else if (c == '\t') escaped.Append("\\tab ");
                else if (c > 127) escaped.Append("\\u").Append((short)c).Append('?');
                else escaped.Append(c);
            }
            return escaped.ToString();
        }

        private static int Twips(double dip) => (int)Math.Round(dip * TwipsPerDip);
    }
}

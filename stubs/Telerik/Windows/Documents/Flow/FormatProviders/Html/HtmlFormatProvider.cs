// Stand-in for Telerik's flow documents: writes a flow document as an HTML page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Html
{
    /// <summary>
    /// Unlike Telerik's HtmlFormatProvider, which also imports HTML and takes export settings, this
    /// class only exports and offers no settings.
    /// </summary>
    public class HtmlFormatProvider
    {
        public void Export(RadFlowDocument document, Stream output)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(Export(document));
            output.Write(bytes, 0, bytes.Length);
        }

        public string Export(RadFlowDocument document)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"/></head>\n<body>\n");
            foreach (Section section in document.Sections) Blocks(html, section.Blocks);
            html.Append("</body>\n</html>\n");
            return html.ToString();
        }

        private static void Blocks(StringBuilder html, IEnumerable<BlockBase> blocks)
        {
            foreach (BlockBase block in blocks)
            {
                if (block is Paragraph paragraph) Paragraph(html, paragraph);
                else if (block is Table table) Table(html, table);
            }
        }

        private static void Paragraph(StringBuilder html, Paragraph paragraph)
        {
            // A paragraph that belongs to a list is written as a plain p element with no bullet or
            // number, whereas Telerik's exporter writes list markup.
            html.Append($"<p style=\"margin:0;text-align:{Align(paragraph.TextAlignment)}\">");
            foreach (InlineBase inline in paragraph.Inlines)
            {
                if (inline is ImageInline image && image.Image.ImageSource != null)
                {
                    string type = (image.Image.ImageSource.Extension ?? "png").TrimStart('.').ToLowerInvariant();
                    html.Append($"<img width=\"{Math.Round(image.Image.Width)}\" height=\"{Math.Round(image.Image.Height)}\" src=\"data:image/{type};base64,{Convert.ToBase64String(image.Image.ImageSource.Data)}\"/>");
                    continue;
                }
                // An inline that is neither a run nor an image adds nothing here, so field results
                // and hyperlinks are dropped, while Telerik writes them.
                string text = WebUtility.HtmlEncode(FlowStyles.InlineText(inline)).Replace("\n", "<br/>");
                if (inline is Run run)
                {
                    var style = new StringBuilder($"font-size:{Math.Round(run.FontSize * 0.75, 1)}pt;");
                    if (run.FontFamily?.Name != null) style.Append($"font-family:'{run.FontFamily.Name}';");
                    // Only bold is carried into the span's style; italic, underline and
                    // strikethrough on a run are left out, unlike Telerik's export.
                    if (run.IsBold) style.Append("font-weight:bold;");
                    if (run.ForegroundColor != null) style.Append($"color:#{run.ForegroundColor.ToHex()};");
                    html.Append($"<span style=\"{style}\">{text}</span>");
                }
                else
                {
                    html.Append(text);
                }
            }
            html.Append("</p>\n");
        }

        private static void Table(StringBuilder html, Table table)
        {
            TableBorders borders = FlowStyles.Borders(table);
            // Only the top border's thickness, style and colour are used, on every cell and side;
            // Telerik's exporter writes each side and the inside borders as the table sets them.
            string border = borders != null && borders.Top.Style != BorderStyle.None
                ? $"border:{Math.Max(1, Math.Round(borders.Top.Thickness))}px solid #{borders.Top.Color?.ToHex() ?? "000000"};"
                : string.Empty;
            string width = table.PreferredWidth != null && table.PreferredWidth.Type == TableWidthUnitType.Percent ? $"width:{table.PreferredWidth.Value}%;" : string.Empty;
            html.Append($"<table style=\"border-collapse:collapse;{width}\">\n");
            foreach (TableRow row in table.Rows)
            {
                html.Append("<tr>");
                foreach (TableCell cell in row.Cells)
                {
                    var style = new StringBuilder(border);
                    ThemableColor background = FlowStyles.CellBackground(cell, table);
                    if (background != null) style.Append($"background-color:#{background.ToHex()};");
                    VerticalAlignment alignment = FlowStyles.CellVerticalAlignment(cell, table);
                    style.Append($"vertical-align:{(alignment == VerticalAlignment.Center ? "middle" : alignment == VerticalAlignment.Bottom ? "bottom" : "top")};");
                    string spans = (cell.ColumnSpan > 1 ? $" colspan=\"{cell.ColumnSpan}\"" : string.Empty) + (cell.RowSpan > 1 ? $" rowspan=\"{cell.RowSpan}\"" : string.Empty);
                    html.Append($"<td{spans} style=\"{style}\">");
                    Blocks(html, cell.Blocks);
                    html.Append("</td>");
                }
                html.Append("</tr>\n");
            }
            html.Append("</table>\n");
        }

        private static string Align(Alignment alignment)
        {
            switch (alignment)
            {
                case Alignment.Center: return "center";
                case Alignment.Right: return "right";
                case Alignment.Justified: return "justify";
                default: return "left";
            }
        }
    }
}

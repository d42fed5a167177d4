/*
 * Writes a report as an HTML file through an HtmlTextWriter over a UTF-8 stream that the writer
 * owns. Calls must come in document order: HtmlBegin, RenderHeader and BodyBegin, then lines,
 * headings and tables, then BodyEnd and HtmlEnd. Each begin pushes a tag that the next end pops,
 * so an unmatched pair closes the wrong element. HtmlEnd flushes and closes the stream. The markup
 * written here (pre-formatted divs, table cells and breaks) is what ReportConverter.ReadRows
 * splits into rows.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Report
{
    /// <summary>
    /// Writes a report as an HTML file. Lines keep their leading spaces (the geometry listings line
    /// their columns up with them); HtmlEnd closes the file.
    /// </summary>
    internal class ReportWriter
    {
        /// <summary>
        /// Owned by this writer and closed only in HtmlEnd.
        /// </summary>
        private readonly StreamWriter m_stream;
        private readonly HtmlTextWriter m_writer;

        public ReportWriter(string fileName)
        {
            // false overwrites an existing file. The encoding is UTF-8 without a byte order mark,
            // matching the meta charset that RenderHeader writes.
            m_stream = new StreamWriter(fileName, false, new UTF8Encoding(false));
            m_writer = new HtmlTextWriter(m_stream);
        }

        public void HtmlBegin()
        {
            m_writer.WriteLine("<!DOCTYPE html>");
            m_writer.RenderBeginTag(HtmlTextWriterTag.Html);
            m_writer.WriteLine();
        }

        public void HtmlEnd()
        {
            // Closes the html tag begun in HtmlBegin, so the body must already be closed.
            m_writer.RenderEndTag();
            m_writer.WriteLine();
            m_writer.Flush();
            // Closing the stream closes the file; any later call to this writer fails.
            m_stream.Close();
        }

        public void RenderHeader(string title)
        {
            m_writer.RenderBeginTag(HtmlTextWriterTag.Head);
            m_writer.Write("<meta charset=\"utf-8\"/>");
            m_writer.RenderBeginTag(HtmlTextWriterTag.Title);
            // The title is encoded, so markup characters in it show as text.
            m_writer.WriteEncodedText(title ?? string.Empty);
            m_writer.RenderEndTag();
            m_writer.RenderEndTag();
            m_writer.WriteLine();
        }

        public void BodyBegin()
        {
            m_writer.RenderBeginTag(HtmlTextWriterTag.Body);
            m_writer.WriteLine();
        }

        public void BodyEnd()
        {
            m_writer.RenderEndTag();
            m_writer.WriteLine();
        }

        /// <summary>A heading of the given level (1 to 6), aligned as asked.</summary>
        public void RenderH(string text, int level, string align)
        {
            // The level is clamped to 1..6 and parsed to the tag named H1 to H6, so 0 gives H1 and
            // 9 gives H6.
            var tag = (HtmlTextWriterTag)Enum.Parse(typeof(HtmlTextWriterTag), "H" + Math.Max(1, Math.Min(6, level)));
            // Attributes are queued here, and RenderBeginTag attaches them to the heading.
            if (!string.IsNullOrEmpty(align))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Align, align);
            m_writer.RenderBeginTag(tag);
            m_writer.WriteEncodedText(text ?? string.Empty);
            m_writer.RenderEndTag();
            m_writer.WriteLine();
        }

        /// <summary>Who made the report, from the signed-in user.</summary>
        public void RenderUserSetting()
        {
            RenderLine("Prepared by: " + Environment.UserName, false);
        }

        /// <summary>The drawing and the time the report was made.</summary>
        public void RenderDateInfo()
        {
            var doc = CoreApp.DocumentManager.MdiActiveDocument;
            // No drawing line is written when no document is active.
            if (doc != null)
                RenderLine("Drawing: " + doc.Name, false);
            // The date is formatted in the current culture.
            RenderLine("Date: " + DateTime.Now.ToString(), false);
        }

        /// <summary>
        /// One line of text, spaces kept. With bAddLinebreak an empty line follows it.
        /// </summary>
        public void RenderLine(string text, bool bAddLinebreak = true)
        {
            // white-space: pre and a monospace font keep leading spaces, so listing columns stay
            // aligned; ReadRows keeps those spaces too.
            m_writer.AddStyleAttribute(HtmlTextWriterStyle.WhiteSpace, "pre");
            m_writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, "monospace");
            m_writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // "&nbsp;" gives an empty line content and height, and ReadRows turns it into one
            // empty row.
            if (string.IsNullOrEmpty(text))
                m_writer.Write("&nbsp;");
            else
                m_writer.WriteEncodedText(text);
            m_writer.RenderEndTag();
            m_writer.WriteLine();
            if (bAddLinebreak)
                RenderBr();
        }

        /// <summary>Writes HTML as given.</summary>
        public void Render(string html, bool bAddLinebreak = true)
        {
            // The HTML is written unencoded, so the caller supplies valid markup.
            m_writer.Write(html);
            if (bAddLinebreak)
                RenderBr();
            else
                m_writer.WriteLine();
        }

        public void WriteLine(ref string html)
        {
            // The string is only read; ref does not change it.
            m_writer.WriteLine(html);
        }

        /// <summary>An attribute for the next tag begun (a row or cell).</summary>
        public void AddAttribute(HtmlTextWriterAttribute key, string value)
        {
            // Applies only to the next RenderBeginTag, such as the next TrBegin.
            m_writer.AddAttribute(key, value);
        }

        public void RenderBr()
        {
            // WriteBreak writes a br tag, which ReadRows turns into a line break.
            m_writer.WriteBreak();
            m_writer.WriteLine();
        }

        public void RenderHr()
        {
            m_writer.RenderBeginTag(HtmlTextWriterTag.Hr);
            m_writer.RenderEndTag();
            m_writer.WriteLine();
        }

        public void TableBegin(string border, string width)
        {
            if (!string.IsNullOrEmpty(border))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Border, border);
            if (!string.IsNullOrEmpty(width))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Width, width);
            m_writer.RenderBeginTag(HtmlTextWriterTag.Table);
            m_writer.WriteLine();
        }

        public void TableEnd()
        {
            m_writer.RenderEndTag();
            m_writer.WriteLine();
        }

        public void TrBegin()
        {
            // No newline here: the cells follow on the same source line, and TrEnd ends it.
            m_writer.RenderBeginTag(HtmlTextWriterTag.Tr);
        }

        public void TrEnd()
        {
            m_writer.RenderEndTag();
            m_writer.WriteLine();
        }

        /// <summary>
        /// One cell. Text is written as given, so entities such as "&amp;nbsp" pass through; a bold
        /// cell is a header cell.
        /// </summary>
        public void RenderTd(string text, bool bold, string align, string width = null, string height = null, string colSpan = null, string rowSpan = null, string bgColor = null, string vAlign = null)
        {
            // All attributes are queued before the RenderBeginTag below attaches them to the cell.
            if (!string.IsNullOrEmpty(align))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Align, align);
            if (!string.IsNullOrEmpty(width))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Width, width);
            if (!string.IsNullOrEmpty(height))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Height, height);
            if (!string.IsNullOrEmpty(colSpan))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Colspan, colSpan);
            if (!string.IsNullOrEmpty(rowSpan))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, rowSpan);
            if (!string.IsNullOrEmpty(bgColor))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, bgColor);
            if (!string.IsNullOrEmpty(vAlign))
                m_writer.AddAttribute(HtmlTextWriterAttribute.Valign, vAlign);
            // A bold cell becomes th, and ReadRows treats th and td alike as cell ends.
            m_writer.RenderBeginTag(bold ? HtmlTextWriterTag.Th : HtmlTextWriterTag.Td);
            // The text is not encoded; ReadRows later completes "&nbsp" when its semicolon is
            // missing.
            m_writer.Write(text ?? string.Empty);
            m_writer.RenderEndTag();
        }
    }
}

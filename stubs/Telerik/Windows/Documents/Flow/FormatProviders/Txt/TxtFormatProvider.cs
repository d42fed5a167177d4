// Stand-in for Telerik's flow documents: writes a flow document as plain text, table cells separated by tabs.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Telerik.Windows.Documents.Flow.Model;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Txt
{
    /// <summary>
    /// Writes each paragraph as a line and each table row as one tab-separated line, with a cell's
    /// paragraphs joined by spaces.
    /// </summary>
    public class TxtFormatProvider
    {
        public void Export(RadFlowDocument document, Stream output)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(Export(document));
            output.Write(bytes, 0, bytes.Length);
        }

        public string Export(RadFlowDocument document)
        {
            var text = new StringBuilder();
            foreach (Section section in document.Sections) Blocks(text, section.Blocks);
            return text.ToString();
        }

        private static void Blocks(StringBuilder text, IEnumerable<BlockBase> blocks)
        {
            foreach (BlockBase block in blocks)
            {
                if (block is Paragraph paragraph)
                {
                    text.AppendLine(FlowStyles.ParagraphText(paragraph));
                }
                else if (block is Table table)
                {
                    foreach (TableRow row in table.Rows)
                    {
                        text.AppendLine(string.Join("\t", row.Cells.Select(cell =>
                            string.Join(" ", cell.Blocks.OfType<Paragraph>().Select(FlowStyles.ParagraphText)))));
                    }
                }
            }
        }
    }
}

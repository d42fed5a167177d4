// Stand-in for Telerik's spreadsheet streaming: the XLSX column writer.
using ClosedXML.Excel;

namespace Telerik.Documents.SpreadsheetStreaming
{
    internal sealed class XlsxColumnExporter : IColumnExporter
    {
        private readonly IXLColumn column;

        public XlsxColumnExporter(IXLColumn column)
        {
            this.column = column;
        }

        public void SetWidthInCharacters(double count)
        {
            column.Width = count;
        }

        public void Dispose()
        {
        }
    }
}

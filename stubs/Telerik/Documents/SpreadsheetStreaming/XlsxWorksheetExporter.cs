// Stand-in for Telerik's spreadsheet streaming: the XLSX worksheet writer, rows and columns taken in order.
using ClosedXML.Excel;

namespace Telerik.Documents.SpreadsheetStreaming
{
    internal sealed class XlsxWorksheetExporter : IWorksheetExporter
    {
        private readonly IXLWorksheet sheet;
        private int nextRow = 1;
        private int nextColumn = 1;

        public XlsxWorksheetExporter(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public IRowExporter CreateRowExporter()
        {
            return new XlsxRowExporter(sheet.Row(nextRow++));
        }

        public IColumnExporter CreateColumnExporter()
        {
            return new XlsxColumnExporter(sheet.Column(nextColumn++));
        }

        public void MergeCells(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex)
        {
            if (fromRowIndex == toRowIndex && fromColumnIndex == toColumnIndex) return;
            sheet.Range(fromRowIndex + 1, fromColumnIndex + 1, toRowIndex + 1, toColumnIndex + 1).Merge();
        }

        public void Dispose()
        {
        }
    }
}

// Stand-in for Telerik's spreadsheet streaming: the XLSX row writer, cells taken in order.
using ClosedXML.Excel;

namespace Telerik.Documents.SpreadsheetStreaming
{
    internal sealed class XlsxRowExporter : IRowExporter
    {
        private readonly IXLRow row;
        private int nextColumn = 1;

        public XlsxRowExporter(IXLRow row)
        {
            this.row = row;
        }

        public ICellExporter CreateCellExporter()
        {
            return new XlsxCellExporter(row.Cell(nextColumn++));
        }

        public void Dispose()
        {
        }
    }
}

// Stand-in for Telerik's spreadsheet streaming: writes one row's cells in order.
using System;

namespace Telerik.Documents.SpreadsheetStreaming
{
    public interface IRowExporter : IDisposable
    {
        ICellExporter CreateCellExporter();
    }
}

// Stand-in for Telerik's spreadsheet streaming: sets one column's width, columns taken in order.
using System;

namespace Telerik.Documents.SpreadsheetStreaming
{
    public interface IColumnExporter : IDisposable
    {
        void SetWidthInCharacters(double count);
    }
}

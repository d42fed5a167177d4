// Stand-in for Telerik's spreadsheet streaming: writes a worksheet's columns, then its rows in order.
using System;

namespace Telerik.Documents.SpreadsheetStreaming
{
    public interface IWorksheetExporter : IDisposable
    {
        IRowExporter CreateRowExporter();

        IColumnExporter CreateColumnExporter();

        /// <summary>Merges a range given by zero-based indexes.</summary>
        void MergeCells(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex);
    }
}

// Stand-in for Telerik's spreadsheet streaming: writes a workbook sheet by sheet; disposing it saves the file.
using System;
using System.Collections.Generic;

namespace Telerik.Documents.SpreadsheetStreaming
{
    public interface IWorkbookExporter : IDisposable
    {
        IWorksheetExporter CreateWorksheetExporter(string name);

        IEnumerable<SheetInfo> GetSheetInfos();
    }
}

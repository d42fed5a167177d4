// Stand-in for Telerik's spreadsheet streaming: creates a workbook writer over a stream.
using System;
using System.IO;

namespace Telerik.Documents.SpreadsheetStreaming
{
    public static class SpreadExporter
    {
        public static IWorkbookExporter CreateWorkbookExporter(SpreadDocumentFormat format, Stream stream)
        {
            if (format != SpreadDocumentFormat.Xlsx)
            {
                throw new NotSupportedException("Only XLSX workbooks are written.");
            }
            return new XlsxWorkbookExporter(stream);
        }
    }
}

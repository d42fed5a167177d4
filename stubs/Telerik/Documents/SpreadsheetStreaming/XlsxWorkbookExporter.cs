// Stand-in for Telerik's spreadsheet streaming: the XLSX workbook writer, built with ClosedXML and saved on dispose.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Telerik.Documents.SpreadsheetStreaming
{
    internal sealed class XlsxWorkbookExporter : IWorkbookExporter
    {
        private readonly Stream stream;
        private readonly XLWorkbook workbook = new XLWorkbook();
        private bool disposed;

        public XlsxWorkbookExporter(Stream stream)
        {
            this.stream = stream;
        }

        public IWorksheetExporter CreateWorksheetExporter(string name)
        {
            return new XlsxWorksheetExporter(workbook.Worksheets.Add(name));
        }

        public IEnumerable<SheetInfo> GetSheetInfos()
        {
            return workbook.Worksheets.Select(sheet => new SheetInfo(sheet.Name)).ToList();
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            // An empty workbook is not a valid file, so it gets one blank sheet.
            if (workbook.Worksheets.Count == 0) workbook.Worksheets.Add("Sheet1");
            using (var buffer = new MemoryStream())
            {
                workbook.SaveAs(buffer);
                buffer.Position = 0;
                buffer.CopyTo(stream);
            }
            stream.Flush();
            workbook.Dispose();
        }
    }
}

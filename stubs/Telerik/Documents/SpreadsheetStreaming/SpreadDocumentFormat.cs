// Stand-in for Telerik's spreadsheet streaming: the file format a workbook is written in.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public enum SpreadDocumentFormat
    {
        Xlsx,
        Csv
    }
}

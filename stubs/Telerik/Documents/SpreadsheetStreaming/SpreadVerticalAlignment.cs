// Stand-in for Telerik's spreadsheet streaming: vertical alignment in a cell.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public enum SpreadVerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}

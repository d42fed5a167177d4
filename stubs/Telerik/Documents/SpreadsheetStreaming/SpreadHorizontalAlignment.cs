// Stand-in for Telerik's spreadsheet streaming: horizontal alignment in a cell.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public enum SpreadHorizontalAlignment
    {
        General,
        Left,
        Center,
        Right,
        Justify
    }
}

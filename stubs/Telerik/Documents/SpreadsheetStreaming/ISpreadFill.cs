// Stand-in for Telerik's spreadsheet streaming: a cell background fill.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public interface ISpreadFill
    {
    }
}

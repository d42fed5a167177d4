// Stand-in for Telerik's spreadsheet streaming: cell border line styles.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public enum SpreadBorderStyle
    {
        None,
        Thin,
        Medium,
        Thick,
        Dashed,
        Dotted,
        Double
    }
}

// Stand-in for Telerik's spreadsheet streaming: a cell colour.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SpreadThemableColor
    {
        public SpreadThemableColor(SpreadColor color)
        {
            LocalValue = color;
        }

        public SpreadColor LocalValue { get; }
    }
}

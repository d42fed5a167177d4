// Stand-in for Telerik's spreadsheet streaming: a cell font family.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SpreadThemableFontFamily
    {
        public SpreadThemableFontFamily(string fontFamily)
        {
            LocalValue = fontFamily;
        }

        public string LocalValue { get; }
    }
}

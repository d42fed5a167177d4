// Stand-in for Telerik's spreadsheet streaming: a sheet already written to the workbook.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SheetInfo
    {
        public SheetInfo(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

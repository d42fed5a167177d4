// Stand-in for Telerik's spreadsheet streaming: one cell border.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SpreadBorder
    {
        public SpreadBorder(SpreadBorderStyle style, SpreadThemableColor color)
        {
            Style = style;
            Color = color;
        }

        public SpreadBorderStyle Style { get; }
        public SpreadThemableColor Color { get; }
    }
}

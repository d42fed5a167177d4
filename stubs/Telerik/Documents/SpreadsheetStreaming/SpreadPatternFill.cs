// Stand-in for Telerik's spreadsheet streaming: a solid pattern fill.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SpreadPatternFill : ISpreadFill
    {
        private SpreadPatternFill(SpreadColor color)
        {
            PatternColor = color;
        }

        public SpreadColor PatternColor { get; }

        public static SpreadPatternFill CreateSolidFill(SpreadColor color) => new SpreadPatternFill(color);
    }
}

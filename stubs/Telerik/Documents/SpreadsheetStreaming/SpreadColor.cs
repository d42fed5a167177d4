// Stand-in for Telerik's spreadsheet streaming: an RGB colour.
namespace Telerik.Documents.SpreadsheetStreaming
{
    public class SpreadColor
    {
        public SpreadColor(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }
}

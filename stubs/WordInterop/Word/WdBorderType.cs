// Stand-in for the word processor's COM interop: the enum WdBorderType.

namespace Microsoft.Office.Interop.Word
{
    public enum WdBorderType
    {
        wdBorderTop = -1,
        wdBorderLeft = -2,
        wdBorderBottom = -3,
        wdBorderRight = -4,
    }
}

// Stand-in for the word processor's COM interop: the enum WdCollapseDirection.

namespace Microsoft.Office.Interop.Word
{
    public enum WdCollapseDirection
    {
        wdCollapseStart = 1,
        wdCollapseEnd = 0,
    }
}

// Stand-in for the word processor's COM interop: the enum WdViewType.

namespace Microsoft.Office.Interop.Word
{
    public enum WdViewType
    {
        wdNormalView = 1,
        wdWebView = 6,
    }
}

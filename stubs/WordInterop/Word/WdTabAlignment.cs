// Stand-in for the word processor's COM interop: the enum WdTabAlignment.

namespace Microsoft.Office.Interop.Word
{
    public enum WdTabAlignment
    {
        wdAlignTabLeft = 0,
        wdAlignTabCenter = 1,
        wdAlignTabRight = 2,
    }
}

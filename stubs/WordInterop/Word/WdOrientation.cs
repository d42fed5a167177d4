// Stand-in for the word processor's COM interop: the enum WdOrientation.

namespace Microsoft.Office.Interop.Word
{
    public enum WdOrientation
    {
        wdOrientPortrait = 0,
        wdOrientLandscape = 1,
    }
}

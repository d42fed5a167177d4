// Stand-in for the word processor's COM interop: the enum WdSaveFormat.

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatText = 2,
        wdFormatHTML = 8,
    }
}

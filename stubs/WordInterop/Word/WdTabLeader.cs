// Stand-in for the word processor's COM interop: the enum WdTabLeader.

namespace Microsoft.Office.Interop.Word
{
    public enum WdTabLeader
    {
        wdTabLeaderSpaces = 0,
        wdTabLeaderDots = 1,
    }
}

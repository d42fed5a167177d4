// Stand-in for the word processor's COM interop: the enum WdAlertLevel.

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel
    {
        wdAlertsNone = 0,
        wdAlertsMessageBox = -2,
        wdAlertsAll = -1,
    }
}

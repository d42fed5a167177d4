// Stand-in for the civil layer's export internals: the watcher that answers host message boxes during a batch export.
namespace Autodesk.Civil.AeccUiMgd
{
    /// <summary>
    /// While started, a message box the host would show during the export is answered with its
    /// default button instead of waiting for the user (the host here shows none: its prompts
    /// read the command line).
    /// </summary>
    public static class FindAndCloseAcadDialogs
    {
        public static bool IsRunning { get; private set; }

        public static void Start()
        {
            IsRunning = true;
        }

        public static void Stop()
        {
            IsRunning = false;
        }
    }
}

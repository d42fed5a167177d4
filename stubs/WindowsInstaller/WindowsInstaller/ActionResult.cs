// Stand-in for the installer's custom-action library: what a custom action returns to the installer.
namespace Microsoft.Deployment.WindowsInstaller
{
    public enum ActionResult
    {
        Success,
        UserExit,
        Failure,
        Suspend,
        SkipRemainingActions,
        NotExecuted
    }
}

// Stand-in for the file-sync connector API: the outcome of a lock or unlock request.
namespace Autodesk.DesktopConnector.API
{
    public enum LockResult
    {
        Success,
        LockedByOther,
        NotLockable,
        Failure
    }
}

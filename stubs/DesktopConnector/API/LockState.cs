// Stand-in for the file-sync connector API: the lock state of an item.
namespace Autodesk.DesktopConnector.API
{
    public enum LockState
    {
        Unlocked,
        LockedByMe,
        LockedByOther,
        NotLockable
    }
}

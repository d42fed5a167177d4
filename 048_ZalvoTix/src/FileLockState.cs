using System.ComponentModel;

namespace ZalvoTix
{
    /// <summary>
    /// Lock state of a file, value for value the connector's LockState.
    /// </summary>
    public enum FileLockState
    {
        [Description("Unlocked")]
        Unlocked,

        [Description("Locked by me")]
        LockedByMe,

        [Description("Locked by other")]
        LockedByOther,

        [Description("Not lockable")]
        NotLockable
    }
}

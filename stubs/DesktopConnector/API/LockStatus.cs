// Stand-in for the file-sync connector API: the lock status of one item.
using System;

namespace Autodesk.DesktopConnector.API
{
    public class LockStatus
    {
        public ItemId ItemId { get; internal set; }

        public LockState State { get; internal set; }

        public string LockOwner { get; internal set; }

        /// <summary>UTC time the lock was taken; DateTime.MinValue when unlocked.</summary>
        public DateTime LockTime { get; internal set; }

        public FeatureAvailability CanLock { get; internal set; }
    }
}

/*
 * Wraps an SDK lock status and exposes its state, owner, lock time and whether locking is
 * possible.
 */
using System;
using Autodesk.DesktopConnector.API;

namespace ZalvoTix
{
    public class FileLockStatus
    {
        public FileLockStatus()
        {
        }

        public FileLockStatus(LockStatus lockStatus)
        {
            this.LockStatus = lockStatus;
        }

        public LockStatus LockStatus { get; private set; }

        public virtual LockState State
        {
            get
            {
                return this.LockStatus.State;
            }
        }

        public virtual FileLockState LockState
        {
            get
            {
                // Converts the SDK's lock state to FileLockState by its underlying numeric value.
                return (FileLockState)this.LockStatus.State;
            }
        }

        public virtual string LockOwner
        {
            get
            {
                return this.LockStatus.LockOwner;
            }
        }

        public virtual DateTime LockTime
        {
            get
            {
                return this.LockStatus.LockTime;
            }
        }

        public virtual FeatureAvailability CanLock
        {
            get
            {
                return this.LockStatus.CanLock;
            }
        }
    }
}

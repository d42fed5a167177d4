// Stand-in for the host CAD program's API: lock modes of a document.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    [Flags]
    public enum DocumentLockMode
    {
        NotLocked = 0,
        AutoWrite = 1,
        NotLockedReadOnly = 2,
        ProtectedAutoWrite = 4,
        Read = 8,
        ExclusiveWrite = 16,
        Write = 32,
        /// <summary>No lock mode at all (distinct from NotLocked, the state of an unlocked document).</summary>
        None = 64,
    }
}

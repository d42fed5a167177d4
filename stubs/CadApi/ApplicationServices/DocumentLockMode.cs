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
        None = 0,
    }
}

// Stand-in for the file-sync connector API: the answer to a lock-status request.
using System.Collections.Generic;

namespace Autodesk.DesktopConnector.API
{
    public class LockStatusResponse
    {
        public IEnumerable<LockStatus> Status { get; internal set; }
    }
}

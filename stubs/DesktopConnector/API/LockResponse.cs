// Stand-in for the file-sync connector API: the answer to a lock or unlock request.
namespace Autodesk.DesktopConnector.API
{
    public class LockResponse
    {
        public LockResult Result { get; internal set; }

        public LockStatus Status { get; internal set; }
    }
}

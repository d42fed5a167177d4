// Stand-in for the file-sync connector API: the outcome of a command or of an add, delete or sync request.
namespace Autodesk.DesktopConnector.API
{
    public class OperationResult
    {
        public bool IsSuccess { get; internal set; }

        public string Message { get; internal set; }
    }
}

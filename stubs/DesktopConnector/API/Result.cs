// Stand-in for the file-sync connector API: the outcome of resolving one path or id.
namespace Autodesk.DesktopConnector.API
{
    public enum Result
    {
        Success,
        NotFound,
        Failure,
        /// <summary>Spelling an older connector release uses for Success.</summary>
        SUCCESS = Success
    }
}

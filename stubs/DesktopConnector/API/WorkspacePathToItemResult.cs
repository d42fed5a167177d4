// Stand-in for the file-sync connector API: the item a local workspace path resolves to.
namespace Autodesk.DesktopConnector.API
{
    public class WorkspacePathToItemResult
    {
        public string WorkspacePath { get; internal set; }

        public Result Result { get; internal set; }

        public Item Item { get; internal set; }
    }
}

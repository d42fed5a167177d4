// Stand-in for the file-sync connector API: a hub (account) of a document drive.
namespace Autodesk.DesktopConnector.API
{
    public class Hub
    {
        public ItemId Id { get; internal set; }

        public string Name { get; internal set; }

        public string SourceId { get; internal set; }
    }
}

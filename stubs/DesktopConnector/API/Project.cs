// Stand-in for the file-sync connector API: a project of a hub of a document drive.
namespace Autodesk.DesktopConnector.API
{
    public class Project
    {
        public ItemId Id { get; internal set; }

        public string Name { get; internal set; }

        public string SourceId { get; internal set; }

        public string HubSourceId { get; internal set; }
    }
}

// Stand-in for the file-sync connector API: a command the connector offers for a context.
namespace Autodesk.DesktopConnector.API
{
    public class Command
    {
        public string Id { get; internal set; }

        public string DisplayName { get; internal set; }
    }
}

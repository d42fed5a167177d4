// Stand-in for the file-sync connector API: the hubs and projects of a drive.
using System.Collections.Generic;

namespace Autodesk.DesktopConnector.API
{
    public class HubsAndProjects
    {
        public IEnumerable<Hub> Hubs { get; internal set; }

        public IEnumerable<Project> Projects { get; internal set; }
    }
}

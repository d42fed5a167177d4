// Stand-in for the file-sync connector API: a drive the connector syncs (here a folder under the drives folder).
using System;

namespace Autodesk.DesktopConnector.API
{
    public class Drive
    {
        public Guid Id { get; internal set; }

        public string Name { get; internal set; }

        /// <summary>Type name of the drive's data source, e.g. Autodesk.DataSourceType.BIMDocs.</summary>
        public string DriveType { get; internal set; }

        /// <summary>Full local path of the drive's root folder.</summary>
        public string WorkspaceLocation { get; internal set; }

        public Item Root { get; internal set; }
    }
}

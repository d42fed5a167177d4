// Stand-in for the file-sync connector API: a file or folder of a drive.
using System;

namespace Autodesk.DesktopConnector.API
{
    public class Item
    {
        public ItemId Id { get; internal set; }

        public string Name { get; internal set; }

        /// <summary>Path below the drive root, segments joined by a backslash; empty for the root.</summary>
        public string RelativePath { get; internal set; }

        /// <summary>Full local path of the item in the drive's workspace folder.</summary>
        public string WorkspacePath { get; internal set; }

        public bool IsFolder { get; internal set; }

        public bool IsOnServer { get; internal set; }

        public bool IsInWorkspace { get; internal set; }

        public DateTime LastModifiedDate { get; internal set; }
    }
}

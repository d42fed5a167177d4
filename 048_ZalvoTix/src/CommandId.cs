using System.ComponentModel;

namespace ZalvoTix
{
    /// <summary>
    /// Each member's Description string, not its name, is what GetDescription returns for it.
    /// Renaming a member keeps that string, but editing a Description changes it. Members take
    /// implicit values 0 to 5 in declaration order, so inserting one shifts the values of those
    /// after it.
    /// </summary>
    public enum CommandId
    {
        /// <summary>
        /// Deletes any local files.
	    /// This feature is available on all drives.
        /// </summary>
        [Description("Platform.Delete")]
        Delete,

        /// <summary>
        /// Opens a file in its native application.
	    /// This method can be used on items with a status of:
	    /// - Cached
	    /// - Stale
	    /// - New
        /// </summary>
        [Description("Platform.Open")]
        Open,

        /// <summary>
        /// Synchronizes the file with the Drive.
        /// This feature is only available on connected drives.
        /// Equivalent to Autodesk.DesktopConnector.API.CommandId.Synchronize
        /// </summary>
        [Description("Platform.Sync")]
        Synchronize,

        /// <summary>
        /// Downloads the latest version of a file from the Drive to the local installation point.
        /// This feature is available on connected drives.
        /// </summary>
        [Description("Platform.Download")]
        Download,

        /// <summary>
        /// Clears the cache for all passed items.
        /// This feature is availabe on all drives except for stand-alone workspaces.
        /// </summary>
        [Description("Platform.ClearCache")]
        ClearCache,

        /// <summary>
        /// Creates a new folder on the Drive and workspace. 
        /// The name of the folder must be specified in the passed item's RelativePath property.
        /// This feature is available on all drives.
        /// </summary>
        [Description("Platform.NewFolder")]
        NewFolder
    }
}

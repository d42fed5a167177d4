/*
 * Wraps the Desktop Connector API so callers can look up drives, resolve local workspace paths to
 * drive items, and then read, create, add or delete those items. Most instance operations get a
 * fresh wrapper from the factory delegate, dispose it through using, and log any exception instead
 * of throwing it, so failures come back as null, empty, false or a ReturnCode. The drive itself is
 * loaded lazily and cached on first access of Drive, which Name, WorkspaceRoot and Contains rely
 * on. The static lookups pick DocsDrive or this base class from the drive's type string, and a
 * shared static flag collapses repeated "not running" or "not installed" errors into one log line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using Autodesk.Civil.Logging;
using Autodesk.DesktopConnector.API;

namespace ZalvoTix
{
    /// <summary>
    /// Factory for a new API wrapper; each operation calls it once and disposes the result, so a
    /// test can inject a delegate that returns a mock.
    /// </summary>
    public delegate DesktopConnectorApiWrapper DesktopConnectorWrapperDelegate();

    public class DesktopConnectorDrive
    {
        /// <summary>
        /// Constructor for unit tests to inject a mock wrapper.
        /// </summary>
        public DesktopConnectorDrive(DesktopConnectorWrapperDelegate wrapperDelegate)
        {
            // DriveType keeps its default value and Drive stays null here, so the first read of
            // Drive asks the wrapper for a drive of that default type.
            getDesktopConnectorWrapper = wrapperDelegate;
        }

        public DesktopConnectorDrive(Drive drive)
        {
            // Each call builds a new real wrapper, so no wrapper outlives the operation that
            // created it.
            getDesktopConnectorWrapper = () => new DesktopConnectorApiWrapper();
            // Converts the drive's type description string to the enum, giving DriveType.Undefined
            // when no enum member's description matches.
            this.DriveType = ExtensionUtils.Desc2DriveType(drive.DriveType);
            this.Drive = drive;
        }

        /// <summary>
        /// Called at the start of each instance operation rather than stored as a wrapper, so every
        /// operation owns and disposes its own connection.
        /// </summary>
        protected readonly DesktopConnectorWrapperDelegate getDesktopConnectorWrapper;

        public static bool LogEnabled { protected get; set; }

        public DriveType DriveType { get; protected set; }

        protected Drive _drive;
        public Drive Drive
        {
            get
            {
                // Only a non-null drive is cached: if GetDrive throws, _drive stays null and every
                // later read opens a new wrapper and tries again.
                if (_drive == null)
                {
                    using (var wrapper = this.getDesktopConnectorWrapper())
                    {
                        try
                        {
                            _drive = wrapper.GetDrive(this.DriveType);
                        }
                        catch (Exception ex)
                        {
                            LogError(ex);
                        } 
                    }
                }
                return _drive;
            }
            protected set => _drive = value;
        }

        public virtual string Name
        {
            get
            {
                // Reading Drive may trigger the lazy lookup, so a failed lookup gives an empty
                // name here instead of an exception.
                if (Drive == null)
                {
                    return string.Empty;
                }

                return Drive.Name;
            }
        }

        public virtual string WorkspaceRoot
        {
            get
            {
                if (Drive == null)
                {
                    return string.Empty;
                }

                // Contains and CreateFolder depend on this value; an empty string makes Contains
                // return false for every path.
                return Drive.WorkspaceLocation;
            }
        }

        /// <summary>
        /// Chooses the subclass from the drive's type string: a drive whose type equals the BIM360
        /// description becomes a DocsDrive, any other drive the base class, and a null drive yields
        /// null.
        /// </summary>
        protected static DesktopConnectorDrive CreateDriveInstance(Drive drive)
        {
            DesktopConnectorDrive docsDrive = null;

            if (drive == null)
                return docsDrive;

            if (drive.DriveType.Equals(DriveType.BIM360.GetDescription()))
            {
                docsDrive = new DocsDrive(drive);
            }
            else
            {
                docsDrive = new DesktopConnectorDrive(drive);
            }
            return docsDrive;
        }

        /// <summary>
        /// Returns null when no drive name matches, ignoring case, or when listing drives throws;
        /// with several matches the first in the API's order wins.
        /// </summary>
        public static DesktopConnectorDrive GetDriveByName(string driveName)
        {
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                DesktopConnectorDrive connectorFolder = null;
                try
                {
                    var drives = wrapper.GetDrives();
                    var drive = drives.FirstOrDefault(m => string.Equals(driveName, m.Name, StringComparison.OrdinalIgnoreCase));
                    connectorFolder = CreateDriveInstance(drive);

                }
                catch (Exception ex)
                {
                    LogError(ex);
                }

                return connectorFolder;
            }
        }

        /// <summary>
        /// Picks the first drive whose workspace folder is a case-insensitive prefix of the path,
        /// e.g. "D:\Work\Docs\A\b.dwg" matches a workspace "D:\Work\Docs"; returns null when none
        /// match or on error.
        /// </summary>
        public static DesktopConnectorDrive GetDriveByLocalPath(string filePath)
        {
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                DesktopConnectorDrive desktopConnectorFolder = null;
                try
                {
                    //Drive root path should be the start of the file path and workspace path is case insensitive
                    var drive = wrapper.GetDrives().FirstOrDefault(m => filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture).StartsWith(m.WorkspaceLocation.ToLower(System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal));
                    desktopConnectorFolder = CreateDriveInstance(drive);

                }
                catch (Exception ex)
                {
                    LogError(ex);
                }

                return desktopConnectorFolder;
            }
        }

        /// <summary>
        /// Relative paths return false without calling the API; for a rooted path the answer is
        /// read from the returned map under the same path string, and any exception also yields
        /// false.
        /// </summary>
        public static bool IsFileInDrives(string filePath)
        {
            bool isFileInDrives = false;
            try
            {
                if (!Path.IsPathRooted(filePath))
                {
                    isFileInDrives = false;
                }
                else
                {
                    isFileInDrives = DesktopConnectorApiWrapper.AreFilesInWorkspace(new string[] { filePath })[filePath];
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return isFileInDrives;
        }

        /// <summary>
        /// Success means only that GetAvailability did not throw; a DesktopConnectorException
        /// passes on its own code and any other exception becomes InternalError.
        /// </summary>
        public virtual ReturnCode GetAvailability()
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                var result = ReturnCode.Success;
                try
                {
                    wrapper.GetAvailability();
                }
                catch (DesktopConnectorException dce)
                {
                    result = dce.Code;
                    LogError(dce);
                }
                catch (Exception ex)
                {
                    result = ReturnCode.InternalError;
                    LogError(ex);
                }
                return result;
            }
        }

        public virtual string GetVersion()
        {
            var version = string.Empty;
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                    version = wrapper.GetVersion();
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }
            return version;
        }

        /// <summary>
        /// A null token or endpoint becomes an empty string, and a null info object or any
        /// exception gives a pair of empty strings.
        /// </summary>
        public virtual (string token, string endpoint) GetWebServiceInfo()
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                   var webServiceInfo = wrapper.GetWebServiceInfo();
                    if (null != webServiceInfo)
                    {
                        return (webServiceInfo.Token ?? string.Empty, webServiceInfo.Endpoint?.ToString() ?? string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                
            }
            return (string.Empty, string.Empty);
        }

        public virtual bool Contains(string filePath)
        {
            bool bOK = false;
            try
            {
                // Inside the workspace means a case-insensitive string prefix match against
                // WorkspaceRoot; a null filePath throws here, is logged, and gives false.
                bOK = !string.IsNullOrEmpty(WorkspaceRoot) && filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture).StartsWith(WorkspaceRoot.ToLower(System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return bOK;
        }

        /// <summary>
        /// Returns null both when the path resolves to no item and when the lock query fails.
        /// </summary>
        public virtual FileLockStatus GetFileLockStatus(string filePath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                FileLockStatus lockStatus = null;
                try
                {
                    var fileItem = GetFileItemByPath(wrapper, filePath);
                    if (null != fileItem)
                    {
                        lockStatus = GetFileLockStatus(wrapper, fileItem.Id);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return lockStatus;
            }
        }

        protected virtual FileLockStatus GetFileLockStatus(DesktopConnectorApiWrapper wrapper, ItemId itemId)
        {
            return new FileLockStatus(wrapper.GetLockStatus(itemId));
        }

        public virtual FileItem GetFileItemByPath(string localFullPath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                FileItem file = null;
                try
                {
                    file = GetFileItemByPath(wrapper, localFullPath);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return file;
            }
        }

        /// <summary>
        /// Asks for a single path and keeps the item of the first Success result, so a path the API
        /// cannot resolve yields null and not an exception.
        /// </summary>
        protected virtual FileItem GetFileItemByPath(DesktopConnectorApiWrapper wrapper, string localFullPath)
        {
            FileItem fileItem = null;
            var results = wrapper.GetItemsByWorkspacePaths(new[] { localFullPath });
            foreach (var result in results)
            {
                if (result.Result == Result.Success)
                {
                    fileItem = new FileItem(result.Item);
                    break;
                }
            }
            return fileItem;
        }

        /// <summary>
        /// For each item of the returned list. item.Key is the FileItem and item.Value indicates if the FileItem is successfully retrieved. 
        /// If it is not successful, the item will NOT be removed from the list but will contain null as the FileItem object.
        /// </summary>
        public virtual System.Collections.Generic.List<KeyValuePair<FileItem, bool>> GetFileItemsByPaths(List<string> localFullPaths)
        {
            // Unlike a failed single entry, an exception from the whole call returns null instead
            // of a list.
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                List<KeyValuePair<FileItem, bool>> fileItems = null;
                try
                {
                    fileItems = GetFileItemsByPaths(wrapper, localFullPaths);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return fileItems;
            }
        }

        protected virtual List<KeyValuePair<FileItem, bool>> GetFileItemsByPaths(DesktopConnectorApiWrapper wrapper, List<string> localFullPaths)
        {
            var fileItems = new List<KeyValuePair<FileItem, bool>>();
            var results = wrapper.GetItemsByWorkspacePaths(localFullPaths.ToArray());
            foreach (var result in results)
            {
                // One pair is added per API result in the API's order, so a failed entry still
                // holds its position with success set to false.
                fileItems.Add(new KeyValuePair<FileItem, bool>(new FileItem(result?.Item), result.Result == Result.Success));
            }
            return fileItems;
        }

        /// <summary>
        /// Walks up the path until it reaches a folder that already exists, then creates each
        /// missing folder on the way back down. Example: for "W\A\B" where only "W" exists, B fails
        /// to resolve, A fails to resolve, W resolves, A is created under W and B under A. Returns
        /// null when no ancestor can be resolved.
        /// </summary>
        protected virtual FileItem GetOrCreateFolder(DesktopConnectorApiWrapper wrapper, string folderPath)
        {
            FileItem parentFileItem = GetFileItemByPath(wrapper, folderPath);
            if (parentFileItem == null)
            {
                FileItem root = GetOrCreateFolder(wrapper, Path.GetDirectoryName(folderPath));
                if (root != null)
                {
                    var folderItem = wrapper.GetOrCreateFolder(root.Id, Path.GetFileName(folderPath));
                    parentFileItem = folderItem;
                }
            }
            return parentFileItem;
        }

        public virtual bool CreateFolder(string folderPath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                bool bCreated = false;
                try
                {
                    // Paths outside this drive's workspace are rejected before any folder is
                    // created, so the method returns false for them.
                    if (Contains(folderPath))
                    {
                        var folderItem = GetOrCreateFolder(wrapper, folderPath);
                        bCreated = folderItem != null;
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return bCreated;
            }
        }

        public virtual ReturnCode DeleteFile(string filePath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                var result = ReturnCode.None;
                try
                {
                    var fileItem = GetFileItemByPath(wrapper, filePath);
                    if (fileItem != null)
                    {
                        // A false result from DeleteItem is reported as SettingPortTempFilesBad; a
                        // path that resolves to no item leaves the result at None.
                        result = wrapper.DeleteItem(fileItem.Id) ? ReturnCode.None : ReturnCode.SettingPortTempFilesBad;
                    }
                }
                catch (DesktopConnectorException dce)
                {
                    result = dce.Code;
                    LogError(dce);
                }
                catch (Exception ex)
                {
                    result = ReturnCode.InternalError;
                    LogError(ex);
                }
                return result;
            }
        }

        public virtual List<FileItem> GetFolderContent(string folder)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                List<FileItem> items = null;
                try
                {
                    var fileItem = GetFileItemByPath(wrapper, folder);
                    if (fileItem != null)
                    {
                        // The overload opens its own wrapper, so two wrappers are alive during
                        // this call; both failures log and return null.
                        items = GetFolderContent(fileItem);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return items;
            }
        }

        public virtual List<FileItem> GetFolderContent(FileItem item)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                List<FileItem> items = null;
                try
                {
                    // Each child item is wrapped in a FileItem; a failure gives null rather than
                    // an empty list.
                    items = wrapper.GetFolderContents(item.Id).Select(s => new FileItem(s)).ToList();
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return items;
            }
        }

        public virtual LocalState GetLocalState(string itemPath)
        {
            // Maps the text of the LocalState property to the enum; text missing from this table
            // leaves eNotApplicable.
            Dictionary<string, LocalState> Map = new Dictionary<string, LocalState>()
            {
                {"Stale", LocalState.eStale},{"Not cached", LocalState.eNotCached},{"New", LocalState.eNew},{"Modified", LocalState.eModified},
                {"Cached",LocalState.eCached},{"Error", LocalState.eError},{"Conflict",LocalState.eConflict}
            };
            LocalState localState = LocalState.eNotApplicable;
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                    var item = GetFileItemByPath(wrapper, itemPath);
                    if (item != null)
                    {
                        var values = wrapper.GetProperties(new[] { item.Id }, new[] { PropertyDefinitionId.LocalState.GetDescription() });
                        // The property value is matched to the item by relative path, ignoring
                        // case, not by position in the results.
                        var value = values.FirstOrDefault(s => s.RelativePath.Equals(item.RelativePath, StringComparison.OrdinalIgnoreCase));
                        if (value != null)
                        {
                            string strState = value.Value.ToString();
                            if (Map.ContainsKey(strState))
                            {
                                localState = Map[strState];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }
            return localState;
        }

        /// <summary>
        /// Remembers whether the last DesktopConnectorException was of a suppressed kind, so a run
        /// of such errors produces one log line.
        /// </summary>
        static bool desktopConnectorLogMessageSuppresssed;

        /// <summary>
        /// Returns true for "not running" and "not installed" codes. Example: three not-running
        /// errors in a row log the notice once; a DesktopConnectorException with another code
        /// clears the flag, so the next not-running error logs the notice again. Other exception
        /// types leave the flag alone and are never suppressed.
        /// </summary>
        private static bool needSuppressLogMessage(Exception ex)
        {
            if (ex is DesktopConnectorException dce)
            {
                bool needSuppress = false;
                string message = null;
                switch (dce.Code)
                {
                    case ReturnCode.DesktopConnectorNotRunningError:
                        needSuppress = true;
                        message = $"Suppress Log Message for DecktopConnector is not running";
                        break;
                    case ReturnCode.DesktopConnectorNotInstalledError:
                        needSuppress = true;
                        message = $"Suppress Log Message for DecktopConnector is not installed";
                        break;
                }
                if (!desktopConnectorLogMessageSuppresssed && needSuppress)  //output 1 log message instead of many
                {
                    LogErrorImpl(message);
                }
                desktopConnectorLogMessageSuppresssed = needSuppress;
                return needSuppress;
            }
            return false;
        }

        /// <summary>
        /// Every catch block in the drive classes goes through here; suppressed errors are dropped
        /// and any exception from logging itself is swallowed.
        /// </summary>
        protected static void LogError(Exception ex)
        {
            try
            {
                if(needSuppressLogMessage(ex))
                    return;
                LogErrorImpl(ex.Message);
            }
            catch
            {
                //Don't let logging break the code
            }
        }

        private static void LogErrorImpl(string message)
        {
            // Opens a logger for the log file on each call; no logger instance is kept between
            // messages.
            FileLogger logger = new FileLogger(FileLogger.GetLogFile());
            logger.Log(FileLogger.LogType.eError, message);
        }

        /// <summary>
        /// The parent folder must resolve to an item with an id, or both lists come back empty.
        /// Paths that do not exist on disk are skipped and appear in neither list. If an exception
        /// stops the loop, the lists hold only the files handled before it.
        /// </summary>
        public virtual (List<string> filesAdded, List<string> filesNotAdded) AddFile(string parentFolder, List<string> fullPathsOfFilesToAdd)
        {
            List<string> filesAdded = new List<string>();
            List<string> filesNotAdded = new List<string>();
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                    var fileItem = GetFileItemByPath(wrapper, parentFolder);
                    if (fileItem != null && fileItem.Item != null && fileItem.Item.Id != null)
                    {
                        foreach (var pathOfFileToAdd in fullPathsOfFilesToAdd)
                        {
                            if (File.Exists(pathOfFileToAdd))
                            {
                                if (wrapper.AddFile(fileItem.Item.Id, pathOfFileToAdd))
                                {
                                    filesAdded.Add(pathOfFileToAdd);
                                }
                                else
                                {
                                    filesNotAdded.Add(pathOfFileToAdd);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return (filesAdded, filesNotAdded);
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the file cannot be resolved or the query fails.
        /// </summary>
        public virtual IEnumerable<ReferencedItemInfo> GetReferences(string filePath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                var result = new List<ReferencedItemInfo>();
                try
                {
                    var fileItem = GetFileItemByPath(wrapper, filePath);
                    if (fileItem != null)
                    {
                        foreach (var att in wrapper.GetReferences(fileItem.Id))
                        {
                            result.Add(new ReferencedItemInfo(att));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return result;
            }
        }


        /// <summary>
        /// Outcome values for a lock request.
        /// </summary>
        public enum LockFileResult
        {
            None,
            Success,
            LockByMe,
            LockByOthers,
            Fail,
            Error
        }

        [global::System.Serializable]
        public class InvalidPathException : Exception
        {
            public InvalidPathException() { }
        }

        [global::System.Serializable]
        public class InvalidLockStatusException : Exception
        {
            public InvalidLockStatusException() { }
        }
    }
}

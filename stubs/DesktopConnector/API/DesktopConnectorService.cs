// Stand-in for the file-sync connector API: the client of the connector service, here over the local drives folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.DesktopConnector.API
{
    public class DesktopConnectorService : IDisposable
    {
        private const string PermanentIdPrefix = "dc-perm:";
        private static readonly string[] CommandIds =
            { "Platform.Delete", "Platform.Sync", "Platform.Download", "Platform.ClearCache", "Platform.NewFolder" };

        private bool disposed;

        public void Dispose()
        {
            disposed = true;
        }

        private void CheckOpen()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(nameof(DesktopConnectorService));
            }
        }

        #region Service

        public void Discover()
        {
            CheckOpen();
            ConnectorHome.GetHome();
        }

        public string GetVersion()
        {
            ConnectorHome.GetHome();
            return typeof(DesktopConnectorService).Assembly.GetName().Version.ToString();
        }

        /// <summary>From service.ini in the drives folder; null when it names no endpoint.</summary>
        public DesktopConnectorWebServiceInfo GetWebServiceInfo()
        {
            var values = ConnectorHome.ReadIni(Path.Combine(ConnectorHome.GetHome(), "service.ini"));
            if (!values.TryGetValue("endpoint", out var endpoint) || string.IsNullOrEmpty(endpoint))
            {
                return null;
            }
            values.TryGetValue("token", out var token);
            return new DesktopConnectorWebServiceInfo { Endpoint = new Uri(endpoint), Token = token };
        }

        #endregion

        #region Drives

        public IEnumerable<Drive> GetDrives()
        {
            CheckOpen();
            var drives = ConnectorHome.LoadDrives();
            foreach (var drive in drives)
            {
                drive.Root = MakeItem(drive, new DriveStateFile(drive), string.Empty);
            }
            return drives;
        }

        private Drive GetDrive(Guid driveId)
        {
            var drive = ConnectorHome.LoadDrives().FirstOrDefault(d => d.Id == driveId);
            if (drive == null)
            {
                throw new ApiException("No drive has the id " + driveId + ".");
            }
            return drive;
        }

        private static bool IsDocsDrive(Drive drive) => drive.DriveType == ConnectorHome.DocsDriveType;

        public IEnumerable<PropertyDefinition> GetPropertyDefinitions(Guid driveId)
        {
            CheckOpen();
            var drive = GetDrive(driveId);
            var list = new List<PropertyDefinition>
            {
                Definition("LocalState", "Local state", PropertyDataType.String),
                Definition("UpdatedBy", "Updated by", PropertyDataType.String),
                Definition("CloudLastModifiedAt", "Last modified in the cloud", PropertyDataType.DateTime),
            };
            if (IsDocsDrive(drive))
            {
                list.Add(Definition("ForgeHubId", "Hub id", PropertyDataType.String));
                list.Add(Definition("ForgeProjectId", "Project id", PropertyDataType.String));
                list.Add(Definition("ForgeItemId", "Item id", PropertyDataType.String));
            }
            return list;
        }

        private static PropertyDefinition Definition(string id, string name, PropertyDataType type)
        {
            return new PropertyDefinition
            {
                Id = id,
                DisplayName = name,
                DisplayDataType = type,
                ValueDataType = type,
                FormatString = type == PropertyDataType.DateTime ? "G" : string.Empty,
            };
        }

        public static IDictionary<string, bool> AreFilesInWorkspace(IEnumerable<string> filePaths)
        {
            var drives = ConnectorHome.LoadDrives();
            var result = new Dictionary<string, bool>();
            foreach (var filePath in filePaths)
            {
                var drive = ConnectorHome.FindDrive(drives, filePath, out _);
                result[filePath] = drive != null && (File.Exists(filePath) || Directory.Exists(filePath));
            }
            return result;
        }

        /// <summary>The hubs are the drive's top folders and the projects the folders inside them.</summary>
        public HubsAndProjects GetProjects(Guid driveId)
        {
            CheckOpen();
            var drive = GetDrive(driveId);
            var hubs = new List<Hub>();
            var projects = new List<Project>();
            if (IsDocsDrive(drive))
            {
                foreach (var hubFolder in Directory.GetDirectories(drive.WorkspaceLocation))
                {
                    var hubPath = Path.GetFileName(hubFolder);
                    var hubKey = ConnectorHome.Key(drive.Id, hubPath);
                    hubs.Add(new Hub { Id = new ItemId(drive.Id, hubPath, "b." + hubKey), Name = hubPath, SourceId = hubKey });
                    foreach (var projectFolder in Directory.GetDirectories(hubFolder))
                    {
                        var projectPath = hubPath + "\\" + Path.GetFileName(projectFolder);
                        var projectKey = ConnectorHome.Key(drive.Id, projectPath);
                        projects.Add(new Project
                        {
                            Id = new ItemId(drive.Id, projectPath, "b." + projectKey),
                            Name = Path.GetFileName(projectFolder),
                            SourceId = projectKey,
                            HubSourceId = hubKey,
                        });
                    }
                }
            }
            return new HubsAndProjects { Hubs = hubs, Projects = projects };
        }

        #endregion

        #region Items

        private Item MakeItem(Drive drive, DriveStateFile state, string relativePath)
        {
            var fullPath = ConnectorHome.ToFullPath(drive, relativePath);
            var isFolder = Directory.Exists(fullPath);
            if (!isFolder && !File.Exists(fullPath))
            {
                return null;
            }
            return new Item
            {
                Id = new ItemId(drive.Id, relativePath, "urn:dc.lineage:" + ConnectorHome.Key(drive.Id, relativePath)),
                Name = relativePath.Length == 0 ? drive.Name : Path.GetFileName(fullPath),
                RelativePath = relativePath,
                WorkspacePath = fullPath,
                IsFolder = isFolder,
                IsInWorkspace = true,
                IsOnServer = LocalStateOf(drive, state, relativePath, fullPath, isFolder) != "New",
                LastModifiedDate = isFolder ? Directory.GetLastWriteTimeUtc(fullPath) : File.GetLastWriteTimeUtc(fullPath),
            };
        }

        /// <summary>A state the connector set wins; otherwise a file changed since its last sync is Modified, else Cached.</summary>
        private static string LocalStateOf(Drive drive, DriveStateFile state, string relativePath, string fullPath, bool isFolder)
        {
            var stored = state.Get(relativePath, "state");
            if (!string.IsNullOrEmpty(stored))
            {
                return stored;
            }
            var synced = state.Get(relativePath, "synced");
            if (!isFolder && synced != null
                && File.GetLastWriteTimeUtc(fullPath).Ticks > long.Parse(synced, CultureInfo.InvariantCulture))
            {
                return "Modified";
            }
            return "Cached";
        }

        /// <summary>Resolves an id to its drive and checks that the item still exists.</summary>
        private Drive Resolve(ItemId itemId, out string fullPath)
        {
            CheckOpen();
            if (itemId == null)
            {
                throw new ArgumentNullException(nameof(itemId));
            }
            var drive = GetDrive(itemId.DriveId);
            fullPath = ConnectorHome.ToFullPath(drive, itemId.RelativePath);
            if (!File.Exists(fullPath) && !Directory.Exists(fullPath))
            {
                throw new ApiException("The item \"" + itemId.RelativePath + "\" doesn't exist.");
            }
            return drive;
        }

        private Item ItemOf(ItemId itemId)
        {
            var drive = Resolve(itemId, out _);
            return MakeItem(drive, new DriveStateFile(drive), itemId.RelativePath);
        }

        public IEnumerable<Item> GetFolderContents(ItemId parentFolderId)
        {
            return ListFolder(parentFolderId, true);
        }

        public IEnumerable<Item> GetChildFolders(ItemId parentFolderId)
        {
            return ListFolder(parentFolderId, false);
        }

        private IEnumerable<Item> ListFolder(ItemId parentFolderId, bool withFiles)
        {
            var drive = Resolve(parentFolderId, out var fullPath);
            if (!Directory.Exists(fullPath))
            {
                throw new ApiException("The item \"" + parentFolderId.RelativePath + "\" is not a folder.");
            }
            var state = new DriveStateFile(drive);
            var prefix = parentFolderId.RelativePath.Length == 0 ? string.Empty : parentFolderId.RelativePath + "\\";
            var names = Directory.GetDirectories(fullPath).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
            if (withFiles)
            {
                names.AddRange(Directory.GetFiles(fullPath).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
            }
            return names.Select(n => MakeItem(drive, state, prefix + Path.GetFileName(n))).Where(i => i != null).ToList();
        }

        /// <summary>Paths that name no item are left out of the result.</summary>
        public IEnumerable<Item> GetItemsByRelativePaths(Guid driveId, IEnumerable<string> relativePaths)
        {
            CheckOpen();
            var drive = GetDrive(driveId);
            var state = new DriveStateFile(drive);
            return relativePaths
                .Select(p => MakeItem(drive, state, ConnectorHome.NormalizeRelative(p)))
                .Where(i => i != null)
                .ToList();
        }

        public IEnumerable<WorkspacePathToItemResult> GetItemsByWorkspacePaths(IEnumerable<string> fullPathToWorkspaceItems)
        {
            CheckOpen();
            var drives = ConnectorHome.LoadDrives();
            var results = new List<WorkspacePathToItemResult>();
            foreach (var path in fullPathToWorkspaceItems)
            {
                var drive = ConnectorHome.FindDrive(drives, path, out var relativePath);
                var item = drive == null ? null : MakeItem(drive, new DriveStateFile(drive), relativePath);
                results.Add(new WorkspacePathToItemResult
                {
                    WorkspacePath = path,
                    Item = item,
                    Result = item != null ? Result.Success : Result.NotFound,
                });
            }
            return results;
        }

        /// <summary>A permanent id carries the drive and the path, so it resolves in any later session.</summary>
        public IEnumerable<ItemIdToPermanentIdResult> GetPermanentIds(IEnumerable<ItemId> itemIds)
        {
            CheckOpen();
            var results = new List<ItemIdToPermanentIdResult>();
            foreach (var itemId in itemIds)
            {
                var drive = ConnectorHome.LoadDrives().FirstOrDefault(d => d.Id == itemId.DriveId);
                var exists = drive != null && MakeItem(drive, new DriveStateFile(drive), itemId.RelativePath) != null;
                results.Add(new ItemIdToPermanentIdResult
                {
                    ItemId = itemId,
                    Result = exists ? Result.Success : Result.NotFound,
                    PermanentId = exists
                        ? PermanentIdPrefix + itemId.DriveId.ToString("N") + "." + Convert.ToBase64String(Encoding.UTF8.GetBytes(itemId.RelativePath))
                        : null,
                });
            }
            return results;
        }

        public IEnumerable<PermanentIdToItemResult> GetItemsByPermanentIds(IEnumerable<string> permanentIds)
        {
            CheckOpen();
            var drives = ConnectorHome.LoadDrives();
            var results = new List<PermanentIdToItemResult>();
            foreach (var permanentId in permanentIds)
            {
                Item item = null;
                if (permanentId != null && permanentId.StartsWith(PermanentIdPrefix, StringComparison.Ordinal))
                {
                    var body = permanentId.Substring(PermanentIdPrefix.Length);
                    var dot = body.IndexOf('.');
                    if (dot > 0 && Guid.TryParse(body.Substring(0, dot), out var driveId))
                    {
                        var drive = drives.FirstOrDefault(d => d.Id == driveId);
                        if (drive != null)
                        {
                            var relativePath = Encoding.UTF8.GetString(Convert.FromBase64String(body.Substring(dot + 1)));
                            item = MakeItem(drive, new DriveStateFile(drive), relativePath);
                        }
                    }
                }
                results.Add(new PermanentIdToItemResult
                {
                    PermanentId = permanentId,
                    Item = item,
                    Result = item != null ? Result.Success : Result.NotFound,
                });
            }
            return results;
        }

        public Item GetOrCreateFolder(ItemId parentFolderId, string relativePath)
        {
            var drive = Resolve(parentFolderId, out var fullPath);
            var rel = ConnectorHome.NormalizeRelative(relativePath);
            var childPath = parentFolderId.RelativePath.Length == 0 ? rel : parentFolderId.RelativePath + "\\" + rel;
            Directory.CreateDirectory(ConnectorHome.ToFullPath(drive, childPath));
            return MakeItem(drive, new DriveStateFile(drive), childPath);
        }

        public OperationResult DeleteItems(IEnumerable<ItemId> itemIds)
        {
            var ok = true;
            foreach (var itemId in itemIds)
            {
                var drive = Resolve(itemId, out var fullPath);
                if (itemId.RelativePath.Length == 0)
                {
                    ok = false;
                    continue;
                }
                var state = new DriveStateFile(drive);
                var owner = state.Get(itemId.RelativePath, "lockOwner");
                if (owner != null && owner != Environment.UserName)
                {
                    ok = false;
                    continue;
                }
                if (Directory.Exists(fullPath))
                {
                    Directory.Delete(fullPath, true);
                }
                else
                {
                    File.Delete(fullPath);
                }
                state.RemoveItem(itemId.RelativePath);
                state.Save();
            }
            return new OperationResult { IsSuccess = ok };
        }

        /// <summary>Copies the files into the folder; they count as synced at once.</summary>
        public OperationResult AddFiles(ItemId parentFolderId, IEnumerable<string> fullPathsOfFilesToAdd)
        {
            var drive = Resolve(parentFolderId, out var folderPath);
            if (!Directory.Exists(folderPath))
            {
                return new OperationResult { IsSuccess = false, Message = "The parent is not a folder." };
            }
            var state = new DriveStateFile(drive);
            var ok = true;
            foreach (var source in fullPathsOfFilesToAdd)
            {
                if (!File.Exists(source))
                {
                    ok = false;
                    continue;
                }
                var name = Path.GetFileName(source);
                var target = Path.Combine(folderPath, name);
                if (!string.Equals(Path.GetFullPath(source), target, StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(source, target, true);
                }
                var rel = parentFolderId.RelativePath.Length == 0 ? name : parentFolderId.RelativePath + "\\" + name;
                MarkSynced(state, rel, target);
            }
            state.Save();
            return new OperationResult { IsSuccess = ok };
        }

        private static void MarkSynced(DriveStateFile state, string relativePath, string fullPath)
        {
            var stamp = File.Exists(fullPath) ? File.GetLastWriteTimeUtc(fullPath) : DateTime.UtcNow;
            state.Set(relativePath, "synced", stamp.Ticks.ToString(CultureInfo.InvariantCulture));
            state.Set(relativePath, "updatedBy", Environment.UserName);
            state.Remove(relativePath, "state");
            state.Remove(relativePath, "syncOnNextOpen");
        }

        public OperationResult SyncFiles(IEnumerable<ItemId> itemIds)
        {
            foreach (var itemId in itemIds)
            {
                var drive = Resolve(itemId, out var fullPath);
                var state = new DriveStateFile(drive);
                MarkSynced(state, itemId.RelativePath, fullPath);
                state.Save();
            }
            return new OperationResult { IsSuccess = true };
        }

        public void SyncOnNextOpen(IEnumerable<ItemId> itemIds)
        {
            foreach (var itemId in itemIds)
            {
                var drive = Resolve(itemId, out _);
                var state = new DriveStateFile(drive);
                state.Set(itemId.RelativePath, "syncOnNextOpen", "1");
                state.Save();
            }
        }

        #endregion

        #region Properties

        public PropertyValues GetProperties(IEnumerable<ItemId> itemIds, IEnumerable<string> propertyDefinitionIds)
        {
            CheckOpen();
            var values = new List<PropertyValue>();
            var wanted = propertyDefinitionIds.ToList();
            foreach (var itemId in itemIds)
            {
                var drive = Resolve(itemId, out var fullPath);
                var offered = GetPropertyDefinitions(drive.Id).Select(d => d.Id).ToList();
                var state = new DriveStateFile(drive);
                var rel = itemId.RelativePath;
                var segments = rel.Length == 0 ? new string[0] : rel.Split('\\');
                foreach (var id in wanted.Where(offered.Contains))
                {
                    object value = null;
                    switch (id)
                    {
                        case "LocalState":
                            value = LocalStateOf(drive, state, rel, fullPath, Directory.Exists(fullPath));
                            break;
                        case "UpdatedBy":
                            value = state.Get(rel, "updatedBy") ?? string.Empty;
                            break;
                        case "CloudLastModifiedAt":
                            var synced = state.Get(rel, "synced");
                            value = synced != null
                                ? new DateTime(long.Parse(synced, CultureInfo.InvariantCulture), DateTimeKind.Utc)
                                : DateTime.MinValue;
                            break;
                        case "ForgeHubId":
                            value = segments.Length >= 1 ? "b." + ConnectorHome.Key(drive.Id, segments[0]) : null;
                            break;
                        case "ForgeProjectId":
                            value = segments.Length >= 2 ? "b." + ConnectorHome.Key(drive.Id, segments[0] + "\\" + segments[1]) : null;
                            break;
                        case "ForgeItemId":
                            value = segments.Length >= 1 ? "urn:dc.lineage:" + ConnectorHome.Key(drive.Id, rel) : null;
                            break;
                    }
                    if (value != null)
                    {
                        values.Add(new PropertyValue
                        {
                            PropertyDefinitionId = id,
                            RelativePath = rel,
                            Value = value,
                            DisplayValue = value is DateTime date ? date.ToLocalTime().ToString("G", CultureInfo.CurrentCulture) : value.ToString(),
                        });
                    }
                }
            }
            return new PropertyValues { Values = values };
        }

        #endregion

        #region Locks

        public LockStatusResponse GetLockStatus(IEnumerable<ItemId> itemIds)
        {
            CheckOpen();
            return new LockStatusResponse { Status = itemIds.Select(StatusOf).ToList() };
        }

        private LockStatus StatusOf(ItemId itemId)
        {
            var drive = Resolve(itemId, out var fullPath);
            var state = new DriveStateFile(drive);
            var status = new LockStatus { ItemId = itemId, LockTime = DateTime.MinValue };
            if (Directory.Exists(fullPath))
            {
                status.State = LockState.NotLockable;
                status.CanLock = FeatureAvailability.NotAvailable;
                return status;
            }
            var owner = state.Get(itemId.RelativePath, "lockOwner");
            if (owner == null)
            {
                status.State = LockState.Unlocked;
                status.CanLock = FeatureAvailability.Available;
                return status;
            }
            status.LockOwner = owner;
            var time = state.Get(itemId.RelativePath, "lockTime");
            if (time != null)
            {
                status.LockTime = new DateTime(long.Parse(time, CultureInfo.InvariantCulture), DateTimeKind.Utc);
            }
            status.State = owner == Environment.UserName ? LockState.LockedByMe : LockState.LockedByOther;
            status.CanLock = status.State == LockState.LockedByMe ? FeatureAvailability.Available : FeatureAvailability.NotAvailable;
            return status;
        }

        public LockResponse LockFile(ItemId itemId)
        {
            var current = StatusOf(itemId);
            if (current.State == LockState.NotLockable || current.State == LockState.LockedByOther)
            {
                return new LockResponse
                {
                    Result = current.State == LockState.NotLockable ? LockResult.NotLockable : LockResult.LockedByOther,
                    Status = current,
                };
            }
            var drive = Resolve(itemId, out _);
            var state = new DriveStateFile(drive);
            if (current.State == LockState.Unlocked)
            {
                state.Set(itemId.RelativePath, "lockOwner", Environment.UserName);
                state.Set(itemId.RelativePath, "lockTime", DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture));
                state.Save();
            }
            return new LockResponse { Result = LockResult.Success, Status = StatusOf(itemId) };
        }

        public LockResponse UnlockFile(ItemId itemId)
        {
            var current = StatusOf(itemId);
            if (current.State == LockState.NotLockable || current.State == LockState.LockedByOther)
            {
                return new LockResponse
                {
                    Result = current.State == LockState.NotLockable ? LockResult.NotLockable : LockResult.LockedByOther,
                    Status = current,
                };
            }
            var drive = Resolve(itemId, out _);
            var state = new DriveStateFile(drive);
            state.Remove(itemId.RelativePath, "lockOwner");
            state.Remove(itemId.RelativePath, "lockTime");
            state.Save();
            return new LockResponse { Result = LockResult.Success, Status = StatusOf(itemId) };
        }

        /// <summary>Syncs the file, then takes or releases its lock.</summary>
        public void QueueSyncAndSetLockStatus(ItemId targetItem, bool shouldBeLocked)
        {
            SyncFiles(new[] { targetItem });
            var response = shouldBeLocked ? LockFile(targetItem) : UnlockFile(targetItem);
            if (response.Result != LockResult.Success)
            {
                throw new ApiException("The lock of \"" + targetItem.RelativePath + "\" could not be changed: " + response.Result + ".");
            }
        }

        #endregion

        #region Commands

        public IEnumerable<Command> GetCommands(CommandContext commandContext)
        {
            CheckOpen();
            return CommandIds.Select(id => new Command { Id = id, DisplayName = id.Substring(id.IndexOf('.') + 1) }).ToList();
        }

        public OperationResult ExecuteCommand(Command command, CommandContext commandContext)
        {
            var items = commandContext.ItemIds.ToList();
            switch (command.Id)
            {
                case "Platform.Delete":
                    return DeleteItems(items);
                case "Platform.Sync":
                case "Platform.Download":
                    return SyncFiles(items);
                case "Platform.ClearCache":
                    foreach (var itemId in items)
                    {
                        var drive = Resolve(itemId, out _);
                        var state = new DriveStateFile(drive);
                        state.Set(itemId.RelativePath, "state", "Not cached");
                        state.Save();
                    }
                    return new OperationResult { IsSuccess = true };
                case "Platform.NewFolder":
                    foreach (var itemId in items)
                    {
                        GetOrCreateFolder(commandContext.ParentFolderId, itemId.RelativePath);
                    }
                    return new OperationResult { IsSuccess = true };
                default:
                    return new OperationResult { IsSuccess = false, Message = "Unknown command " + command.Id + "." };
            }
        }

        #endregion

        #region References

        /// <summary>References are kept as "ref" entries of the drawing; one whose target is gone needs fixing.</summary>
        public IEnumerable<ReferencedItem> GetReferences(ItemId itemId)
        {
            var drive = Resolve(itemId, out _);
            var state = new DriveStateFile(drive);
            var result = new List<ReferencedItem>();
            foreach (var entry in state.GetAll(itemId.RelativePath, "ref"))
            {
                var bar = entry.IndexOf('|');
                var referenceId = bar < 0 ? entry : entry.Substring(0, bar);
                var target = bar < 0 ? string.Empty : ConnectorHome.NormalizeRelative(entry.Substring(bar + 1));
                var item = target.Length == 0 ? null : MakeItem(drive, state, target);
                result.Add(new ReferencedItem { ReferenceId = referenceId, Item = item, NeedsFixing = item == null });
            }
            return result;
        }

        #endregion
    }
}

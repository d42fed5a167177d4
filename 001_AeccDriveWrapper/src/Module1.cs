/*
 * Connects native callers that hold an AeccDCAPIWrapper pointer to the Desktop Connector managed
 * API. CreateWrapper puts a native block in the wrapper's first pointer slot. That block holds a
 * GCHandle that keeps a DesktopConnectorService alive, and entry points read it back through
 * getDesktopConnectorService. The sync entry points resolve a path to an Item, gather item ids,
 * and pass them to SyncFiles, retrying when ApiException is thrown. The ids come from a whole
 * folder tree, from project XML files plus the drawings they reference, or from missing shortcut
 * XML files. Failures come back as DesktopConnectorErrorCode values rather than exceptions, and
 * DestroyWrapper disposes the service and clears the slot.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using Autodesk.DesktopConnector.API;

internal partial class Module1
{
    /// <summary>
    /// Declared extern with no managed body; CreateWrapper calls it with 8, the size of the block
    /// that holds one 64-bit GCHandle value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(ulong p0);

    /// <summary>
    /// Takes the block pointer and a size; CreateWrapper passes 8 when handle setup fails, and
    /// DestroyWrapper passes 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, ulong p1);

    /// <summary>
    /// SyncProject, SyncShortcuts, DeleteItem and IsOnServer all resolve paths here, and each
    /// treats a null Item as nothing to act on.
    /// </summary>
    internal static unsafe Item GetItemByPath(DesktopConnectorService service, std.o* localPath)
    {
        return li(service, lj(localPath));
    }

    /// <summary>
    /// Builds the list once so the caller can enumerate, count or index it without running the
    /// service query again.
    /// </summary>
    internal static List<WorkspacePathToItemResult> ToResultList(IEnumerable<WorkspacePathToItemResult> enumerable)
    {
        return Enumerable.ToList(enumerable);
    }

    /// <summary>
    /// Compares the id against each known command id in turn, ignoring letter case, and the first
    /// match wins. For example, an id equal to DownloadCommand apart from case yields
    /// DownloadFailed, and any id not listed falls through to CommandFailed.
    /// </summary>
    internal static AeccDCAPIWrapper.DesktopConnectorErrorCode GetErrorCodeFromCommand(string command)
    {
        if (string.Compare(DesktopConnectorInternalCommandIds.DeleteCommand, command, true) == 0)
        {
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.DeleteFailed;
        }
        if (string.Compare(DesktopConnectorInternalCommandIds.OpenCommand, command, true) == 0)
        {
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.OpenFailed;
        }
        if (string.Compare(DesktopConnectorInternalCommandIds.SynchronizeCommand, command, true) == 0)
        {
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.SyncFailed;
        }
        if (string.Compare(DesktopConnectorInternalCommandIds.DownloadCommand, command, true) == 0)
        {
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.DownloadFailed;
        }
        if (string.Compare(DesktopConnectorInternalCommandIds.ClearCacheCommand, command, true) == 0)
        {
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.ClearCacheFailed;
        }
        if (string.Compare(DesktopConnectorInternalCommandIds.NewFolderCommand, command, true) == 0)
        {
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.NewFolderFailed;
        }
        return AeccDCAPIWrapper.DesktopConnectorErrorCode.CommandFailed;
    }

    /// <summary>
    /// Walks depth-first and appends only non-folder ids to the caller's list. A subfolder's files
    /// are added before those of later siblings, and an empty folder adds nothing.
    /// </summary>
    internal static void CollectFilesRecursive(DesktopConnectorService service, Item folderItem, List<ItemId> filesToSync)
    {
        foreach (Item item in service.GetFolderContents(folderItem.Id))
        {
            if (item.IsFolder)
            {
                CollectFilesRecursive(service, item, filesToSync);
            }
            else
            {
                filesToSync.Add(item.Id);
            }
        }
    }

    /// <summary>
    /// Looks only at the direct children of rootItem and keeps non-folder items whose workspace
    /// path ends in ".xml" in any case. A child folder whose name, minus any extension and
    /// lowercased, is "_shortcuts" is passed with the same list to me, which may add more items. A
    /// folder named "_Shortcuts.bak" also matches, because the extension is stripped first.
    /// </summary>
    internal static List<Item> GetProjectXmlFiles(DesktopConnectorService service, Item rootItem)
    {
        List<Item> xmlFiles = new List<Item>();
        foreach (Item item in service.GetFolderContents(rootItem.Id))
        {
            if (item.WorkspacePath.ToLower().EndsWith(".xml") && !item.IsFolder)
            {
                xmlFiles.Add(item);
            }
            if (item.IsFolder && Path.GetFileNameWithoutExtension(item.WorkspacePath).ToLower() == "_shortcuts")
            {
                me(service, item, xmlFiles);
            }
        }
        return xmlFiles;
    }

    /// <summary>
    /// Works in three phases: read relative drawing paths from every XML file, turn them into full
    /// workspace paths beside the project folder, then resolve those paths to Items in one service
    /// call.
    /// </summary>
    internal static List<Item> GetReferencedDrawingItems(DesktopConnectorService service, Item projectItem, List<Item> xmlFiles)
    {
        List<string> relativePaths = new List<string>();
        foreach (Item xmlFile in xmlFiles)
        {
            string xmlPath = xmlFile.WorkspacePath;
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities named in the XML are not fetched while
            // the document loads.
            document.XmlResolver = null;
            // Loads from the local workspace path, so the file has to be present on disk;
            // SyncProjectItem syncs these XML files before calling here.
            document.Load(xmlPath);
            // The XPath is relative to the document node, so only DwgRelPath elements under a root
            // ProjectInfo, then Shortcuts, then Shortcut are read.
            foreach (XmlNode node in document.SelectNodes("ProjectInfo/Shortcuts/Shortcut/DwgRelPath"))
            {
                XmlAttribute pathAttribute = node.Attributes["path"];
                if (pathAttribute != null)
                {
                    string relativePath = pathAttribute.Value;
                    // Empty values and exact repeats are dropped. List.Contains is case-sensitive,
                    // so "a.dwg" and "A.dwg" are both kept.
                    if (!string.IsNullOrEmpty(relativePath) && !relativePaths.Contains(relativePath))
                    {
                        relativePaths.Add(relativePath);
                    }
                }
            }
        }

        List<string> fullPaths = new List<string>();
        // Paths resolve against the parent of the project item's own path.
        string projectFolder = Path.GetDirectoryName(projectItem.WorkspacePath);
        foreach (string relativePath in relativePaths)
        {
            // For example, with project item "X:\Root\P1" and relative path "P1\Surf\s.dwg", the
            // result is "X:\Root\P1\Surf\s.dwg". GetFullPath also collapses "..", so
            // "..\Other\a.dwg" becomes "X:\Other\a.dwg".
            fullPaths.Add(Path.GetFullPath(Path.Combine(projectFolder, relativePath)));
        }

        IEnumerable<WorkspacePathToItemResult> results = service.GetItemsByWorkspacePaths(fullPaths.ToArray());
        List<Item> items = new List<Item>();
        foreach (WorkspacePathToItemResult result in results)
        {
            // Paths the service could not resolve come back null or without an Item and are
            // skipped, so the result can be shorter than the path list.
            if (result != null && result.Item != null)
            {
                items.Add(result.Item);
            }
        }
        return items;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SyncFolderItem(DesktopConnectorService service, Item item)
    {
        List<ItemId> filesToSync = new List<ItemId>();
        CollectFilesRecursive(service, item, filesToSync);
        if (filesToSync.Count > 0)
        {
            return service.SyncFiles(filesToSync.ToArray()).IsSuccess;
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SyncProjectItem(DesktopConnectorService service, Item projectItem)
    {
        List<Item> xmlFiles = GetProjectXmlFiles(service, projectItem);
        List<ItemId> xmlFileIds = new List<ItemId>();
        foreach (Item xmlFile in xmlFiles)
        {
            xmlFileIds.Add(xmlFile.Id);
        }
        if (xmlFileIds.Count > 0 && !service.SyncFiles(xmlFileIds.ToArray()).IsSuccess)
        {
            return false;
        }

        List<Item> drawings = GetReferencedDrawingItems(service, projectItem, xmlFiles);
        List<ItemId> drawingIds = new List<ItemId>();
        foreach (Item drawing in drawings)
        {
            drawingIds.Add(drawing.Id);
        }
        if (drawingIds.Count > 0 && !service.SyncFiles(drawingIds.ToArray()).IsSuccess)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Lowercases both sides and returns the first drive whose workspace location occurs anywhere
    /// in the folder path, so the order GetDrives returns decides which of several matches wins.
    /// For example, "x:\root\p1\a" matches a drive at "X:\Root". A null or empty drive list gives
    /// null.
    /// </summary>
    internal static unsafe Drive GetDriveForFolder(DesktopConnectorService service, std.o* folder)
    {
        string folderPath = lj(folder).ToLower();
        List<Drive> drives = ToDriveList(service.GetDrives());
        if (drives == null || drives.Count == 0)
        {
            return null;
        }
        foreach (Drive drive in drives)
        {
            string workspaceLocation = drive.WorkspaceLocation.ToLower();
            if (folderPath.Contains(workspaceLocation))
            {
                return drive;
            }
        }
        return null;
    }

    /// <summary>
    /// Checks only the direct child folders, and it checks them against the local disk with
    /// File.Exists. If either file is absent, both paths for that folder are listed. For example, a
    /// folder with ShortcutsFolders.xml but no _Shortcuts\ShortcutsHistory.xml contributes both
    /// paths.
    /// </summary>
    internal static List<string> GetMissingShortcutFiles(DesktopConnectorService service, Item folderItem)
    {
        List<string> missingFiles = new List<string>();
        IEnumerable<Item> childFolders = service.GetChildFolders(folderItem.Id);
        List<Item> foldersToSync = new List<Item>();
        foreach (Item childFolder in childFolders)
        {
            string foldersFile = Path.Combine(childFolder.WorkspacePath, "ShortcutsFolders.xml");
            string historyFile = Path.Combine(childFolder.WorkspacePath, "_Shortcuts", "ShortcutsHistory.xml");
            if (!File.Exists(foldersFile) || !File.Exists(historyFile))
            {
                foldersToSync.Add(childFolder);
            }
        }
        foreach (Item folder in foldersToSync)
        {
            string folderPath = folder.WorkspacePath;
            missingFiles.Add(Path.Combine(folderPath, "ShortcutsFolders.xml"));
            missingFiles.Add(Path.Combine(folderPath, "_Shortcuts", "ShortcutsHistory.xml"));
        }
        return missingFiles;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SyncShortcutFolders(DesktopConnectorService service, Item rootItem, [MarshalAs(UnmanagedType.U1)] bool supportDeepStructure)
    {
        List<string> missingFiles = GetMissingShortcutFiles(service, rootItem);
        if (missingFiles.Count > 0)
        {
            List<ItemId> itemIds = new List<ItemId>();
            foreach (WorkspacePathToItemResult result in service.GetItemsByWorkspacePaths(missingFiles))
            {
                // Only results that report Success and carry an Item are kept; paths that do not
                // exist on the server drop out here.
                if (result != null && result.Item != null && result.Result == Result.Success)
                {
                    itemIds.Add(result.Item.Id);
                }
            }
            service.SyncFiles(itemIds);
        }
        if (supportDeepStructure)
        {
            foreach (Item childFolder in service.GetChildFolders(rootItem.Id))
            {
                if (!SyncShortcutFolders(service, childFolder, supportDeepStructure))
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The pointer passed in is the value stored in the wrapper's first slot by CreateWrapper.
    /// </summary>
    internal static unsafe DesktopConnectorService getDesktopConnectorService(void* pDCService)
    {
        return GetManagedService((ax*)pDCService);
    }

    internal static unsafe AeccDCAPIWrapper* CreateWrapper(AeccDCAPIWrapper* wrapper)
    {
        // The block is pointer-sized because it stores only the GCHandle value written by
        // AllocManagedHandle.
        ax* root = (ax*)@new(8ul);
        ax* handle = null;
        bool constructed = false;
        try
        {
            if (root != null)
            {
                handle = AllocManagedHandle(root);
            }
            // Reached only when AllocManagedHandle returned normally.
            constructed = true;
        }
        finally
        {
            // The flag is still false only when an exception left the try block; the block is then
            // freed and the exception keeps propagating.
            if (!constructed)
            {
                delete((void*)root, 8ul);
            }
        }
        // Attaches a new service to the empty handle, then stores the block pointer in the
        // wrapper's first pointer-sized field, where later calls read it back.
        SetManagedService(handle, new DesktopConnectorService());
        *(ax**)wrapper = handle;
        return wrapper;
    }

    internal static unsafe void DestroyWrapper(AeccDCAPIWrapper* wrapper)
    {
        // A null slot means the wrapper was never set up or was already destroyed, and nothing is
        // done. Because the slot is cleared at the end, a second call does nothing.
        ax* handle = *(ax**)wrapper;
        if (handle != null)
        {
            DesktopConnectorService service = GetManagedService(handle);
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
            delete((void*)handle, 0ul);
            *(ax**)wrapper = null;
        }
    }

    internal static void SetAeccLoggingEnabled([MarshalAs(UnmanagedType.U1)] bool isAeccLoggingEnabled)
    {
        ep = isAeccLoggingEnabled;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAeccLoggingEnabled()
    {
        return ep;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDesktopConnectorAvailable()
    {
        // True only for Success; every mapped error code gives false.
        return CheckDesktopConnector() == AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
    }

    /// <summary>
    /// Builds a short-lived service only to run Discover. Any exception from construction or from
    /// Discover is turned into an error code instead of propagating.
    /// </summary>
    internal static AeccDCAPIWrapper.DesktopConnectorErrorCode CheckDesktopConnector()
    {
        try
        {
            DesktopConnectorService service = new DesktopConnectorService();
            service.Discover();
            ((IDisposable)service).Dispose();
            return AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
        }
        catch (Exception ex)
        {
            return GetErrorCodeFromException(ex);
        }
    }

    internal static unsafe AeccDCAPIWrapper.DesktopConnectorErrorCode SyncFolder(AeccDCAPIWrapper* wrapper, std.o* folder)
    {
        try
        {
            // Any exception in this block becomes an error code, including the ApiException
            // rethrown on the third try. A sync that fails without throwing returns SyncFailed at
            // once, without a retry. A path with no Item counts as success.
            DesktopConnectorService service = getDesktopConnectorService(*(void**)wrapper);
            // Up to three attempts; an ApiException on one attempt is swallowed and the next
            // begins. If all three throw, the last exception is mapped to an error code.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                try
                {
                    Item item = li(service, lj(folder));
                    if (item != null && !SyncFolderItem(service, item))
                    {
                        return AeccDCAPIWrapper.DesktopConnectorErrorCode.SyncFailed;
                    }
                    break;
                }
                catch (ApiException)
                {
                    if (attempt == 2)
                    {
                        throw;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            return GetErrorCodeFromException(ex);
        }
        return AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
    }

    internal static unsafe AeccDCAPIWrapper.DesktopConnectorErrorCode DownloadFolder(AeccDCAPIWrapper* wrapper, std.o* folder)
    {
        // This is checked only in debug builds; release builds pass a trailing backslash through
        // to mm unchanged.
        Debug.Assert(!lj(folder).EndsWith("\\"));
        return mm(getDesktopConnectorService(*(void**)wrapper), folder, DesktopConnectorInternalCommandIds.DownloadCommand);
    }

    internal static unsafe AeccDCAPIWrapper.DesktopConnectorErrorCode DownloadFile(AeccDCAPIWrapper* wrapper, std.o* filePath)
    {
        // Shares its path with DownloadFolder: both hand the path and DownloadCommand to mm.
        return mm(getDesktopConnectorService(*(void**)wrapper), filePath, DesktopConnectorInternalCommandIds.DownloadCommand);
    }

    internal static unsafe AeccDCAPIWrapper.DesktopConnectorErrorCode SyncProject(AeccDCAPIWrapper* wrapper, std.o* folder)
    {
        try
        {
            // Same shape as SyncFolder, but an Item is synced as a project: its XML files first,
            // then the drawings those files reference.
            DesktopConnectorService service = getDesktopConnectorService(*(void**)wrapper);
            // Same retry rule as SyncFolder: three tries, ApiException retried, and the last one
            // mapped to an error code when every try threw.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                try
                {
                    Item item = GetItemByPath(service, folder);
                    if (item != null && !SyncProjectItem(service, item))
                    {
                        return AeccDCAPIWrapper.DesktopConnectorErrorCode.SyncFailed;
                    }
                    break;
                }
                catch (ApiException)
                {
                    if (attempt == 2)
                    {
                        throw;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            return GetErrorCodeFromException(ex);
        }
        return AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
    }

    internal static unsafe AeccDCAPIWrapper.DesktopConnectorErrorCode SyncShortcuts(AeccDCAPIWrapper* wrapper, std.o* folder, [MarshalAs(UnmanagedType.U1)] bool supportDeepStructure)
    {
        try
        {
            DesktopConnectorService service = getDesktopConnectorService(*(void**)wrapper);
            // Same retry rule as SyncFolder; when shortcut syncing reports failure,
            // ShortcutSyncFailed is returned without a retry.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                try
                {
                    Item item = GetItemByPath(service, folder);
                    if (item != null && !SyncShortcutFolders(service, item, supportDeepStructure))
                    {
                        return AeccDCAPIWrapper.DesktopConnectorErrorCode.ShortcutSyncFailed;
                    }
                    break;
                }
                catch (ApiException)
                {
                    if (attempt == 2)
                    {
                        throw;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            return GetErrorCodeFromException(ex);
        }
        return AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFileReserved(AeccDCAPIWrapper* wrapper, std.o* filePath)
    {
        return false;
    }

    internal static unsafe void ReleaseFile(AeccDCAPIWrapper* wrapper, std.o* filePath)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveFile(AeccDCAPIWrapper* wrapper, std.o* filePath)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFileReservedByOther(AeccDCAPIWrapper* wrapper, std.o* filePath)
    {
        return false;
    }

    internal static unsafe AeccDCAPIWrapper.DesktopConnectorErrorCode DeleteItem(AeccDCAPIWrapper* wrapper, std.o* itemPath)
    {
        try
        {
            DesktopConnectorService service = getDesktopConnectorService(*(void**)wrapper);
            // A path with no Item is reported as Success, so deleting something already gone does
            // not fail.
            Item item = GetItemByPath(service, itemPath);
            if (item != null)
            {
                ItemId[] itemIds = new ItemId[] { item.Id };
                if (!service.DeleteItems(itemIds).IsSuccess)
                {
                    // Passing DeleteCommand maps to DeleteFailed.
                    return GetErrorCodeFromCommand(DesktopConnectorInternalCommandIds.DeleteCommand);
                }
            }
        }
        catch (Exception ex)
        {
            return GetErrorCodeFromException(ex);
        }
        return AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCached(AeccDCAPIWrapper* wrapper, std.o* itemPath)
    {
        return nr(wrapper, itemPath) == AeccDCAPIWrapper.LocalState.Cached;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPinned(AeccDCAPIWrapper* wrapper, std.o* itemPath)
    {
        return nr(wrapper, itemPath) == AeccDCAPIWrapper.LocalState.Pinned;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAvailableLocally(AeccDCAPIWrapper* wrapper, std.o* itemPath)
    {
        // Locally available means either Cached or Pinned; any other state gives false.
        AeccDCAPIWrapper.LocalState state = nr(wrapper, itemPath);
        return state == AeccDCAPIWrapper.LocalState.Cached || state == AeccDCAPIWrapper.LocalState.Pinned;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOnServer(AeccDCAPIWrapper* wrapper, std.o* itemPath)
    {
        // There is no try/catch here, so exceptions from the service lookup reach the caller
        // instead of becoming a code. A path with no Item gives false.
        Item item = GetItemByPath(getDesktopConnectorService(*(void**)wrapper), itemPath);
        if (item != null)
        {
            return item.IsOnServer;
        }
        return false;
    }

    /// <summary>
    /// Picks the direct children named "_Shortcuts" (folders only) and "ShortcutsFolders.xml"
    /// (files only), ignoring case, and runs the service's download command on all of them in one
    /// context. If no offered command matches DownloadCommand, nothing is downloaded and Success is
    /// returned.
    /// </summary>
    internal static AeccDCAPIWrapper.DesktopConnectorErrorCode DownloadShortcutFolders(DesktopConnectorService service, Item folderItem)
    {
        List<ItemId> itemIds = new List<ItemId>();
        foreach (Item item in service.GetFolderContents(folderItem.Id))
        {
            if (item.IsFolder && string.Compare(item.Name, "_Shortcuts", true) == 0)
            {
                itemIds.Add(item.Id);
            }
            else if (!item.IsFolder && string.Compare(item.Name, "ShortcutsFolders.xml", true) == 0)
            {
                itemIds.Add(item.Id);
            }
        }
        if (itemIds.Count > 0)
        {
            CommandContext context = new CommandContext(folderItem.Id, itemIds);
            foreach (Command command in service.GetCommands(context))
            {
                // Only the first command whose id matches ignoring case is run; success stops the
                // search, and failure returns DownloadFailed.
                if (string.Compare(command.Id, DesktopConnectorInternalCommandIds.DownloadCommand, true) == 0)
                {
                    if (service.ExecuteCommand(command, context).IsSuccess)
                    {
                        break;
                    }
                    return GetErrorCodeFromCommand(DesktopConnectorInternalCommandIds.DownloadCommand);
                }
            }
            // The context is disposed only when it implements IDisposable.
            IDisposable disposable = context as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        return AeccDCAPIWrapper.DesktopConnectorErrorCode.Success;
    }

    internal static unsafe string GetForgeProjectId(d.__l5.au* closure, Item dirItem, DesktopConnectorService service)
    {
        // Requests the single "ForgeProjectId" property for the single item and returns the first
        // value, cast to string. A null property set gives an empty string.
        ItemId[] itemIds = new ItemId[] { dirItem.Id };
        string[] propertyNames = new string[] { "ForgeProjectId" };
        PropertyValues properties = service.GetProperties(itemIds, propertyNames);
        if (properties != null)
        {
            return (string)ToPropertyValueList(properties.Values)[0].Value;
        }
        return string.Empty;
    }

    internal static unsafe void CreateSyncLockTask(AeccDCAPIWrapper* wrapper, std.o* itemPath)
    {
        SyncLockFileHelper.CreateTask(lj(itemPath));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsValidDesktopConnectorItem(std.o* path)
    {
        return nj(path);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDriveControlled(std.o* path)
    {
        return mt(path);
    }

    [SecuritySafeCritical]
    internal static unsafe DesktopConnectorService GetManagedService(ax* root)
    {
        // The block's first 8 bytes hold the GCHandle value that AllocManagedHandle wrote. A null
        // target returns null, and a target that is not a DesktopConnectorService makes the cast
        // throw.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        return (DesktopConnectorService)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ax* SetManagedService(ax* root, DesktopConnectorService service)
    {
        // Only the handle's target is replaced; the handle value in the block stays the same, so
        // the pointer already stored in a wrapper stays valid.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)root);
        handle.Target = service;
        return root;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ax* AllocManagedHandle(ax* root)
    {
        // GCHandle.Alloc(null) gives a normal handle with no target yet. Its value is written into
        // the first pointer-sized bytes of root, so the block must be at least 8 bytes, and this
        // must run before GetManagedService or SetManagedService reads it.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)root = handle.ToPointer();
        return root;
    }

    internal static List<Drive> ToDriveList(IEnumerable<Drive> enumerable)
    {
        // GetDriveForFolder relies on the list's Count to return null early for no drives.
        return Enumerable.ToList(enumerable);
    }

    internal static List<PropertyValue> ToPropertyValueList(IEnumerable<PropertyValue> enumerable)
    {
        // GetForgeProjectId indexes the first element of this list.
        return Enumerable.ToList(enumerable);
    }
}

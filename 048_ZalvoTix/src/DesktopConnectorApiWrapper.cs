/*
 * Wraps one DesktopConnectorService instance and passes each service call through WrapApiCall or
 * WrapApiCallWithReturn, which turn the library's exceptions into a DesktopConnectorException
 * carrying a ReturnCode. Items are addressed either by ItemId or by string ids made of the
 * "dc-urn:" prefix and a Base64 UTF-8 relative path; string ids are decoded by ConvertIdToPath,
 * resolved through GetItemsByRelativePaths, and then handed to the ItemId overloads. Drives and
 * property definitions are cached per DriveType after the first successful lookup, while a failed
 * lookup is not stored and is retried on the next call. Most methods return an empty list for
 * empty input without calling the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.DesktopConnector.API;

namespace ZalvoTix
{

	#region Subclass DesktopConnectorApiWrapper

	public class DesktopConnectorApiWrapper
		: IDisposable
	{
		/// <summary>
		/// The wrapper owns the service it creates here and releases it in Dispose.
		/// </summary>
		public DesktopConnectorApiWrapper()
		{
			this.service = new DesktopConnectorService();
		}
		#region Dispose method

		private bool disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposed flag lets the service be disposed at most once; the finalizer passes false,
		/// so the managed service is left alone on that path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed == false)
			{
				if (disposing)
				{
					service.Dispose();
				}

				this.disposed = true;
			}
		}

		~DesktopConnectorApiWrapper()
		{
			Dispose(false);
		}

		#endregion

		private readonly DesktopConnectorService service;

		/// <summary>
		/// Static, so it does not touch this instance's service or caches and can be called without
		/// creating a wrapper.
		/// </summary>
		public static IDictionary<string, bool> AreFilesInWorkspace(IEnumerable<string> filePaths)
		{
			return WrapApiCallWithReturn<IDictionary<string, bool>>(() =>
			{
				return DesktopConnectorService.AreFilesInWorkspace(filePaths);
			});
		}
		/// <summary>
		/// Matches by comparing each drive's DriveType string with driveType.GetDescription(); only
		/// a found drive is cached, so a missing one returns null and queries the service again
		/// next time.
		/// </summary>
		public virtual Drive GetDrive(DriveType driveType)
		{
			if (!_drives.ContainsKey(driveType))
			{
				var drive = GetDrives().FirstOrDefault(s => s.DriveType == driveType.GetDescription());
				if (drive != null)
				{
					_drives[driveType] = drive;
				}
			}
			return !_drives.ContainsKey(driveType) ? null : _drives[driveType];
		}

		/// <summary>
		/// The list is materialized with ToList before caching, and the cached instance itself is
		/// returned, so a caller that changes it changes the cache.
		/// </summary>
		public virtual List<PropertyDefinition> GetPropertyDefinitions(DriveType driveType)
		{
			if (!_propertyDefs.ContainsKey(driveType))
			{
				var drive = GetDrive(driveType);
				if (drive != null)
				{
					_propertyDefs[driveType] = GetPropertyDefinitions(drive.Id).ToList();
				}
			}
			return !_propertyDefs.ContainsKey(driveType) ? null : _propertyDefs[driveType];
		}

		/// <summary>
		/// Prefix of the string ids accepted by ConvertIdToPath; the rest of such an id is Base64.
		/// </summary>
		const string ID_PREFIX = "dc-urn:";

		/// <summary>
		/// Per-instance caches filled lazily by GetDrive and GetPropertyDefinitions(DriveType);
		/// they are protected, so subclasses share them.
		/// </summary>
		protected readonly Dictionary<DriveType, Drive> _drives = new Dictionary<DriveType, Drive>();
		protected readonly Dictionary<DriveType, List<PropertyDefinition>> _propertyDefs = new Dictionary<DriveType, List<PropertyDefinition>>();

		/// <summary>
		/// Returns nothing, so a failed discovery shows up only as a DesktopConnectorException from
		/// the wrapper.
		/// </summary>
		public virtual void GetAvailability()
		{
			WrapApiCall(() =>
			{
				service.Discover();
			});
		}

		public virtual string GetVersion()
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetVersion();
			});
		}

		public virtual DesktopConnectorWebServiceInfo GetWebServiceInfo()
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetWebServiceInfo();
			});
		}

		public virtual IEnumerable<Drive> GetDrives()
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetDrives();
			});
		}

		public virtual IEnumerable<PropertyDefinition> GetPropertyDefinitions(Guid driveId)
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetPropertyDefinitions(driveId);
			});
		}

		public virtual IEnumerable<Item> GetFolderContents(ItemId parentFolderId)
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetFolderContents(parentFolderId);
			});
		}

		/// <summary>
		/// An unresolved path throws ResourceNotFound from UrnIdToItem; only a null item from the
		/// service gives the empty list.
		/// </summary>
		public virtual IEnumerable<Item> GetFolderContents(Guid driveId, string parentFolderId)
		{
			var parentFolder = UrnIdToItem(driveId, parentFolderId);

			if (parentFolder == null)
			{
				return new List<Item>();
			}

			return GetFolderContents(parentFolder.Id);
		}

		public virtual IEnumerable<Item> GetChildFolders(ItemId parentFolderId)
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetChildFolders(parentFolderId);
			});
		}

		public virtual IEnumerable<Item> GetChildFolders(Guid driveId, string parentFolderId)
		{
			var parentFolder = UrnIdToItem(driveId, parentFolderId);

			if (parentFolder == null)
			{
				return new List<Item>();
			}

			return GetChildFolders(parentFolder.Id);
		}

		/// <summary>
		/// Returns null unless the batch call yields exactly one status.
		/// </summary>
		public virtual LockStatus GetLockStatus(ItemId itemId)
		{
			var lockStatus = GetLockStatus(new List<ItemId> { itemId });

			if (lockStatus == null || lockStatus.Count() != 1)
			{
				return null;
			}

			return lockStatus.First();
		}

		public virtual IEnumerable<LockStatus> GetLockStatus(IEnumerable<ItemId> itemIds)
		{
			// Count() walks the sequence, so an empty input returns early without a service call.
			if (itemIds.Count() == 0)
			{
				return new List<LockStatus>();
			}

			var result = WrapApiCallWithReturn(() =>
			{
				return service.GetLockStatus(itemIds);
			});

			return result.Status;
		}

		/// <summary>
		/// Resolves the urn ids to items and forwards their ItemIds to the batch overload.
		/// </summary>
		public virtual IEnumerable<LockStatus> GetLockStatus(Guid driveId, IEnumerable<string> urnIds)
		{
			if (urnIds.Count() == 0)
			{
				return new List<LockStatus>();
			}

			var items = UrnIdsToItems(driveId, urnIds);

			return GetLockStatus(items.Select(s => s.Id));
		}

		public virtual IEnumerable<PropertyValue> GetProperties(IEnumerable<ItemId> itemIds, IEnumerable<string> propertyDefinitionIds)
		{
			// If either collection is empty, the result is empty and the service is not called.
			if (itemIds.Count() == 0 || propertyDefinitionIds.Count() == 0)
			{
				return new List<PropertyValue>();
			}

			var result = WrapApiCallWithReturn(() =>
			{
				return service.GetProperties(itemIds, propertyDefinitionIds);
			});

			return result.Values;
		}

		/// <summary>
		/// Throws ResourceNotFound, with the decoded path in the message, when the service returns
		/// no item; this throw sits outside the wrapper, so it is not rewrapped as InternalError.
		/// </summary>
		protected virtual Item UrnIdToItem(Guid driveId, string urnId)
		{
			var relativePath = ConvertIdToPath(urnId);

			var items = WrapApiCallWithReturn(() =>
			{
				return service.GetItemsByRelativePaths(driveId, new List<string> { relativePath });
			});

			if (items.Count() == 0)
			{
				var msg = string.Format("The current path \"{0}\" doesn't exist.", relativePath);
				throw new DesktopConnectorException(ReturnCode.ResourceNotFound, msg);
			}

			return items.First();
		}

		public virtual IEnumerable<Item> UrnIdsToItems(Guid driveId, IEnumerable<string> urnIds)
		{
			if (urnIds.Count() == 0)
			{
				return new List<Item>();
			}

			// Decodes each id before the service call; invalid Base64 raises FormatException here,
			// outside the wrapper.
			var relativePaths = urnIds.ToList().ConvertAll(ConvertIdToPath);

			return WrapApiCallWithReturn(() =>
			{
				return service.GetItemsByRelativePaths(driveId, relativePaths.ToList());
			});
		}

		public virtual IEnumerable<string> ItemIdsToPermanentIds(IEnumerable<ItemId> itemIds)
		{
			if (itemIds.Count() == 0)
			{
				return new List<string>();
			}

			// permanent IDs
			var permanentIdsResults = WrapApiCallWithReturn(() =>
			{
				return service.GetPermanentIds(itemIds);
			});

			// The Select is lazy and keeps one entry per result in order, with an empty string for
			// each failed lookup.
			return permanentIdsResults.Select(s => ((s.Result == Result.Success) ? s.PermanentId : string.Empty));
		}

		/// <summary>
		/// Takes two round trips, first to permanent ids and then to items; the lazy permanent-id
		/// sequence is enumerated inside the second service call.
		/// </summary>
		public virtual IEnumerable<string> ItemIdsToRelativePaths(IEnumerable<ItemId> itemIds)
		{
			if (itemIds.Count() == 0)
			{
				return new List<string>();
			}

			var permanentIds = ItemIdsToPermanentIds(itemIds);

			// relative paths
			var resultItems = WrapApiCallWithReturn(() =>
			{
				return service.GetItemsByPermanentIds(permanentIds);
			});

			// A failed item lookup becomes an empty string, so positions still line up with the
			// results.
			return resultItems.Select(s => ((s.Result == Result.Success) ? s.Item.RelativePath : string.Empty));
		}

		public Item PermanentIdToItem(string permanentId)
		{
			// A null or empty id returns null without calling the service.
			if (string.IsNullOrEmpty(permanentId))
			{
				return null;
			}

			var resultItems = WrapApiCallWithReturn(() =>
			{
				return service.GetItemsByPermanentIds(new List<string> { permanentId });
			});
			var success = resultItems.Where(r => r.Result == Result.Success);
			if (success.Count() > 0)
			{
				return success.First().Item;
			}
			return null;
		}

		public virtual IEnumerable<WorkspacePathToItemResult> GetItemsByWorkspacePaths(IEnumerable<string> fullPathToWorkspaceItems)
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetItemsByWorkspacePaths(fullPathToWorkspaceItems);
			});
		}

		/// <summary>
		/// All or nothing: if any path fails or resolves to a null item, it returns false and
		/// queues nothing. An empty filenames list makes Any false, so the service is called with
		/// no items and the method returns true.
		/// </summary>
		public virtual bool SyncOnNextOpen(IEnumerable<string> filenames)
		{
			var items = WrapApiCallWithReturn(() =>
			{
				return service.GetItemsByWorkspacePaths(filenames);
			});

			if (items.Any(a => a.Result != Result.Success || a.Item == null))
			{
				return false;
			}

			WrapApiCall(() =>
			{
				service.SyncOnNextOpen(items.Select(s => s.Item.Id));
			});

			return true;
		}

		public virtual void QueueSyncAndSetLockStatus(ItemId targetItem, bool shouldBeLocked)
		{
			WrapApiCall(() =>
			{
				service.QueueSyncAndSetLockStatus(targetItem, shouldBeLocked);
			});
		}

		public virtual bool LockFile(ItemId itemId)
		{
			var result = WrapApiCallWithReturn(() =>
			{
				return service.LockFile(itemId);
			});

			// Only LockResult.Success counts as true; other lock results collapse to false.
			return result.Result == LockResult.Success;
		}

		public virtual LockResponse UnlockFile(ItemId itemId)
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.UnlockFile(itemId);
			});
		}

		public virtual bool ExecuteCommand(CommandContext commandContext, CommandId commandId)
		{
			// Starts true, so a commandId that GetCommands does not offer for this context returns
			// true without running anything.
			bool retVal = true;

			// Get Command
			var commands = WrapApiCallWithReturn(() =>
			{
				return service.GetCommands(commandContext);
			});

			// Commands are matched case-insensitively by their Id against
			// commandId.GetDescription().
			var command = commands.FirstOrDefault(m => string.Equals(commandId.GetDescription(), m.Id, StringComparison.OrdinalIgnoreCase));

			if (command != null)
			{
				// Execute Command
				var result = WrapApiCallWithReturn(() =>
				{
					return service.ExecuteCommand(command, commandContext);
				});

				retVal = result.IsSuccess;
			}

			return retVal;
		}

		public virtual FileItem GetOrCreateFolder(ItemId parentFolderId, string relativePath)
		{
			var createFolderResult = WrapApiCallWithReturn(() =>
			{
				return service.GetOrCreateFolder(parentFolderId, relativePath);
			});

			var fileItem = new FileItem(createFolderResult);

			// A null service result gives null instead of the FileItem built above.
			if (createFolderResult == null)
			{
				return null;
			}
			return fileItem;
		}

		public virtual bool DeleteItem(ItemId itemId)
		{
			var result = WrapApiCallWithReturn(() =>
			{
				return service.DeleteItems(new List<ItemId> { itemId });
			});

			return result.IsSuccess;
		}

		public virtual bool AddFile(ItemId parentFolderId, string fullPathsOfFilesToAdd)
		{
			var result = WrapApiCallWithReturn(() =>
			{
				// The single path is wrapped in a one-element list for the batch AddFiles call.
				return service.AddFiles(parentFolderId, new List<string> { fullPathsOfFilesToAdd });
			});

			return result.IsSuccess;
		}

		public virtual bool SyncFiles(IEnumerable<ItemId> itemIds)
		{
			var result = WrapApiCallWithReturn(() =>
			{
				return service.SyncFiles(itemIds);
			});

			return result.IsSuccess;
		}

		public virtual IEnumerable<ReferencedItem> GetReferences(ItemId itemId)
		{
			return WrapApiCallWithReturn(() =>
			{
				return service.GetReferences(itemId);
			});
		}

		/// <summary>
		/// A null response, or null Hubs or Projects inside it, becomes an empty sequence, so
		/// neither tuple member is null.
		/// </summary>
		public virtual (IEnumerable<Hub> Hubs, IEnumerable<Project> Projects) GetHubsAndProjects(Guid driveGuid)
		{
			return WrapApiCallWithReturn(() =>
			{
				var r = service.GetProjects(driveGuid);

				var hubs = r?.Hubs ?? Enumerable.Empty<Hub>();
				var projs = r?.Projects ?? Enumerable.Empty<Project>();

				return (hubs, projs);
			});
		}

		/// <summary>
		/// Uses an ordinal, case-sensitive prefix check; an id without the prefix gives
		/// string.Empty. For example, "dc-urn:YS9i" strips to "YS9i", whose Base64 bytes decode as
		/// UTF-8 to "a/b".
		/// </summary>
		protected virtual string ConvertIdToPath(string id)
		{
			if (!id.StartsWith(ID_PREFIX, StringComparison.Ordinal))
			{
				return string.Empty;
			}

			return Encoding.UTF8.GetString(Convert.FromBase64String(id.Substring(ID_PREFIX.Length)));
		}

		/// <summary>
		/// C# requires a derived exception type to be caught before its base, so any new mapping
		/// must go above the ApiException and Exception clauses. Only the catch-all keeps the
		/// original exception, passed as the inner exception.
		/// </summary>
		protected static void WrapApiCall(Action function)
		{
			try
			{
				function();
			}
			catch (DesktopConnectorNotInstalledException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorNotInstalledError);
			}
			catch (DesktopConnectorNotRunningException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorNotRunningError);
			}
			catch (DesktopConnectorForcedUpdateException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorForcedUpdateError);
			}
			catch (DesktopConnectorRequiresUpdateException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorRequiresUpdateError);
			}
			catch (DesktopConnectorApiRequiresUpdateException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorApiRequiresUpdateError);
			}
			catch (ApiException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorApiError);
			}
			catch (Exception ex)
			{
				throw new DesktopConnectorException(ReturnCode.InternalError, ex);
			}
		}

		/// <summary>
		/// Same mapping as WrapApiCall, except that the catch-all passes only e.Message, so the
		/// inner exception and its stack trace are not kept.
		/// </summary>
		protected static T WrapApiCallWithReturn<T>(Func<T> function)
		{
			try
			{
				return function();
			}
			catch (DesktopConnectorNotInstalledException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorNotInstalledError);
			}
			catch (DesktopConnectorNotRunningException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorNotRunningError);
			}
			catch (DesktopConnectorForcedUpdateException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorForcedUpdateError);
			}
			catch (DesktopConnectorRequiresUpdateException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorRequiresUpdateError);
			}
			catch (DesktopConnectorApiRequiresUpdateException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorApiRequiresUpdateError);
			}
			catch (ApiException)
			{
				throw new DesktopConnectorException(ReturnCode.DesktopConnectorApiError);
			}
			catch (Exception e)
			{
				throw new DesktopConnectorException(ReturnCode.InternalError, e.Message);
			}
		}
	}
	#endregion
}

/*
 * Keeps one Desktop Connector wrapper per drive type in a locked static cache and answers the
 * page's request to check which files are in the workspace. The callback reads a JSON argument
 * whose filePaths field holds hex-encoded UTF-8 text of a JSON array of paths. It decodes that
 * field and asks the service about each path. It returns a ConverterUtils envelope, mapping each
 * failure type to its own return code. The wrapper binds one DesktopConnectorService to the first
 * drive of the requested type. It resolves ids of the form prefix plus Base64 path to items by
 * looking up relative paths on that drive.
 */
using Autodesk.AutoCAD.Runtime;
using Newtonsoft.Json;
using Autodesk.DesktopConnector.API;
using AeccHomePageInterop.Models;
using AeccHomePageInterop.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using AeccHomePageInterop.UI;

namespace AeccHomePageInterop
{
    public class ZalvoTixInterop
    {
        /// <summary>
        /// Guards every read and write of s_DesktopConnectorMapping, because Dictionary itself is
        /// not thread-safe.
        /// </summary>
        private static readonly object s_lock = new object();
        /// <summary>
        /// Only wrappers whose drive was found are stored, so every cached wrapper has a non-null
        /// Drive.
        /// </summary>
        private static IDictionary<string/*DriveType=>DesktopConnector*/, ZalvoTixWrapper> s_DesktopConnectorMapping
              = new Dictionary<string, ZalvoTixWrapper>();

        public static ZalvoTixWrapper GetDesktopConnectorWrapperByDriveType(string driveType)
        {
            // The whole lookup holds the lock, as another thread may add or remove a wrapper
            // meanwhile; the check inside it stops two threads from both building a wrapper for
            // the same drive type.
            lock (s_lock)
            {
                if (!s_DesktopConnectorMapping.ContainsKey(driveType))
                {
                    // Building a wrapper calls the service to list drives and their property
                    // definitions.
                    var wrapper = new ZalvoTixWrapper(driveType);
                    if (wrapper.IsValid)
                    {
                        s_DesktopConnectorMapping[driveType] = wrapper;
                    }
                    else
                    {
                        // An invalid wrapper is not cached, so a later call for the same drive
                        // type tries again.
                        return null;
                    }
                }

                return s_DesktopConnectorMapping[driveType];
            }
        }

        /// <summary>
        /// After removal, the next lookup builds a fresh wrapper and queries the service again.
        /// </summary>
        public static void RemoveDesktopConnectorWrapperByDriveType(string driveType)
        {
            lock (s_lock)
            {
                if (s_DesktopConnectorMapping.ContainsKey(driveType))
                {
                    s_DesktopConnectorMapping.Remove(driveType);
                }
            }
        }

        /// <summary>
        /// The attribute gives the name under which page script calls this method.
        /// </summary>
        [JavaScriptCallback("areFilesInDesktopConnectorDrive")]
        public static string AreFilesInDesktopConnectorDrive(string args)
        {
            string retString = string.Empty;
            try {
                // The template tells DeserializeAnonymousType which shape to read. Example:
                // {"filePaths":"5B5D"} decodes to the text "[]", which gives no paths.
                var anonymousObj = new { filePaths = string.Empty };
                var result = JsonConvert.DeserializeAnonymousType(args, anonymousObj);
                string filePathsString = ConverterUtils.UTF8Decoder(result.filePaths);
                // Malformed array text makes JArray.Parse throw a JsonException, which is reported
                // as InputParameterInvalid. A decoding failure in UTF8Decoder falls through to the
                // last catch and is reported as InternalError.
                var filePaths = Newtonsoft.Json.Linq.JToken.FromObject(Newtonsoft.Json.Linq.JArray.Parse(filePathsString))
                    .Select(s => s.ToObject<string>());
                var isFilesExist = ZalvoTixWrapper.AreFilesInWorkspace(filePaths);
                // The string overload of ToJSONResult hex-encodes the serialized result before
                // placing it under retValue.
                retString = ConverterUtils.ToJSONResult(ReturnCode.Success, isFilesExist.ToJSON());
            } catch (JsonException e) {
                retString = ConverterUtils.ToJSONResult(ReturnCode.InputParameterInvalid, e.Message);
            } catch (DesktopConnectorNotInstalledException e) {
                retString = ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorNotInstalledError, Resource.DesktopConnectorNotInstalledMessage.ToJSON());
            } catch (DesktopConnectorNotRunningException e) {
                retString = ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorNotRunningError, Resource.DesktopConnectorNotRunningMessage.ToJSON());
            } catch (DesktopConnectorForcedUpdateException e) {
                // Forced-update and requires-update failures send the same message text but
                // different return codes.
                retString = ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorForcedUpdateError, Resource.DesktopConnectorRequireUpdateMessage.ToJSON());
            } catch (DesktopConnectorRequiresUpdateException e) {
                retString = ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorRequiresUpdateError, Resource.DesktopConnectorRequireUpdateMessage.ToJSON());
            } catch (DesktopConnectorApiRequiresUpdateException e) {
                retString = ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorApiRequiresUpdateError, Resource.DesktopConnectorApiRequiresUpdateMessage.ToJSON());
            } catch (ApiException e) {
                retString = ConverterUtils.ToJSONResult(ReturnCode.DesktopConnectorApiError, Resource.DesktopConnectorApiErrorMessage.ToJSON());
            } catch (System.Exception e) {
                // Any other failure returns its raw exception message with InternalError.
                retString = ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
            return retString;
        }
    }


    /// <summary>
    /// Holds one service instance and the drive it matched. Every instance method that uses
    /// Drive.Id needs IsValid to be true first.
    /// </summary>
    public sealed class ZalvoTixWrapper
    {
        private DesktopConnectorService Service { get; set; }

        /// <summary>
        /// The drive managed by desktop connector.
        /// </summary>
        public Drive Drive { get; private set; }

        /// <summary>
        /// The custom properties of drive
        /// </summary>
        public List<PropertyDefinition> PropertyDefinitions { get; private set; }

        /// <summary>
        /// ZalvoTixWrapper's constructor. Set basic properties, including Service, Drive, PropertyDefinition
        /// </summary>
        /// <param name="driveType"> Drive type </param>
        public ZalvoTixWrapper(string driveType)
        {
            // If no drive matches, Drive and PropertyDefinitions stay null and IsValid is false.
            Service = new DesktopConnectorService();
            //Get Drive
            var drives = Service.GetDrives().ToList();
            if (drives != null && drives.Count > 0) {
                foreach (var drive in drives) {
                    if (drive != null && drive.DriveType == driveType) {
                        Drive = drive;
                        //Get PropertyDefinitions
                        PropertyDefinitions = Service.GetPropertyDefinitions(Drive.Id).ToList();
                        // The first drive whose DriveType matches is used, and property
                        // definitions are fetched only for it.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Get all the filenames whether exist in workspace or not
        /// </summary>
        /// <param name="filePaths"> Lists of complete file paths </param>
        /// <returns></returns>
        public static IDictionary<string, bool> AreFilesInWorkspace(IEnumerable<string> filePaths)
        {
            // Static and independent of any drive, so the callback can use it without a cached
            // wrapper.
            return DesktopConnectorService.AreFilesInWorkspace(filePaths);
        }

        /// <summary>
        /// Check whether the drive was found
        /// </summary>
        public bool IsValid { get { return Drive != null; } }

        /// <summary>
        /// Get folder lists by parentFolderId
        /// </summary>
        /// <param name="parentFolderId"> Parent folder id </param>
        /// <returns></returns>
        public IEnumerable<Item> GetFolderContents(ItemId parentFolderId)
        {
            return Service.GetFolderContents(parentFolderId);
        }

        public IEnumerable<Item> GetFolderContents(string parentFolderId)
        {
            // UrnIdToItem throws AeccHomePageResourceNotFoundException when the path matches
            // nothing. The empty list here comes back only when the lookup yields a null item.
            var item = UrnIdToItem(parentFolderId);
            if (item == null)
                return new List<Item>();
            return GetFolderContents(item.Id);
        }

        /// <summary>
        /// Get child folder lists by parentFolderId
        /// </summary>
        /// <param name="parentFolderId"> Parent folder id </param>
        /// <returns></returns>
        public IEnumerable<Item> GetChildFolders(ItemId parentFolderId)
        {
            return Service.GetChildFolders(parentFolderId);
        }

        public IEnumerable<Item> GetChildFolders(string parentFolderId)
        {
            // Same resolution rule as the contents overload, including the exception when the path
            // is missing.
            var item = UrnIdToItem(parentFolderId);
            if (item == null)
                return new List<Item>();
            return GetChildFolders(item.Id);
        }

        /// <summary>
        /// Get lock lists status
        /// </summary>
        /// <param name="itemIds"> Lists of item ids </param>
        /// <returns></returns>
        public IEnumerable<LockStatus> GetLockStatus(IEnumerable<ItemId> itemIds)
        {
            // Empty input returns an empty list without calling the service. Count() walks the
            // sequence once, and the service call walks it again.
            if (itemIds.Count() == 0) {
                return new List<LockStatus>();
            }
            var lockStatusResponse = Service.GetLockStatus(itemIds);
            return lockStatusResponse.Status;
        }

        public bool SyncOnNextOpen(IEnumerable<string> filenames) {
            var results = Service.GetItemsByWorkspacePaths(filenames);
            // All or nothing: if any name fails to resolve or has no item, nothing is marked and
            // false is returned. Example: with three names where the second fails, SyncOnNextOpen
            // is never called.
            if (results.Any(r => r.Result != Result.SUCCESS || r.Item == null)) {
                return false;
            }
            Service.SyncOnNextOpen(results.Select(s => s.Item.Id));
            return true;
        }

        public IEnumerable<LockStatus> GetLockStatus(IEnumerable<string> urnIds)
        {
            if (urnIds.Count() == 0) {
                return new List<LockStatus>();
            }
            // Unlike UrnIdToItem, missing items are not turned into an error here; lock status
            // covers whatever items the service returns.
            var items = UrnIdsToItems(urnIds);
            return GetLockStatus(items.Select(s => s.Id));
        }

        /// <summary>
        /// Get properties
        /// </summary>
        /// <param name="itemIds"> Lists of item ids </param>
        /// <param name="propertyDefinitionIds"> Lists of property definition ids</param>
        /// <returns></returns>
        public IEnumerable<PropertyValue> GetProperties(IEnumerable<ItemId> itemIds, IEnumerable<string> propertyDefinitionIds)
        {
            // If either list is empty, an empty list is returned without a service call.
            if (itemIds.Count() == 0 || propertyDefinitionIds.Count() == 0) {
                return new List<PropertyValue>();
            }
            var properties = Service.GetProperties(itemIds, propertyDefinitionIds);
            return properties.Values;
        }

        /// <summary>
        /// Convert Urn Id to Item
        /// </summary>
        /// <param name="urnId"> Urn Id </param>
        /// <returns></returns>
        private Item UrnIdToItem(string urnId)
        {
            // An id without the prefix becomes an empty path, and that empty path is still looked
            // up on the drive.
            var path = ConverterUtils.ConvertIdToPath(urnId);
            var items = Service.GetItemsByRelativePaths(Drive.Id, new[] { path });
            if (items.Count() == 0) {
                var errMsg = string.Format("The current path \"{0}\" doesn't exist.", path);
                throw new AeccHomePageResourceNotFoundException(errMsg);
            }
            // If several items match, the first is used.
            return items.First();
        }

        public IEnumerable<Item> UrnIdsToItems(IEnumerable<string> urnIds)
        {
            if (urnIds.Count() == 0) {
                return new List<Item>();
            }
            // Each id is decoded independently, so a bad Base64 id throws FormatException before
            // any service call.
            var paths = urnIds.ToList().ConvertAll(ConverterUtils.ConvertIdToPath);
            return Service.GetItemsByRelativePaths(Drive.Id, paths.ToList());
        }

        /// <summary>
        /// Convert ItemId to PermanentId
        /// </summary>
        /// <param name="itemIds"> Lists of ItemIds </param>
        /// <returns></returns>
        private IEnumerable<string> ItemIdsToPermanentIds(IEnumerable<ItemId> itemIds)
        {
            if (itemIds.Count() == 0) {
                return new List<string>();
            }
            var permanentIds = Service.GetPermanentIds(itemIds);
            // Failed lookups become empty strings rather than being dropped, so positions stay
            // aligned with the input ids.
            return permanentIds.Select(s => s.Result == Result.SUCCESS ? s.PermanentId : string.Empty); ;
        }

        /// <summary>
        /// Convert ItemId To RelativePath
        /// </summary>
        /// <param name="itemIds"> Lists of ItemIds </param>
        /// <returns></returns>
        private IEnumerable<string> ItemIdsToRelativePaths(IEnumerable<ItemId> itemIds)
        {
            if (itemIds.Count() == 0) {
                return new List<string>();
            }
            var permanentIds = ItemIdsToPermanentIds(itemIds);
            var items = Service.GetItemsByPermanentIds(permanentIds);
            // Items that fail to resolve map to empty paths, keeping the output aligned with the
            // input order.
            return items.Select(s => s.Result == Result.SUCCESS ? s.Item.RelativePath : string.Empty); ;
        }
    }//End of ZalvoTixWrapper

    /// <summary>
    /// Thrown by UrnIdToItem when a decoded path matches no item on the drive.
    /// </summary>
    class AeccHomePageResourceNotFoundException : AeccHomePageInteropException
    {
        public AeccHomePageResourceNotFoundException(string message) : base(message)
        {
        }
    }
}

using AeccHomePageInterop.Utils;
using Autodesk.AutoCAD.Runtime;
using Autodesk.DesktopConnector.API;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AeccHomePageInterop
{
    /// <summary>
    /// Bridges start-page script callbacks to the document drive; every callback returns a JSON
    /// result carrying a return code rather than throwing.
    /// </summary>
    public class AeccBIM360DriveInterop
    {
        public static readonly string DriveType = "Autodesk.DataSourceType.BIMDocs";
        private static ZalvoTixWrapper s_BIM360Drive;
        private static readonly object s_lock = new object();

        /// <summary>
        /// Created lazily with double-checked locking so only one thread asks for the wrapper; the
        /// setter and Reset write the field without the lock.
        /// </summary>
        private static ZalvoTixWrapper BIM360Drive
        {
            get
            {
                if (s_BIM360Drive == null)
                {
                    lock (s_lock)
                    {
                        if (s_BIM360Drive == null)
                        {
                            s_BIM360Drive = ZalvoTixInterop.GetDesktopConnectorWrapperByDriveType(DriveType);
                        }
                    }
                }
                return s_BIM360Drive;
            }
            set { s_BIM360Drive = value; }
        }

        /// <summary>
        /// Drops both the cached field and the shared registry entry, so the next access asks for a
        /// fresh wrapper instead of reusing one tied to a failed connector.
        /// </summary>
        private static void Reset()
        {
            s_BIM360Drive = null;
            ZalvoTixInterop.RemoveDesktopConnectorWrapperByDriveType(DriveType);
        }

        /// <summary>
        /// This function will list all the BIM360 Accounts.
        /// </summary>
        /// <param name="args">No parameter needed </param>
        /// <returns>
        /// ReturnCode: status code of the API
        /// Item.id: dwgPath
        /// Item.name: folder name
        /// Item.type: "folder" or "file";
        /// Item.isDowngradable: true or false
        /// </returns>
        [JavaScriptCallback("listBIM360Accounts")]
        public static string GetAccounts(string args)
        {
            return Execute(() =>
            {
                // Children of the drive root are the accounts, so no id argument is read from
                // args.
                var items = BIM360Drive.GetChildFolders(BIM360Drive.Drive.Root.Id);
                var jsItems = ConvertItemsWithExtraInfomation(items);
                return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, jsItems.ToJSON());
            });
        }

        /// <summary>
        /// This function will return the root folder path of BIM 360 drive which is the BIM360 workspace.
        /// </summary>
        /// <param name="args">No parameter needed </param>
        /// <returns>
        /// ReturnCode: status code of the API
        /// Path: The root folder path of BIM 360
        /// </returns>
        [JavaScriptCallback("getWorkspaceRootFolder")]
        public static string GetWorkspaceRootFolder(string args)
        {
            return Execute(() =>
            {
                return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, BIM360Drive.Drive.WorkspaceLocation.ToJSON());
            });
        }

        /// <summary>
        /// Sync a collection of items on next open. This API is just like open the sync options dialog of these items and just click
        /// "Sync everything" button. When this function succeeded, all file related to these items will be synced, and all the folder related
        /// to these items will be synced recursively.
        /// It will return as soon as the request is made, but the actual operation is performed asynchronously by Desktop Connector.
        /// </summary>
        /// <param name="fullPathToWorkspaceItems">Paths of the item need to be synced relative to the location of the drive at Desktop Connector</param>
        /// <returns>Boolean indicate if the operation successfully made</returns>
        public static bool SyncOnNextOpen(IEnumerable<string> fullPathToWorkspaceItems)
        {
            try
            {
                return BIM360Drive.SyncOnNextOpen(fullPathToWorkspaceItems);
            }
            catch (ApiException)
            {
                return false;
            }
        }

        /// <summary>
        /// This function will list BIM360 Projects by given accounts id.
        /// </summary>
        /// <param name="arg">{id}</param>
        /// <returns>
        ///  ReturnCode: status code of the API
        ///  Item.id: dwgPath
        ///  Item.name: folder name
        ///  Item.type: "folder" or "file";
        ///  Item.isDowngradable: true or false
        /// </returns>
        [JavaScriptCallback("listBIM360ProjectsByAccount")]
        public static string GetProjectsByAccount(string args)
        {
            return Execute(() =>
            {
                // The anonymous template fixes the expected shape; a missing id stays an empty
                // string, and malformed JSON throws JsonException, which Execute reports as an
                // invalid parameter.
                var input = new { id = "" };
                input = JsonConvert.DeserializeAnonymousType(args, input);
                var path = ConverterUtils.ConvertIdToPath(input.id);
                // Account ids map to a path with one segment, for example "Acct"; "Acct\Proj"
                // splits into 2 parts and is rejected here.
                if (path.Split('\\').Length == 1)
                {
                    var items = BIM360Drive.GetFolderContents(input.id);
                    var jsItems = ConvertItemsWithExtraInfomation(items);
                    return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, jsItems.ToJSON());
                }
                else
                {
                    return ConverterUtils.ToJSONResult(Models.ReturnCode.InputParameterInvalid, "Parameter Error: id is not about an account.");
                }
            });
        }

        /// <summary>
        /// This function will list BIM360 Top Folders by given project id.
        /// </summary>
        /// <param name="arg">{id}</param>
        /// <returns>
        /// ReturnCode: status code of the API
        /// Items.id: dwgPath
        /// Items.name: folder name
        /// Items.type: "folder" or "file";
        /// Items.isDowngradable: true or false
        /// </returns>
        [JavaScriptCallback("listBIM360TopFoldersByProject")]
        public static string GetTopFoldersByProject(string args)
        {
            return Execute(() =>
            {
                var input = new { id = "" };
                input = JsonConvert.DeserializeAnonymousType(args, input);
                var path = ConverterUtils.ConvertIdToPath(input.id);
                // Project ids map to a two-segment path such as "Acct\Proj"; one or three segments
                // are rejected.
                if (path.Split('\\').Length == 2)
                {
                    var items = BIM360Drive.GetFolderContents(input.id);
                    var jsItems = ConvertItemsWithExtraInfomation(items);
                    return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, jsItems.ToJSON());
                }
                else
                {
                    return ConverterUtils.ToJSONResult(Models.ReturnCode.InputParameterInvalid, "Parameter Error: id is not about an account's project.");
                }
            });
        }

        /// <summary>
        /// This function will list contents in given path
        /// </summary>
        /// <param name="arg">{id}</param>
        /// <returns>
        /// ReturnCode: status code of the API
        /// Item.id: dwgPath
        /// Item.name: folder name
        /// Item.type: "folder" or "file";
        /// Item.isDowngradable: true or false
        /// </returns>
        [JavaScriptCallback("listBIM360FolderContents")]
        public static string GetFolderContents(string args)
        {
            return Execute(() =>
            {
                var input = new { id = "" };
                input = JsonConvert.DeserializeAnonymousType(args, input);
                // Takes any id without checking depth, unlike the account and project callbacks.
                var items = BIM360Drive.GetFolderContents(input.id);
                var jsItems = ConvertItemsWithExtraInfomation(items);
                return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, jsItems.ToJSON());
            });
        }

        /// <summary>
        /// This function will return lock status of given ids.
        /// </summary>
        /// <param name="arg">{ids}</param>
        /// <returns>
        /// ReturnCode: status code of the API
        /// items: array of status value. {"content": LockStatusContent}
        /// </returns>

        [JavaScriptCallback("listBIM360ItemsLockStatus")]
        public static string GetItemsLockStatus(string args)
        {
            return Execute(() =>
            {
                var jObj = JObject.Parse(args);
                // Expects {"ids": [...]}; a missing "ids" key yields null and the Select then
                // throws, which Execute reports as an internal error.
                var ids = ((JToken)jObj.SelectToken("ids")).Select(s => s.ToObject<string>());
                var lockStatus = BIM360Drive.GetLockStatus(ids);
                // Zip pairs by position and stops at the shorter sequence, so this relies on the
                // lock statuses coming back in the same order and count as the ids; ids is also
                // enumerated again here.
                var result = ids.Zip(lockStatus, (id, status) => status.ToJSObject(id));
                return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, result.ToJSON());
            });
        }

        /// <summary>
        /// This function will return item property definitions
        /// </summary>
        /// <param name="arg">no parameter needed</param>
        /// <returns>
        /// ReturnCode: status code of the API
        /// items: array of definitions value. {"content": PropertyDefinitionsContent}
        /// </returns>

        [JavaScriptCallback("listBIM360ItemPropertyDefinitions")]
        public static string GetItemPropertyDefinitions(string arg)
        {
            return Execute(() =>
            {
                var result = BIM360Drive.PropertyDefinitions.ToJSObjects();
                return ConverterUtils.ToJSONResult(Models.ReturnCode.Success, result.ToJSON());
            });
        }

        /// <summary>
        /// Lock status is fetched only for files on the server; local items and folders get
        /// properties but no lock status.
        /// </summary>
        private static IEnumerable<Models.JSItem> ConvertItemsWithExtraInfomation(IEnumerable<Item> items)
        {
            List<Item> onlineItems = new List<Item>();
            List<Item> localItems = new List<Item>();
            foreach (var item in items)
            {
                // Folders always go to the local list even when on the server, because lock status
                // is asked only for server files.
                var tmp = item.IsOnServer && !item.IsFolder ? onlineItems : localItems;
                tmp.Add(item);
            }
            // One batched property request for all items and all definitions, then filtered per
            // item by RelativePath below; each filter is a linear scan, so cost grows with items
            // times properties.
            var properties = BIM360Drive.GetProperties(items.Select(s => s.Id), BIM360Drive.PropertyDefinitions.Select(s => s.Id));
            var lockStatus = BIM360Drive.GetLockStatus(onlineItems.Select(s => s.Id));
            // Pairs by position with the lock statuses, so a shorter status list silently drops
            // trailing online items.
            var result = onlineItems.Zip(lockStatus, (item, status) =>
            {
                var r = item.ToJSObject();
                r.LockStatus = status.ToJSObject(ConverterUtils.ConvertPathToId(item.RelativePath));
                r.Properties = properties.Where(w => w.RelativePath == item.RelativePath).ToJSObjects();
                return r;
            }).ToList();
            // Local items are appended after the online ones, so the output order differs from the
            // input order whenever the two are interleaved.
            foreach (var item in localItems)
            {
                var r = item.ToJSObject();
                r.Properties = properties.Where(w => w.RelativePath == item.RelativePath).ToJSObjects();
                result.Add(r);
            }
            return result;
        }

        /// <summary>
        /// A executor to help the execution of JScript callback function, it will catch some know bim360 drive error.
        /// </summary>
        /// <param name="func">function to execute</param>
        private static string Execute(Func<string> func)
        {
            // Catch order matters: the specific connector exceptions must come before ApiException
            // and the final Exception, or they would be caught by the broader clauses.
            try
            {
                return func();
            }
            catch (JsonException e)
            {
                return ConverterUtils.ToJSONResult(Models.ReturnCode.InputParameterInvalid, e.Message);
            }
            catch (DesktopConnectorNotInstalledException)
            {
                // Each connector failure resets the cached wrapper so the next callback retries
                // from scratch, for example once the connector has been installed or started.
                Reset();
                return ConverterUtils.ToJSONResult(Models.ReturnCode.DesktopConnectorNotInstalledError, Utils.Resource.DesktopConnectorNotInstalledMessage.ToJSON());
            }
            catch (DesktopConnectorNotRunningException)
            {
                Reset();
                return ConverterUtils.ToJSONResult(Models.ReturnCode.DesktopConnectorNotRunningError, Utils.Resource.DesktopConnectorNotRunningMessage.ToJSON());
            }
            catch (DesktopConnectorForcedUpdateException)
            {
                Reset();
                // Forced-update shares the require-update message but keeps its own return code.
                return ConverterUtils.ToJSONResult(Models.ReturnCode.DesktopConnectorForcedUpdateError, Utils.Resource.DesktopConnectorRequireUpdateMessage.ToJSON());
            }
            catch (DesktopConnectorRequiresUpdateException)
            {
                Reset();
                return ConverterUtils.ToJSONResult(Models.ReturnCode.DesktopConnectorRequiresUpdateError, Utils.Resource.DesktopConnectorRequireUpdateMessage.ToJSON());
            }
            catch (DesktopConnectorApiRequiresUpdateException)
            {
                Reset();
                return ConverterUtils.ToJSONResult(Models.ReturnCode.DesktopConnectorApiRequiresUpdateError, Utils.Resource.DesktopConnectorApiRequiresUpdateMessage.ToJSON());
            }
            catch (ApiException)
            {
                Reset();
                return ConverterUtils.ToJSONResult(Models.ReturnCode.DesktopConnectorApiError, Utils.Resource.DesktopConnectorApiErrorMessage.ToJSON());
            }
            catch (AeccHomePageResourceNotFoundException e)
            {
                // Resource-not-found and unexpected errors leave the wrapper cached, since they do
                // not point to a broken connector.
                return ConverterUtils.ToJSONResult(Models.ReturnCode.ResourceNotFound, e.Message);
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(Models.ReturnCode.InternalError, e.Message);
            }
        }
    }
}

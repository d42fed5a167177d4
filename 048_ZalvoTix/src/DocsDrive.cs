/*
 * Extends the base drive with the cloud-side metadata of docs drives: hub, project and item ids,
 * modification times, permanent ids, and server ids for hubs and projects. The single-value
 * getters all go through GetPropertyValue, which checks that the file lies in a drive, resolves it
 * to an item and reads one named property, returning the type's default on any failure. Those
 * getters then turn that default into an empty string or null. GetHubAndProjectItemIds chains the
 * hub and project getters with a hub and project listing from the API and reads a non-public id
 * field through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.DesktopConnector.API;

namespace ZalvoTix
{
    public class DocsDrive : DesktopConnectorDrive
    {
        /// <summary>
        /// DriveType is set by hand because these constructors have no Drive to read it from.
        /// </summary>
        public DocsDrive() : base(() => new DesktopConnectorApiWrapper())
        {
            this.DriveType = DriveType.BIM360;
        }
        public DocsDrive(Drive drive) : base(drive)
        {
        }
        public DocsDrive(DesktopConnectorWrapperDelegate wrapperDelegate) : base(wrapperDelegate)
        {
            this.DriveType = DriveType.BIM360;
        }

        private List<PropertyDefinition> _propertyDefs;
        protected List<PropertyDefinition> PropertyDefinitions
        {
            get
            {
                if (_propertyDefs == null)
                {
                    // Builds a real wrapper directly, not through the factory delegate, so an
                    // injected test delegate does not reach this lookup; only a non-null result is
                    // cached.
                    using (var wrapper = new DesktopConnectorApiWrapper())
                    {
                        try
                        {
                            _propertyDefs = wrapper.GetPropertyDefinitions(this.DriveType);
                        }
                        catch (Exception ex)
                        {
                            LogError(ex);
                        }
                    }
                }
                return _propertyDefs;
            }
        }

        public virtual string GetHubId(string filePath)
        {
            var result = GetPropertyValue<string>(filePath, PropertyDefinitionId.ForgeHubId.GetDescription());
            if (result != null)
                return result;
            else
                return string.Empty;
        }

        public virtual string GetProjectId(string filePath)
        {
            var result = GetPropertyValue<string>(filePath, PropertyDefinitionId.ForgeProjectId.GetDescription());
            if (result != null)
                return result;
            else
                return string.Empty;
        }

        public virtual string GetForgeItemId(string filePath)
        {
            var result = GetPropertyValue<string>(filePath, PropertyDefinitionId.ForgeItemId.GetDescription());
            if (result != null)
                return result;
            else
                return string.Empty;
        }

        /// <summary>
        /// Takes the local item's modified date, not the cloud value, and returns null when the
        /// path cannot be resolved.
        /// </summary>
        public virtual DateTime? GetLastModifiedTime(string filePath)
        {
            var fileItem = GetFileItemByPath(filePath);
            if (fileItem == null || fileItem.Item == null)
                return null;
            return fileItem.Item.LastModifiedDate;
        }

        public virtual DateTime? GetCloudLastModifiedTime(string filePath)
        {
            var result = GetPropertyValue<DateTime>(filePath, PropertyDefinitionId.CloudLastModifiedAt.GetDescription());
            // GetPropertyValue returns default(DateTime) on every failure, so that value is
            // treated as "no time" and returned as null.
            if (result == default(DateTime))
                return null;
            else
                return result;
        }

        public virtual string GetUpdatedBy(string filePath)
        {
            var result = GetPropertyValue<string>(filePath, PropertyDefinitionId.UpdatedBy.GetDescription());
            if (result != null)
                return result;
            else
                return string.Empty;
        }

        /// <summary>
        /// Files outside every drive return the default without opening a wrapper. The cast to T
        /// throws when the stored value has another type, and that exception is logged and the
        /// default returned, as are a missing item and any API failure.
        /// </summary>
        protected T GetPropertyValue<T>(string filePath, string propertyName)
        {
            if (!IsFileInDrives(filePath))
            {
                return default(T);
            }
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                T value = default(T);
                try
                {
                    var fileItem = GetFileItemByPath(wrapper, filePath);
                    // Thrown so that an unresolved path reaches the catch block and returns the
                    // default like every other failure.
                    if (fileItem == null) throw new InvalidPathException();
                    string folder = string.Empty;
                    if (File.Exists(filePath))
                    {
                        folder = System.IO.Path.GetDirectoryName(filePath);
                    }
                    else
                    {
                        folder = filePath;
                    }
                    var parentFolder = GetFileItemByPath(wrapper, System.IO.Path.GetDirectoryName(folder));
                    // Climbs one directory per pass until the item for the current folder's parent
                    // reports IsOnServer.
                    while (!parentFolder.IsOnServer)
                    {
                        DirectoryInfo dr = new DirectoryInfo(folder);
                        folder = dr.Parent.FullName;
                        parentFolder = GetFileItemByPath(wrapper, System.IO.Path.GetDirectoryName(folder));
                    }
                    var values = wrapper.GetProperties(new ItemId[]{fileItem.Item.Id}, new string[]{propertyName});
                    PropertyValue propertyValue = values.FirstOrDefault();
                    // Only the first property value is used, since a single item and a single
                    // property were requested.
                    value = propertyValue != null ? (T)propertyValue.Value : default(T);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return value;
            }
        }

        /// <summary>
        /// Returns the first non-empty permanent id among the successful lookups, or an empty
        /// string when the file is not in a drive, nothing resolves, or an error occurs.
        /// </summary>
        public virtual string GetPermanentId(string filePath)
        {
            if (!IsFileInDrives(filePath)) return string.Empty;
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                    var results = wrapper.GetItemsByWorkspacePaths(new string[] { filePath }).Where(item => item.Result == Result.Success);
                    foreach (var result in results)
                    {
                        var permanentIds = wrapper.ItemIdsToPermanentIds(new List<ItemId>{result.Item.Id});
                        if (permanentIds.Count() > 0)
                        {
                            return permanentIds.First();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return string.Empty;
            }
        }
        public virtual string GetWorkspacePath(string permanentId)
        {
            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                    // Maps a permanent id back to the local workspace path; empty string when no
                    // item is found or on error.
                    var item = wrapper.PermanentIdToItem(permanentId);
                    if (item != null)
                    {
                        return item.WorkspacePath;
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Reads the internal "Data" property of a DC SDK ItemId.
        /// </summary>
        private static string s_getIdInternalData(ItemId id)
        {
            // Null ids, a missing property and reflection failures all give an empty string, and
            // the caller treats that as "not found".
            if (id == null) return string.Empty;

            // ItemId has an internal "Data" property — use reflection to access it
            try
            {
                // The property is non-public, so it is read through reflection with the NonPublic
                // binding flags.
                var dataProperty = typeof(ItemId).GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic);
                if (dataProperty == null)
                {
                    LogError(new InvalidOperationException(
                        "ItemId.Data property not found via reflection — DC SDK may have changed. Hub/project scoping will be skipped."));
                    return string.Empty;
                }
                var dataValue = dataProperty.GetValue(id) as string;
                return dataValue ?? string.Empty;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Return the last dot-separated segment of a forge-format ID, or the whole ID if there is none.
        /// </summary>
        private static string s_lastDottedSegmentOrWhole(string forgeStyleId)
        {
            // Examples: "p.q.r" gives "r", "abc" has no dot and "abc." ends with one, and both are
            // returned whole.
            if (string.IsNullOrEmpty(forgeStyleId)) return string.Empty;
            int lastDot = forgeStyleId.LastIndexOf('.');
            if (lastDot < 0 || lastDot >= forgeStyleId.Length - 1) return forgeStyleId;
            return forgeStyleId.Substring(lastDot + 1);
        }


        /// <summary>
        /// Returns server IDs for hub and project.
        /// Uses DC API's GetHubsAndProjects with matching SourceId equality.
        /// </summary>
        public virtual Tuple<string, string> GetHubAndProjectItemIds(string filePath)
        {
            // Returned whenever either id is missing, so callers get one shape for every failure.
            var emptyResult = Tuple.Create(string.Empty, string.Empty);

            // Step 1: Get Forge-style IDs from file attributes
            var hubFullId = GetHubId(filePath);
            var projectFullId = GetProjectId(filePath);

            if (string.IsNullOrEmpty(hubFullId) || string.IsNullOrEmpty(projectFullId))
                return emptyResult;

            // Step 2: Extract the last dot segments for hub/project lookup from file attributes.
            var hubSourceKey = s_lastDottedSegmentOrWhole(hubFullId);
            var projectSourceKey = s_lastDottedSegmentOrWhole(projectFullId);

            if (string.IsNullOrEmpty(hubSourceKey) || string.IsNullOrEmpty(projectSourceKey))
                return emptyResult;

            using (var wrapper = this.getDesktopConnectorWrapper())
            {
                try
                {
                    // Step 3: Get hubs and projects from DC API for this drive
                    var (hubsEnumerable, projectsEnumerable) = wrapper.GetHubsAndProjects(this.Drive.Id);

                    // Step 4: Find hub and project by SourceId equality.
                    var hub = hubsEnumerable.FirstOrDefault(h => h.SourceId == hubSourceKey);
                    var project = projectsEnumerable.FirstOrDefault(p => p.SourceId == projectSourceKey);

                    // Step 5: Extract DC API Server ID (internal Data property).
                    var hubServerId = hub != null ? s_getIdInternalData(hub.Id) : string.Empty;
                    var projectServerId = project != null ? s_getIdInternalData(project.Id) : string.Empty;

                    // Hub and project are matched independently, so either id can be empty while
                    // the other is filled.
                    return Tuple.Create(hubServerId, projectServerId);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    return emptyResult;
                }
            }
        }
    }
}

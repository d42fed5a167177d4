using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using AcColor = Autodesk.AutoCAD.Colors;
using AcDBX = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using static ProtoCore.CallSite;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    public static class TraceData
    {
        /// <summary>Whether binding data is retained</summary>
        public static bool IsOn { get; private set; } = true;

        public static void SetUserDataFolder(string userDataFolder)
        {
            UserDataFolder = userDataFolder;
        }

        /// <summary>
        /// No binding data retained
        /// </summary>
        public static bool NoBindingData
        {
            get
            {
                return !IsOn;
            }
            // Each setter immediately writes the full settings file.
            set
            {
                IsOn = !value;

                SetTraceDataSettings();
            }
        }

        private static bool SaveToDYN = true;
        private static SaveToDWGConfig SaveToDWG = new SaveToDWGConfig()
        {
            RunFromDynamo = false,
            RunFromPlayer = true
        };
        private static string UserDataFolder;
        private static bool RunFromPlayer;

        /// <summary>
        /// Store binding data in graph
        /// </summary>
        public static bool SaveToDynForDynamo
        {
            get
            {
                return SaveToDYN;
            }
            set
            {
                SaveToDYN = value;

                SetTraceDataSettings();
            }
        }

        /// <summary>
        /// Store binding data in drawing while in Dynamo
        /// </summary>
        public static bool SaveToDwgForDynamo
        {
            get
            {
                return SaveToDWG.RunFromDynamo;
            }
            set
            {
                SaveToDWG.RunFromDynamo = value;

                SetTraceDataSettings();
            }
        }

        /// <summary>
        /// Store binding data in drawing while in Player
        /// </summary>
        public static bool SaveToDwgForPlayer
        {
            get
            {
                return SaveToDWG.RunFromPlayer;
            }
            set
            {
                SaveToDWG.RunFromPlayer = value;

                SetTraceDataSettings();
            }
        }

        /// <summary>
        /// Read trace data setting from config file
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private static string ReadJsonFile(string filepath)
        {
            var content = string.Empty;
            if (!System.IO.File.Exists(filepath))
                return content;

            using (var filestream = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                using (var textfile = new System.IO.StreamReader(filestream))
                {
                    content = textfile.ReadToEnd();
                }
            }

            return content;
        }

        private static string GetConfigFilePath()
        {
            // UserDataFolder must be set through SetUserDataFolder before any settings are read or
            // written.
            return System.IO.Path.Combine(UserDataFolder, "TraceDataConfig.json");
        }

        private static void GetTraceDataSettings()
        {
            var content = ReadJsonFile(GetConfigFilePath());
            // A missing or empty file leaves the current values, i.e. the in-code defaults on
            // first use.
            if (!string.IsNullOrEmpty(content))
            {
                var jsonconfig = JsonConvert.DeserializeObject<JsonConfig>(content);

                IsOn = jsonconfig.TraceData.IsOn;
                SaveToDYN = jsonconfig.TraceData.SaveToDYN;
                // The whole SaveToDWG struct is replaced by the value read from the file.
                SaveToDWG = jsonconfig.TraceData.SaveToDWG;
            }
        }

        /// <summary>
        /// Write content to json file
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="jsoncontent"></param>
        private static void WriteJsonFile(string filepath, string jsoncontent)
        {
            if (string.IsNullOrEmpty(filepath) || string.IsNullOrEmpty(jsoncontent))
                return;

            // Write failures are swallowed, so a setting change still takes effect in memory even
            // when it cannot be persisted.
            try
            {
                System.IO.File.WriteAllText(filepath, jsoncontent);
            }
            catch { }
        }

        private static string GetConfigContent()
        {
            var traceconfig = new JsonConfig()
            {
                TraceData = new JsonConfig.TraceDataConfig()
                {
                    IsOn = IsOn,
                    SaveToDYN = SaveToDYN,
                    SaveToDWG = SaveToDWG
                }
            };

            return JsonConvert.SerializeObject(traceconfig);
        }

        /// <summary>
        /// Writes a JSON file, with following contents
        /// {
        ///  "TraceData" : {
        ///     "IsOn" : "true",
        ///     "SaveToDYN" : "true",
        ///     "SaveToDWG" : {
        ///           "RunFromDynamo" : "false",
        ///           "RunFromPlayer" : "true" 
        ///         }
        ///   }
        /// }
        /// </summary>
        private static void SetTraceDataSettings()
        {
            WriteJsonFile(GetConfigFilePath(), GetConfigContent());
        }

        /// <summary>
        /// This method is invoked when a Dynamo script is run within Dynamo or from DynamoPlayer during the purge-witness-execute-commit phase
        /// It is used to preload saved trace data when running a Dynamo script from DynamoPlayer
        /// It may be invoked by multiple Autodesk products, Civil 3D and Forge Design Automation for AutoCAD
        /// </summary>
        /// <param name="hws"></param>
        /// <param name="runfromplayer"></param>
        public static void OnWorkspaceAdded(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws, bool runfromplayer)
        {
            if (hws is null)
                return;

            RunFromPlayer = runfromplayer;

            GetTraceDataSettings();

            // Settings must be reloaded before IsForDWG is read, since it depends on IsOn and
            // SaveToDWG.
            if (IsForDWG)
            {
                // Preload trace data for Intent execution within the transaction
                // It is mostly relevant to CLI/Headless scenarios
                ReplacePreloadedTraceData(hws);
            }
        }

        /// <summary>
        /// This event handler is executed whenever saving Dynamo script
        /// </summary>
        /// <param name="hws"></param>
        public static void OnWorkspaceSaving(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            // If we don't save binding data in the DYN file, then clear them
            if (!SaveToDYN)
            {
                ClearRuntimeCallsites(hws);
            }
        }

        /// <summary>
        /// This event handler is invoked after the console command is initialized
        /// </summary>
        public static void OnExtensionLoaded()
        {
            GetTraceDataSettings();
        }

        private static void AddADPwaypoint()
        {
            var wpt = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.DynamoBindingData");
            wpt.addAttribute("NoBindingDataRetained", NoBindingData);
            wpt.addAttribute("StoreInGraphForDynamo", SaveToDynForDynamo);
            wpt.addAttribute("StoreInDrawingForDynamo", SaveToDwgForDynamo);
            wpt.addAttribute("StoreInDrawingForPlayer", SaveToDwgForPlayer);
            wpt.reached();
            wpt.Dispose();
        }

        /// <summary>
        /// This event handler is fired when ElementRegenEventArgs or ScopeManager.PropertyData.OnEvaluationStarted is fired
        /// It is fired when a Dynamo script is run within Dynamo or from DynamoPlayer
        /// It is fired whenever evaluation of the graph is started
        /// </summary>
        /// <param name="hws"></param>
        /// <param name="runfromplayer"></param>
        public static void OnEvaluationStarted(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws, bool runfromplayer)
        {
            RunFromPlayer = runfromplayer;

            // The Player path keeps the settings already loaded in OnWorkspaceAdded.
            if (!RunFromPlayer)
            {
                // On Dynamo (running inside AutoCAD),
                // user can adjust the settings via the toggle buttons
                // We get the updated settings from json file everytime
                GetTraceDataSettings();
            }

            // Cleanup if feature is off
            if (!IsOn)
            {
                LifecycleManager<string>.Instance.ClearAll();
            }

            AddADPwaypoint();
        }

        /// <summary>
        /// This event handler is fired when ScopeManager.PropertyData.OnEvaluationCompleted is fired
        /// It is fired when a Dynamo script is run from DynamoPlayer to invoke FlushToDocument in the purge-witness-execute-commit phase
        /// It is fired whenever evaluation of the graph is completed
        /// </summary>
        /// <param name="hws"></param>
        /// <param name="runfromplayer"></param>
        public static void OnEvaluationCompleted(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws, bool runfromplayer)
        {
            RunFromPlayer = runfromplayer;

            SaveTraceDataToDocument(hws);
        }

        /// <summary>
        /// Whether to save trace data in DWG
        /// </summary>
        private static bool IsForDWG
        {
            get
            {
                // When the feature is off, nothing goes to the drawing whatever the per-host flags
                // say.
                if (!IsOn)
                    return false;

                if (!RunFromPlayer)
                    return SaveToDWG.RunFromDynamo;
                else
                    return SaveToDWG.RunFromPlayer;
            }
        }

        /// <summary>
        /// Replace prepopulated PreloadedTraceData
        /// It is only used in CLI/Headless scenarios where read for Intent execution within the transaction
        /// </summary>
        /// <param name="hws"></param>
        private static void ReplacePreloadedTraceData(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            if (hws is null)
                return;

            var tracedata = ReadTraceDataFromDocument(hws);
            if (tracedata is null || !tracedata.Any())
                return;

            try
            {
                // Reset the PreloadedTraceData property, then set it to the trace data read from the document
                // If the property no longer exists, this feature will be silently ignored
                var propinfo = hws.GetType().GetProperty("PreloadedTraceData", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (propinfo == null)
                    return;

                // The property is set to null first, then to the data read from the drawing.
                propinfo.SetValue(hws, null);
                propinfo.SetValue(hws, tracedata);
            }
            catch { }
        }

        /// <summary>
        /// Extract runtime trace data for relevant nodes and save them to document
        /// </summary>
        /// <param name="hws"></param>
        private static void SaveTraceDataToDocument(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            if (hws is null)
                return;

            // When drawing storage is disabled for the current host, the entries for this
            // workspace's nodes are removed instead of being left stale.
            if (!IsForDWG)
            {
                RemoveTraceDataFromDocument(hws);

                return;
            }

            var tracedata = GetTraceDataFromRuntime(hws);
            if (tracedata is null || !tracedata.Any())
                return;

            WriteTraceDataToNOD(tracedata, hws.Name, hws.Guid.ToString());
        }

        /// <summary>
        /// Remove trace data from document based on Nodes in HomeWorkspace
        /// </summary>
        /// <param name="hws"></param>
        private static void RemoveTraceDataFromDocument(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            if (hws is null)
                return;

            var nodeguids = GetNodeGuids(hws);
            if (!nodeguids.Any())
                return;

            RemoveTraceDataFromDocumentByBindingNodeIds(nodeguids);
        }

        private static void RemoveTraceDataFromDocument(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            RemoveTraceDataFromDocumentByObjectId(document, ObjectId.Null);
        }

        /// <summary>
        /// Remove trace data from document based on ObjectId - erase if ObjectId param is null
        /// </summary>
        /// <param name="document"></param>
        /// <param name="objectId"></param>
        private static void RemoveTraceDataFromDocumentByObjectId(Autodesk.AutoCAD.ApplicationServices.Document document, ObjectId objectId)
        {
            if (document == null)
                return;

            using (var ctx = new DocumentContext(document))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForWrite) as DBDictionary;
                if (root == null)
                    return;

                if (!root.Contains(DynamoTraceData))
                    return;

                var traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForWrite) as DBDictionary;

                // ObjectId.Null is the signal to erase the whole trace-data dictionary rather than
                // a single entry.
                if (objectId.IsNull)
                {
                    traceDataDict.Erase();
                    return;
                }

                if (!objectId.IsValid || objectId.IsErased)
                    return;

                // Only the first node entry whose data refers to the object is removed; the search
                // stops there.
                var keyThatContainsTargetObjectId = string.Empty;
                foreach (var entry in traceDataDict)
                {
                    var xrecord = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as Xrecord;
                    if (xrecord == null)
                        continue;

                    var rawData = GetTraceDataFromXRecord(xrecord.Data);

                    if (!rawData.Any())
                        continue;

                    foreach (var rawDataForNode in rawData)
                    {
                        var objs = GetObjectIdsFromTraceData(document, rawDataForNode);

                        if (!objs.Contains(objectId))
                            continue;

                        keyThatContainsTargetObjectId = entry.Key;

                        break;
                    }

                    if (!string.IsNullOrEmpty(keyThatContainsTargetObjectId))
                        break;
                }

                if (!string.IsNullOrEmpty(keyThatContainsTargetObjectId))
                    traceDataDict.Remove(keyThatContainsTargetObjectId);
            }
        }

        /// <summary>
        /// Get ObjectIds and corresponding BindingNodeId mapppings
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private static IDictionary<ObjectId, Guid> GetObjectIdAndBindingNodeIdMappings(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            if (document == null)
                return null;

            var tracedatas = ReadTraceDataFromDocument(document);
            if (tracedatas is null || !tracedatas.Any())
                return null;

            var result = new Dictionary<ObjectId, Guid>();

            foreach (var tracedata in tracedatas)
            {
                foreach (var rawdata in tracedata.Value)
                {
                    var objs = GetObjectIdsFromTraceData(document, rawdata);

                    foreach (var obj in objs)
                    {
                        // Add throws if one ObjectId is referenced by more than one node's trace
                        // data.
                        result.Add(obj, tracedata.Key);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get Node Guids in hws
        /// </summary>
        /// <param name="hws"></param>
        /// <returns></returns>
        private static IEnumerable<Guid> GetNodeGuids(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            // Only zero-touch nodes take part; trace data for other node kinds is neither read,
            // written nor cleared.
            return hws.Nodes
                .Where(n => ElementBinder.IsZeroTouchNode(n))
                .Select(n => n.GUID);
        }

        /// <summary>
        /// Get RuntimeCore from hws
        /// </summary>
        /// <param name="hws"></param>
        /// <returns></returns>
        private static ProtoCore.RuntimeCore GetRuntimCore(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            // An empty workspace yields no core, so callers return early.
            if (!hws.Nodes.Any())
                return null;

            if (hws.EngineController == null || hws.EngineController.LiveRunnerCore == null)
                return null;

            return hws.EngineController.LiveRunnerRuntimeCore;
        }

        /// <summary>
        /// Get trace data from runtime
        /// </summary>
        /// <param name="hws"></param>
        /// <returns></returns>
        private static IDictionary<Guid, List<RawTraceData>> GetTraceDataFromRuntime(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            var core = GetRuntimCore(hws);
            if (core is null)
                return null;

            var nodeguids = GetNodeGuids(hws);
            if (!nodeguids.Any())
                return null;

            return core.RuntimeData.GetTraceDataForNodes(nodeguids, core.DSExecutable);
        }

        /// <summary>
        /// Get a list of ObjectIds from trace data for a single run
        /// </summary>
        /// <param name="document"></param>
        /// <param name="rawTraceData"></param>
        /// <returns></returns>
        private static IList<ObjectId> GetObjectIdsFromTraceData(Autodesk.AutoCAD.ApplicationServices.Document document, RawTraceData rawTraceData)
        {
            var ids = new List<ObjectId>();

            var entIds = ProtoCore.CallSite.GetAllSerializablesFromSingleRunTraceData(rawTraceData);

            foreach (var entId in entIds)
            {
                // IDs that no longer resolve to a live object (invalid or erased) are skipped, so
                // the list can be shorter than the trace data.
                var id = DocumentContext.GetObjectId(document.Database, entId);

                if (!id.IsValid)
                    continue;

                if (id.IsErased)
                    continue;

                ids.Add(id);
            }

            return ids;
        }

        /// <summary>
        /// Write data to NOD with <DynamoTraceData>:
        ///     [script-guid-0] -> Xrecord -> data-0, data-1, .., data-n
        ///                                   [string]DYNAMO_SCRIPT_GUID_$script-guid$
        ///                                   [string]DYNAMO_SCRIPT_NAME_$script-name$
        ///                                   [string]DYNAMO_SCRIPT_LAST_RUN_TIME_$script-last-run-time$
        ///     [script-guid-1] -> Xrecord -> data-0, data-1, .., data-n
        ///                                   [string]DYNAMO_SCRIPT_GUID_$script-guid$
        ///                                   [string]DYNAMO_SCRIPT_NAME_$script-name$
        ///                                   [string]DYNAMO_SCRIPT_LAST_RUN_TIME_$script-last-run-time$
        /// </summary>
        /// <param name="traceData"></param>
        /// <param name="strScriptName"></param>
        /// <param name="strScriptGuid"></param>
        private static void WriteTraceDataToNOD(IDictionary<Guid, List<RawTraceData>> traceData, string strScriptName, string strScriptGuid)
        {
            using (var ctx = new DocumentContext(DocumentContext.StartupDocument))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (root == null)
                    return;

                DBDictionary traceDataDict;
                if (root.Contains(DynamoTraceData))
                {
                    traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForWrite) as DBDictionary;
                }
                else
                {
                    // If not exists, write to root
                    traceDataDict = new DBDictionary();

                    // The NOD was opened for read, so it has to be upgraded before a new child
                    // dictionary can be added, then downgraded again.
                    root.UpgradeOpen();
                    root.SetAt(DynamoTraceData, traceDataDict);
                    ctx.Transaction.AddNewlyCreatedDBObject(traceDataDict, true);
                    root.DowngradeOpen();
                }

                if (traceDataDict == null)
                    return;

                foreach (var item in traceData)
                {
                    // To facilitate future scenarios so that trace data can be deleted individually without having to delete from the same script
                    var entryKey = item.Key.ToString();

                    Xrecord xrecord;
                    if (traceDataDict.Contains(entryKey))
                    {
                        xrecord = ctx.Transaction.GetObject(traceDataDict.GetAt(entryKey), OpenMode.ForWrite) as Xrecord;
                    }
                    else
                    {
                        xrecord = new Xrecord();

                        traceDataDict.SetAt(entryKey, xrecord);
                        ctx.Transaction.AddNewlyCreatedDBObject(xrecord, true);
                    }

                    using (ResultBuffer resbufTraceData = new ResultBuffer())
                    {
                        foreach (var x in item.Value)
                        {
                            var listXrecordData = SplitTraceDataForXRecord(x);
                            foreach (var xrecordData in listXrecordData)
                            {
                                // All chunks for every trace item of this node go into one buffer;
                                // the script attributes come after them. The whole buffer then
                                // replaces the Xrecord's previous data, so a rerun overwrites
                                // rather than appends.
                                resbufTraceData.Add(new TypedValue(Convert.ToInt32(DxfCode.Text), xrecordData));
                            }
                        }

                        // Appending script-guid information
                        var scriptGuidInfo = DynamoScriptGuid + strScriptGuid;
                        resbufTraceData.Add(new TypedValue(Convert.ToInt32(DxfCode.Text), scriptGuidInfo));

                        // Appending script-name information
                        var scriptNameInfo = DynamoScriptName + strScriptName;
                        resbufTraceData.Add(new TypedValue(Convert.ToInt32(DxfCode.Text), scriptNameInfo));

                        // Appending script last run time
                        var scriptLastRunInfo = DynamoScriptLastRunTime + DateTime.Now.ToFileTimeUtc().ToString();
                        resbufTraceData.Add(new TypedValue(Convert.ToInt32(DxfCode.Text), scriptLastRunInfo));

                        xrecord.Data = resbufTraceData;
                    }
                }
            }
        }

        /// <summary>
        /// Remove trace data associated with Dynamo nodes in document
        /// </summary>
        /// <param name="guids"></param>
        /// <returns></returns>
        private static void RemoveTraceDataFromDocumentByBindingNodeIds(IEnumerable<Guid> guids)
        {
            using (var ctx = new DocumentContext(DocumentContext.StartupDocument))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (root == null)
                    return;

                if (!root.Contains(DynamoTraceData))
                    return;

                var traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForWrite) as DBDictionary;

                foreach (var guid in guids)
                {
                    var item = guid.ToString();

                    if (!traceDataDict.Contains(item))
                        continue;

                    traceDataDict.Remove(item);
                }

                // If there are no more custom trace data, erase the dictionary as well
                if (traceDataDict.Count == 0)
                {
                    root.UpgradeOpen();
                    root.Remove(traceDataDict.ObjectId);
                }
            }
        }

        /// <summary>
        /// Split trace data to list for Xrecord above
        /// </summary>
        private static IEnumerable<string> SplitTraceDataForXRecord(RawTraceData traceData)
        {
            var list = new List<string>();

            // The payload chunks are framed by a start marker and an end marker that both carry
            // the trace ID; GetTraceDataFromXRecord relies on this framing to rebuild each
            // RawTraceData.
            var strStart = DynamoTraceDataItemStart + traceData.ID;

            list.Add(strStart);

            var dataString = traceData.Data;

            var remainder = 0;
            // Each trace payload is cut into 218-character Text entries; for example a
            // 500-character string gives quotient 2 and remainder 64, i.e. chunks at 0, 218 and
            // 436 of lengths 218, 218 and 64.
            var quotient = dataString.Length / 218;

            var startIndex = 0;
            for (int i = 0; i < quotient; i++)
            {
                startIndex = i * 218;
                list.Add(dataString.Substring(startIndex, 218));
            }

            remainder = dataString.Length % 218;
            if (remainder > 0)
            {
                // startIndex still holds the start of the last full chunk, so adding 218 moves
                // past it; with no full chunks (quotient 0) the remainder starts at 0. For 500
                // characters: 218 + 218 = 436.
                startIndex += quotient == 0 ? 0 : 218;
                list.Add(dataString.Substring(startIndex, remainder));
            }

            var strEnd = DynamoTraceDataItemEnd + traceData.ID;

            list.Add(strEnd);

            return list;
        }

        private static List<RawTraceData> GetTraceDataFromXRecord(ResultBuffer resbufTraceData)
        {
            string traceDataId = string.Empty;
            var traceDataList = new List<RawTraceData>();
            var dataStrings = new StringBuilder();
            foreach (var data in resbufTraceData)
            {
                var strValue = data.Value.ToString();

                // Entries between a start and an end marker are concatenated in order, so the
                // chunk order written by SplitTraceDataForXRecord must be kept. The script GUID,
                // name and last-run entries match neither marker and are appended to the buffer,
                // but they follow the last end marker, so they are cleared away or never emitted.
                if (strValue.StartsWith(DynamoTraceDataItemStart, StringComparison.Ordinal))
                {
                    traceDataId = strValue.Substring(DynamoTraceDataItemStart.Length);
                }
                else if (strValue.StartsWith(DynamoTraceDataItemEnd, StringComparison.Ordinal))
                {
                    var s = dataStrings.ToString();

                    // An item with an empty ID or empty payload is dropped rather than returned.
                    if (!string.IsNullOrEmpty(traceDataId) && !string.IsNullOrEmpty(s))
                        traceDataList.Add(new RawTraceData(traceDataId, s));

                    // Reset after each end marker so the next item does not inherit this item's ID
                    // or text.
                    traceDataId = string.Empty;
                    dataStrings.Clear();
                }
                else
                {
                    dataStrings.Append(strValue);
                }
            }

            return traceDataList;
        }

        public struct ScriptAttribute : IEquatable<ScriptAttribute>
        {
            public Guid ScriptGuid;
            public string ScriptName;
            public DateTime? LastRunTime;

            public bool Equals(ScriptAttribute other)
            {
                // LastRunTime does not take part in equality, so two runs of the same script
                // compare equal.
                return ScriptGuid == other.ScriptGuid &&
                    ScriptName == other.ScriptName;
            }
        }

        private struct TraceDataItem : IEquatable<TraceDataItem>
        {
            public Guid TraceDataId;
            public ScriptAttribute ScriptInfo;

            public bool Equals(TraceDataItem other)
            {
                return TraceDataId == other.TraceDataId
                    && ScriptInfo.Equals(other.ScriptInfo);
            }
        }

        /// <summary>
        /// This represents TraceData for a given Dynamo script
        /// </summary>
        public struct ScriptTraceData : IEquatable<ScriptTraceData>
        {
            /// <summary>
            /// Info regarding the script
            /// </summary>
            public ScriptAttribute ScriptInfo;

            /// <summary>
            /// TraceData Id within script
            /// </summary>
            public IList<Guid> TraceDataIds;

            public bool Equals(ScriptTraceData other)
            {
                // TraceDataIds is compared by reference, not by content, so two separately built
                // lists with the same IDs are not equal.
                return ScriptInfo.Equals(other.ScriptInfo)
                    && TraceDataIds == other.TraceDataIds;
            }
        }

        const string DynamoTraceData = "DYNAMO_TRACE_DATA";
        const string DynamoScriptGuid = "DYNAMO_SCRIPT_GUID_";
        const string DynamoScriptName = "DYNAMO_SCRIPT_NAME_";
        const string DynamoScriptLastRunTime = "DYNAMO_SCRIPT_LAST_RUN_TIME_";
        const string DynamoTraceDataItemStart = "DYNAMO_TRACE_DATA_ITEM_START_";
        const string DynamoTraceDataItemEnd = "DYNAMO_TRACE_DATA_ITEM_END_";

        /// <summary>
        /// Access to trace data stored in a drawing
        /// </summary>
        public static class TraceDataInDwg
        {
            /// <summary>
            /// Delete trace data that are related to the BindingNodeId in document
            /// </summary>
            /// <param name="document"></param>
            /// <param name="bindingNodeId"></param>
            public static void DeleteByBindingNodeId(Autodesk.AutoCAD.ApplicationServices.Document document, Guid bindingNodeId)
            {
                RemoveTraceDataFromDocumentByBindingNodeId(document, bindingNodeId);
            }

            /// <summary>
            /// Delete trace data that are related to the IEnumerable<BindingNodeId> in document
            /// </summary>
            /// <param name="document"></param>
            /// <param name="bindingNodeIds"></param>
            public static void DeleteByBindingNodeIds(Autodesk.AutoCAD.ApplicationServices.Document document, IEnumerable<Guid> bindingNodeIds)
            {
                // Each ID opens its own DocumentContext.
                foreach (var bindingNodeId in bindingNodeIds)
                {
                    RemoveTraceDataFromDocumentByBindingNodeId(document, bindingNodeId);
                }
            }

            /// <summary>
            /// Get ObjectIds given a BindingNodeId
            /// </summary>
            /// <param name="document"></param>
            /// <param name="bindingNodeId"></param>
            /// <returns></returns>
            public static IList<ObjectId> GetObjectIdsByBindingNodeId(Autodesk.AutoCAD.ApplicationServices.Document document, Guid bindingNodeId)
            {
                var result = new List<ObjectId>();

                var tracedata = ReadTraceDataFromDocument(document);
                // An empty list is returned when there is no trace data or none for this node.
                if (tracedata == null || !tracedata.Any() || !tracedata.ContainsKey(bindingNodeId))
                    return result;

                foreach (var data in tracedata[bindingNodeId])
                {
                    result.AddRange(GetObjectIdsFromTraceData(document, data));
                }

                return result;
            }

            /// <summary>
            /// Get all ScriptTraceData in document
            /// </summary>
            /// <param name="document"></param>
            /// <returns></returns>
            public static IList<ScriptTraceData> GetScriptTraceData(Autodesk.AutoCAD.ApplicationServices.Document document)
            {
                var scriptinfos = ReadScriptTraceDataFromDocument(document);
                if (scriptinfos != null && scriptinfos.Any())
                    return scriptinfos;

                return new List<ScriptTraceData>();
            }

            /// <summary>
            /// Get ScriptTraceData given an ObjectId
            /// </summary>
            /// <param name="document"></param>
            /// <param name="objectId"></param>
            /// <returns></returns>
            public static ScriptTraceData GetScriptTraceDataByObjectId(Autodesk.AutoCAD.ApplicationServices.Document document, ObjectId objectId)
            {
                // When nothing matches, a default ScriptTraceData is returned whose TraceDataIds
                // is null.
                var result = new ScriptTraceData();

                var objectidtobindingnodeid = GetObjectIdAndBindingNodeIdMappings(document);
                if (objectidtobindingnodeid is null || !objectidtobindingnodeid.Any() || !objectidtobindingnodeid.ContainsKey(objectId))
                    return result;

                var bindingNodeId = objectidtobindingnodeid[objectId];

                var scriptinfos = ReadScriptTraceDataFromDocument(document);
                if (scriptinfos is null || !scriptinfos.Any())
                    return result;

                foreach (var scriptinfo in scriptinfos)
                {
                    if (scriptinfo.TraceDataIds.Contains(bindingNodeId))
                        return scriptinfo;
                }

                return result;
            }
        }

        private static ScriptAttribute GetScriptAttributesFromXRecord(ResultBuffer resbufTraceData)
        {
            var result = new ScriptAttribute();

            var guid = string.Empty;
            var name = string.Empty;
            var lastruntime = string.Empty;

            foreach (var data in resbufTraceData)
            {
                var strValue = data.Value.ToString();

                if (strValue.StartsWith(DynamoScriptGuid, StringComparison.Ordinal))
                {
                    guid = strValue.Substring(DynamoScriptGuid.Length);
                }
                if (strValue.StartsWith(DynamoScriptName, StringComparison.Ordinal))
                {
                    name = strValue.Substring(DynamoScriptName.Length);
                }
                if (strValue.StartsWith(DynamoScriptLastRunTime, StringComparison.Ordinal))
                {
                    lastruntime = strValue.Substring(DynamoScriptLastRunTime.Length);
                }
            }

            // Attributes are filled only when all three values are present; otherwise the default
            // ScriptAttribute (empty GUID, null name) is returned, and such entries end up grouped
            // together under Guid.Empty.
            if (!string.IsNullOrEmpty(guid) && 
                !string.IsNullOrEmpty(name) && 
                !string.IsNullOrEmpty(lastruntime))
            {
                result.ScriptGuid = new Guid(guid);
                result.ScriptName = name;

                // -1 marks a value that did not parse, which leaves LastRunTime null.
                var lastrun = -1L;
                try
                {
                    lastrun = long.Parse(lastruntime);
                }
                catch { }
                if (lastrun != -1)
                    result.LastRunTime = DateTime.FromFileTimeUtc(lastrun);
                else
                    result.LastRunTime = null;
            }

            return result;
        }

        /// <summary>
        /// Read trace data from document based on Nodes in HomeWorkspace
        /// </summary>
        /// <param name="hws"></param>
        /// <returns></returns>
        private static IDictionary<Guid, List<RawTraceData>> ReadTraceDataFromDocument(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            var result = new Dictionary<Guid, List<RawTraceData>>();

            using (var ctx = new DocumentContext(DocumentContext.StartupDocument))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (root == null)
                    return null;

                if (!root.Contains(DynamoTraceData))
                    return null;

                var traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForRead) as DBDictionary;

                var nodeguids = GetNodeGuids(hws);
                if (!nodeguids.Any())
                    return null;

                foreach (var item in nodeguids)
                {
                    if (!traceDataDict.Contains(item.ToString()))
                        continue;

                    var xrecord = ctx.Transaction.GetObject(traceDataDict.GetAt(item.ToString()), OpenMode.ForRead) as Xrecord;
                    if (xrecord == null)
                        continue;

                    var tracedata = GetTraceDataFromXRecord(xrecord.Data);

                    if (tracedata.Any())
                        result[item] = tracedata;
                }
            }

            return result;
        }

        /// <summary>
        /// Read trace data from document
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private static IDictionary<Guid, List<RawTraceData>> ReadTraceDataFromDocument(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            if (document == null)
                return null;

            var result = new Dictionary<Guid, List<RawTraceData>>();

            using (var ctx = new DocumentContext(document))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (root == null)
                    return null;

                if (!root.Contains(DynamoTraceData))
                    return null;

                var traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForRead) as DBDictionary;

                foreach (var entry in traceDataDict)
                {
                    var xrecord = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as Xrecord;
                    if (xrecord == null)
                        continue;

                    var tracedata = GetTraceDataFromXRecord(xrecord.Data);

                    if (tracedata.Any())
                        result[new Guid(entry.Key)] = tracedata;
                }
            }

            return result;
        }

        /// <summary>
        /// Read all ScriptAttributes grouped by Scriptguid
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private static IList<ScriptTraceData> ReadScriptTraceDataFromDocument(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            if (document == null)
                return null;

            // TraceDataItem returns a BindingNodeId and ScriptAttribute
            var traceDataItem = new List<TraceDataItem>();
            using (var ctx = new DocumentContext(document))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (root == null)
                    return null;

                if (!root.Contains(DynamoTraceData))
                    return null;

                var traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForRead) as DBDictionary;

                foreach (var entry in traceDataDict)
                {
                    var xrecord = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as Xrecord;
                    if (xrecord == null)
                        continue;

                    var scriptinfo = GetScriptAttributesFromXRecord(xrecord.Data);

                    // Just return a list of the trace data item that includes TraceDataId and ScriptInfo
                    traceDataItem.Add(new TraceDataItem()
                    {
                        TraceDataId = new Guid(entry.Key),
                        ScriptInfo = scriptinfo,
                    });
                }
            }

            // Group them by script guid
            var scriptTraceData = new List<ScriptTraceData>();
            // Entries are grouped by script GUID; each group takes the ScriptInfo of its last
            // entry and collects the node GUIDs of all its entries.
            foreach (var g in traceDataItem.GroupBy(tracedataitem => tracedataitem.ScriptInfo.ScriptGuid))
            {
                var tracedata = new ScriptTraceData()
                {
                    TraceDataIds = new List<Guid>()
                };

                foreach( var collection in g )
                {
                    tracedata.ScriptInfo = collection.ScriptInfo;

                    tracedata.TraceDataIds.Add( collection.TraceDataId );
                }

                scriptTraceData.Add(tracedata);
            }

            return scriptTraceData;
        }

        /// <summary>
        /// Remove trace data from document based on Dynamo node in document
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bindingNodeId"></param>
        private static void RemoveTraceDataFromDocumentByBindingNodeId(Autodesk.AutoCAD.ApplicationServices.Document document, Guid bindingNodeId)
        {
            using (var ctx = new DocumentContext(document))
            {
                var root = ctx.Transaction.GetObject(ctx.Database.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (root == null)
                    return;

                if (!root.Contains(DynamoTraceData))
                    return;

                var traceDataDict = ctx.Transaction.GetObject(root.GetAt(DynamoTraceData), OpenMode.ForWrite) as DBDictionary;

                var item = bindingNodeId.ToString();

                if (!traceDataDict.Contains(item))
                    return;

                traceDataDict.Remove(item);

                // If there are no more custom trace data, erase the dictionary as well
                if (traceDataDict.Count == 0)
                {
                    root.UpgradeOpen();
                    root.Remove(traceDataDict.ObjectId);
                }
            }
        }

        private static void ClearRuntimeCallsites(Dynamo.Graph.Workspaces.HomeWorkspaceModel hws)
        {
            if (hws is null)
                return;

            var core = GetRuntimCore(hws);
            if (core is null)
                return;

            var nodeguids = GetNodeGuids(hws);
            if (!nodeguids.Any())
                return;

            foreach (var x in core.RuntimeData.GetCallsitesForNodes(nodeguids, core.DSExecutable))
            {
                foreach (var c in x.Value)
                {
                    c.TraceData.Clear();
                }
            }
        }

        /// <summary>
        /// Field names set the JSON property names of the settings file, so renaming them changes
        /// the file format.
        /// </summary>
        private struct JsonConfig
        {
            public TraceDataConfig TraceData;
            public struct TraceDataConfig
            {
                public bool IsOn;
                public bool SaveToDYN;
                public SaveToDWGConfig SaveToDWG;
            }
        }

        private struct SaveToDWGConfig
        {
            public bool RunFromDynamo;
            public bool RunFromPlayer;
        }
    }
}

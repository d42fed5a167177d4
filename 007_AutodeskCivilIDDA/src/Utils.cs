/*
 * Helpers for the drainage plug-in, shared by the AutoCAD commands and the web UI. Drainage
 * objects come from the pickfirst set or, failing that, from a prompt. Theme, locale and unit
 * values become query parameters of the web UI address. Results and errors are wrapped in the JSON
 * envelope the web page expects, with retCode plus retValue or retErrorString. Small file, folder,
 * help and logging helpers catch their own failures, and the error log gets build and bundle
 * metadata before it is saved. The only state is the active document and working database, read
 * when each method is called.
 */
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Data;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Data.Result;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.Resources;
using Autodesk.Civil.IDDA.Service;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Microsoft.Win32;
using Registry = Microsoft.Win32.Registry;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Assembly = System.Reflection.Assembly;
using System.Text.Json;
using System.Windows;
using System.Windows.Documents;
using System.Xml.Linq;
using Autodesk.AutoCAD;

namespace Autodesk.Civil.IDDA
{
    public static class Utils
    {
        /// <summary>
        /// Tries the current pickfirst selection first and prompts only when that gives nothing
        /// usable. The prompt also accepts Channel, which the pickfirst path does not. It returns
        /// ObjectId.Null when the user cancels, so callers must check IsNull.
        /// </summary>
        public static ObjectId SelectDrainageObject()
        {
            var pickedObj = GetDrainageObjectFromSelection();

            if (pickedObj.IsNull)
            {
                Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument
                    .Editor;
                // Clears the pickfirst set before prompting so the stale selection no longer shows
                // as selected while the user picks.
                ed.SetImpliedSelection(Array.Empty<ObjectId>());
                var peo = new PromptEntityOptions("\n" + Resources.Resources.PROMPT_TO_PICK_DRAINAGE_OBJECT);
                peo.SetRejectMessage("\n" + Resources.Resources.REJECT_OBJECT_NOT_DRAINAGE_OBJECT + "\n");
                // The false argument makes each allowed class also admit its subclasses, so any
                // Part subtype is accepted.
                peo.AddAllowedClass(typeof(Part), false);
                peo.AddAllowedClass(typeof(Catchment), false);
                peo.AddAllowedClass(typeof(StormWaterControl), false);
                peo.AddAllowedClass(typeof(Channel), false);
                var per = ed.GetEntity(peo);
                if (per.Status == PromptStatus.OK)
                {
                    pickedObj = per.ObjectId;
                }
            }

            return pickedObj;
        }

        /// <summary>
        /// SelectImplied reads the pickfirst set. Any status other than OK, for example an empty
        /// set, gives ObjectId.Null.
        /// </summary>
        private static ObjectId GetDrainageObjectFromSelection()
        {
            var currentSelection = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager
                .MdiActiveDocument.Editor;
            var selResult = currentSelection.SelectImplied();

            if (selResult.Status != PromptStatus.OK)
            {
                return ObjectId.Null;
            }

            return GetDrainageObjectFromObjects(selResult.Value.GetObjectIds());
        }

        private static ObjectId GetDrainageObjectFromObjects(ObjectId[] objects)
        {
            // && binds tighter than ||, so this returns Null when the array is empty or when the
            // first object is none of these: derived from Part, exactly Catchment, or derived from
            // StormWaterControl. Only the first object is ever examined.
            if (objects.Length < 1 || !objects[0].ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(Part))) &&
                objects[0].ObjectClass != RXObject.GetClass(typeof(Catchment)) &&
                !objects[0].ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(StormWaterControl))))
            {
                return ObjectId.Null;
            }

            if (objects.Length > 1)
            {
                // A multi-object selection is still accepted, but the user is warned that only the
                // first object counts.
                Logger.LogWarn(Resources.Resources.ONLY_ACCEPT_FIRST_SELECTED_OBJECT ?? "");
            }

            return objects[0];
        }

        #region GetUIParameters

        public static string GetTheme()
        {
            SystemVariable theme = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"];
            // Only a COLORTHEME value of 1 maps to "light". A missing variable or any other value
            // gives "dark".
            if (theme == null || (short)theme.Value != 1)
            {
                return "dark";
            }
            else
            {
                return "light";
            }
        }

        public static string GetLanguage()
        {
            return CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>
        /// Meters gives "metric". Any other drawing unit is treated as feet: international foot
        /// gives "imperial", otherwise "imperial-us".
        /// </summary>
        public static string GetUnitSystem()
        {
            string unitSystem;
            if (UnitConversion.GetDrawingUnit() == DrawingUnitType.Meters)
            {
                unitSystem = "metric";
            } else
            {
                if (UnitConversion.IsInternationalFoot())
                {
                    unitSystem = "imperial";
                } else
                {
                    unitSystem = "imperial-us";
                }
            }
            return unitSystem;
        }
        #endregion

        #region Utils.GetWebUIUri Analysis Manager Webview URL

        public enum ApplicationType {
            DrainageAnalysis,
            RainfallManager,
            CurveManager
        }

        /// <summary>
        /// Each folder name ends in a slash because GetWebUIUri appends it to the root folder by
        /// plain concatenation.
        /// </summary>
        private static string GetApplicationFolder(ApplicationType applicationType)
        {
            switch (applicationType)
            {
                case ApplicationType.DrainageAnalysis:
                    return "drainage-analysis/";
                case ApplicationType.RainfallManager:
                    return "rainfall-manager/";
                case ApplicationType.CurveManager:
                    return "curve-manager/";
                default:
                    throw new NotSupportedException("Not supported application");
            }
        }

        /// <summary>
        /// With IDDA_WEBUI_LOCALHOST_PORT set, the page is served from localhost on that port and
        /// the application type is ignored. Otherwise it is a file URI to the bundled index.html.
        /// For example, DrainageAnalysis with no variables set gives &lt;assembly
        /// dir&gt;/web-ui/drainage-analysis/index.html?theme=dark&amp;locale=en-US when the theme
        /// is dark and the culture is en-US.
        /// </summary>
        public static Uri GetWebUIUri(ApplicationType applicationType, string rainfallId = null, string curveId = null)
        {
            var port = Environment.GetEnvironmentVariable("IDDA_WEBUI_LOCALHOST_PORT");
            var queryParams = new List<string>
            {
                "theme=" + Utils.GetTheme(),
                "locale=" + Uri.EscapeDataString(Utils.GetLanguage())
            };
            if (!string.IsNullOrEmpty(rainfallId))
            {
                // Only the locale is passed through EscapeDataString; rainfallId and curveId are
                // appended exactly as given.
                queryParams.Add("rainfallId=" + rainfallId);
            }
            if (!string.IsNullOrEmpty(curveId))
            {
                queryParams.Add("curveId=" + curveId);
            }
            string queryString = string.Join("&", queryParams);

            if (string.IsNullOrEmpty(port))
            {
                // The value replaces the default "web-ui/" and is joined to the application folder
                // by concatenation, so it needs a trailing separator.
                var webUiRootFolder = Environment.GetEnvironmentVariable("IDDA_WEBUI_PROD_FOLDER");
                if (string.IsNullOrEmpty(webUiRootFolder))
                {
                    webUiRootFolder = "web-ui/";
                }
                var applicationFolder = GetApplicationFolder(applicationType);
                var htmlFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!, webUiRootFolder + applicationFolder, "index.html");
                return new UriBuilder("file:///" + Uri.UnescapeDataString(htmlFile))
                {
                    Query = queryString,
                }.Uri;
            }

            return new UriBuilder("http://localhost:" + port)
            {
                Query = queryString,
            }.Uri;
        }
        #endregion

        /// <summary>
        /// Writes content to %TEMP%/IDDA/&lt;analysisId&gt;/&lt;fileName&gt;, overwriting any file
        /// already there. It does nothing when logging is off or any argument is null or empty.
        /// Every exception is swallowed, so a failed write never reaches the caller.
        /// </summary>
        public static void LogAnalysisDataIntoFile(string content, string analysisId, string fileName)
        {
            try
            {
                if (!Logger.IsLogEnabled())
                {
                    return;
                }
                if (string.IsNullOrEmpty(content) || string.IsNullOrEmpty(analysisId) || string.IsNullOrEmpty(fileName))
                {
                    return;
                }

                string saveRootFolder = Path.Combine(Path.GetTempPath(), "IDDA");

                if (!Directory.Exists(saveRootFolder))
                {
                    Directory.CreateDirectory(saveRootFolder);
                }

                string saveFolder = Path.Combine(saveRootFolder, analysisId);
                if (!Directory.Exists(saveFolder))
                {
                    Directory.CreateDirectory(saveFolder);
                }

                string saveTo = Path.Combine(saveFolder, fileName);
                File.WriteAllText(saveTo, content);
                Logger.LogInfo(Resources.Resources.LOG_ANALYSIS_DATA + saveTo);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Logs counts for the first drainage system only. With no systems, a newly constructed
        /// payload is used, so the count lines run without a null check.
        /// </summary>
        public static void LogDrainageSystemInfo(Data.APSDrainageSystem.APSDrainageSystemReader reader)
        {
            if (!Logger.IsLogEnabled())
            {
                return;
            }
            Logger.LogInfo(Resources.Resources.DRAINAGE_OBJECTS_ANALYSIS);
            var drainageSystem = reader.DrainageSystems.Any() ? reader.DrainageSystems.First() : new API.Data.AnalysisModel.Autodesk_aec_water_payload_idda_drainageSystem_1_0_0();
            Logger.LogInfo(Resources.Resources.PIPE_COUNT + drainageSystem.Connections.Count);
            Logger.LogInfo(Resources.Resources.STRUCTURE_COUNT + drainageSystem.Structures.Count);
            Logger.LogInfo(Resources.Resources.CATCHMENT_COUNT + drainageSystem.Inflows.Count);
            Logger.LogInfo(Resources.Resources.POND_COUNT + drainageSystem.StormWaterControls.Count);
        }

        /// <summary>
        /// Show a simple message dialog.
        /// </summary>
        /// <param name="msg">The message.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="image">The button image.</param>
        public static void ShowMessageBox(string msg, string caption, MessageBoxImage image)
        {
            MessageBox.Show(msg, caption, MessageBoxButton.OK, image);
        }

        /// <summary>
        /// Return response string for IPC communication with WebUI
        /// </summary>
        /// <param name="code">Return code</param>
        /// <param name="retValue">Return value</param>
        /// <returns>Response string</returns>
        public static string ReturnIPCResponse(API.Data.DataApi.IPCCode code, object retValue = null)
        {
            // Produces the success envelope {"retCode": code, "retValue": value}. retValue may be
            // null and is then serialized as JSON null.
            var response = new Dictionary<string, object>
            {
                {"retCode", code},
                {"retValue", retValue}
            };
            return JsonConvert.SerializeObject(response);
        }

        /// <summary>
        /// Return response string for IPC communication with WebUI
        /// </summary>
        /// <param name="code">Error code</param>
        /// <param name="retErrorString">Error description</param>
        /// <returns>The response string</returns>
        public static string ReturnIPCError(API.Data.DataApi.IPCCode code, string retErrorString = null)
        {
            // The error envelope carries retErrorString instead of retValue, and a null message
            // becomes "" so the key always holds a string.
            var response = new Dictionary<string, object>
            {
                {"retCode", code},
                {"retErrorString", retErrorString ?? ""}
            };
            return JsonConvert.SerializeObject(response);
        }

        /// <summary>
        /// Build a string for an API response to respond WebUI
        /// </summary>
        /// <returns>The corresponding IPC response string</returns>
        public static string ApiResponseToIPC(API.Data.DataApi.ApiResponse apiResponse) => apiResponse.Message == null ? ReturnIPCResponse(apiResponse.Code, apiResponse.Data) : ReturnIPCError(apiResponse.Code, apiResponse.Message);

        /// <summary>
        /// Main only builds the ribbon when this returns true, so the plug-in stays inactive unless
        /// this service is registered.
        /// </summary>
        public static bool CheckRequiredModules()
        {
            return (SystemObjects.ServiceDictionary.Contains("AeccStormWaterControl130"));
        }

        /// <summary>
        /// Adds the lowest free counter before the extension. If report.json and report(1).json
        /// exist, it returns report(2).json. The path is returned unchanged when it does not exist
        /// yet.
        /// </summary>
        public static string GetUniqueFilePath(string filePath)
        {
            if (File.Exists(filePath))
            {
                string directory = Path.GetDirectoryName(filePath) ?? "";
                string fileNameWithoutExt = Path.GetFileNameWithoutExtension(filePath);
                string extension = Path.GetExtension(filePath);

                int counter = 1;
                while (File.Exists(Path.Combine(directory, $"{fileNameWithoutExt}({counter}){extension}")))
                {
                    counter++;
                }
                return Path.Combine(directory, $"{fileNameWithoutExt}({counter}){extension}");
            }

            return filePath;
        }

        /// <summary>
        /// Unlike GetUniqueFilePath, this puts a space before the counter: "Out" becomes "Out (1)",
        /// then "Out (2)", and so on.
        /// </summary>
        public static string GetUniqueDirectoryPath(string basePath)
        {
            if (!Directory.Exists(basePath))
            {
                return basePath;
            }

            int counter = 1;
            string newDirectoryPath;

            do
            {
                newDirectoryPath = $"{basePath} ({counter++})";
            }
            while (Directory.Exists(newDirectoryPath));
            return newDirectoryPath;
        }

        /// <summary>
        /// The extension is added, never swapped, and the comparison is case-sensitive. With
        /// "json", "a.txt" becomes "a.txt.json", "a.JSON" becomes "a.JSON.json", and "a.json" stays
        /// as it is.
        /// </summary>
        public static string GetFileWithExtension(string filePath, string extension)
        {
            if (!extension.StartsWith('.'))
            {
                extension = "." + extension;
            }
            if (Path.GetExtension(filePath) != extension)
            {
                return filePath + extension;
            }
            else
            {
                return filePath;
            }
        }

        /// <summary>
        /// Opens each object read-only just to toggle its on-screen highlight. Ids that fail
        /// Data.Utils.Utils.IsValid or belong to another database are skipped, so a reader built
        /// from a different drawing changes nothing here.
        /// </summary>
        public static void HighlightDrainageSystem(APSDrainageSystemReader reader, bool highlight)
        {
            var database = HostApplicationServices.WorkingDatabase;
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                foreach (var objId in reader.ObjectIds)
                {
                    if (Data.Utils.Utils.IsValid(objId) && database == objId.Database)
                    {
                        var entity = trans.GetObject(objId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Entity;
                        if (highlight)
                        {
                            entity?.Highlight();
                        }
                        else
                        {
                            entity?.Unhighlight();
                        }
                    }  
                }   
            }
        }

        /// <summary>
        /// Reads HelpBaseURL from the product's machine registry key. It returns null when the key
        /// or the value is missing.
        /// </summary>
        public static string? GetHelpBaseUrl()
        {
            RegistryKey? machRoot = Registry.LocalMachine.OpenSubKey(
                HostApplicationServices.Current.MachineRegistryProductRootKey);
            String? helpBaseURI = machRoot?.GetValue("HelpBaseURL")?.ToString();
            return (helpBaseURI == null) ? null : helpBaseURI;
        }

        /// <summary>
        /// The base URL is joined by plain concatenation, so it must end with a slash. With
        /// language en-US the result is
        /// &lt;base&gt;CIV3D/&lt;release&gt;/en-US/?contextId=&lt;id&gt;&amp;pl=en-US.
        /// </summary>
        public static void OpenHelp(string language, string contextId)
        {
            var hostApplicationServices = HostApplicationServices.Current;
            var helpUri = Utils.GetHelpBaseUrl() ?? "https://help.example/view/";
            var version = hostApplicationServices.releaseMarketVersion;
            var url = $"{helpUri}CIV3D/{version}/{language}/?contextId={contextId}&pl={language}";

            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(url);
        }

        /// <summary>
        /// Opens the folder in Explorer only when it exists. A missing path is ignored without any
        /// message.
        /// </summary>
        public static void OpenFolder(string path)
        {
            if(Directory.Exists(path))
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = "explorer.exe",
                    ArgumentList = { path },
                    UseShellExecute = true
                });           
            }
        }

        public static void OpenLink(string link)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(link);
        }

        /// <summary>
        /// Returns true when the analysis criteria, drainage network or schema group has an error
        /// whose type exactly matches one of the three strings below. Null groups, lists and
        /// entries count as no error.
        /// </summary>
        public static bool HasDevError(ValidationDetails validationStatus)
        {
            var DEV_ERRORS = new[] {
                "JSON failed schema",
                "Zero Value Missing",
                "Non-Zero Beginning"
            };
            
            bool hasError(ErrorsWarnings errors) {
                if (errors == null) {
                    return false;
                }
                return errors.errors?.Any(error => error != null && DEV_ERRORS.Contains(error.error?.type)) == true;
            }
            
            if (validationStatus == null) return false;

            return hasError(validationStatus.analysisCriteria)
            || hasError(validationStatus.drainageNetworks)
            || hasError(validationStatus.schema);
        }
        
        /// <summary>
        /// An unsaved drawing has no folder of its own, so the user's Documents folder is used
        /// instead.
        /// </summary>
        public static string GetDrawingPath()
        {
            if (!Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.CurrentDocument.IsNamedDrawing)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            else
            {
                return Path.GetDirectoryName(Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.CurrentDocument.Name);
            }
        }

        /// <summary>
        /// Each branch shows an error box and returns the same envelope, ParsingError with an empty
        /// retValue list. Only the message differs, and for ParsingException it is the exception's
        /// own text. Type patterns are tested top to bottom, so an exception matching more than one
        /// takes the first.
        /// </summary>
        public static string ParseException(System.Exception ex)
        {
            var readErrors = new List<object>();
            switch (ex)
            {
                case ParsingException:
                    ShowMessageBox(ex.Message, Resources.Resources.ERROR, MessageBoxImage.Error);
                    return JsonConvert.SerializeObject(new Dictionary<string, object>
                    {
                        { "retCode", API.Data.DataApi.IPCCode.ParsingError },
                        {"retValue", readErrors}
                    });
                case IOException:
                    ShowMessageBox(Resources.Resources.FAILED_TO_PARSE_OPEN, Resources.Resources.ERROR, MessageBoxImage.Error);
                    return JsonConvert.SerializeObject(new Dictionary<string, object>
                    {
                        { "retCode", API.Data.DataApi.IPCCode.ParsingError },
                        {"retValue", readErrors}
                    });
                case OleDbNotAvailableException:
                    ShowMessageBox(Resources.Resources.OLEDB_NOT_AVAILABLE, Resources.Resources.ERROR, MessageBoxImage.Error);
                    return JsonConvert.SerializeObject(new Dictionary<string, object>
                    {
                        { "retCode", API.Data.DataApi.IPCCode.ParsingError },
                        {"retValue", readErrors}
                    });
                default:
                    ShowMessageBox(Resources.Resources.FAILED_TO_PARSE, Resources.Resources.ERROR, MessageBoxImage.Error);
                    return JsonConvert.SerializeObject(new Dictionary<string, object>
                    {
                        { "retCode", API.Data.DataApi.IPCCode.ParsingError },
                        {"retValue", readErrors}
                    });
            }
        }
    
        /// <summary>
        /// A channel is listed when its multi-slope list is present but empty and it also has an
        /// entry in the name map. The reported name is the first item of that entry.
        /// </summary>
        public static List<InvalidChannel> GetInvalidChannels()
        {
            return MultiSlopeDictionary.ChannelGuidToMultiSlope
                .Where(kvp => kvp.Value != null && kvp.Value.Count == 0 
                    && MultiSlopeDictionary.ChannelGuidToNameAndMultiSlopeGuid.TryGetValue(kvp.Key, out _))
                .Select(kvp => new InvalidChannel { id = kvp.Key, name = MultiSlopeDictionary.ChannelGuidToNameAndMultiSlopeGuid[kvp.Key].Item1 })
                .ToList();
        }

        /// <summary>
        /// Prefers the informational version, then the assembly version, and finally an empty
        /// string.
        /// </summary>
        private static string GetCurrentBuildVersion()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var infoVersion = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false)
                .OfType<AssemblyInformationalVersionAttribute>()
                .FirstOrDefault()?.InformationalVersion;
            return infoVersion ?? assembly.GetName().Version?.ToString() ?? string.Empty;
        }

        private static string? GetBundleRootPath()
        {
            // An empty Location means there is no file path to walk up from, so no bundle root can
            // be found.
            var assemblyPath = Assembly.GetExecutingAssembly().Location;
            if (string.IsNullOrWhiteSpace(assemblyPath))
            {
                return null;
            }

            // <bundle>/Contents/Windows/... -> <bundle>
            var windowsDir = Path.GetDirectoryName(assemblyPath);
            var contentsDir = windowsDir == null ? null : Directory.GetParent(windowsDir)?.FullName;
            if (contentsDir == null)
            {
                return null;
            }

            return Directory.GetParent(contentsDir)?.FullName;
        }

        /// <summary>
        /// Fills in as much as it can and stops at the first missing piece. Any exception is
        /// swallowed, and whatever was gathered so far is returned.
        /// </summary>
        private static JObject GetBundleMetadata()
        {
            var metadata = new JObject();

            try
            {
                var bundlePath = GetBundleRootPath();
                if (string.IsNullOrWhiteSpace(bundlePath))
                {
                    return metadata;
                }

                metadata["bundlePath"] = bundlePath;
                metadata["bundleFolderName"] = Path.GetFileName(bundlePath);

                var packageContentsPath = Path.Combine(bundlePath, "PackageContents.xml");
                if (!File.Exists(packageContentsPath))
                {
                    return metadata;
                }

                var xml = XDocument.Load(packageContentsPath);
                var package = xml.Root;
                if (package == null)
                {
                    return metadata;
                }

                // The package attributes are read from the root element of PackageContents.xml.
                metadata["packageVersion"] = package.Attribute("AppVersion")?.Value;
                metadata["packageName"] = package.Attribute("Name")?.Value;
                metadata["packageProductCode"] = package.Attribute("ProductCode")?.Value;
                metadata["packageUpgradeCode"] = package.Attribute("UpgradeCode")?.Value;
            }
            catch
            {
            }

            return metadata;
        }

        /// <summary>
        /// Returns the log unchanged when it is blank, is not a JSON object, or anything fails.
        /// Otherwise it adds buildVersion and the bundle fields, replacing keys with the same
        /// names, and writes the result as compact JSON.
        /// </summary>
        private static string AddBuildVersionToErrorLog(string log)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(log))
                {
                    return log;
                }

                if (JToken.Parse(log) is not JObject logObject)
                {
                    return log;
                }

                logObject["buildVersion"] = GetCurrentBuildVersion();

                var bundleMetadata = GetBundleMetadata();
                foreach (var prop in bundleMetadata.Properties())
                {
                    logObject[prop.Name] = prop.Value;
                }

                return logObject.ToString(Newtonsoft.Json.Formatting.None);
            }
            catch
            {
                return log;
            }
        }

        public static bool SaveErrorLog(string log)
        {
            try
            {
                var downloadsPath = Path.Join(Environment.GetFolderPath(
                Environment.SpecialFolder.UserProfile), "Downloads");
                // The time part uses hyphens because colons are not allowed in Windows file names.
                var currentDate = DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss");
                var fileName = Path.Join(downloadsPath, Resources.Resources.GENERIC_ERROR_LOG + "-" + currentDate);
                // The dialog is told not to warn about existing files, but the write below still
                // avoids overwriting by way of GetUniqueFilePath.
                var sfd = new Autodesk.AutoCAD.Windows.SaveFileDialog(
                    Resources.Resources.SAVE_ERROR_LOG,
                    fileName,
                    "json",
                    Resources.Resources.DRAINAGE_ANALYSIS_SAVE_FAILED_RESULT_TITLE,
                    Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags.DoNotWarnIfFileExist);
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    File.WriteAllText(Utils.GetUniqueFilePath(sfd.Filename), AddBuildVersionToErrorLog(log));
                    return true;
                }
                else
                {
                    // A cancelled dialog and any exception both return false, so callers cannot
                    // tell them apart.
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// doc is set even on failure, and is then null.
        /// </summary>
        public static bool TryGetActiveDocument(out Document? doc)
        {
            doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            return doc != null;
        }

        /// <summary>Runs <paramref name="work"/> while holding the active drawing lock (for write/document-modifying callbacks).</summary>
        /// <returns>Empty string on success; otherwise the value passed as <paramref name="onNoDocument"/> when no document is active.</returns>
        public static string WithDocumentLock(Action work, string onNoDocument = "")
        {
            // The lock is released by the using block even when work throws, and the exception
            // still reaches the caller. With the default onNoDocument of "", a missing document
            // and a success return the same value.
            var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                return onNoDocument;
            }

            using (doc.LockDocument())
            {
                work();
            }

            return string.Empty;
        }
    }
}

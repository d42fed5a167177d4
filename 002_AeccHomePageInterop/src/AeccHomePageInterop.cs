/*
 * Exposes static methods tagged with JavaScriptCallback so a web home page can call into the host
 * drawing application by callback name. Each one takes a string argument and returns a JSON string
 * that ConverterUtils.ToJSONResult builds from a ReturnCode and a payload. The callbacks bind
 * events through AeccEventsManager, sign in through WSUtils, open or create drawings through the
 * application's DocumentManager, keep a most-recently-used template list through RegistryUtils,
 * look up the help URL and culture, report waypoints and write test results to a temp folder.
 * Civil3DHomePageOpen uses the private IsFileOpened helper to switch to a drawing that is already
 * open instead of opening it again. Several callbacks turn exceptions into an error result rather
 * than letting them reach the page.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.Internal;
using Autodesk.AutoCAD.ApplicationServices;
using Microsoft.Win32;
using AutoCadInterop = Autodesk.AutoCAD.Interop;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

using AeccHomePageInterop.Models;
using AeccHomePageInterop.Resources;
using AeccHomePageInterop.Utils;
using AeccHomePageInterop.UI;
using Autodesk.AutoCAD.Internal;

namespace AeccHomePageInterop
{
    /// <summary>
    /// Holds no state; all members are static and each call works only from its argument and the
    /// application objects it reads.
    /// </summary>
    public class AeccHomePageInterop
    {
        /// <summary>
        /// Expects no arguments, and the assertion checks this only in debug builds. Subscribes the
        /// home page events through AeccEventsManager and reports Success, or InternalError with
        /// the exception message.
        /// </summary>
        [JavaScriptCallback("bindC3DHomePageEvents")]
        public static string BindC3DHomePageEvents(string args)
        {
            try
            {
                Debug.Assert(String.IsNullOrEmpty(args));

                AeccEventsManager.BindEvents();

                return ConverterUtils.ToJSONResult(ReturnCode.Success, string.Empty);
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
        }

        /// <summary>
        /// Mirrors BindC3DHomePageEvents, removing the subscriptions through AeccEventsManager
        /// instead.
        /// </summary>
        [JavaScriptCallback("unbindC3DHomePageEvents")]
        public static string UnbindC3DHomePageEvents(string args)
        {
            try
            {
                Debug.Assert(String.IsNullOrEmpty(args));

                AeccEventsManager.UnbindEvents();

                return ConverterUtils.ToJSONResult(ReturnCode.Success, string.Empty);
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
        }

        [JavaScriptCallback("acLogin")]
        public static string AcLogin(string args)
        {
            try
            {
                Debug.Assert(String.IsNullOrEmpty(args));
                // Checks the current login first and calls WSUtils.Login only when it is not
                // valid; a false result from that call is reported as UserCanceled, not as an
                // error.
                bool result = WSUtils.IsLoginValid();
                if (!result)
                    result = WSUtils.Login();

                return ConverterUtils.ToJSONResult(result ? ReturnCode.Success : ReturnCode.UserCanceled, string.Empty);
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
        }

        [JavaScriptCallback("acLoginStatus")]
        public static string AcLoginStatus(string args)
        {
            try
            {
                Debug.Assert(String.IsNullOrEmpty(args));
                bool result = WSUtils.IsLoggedIn();
                // Wraps the boolean in an object such as {"status": true}, so the page reads a
                // named field rather than a bare value.
                JObject json = new JObject();
                json.Add("status", JToken.FromObject(result));
                
                return ConverterUtils.ToJSONResult(ReturnCode.Success, json);
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
        }

        [JavaScriptCallback("civil3DHomePageOpen")]
        public static string Civil3DHomePageOpen(string args)
        {
            // Declared outside the try so the alert in the catch block can name the file; it is
            // still empty if parsing fails before decoding.
            string filePath = "";
            try
            {
                // The anonymous template sets the expected shape: a fileName string and a
                // forReadOnly flag.
                var openObj = JsonConvert.DeserializeAnonymousType(args, new { fileName = "", forReadOnly = false });
                DocumentCollection docsManager = Application.DocumentManager;
                
                // The file name is passed through ConverterUtils.UTF8Decoder before it is compared
                // with open documents or opened.
                filePath = ConverterUtils.UTF8Decoder(openObj.fileName);
                
                Document doc;
                // A drawing that is already open is made active instead of being opened a second
                // time, and the workspace check below is skipped.
                if (IsFileOpened(filePath, out doc))
                {
                    docsManager.MdiActiveDocument = doc;
                    return ConverterUtils.ToJSONResult(ReturnCode.Success, string.Empty);
                }

                // To update a newly added file - check if it's a cloud file.
                var workspacePaths = new string[] { filePath };
                // The dictionary is indexed with the same path string that was passed in; if that
                // key were absent, the lookup would throw and end in the catch block.
                IDictionary<string, bool> dict = ZalvoTixWrapper.AreFilesInWorkspace(workspacePaths);
                bool isInWorkspace = dict[filePath];
                if (isInWorkspace)
                {
                    // Workspace files need a valid login; throwing here leads to the alert and
                    // FailedOpenFileError. SyncOnNextOpen is called before the open call below, so
                    // it applies to this open.
                    if (!WSUtils.IsLoginValid())
                        throw new System.Exception("The user must be logged in to use DC");
                    // If the file is in the workspace, trigger sync on open
                    AeccBIM360DriveInterop.SyncOnNextOpen(workspacePaths);
                }
                docsManager.Open(filePath, openObj.forReadOnly);

                return ConverterUtils.ToJSONResult(ReturnCode.Success, string.Empty);
            }
            catch (System.Exception e)
            {
                // The same not-available alert is shown for every failure, whether it comes from
                // parsing, the workspace lookup, the login check or the open itself.
                Application.ShowAlertDialog(string.Format(strings.FileNotAvailable, filePath));          
                return ConverterUtils.ToJSONResult(ReturnCode.FailedOpenFileError, e.Message);
            }
        }
        
        [JavaScriptCallback("createDrawingFromTemplateDlg")]
        public static string CreateDrawingFromTemplateDlg(string argsMsg)
        {
            // Reads the configured template folder from the application's file preferences to use
            // as the dialog's starting location, filtered to dwt files. This method catches no
            // exceptions.
            AutoCadInterop.AcadApplication acadApp = (AutoCadInterop.AcadApplication)Application.AcadApplication;
            AutoCadInterop.AcadPreferences preferences = acadApp.Preferences;
            AutoCadInterop.AcadPreferencesFiles files = preferences.Files;

            string defaultTemplatePath = files.TemplateDwgPath;
            var dialog = new Autodesk.AutoCAD.Windows.OpenFileDialog(strings.NewTemplateTitle, defaultTemplatePath, "dwt", "", 
                Autodesk.AutoCAD.Windows.OpenFileDialog.OpenFileDialogFlags.DoNotTransferRemoteFiles);

            // Cancelling returns Success with a message, so the page can tell it apart from a
            // created drawing only by the text.
            if (dialog.ShowDialog() != DialogResult.OK)
                return ConverterUtils.ToJSONResult(ReturnCode.Success, "Aborted by user.");
            
            // Quotes around the chosen file name are stripped before it is used as the template
            // path.
            string templatePath = dialog.Filename.Trim('"');
            var documentManager = Application.DocumentManager;
            // Add creates a new drawing from the template, which is then made the active document.
            Document doc = documentManager.Add(templatePath);
            documentManager.MdiActiveDocument = doc;

            return ConverterUtils.ToJSONResult(ReturnCode.Success, "Drawing created.");
        }
        
        [JavaScriptCallback("getMRUTemplates")]
        public static string GetMRUTemplates(string argsMsg)
        {
            // A null list means the registry read failed; an empty list still succeeds with an
            // empty array.
            List<string> absolutePaths = RegistryUtils.GetMRUTemplates();
            if(absolutePaths == null)
                return ConverterUtils.ToJSONResult(ReturnCode.RegistryOperationError, "Failed to read templates from MRU");

            // Entries whose files no longer exist are dropped, and the rest keep their registry
            // order. Each remaining path becomes an object with the file name and the full path;
            // for example, C:\T\a.dwt gives the name a.dwt.
            JArray templateAry = new JArray(
                absolutePaths.Where(p => File.Exists(p)).Select(s => new JObject(
                        new JProperty("name", Path.GetFileName(s)),
                        new JProperty("fullPath", s)
                        )
                    ));
            return ConverterUtils.ToJSONResult(ReturnCode.Success, templateAry);
        }

        [JavaScriptCallback("updateMRUTemplates")]
        public static string UpdateMRUTemplates(string argsMsg)
        {
            // Moves the last used template to the front of the MRU list by reading it, reading the
            // list, reordering and writing back. It stops with RegistryOperationError at the first
            // step that fails.
            string templatePath = RegistryUtils.GetLastUsedTemplate();
            if(templatePath == null)
                return ConverterUtils.ToJSONResult(ReturnCode.RegistryOperationError, "Couldn't read last used template");

            List<string> absolutePaths = RegistryUtils.GetMRUTemplates();
            if(absolutePaths == null)
                return ConverterUtils.ToJSONResult(ReturnCode.RegistryOperationError, "Reading recent templates has failed");

            // Remove drops only the first matching entry and does nothing if there is none; Insert
            // then puts the template first. With last used a, [b, a, c] becomes [a, b, c], and [b,
            // c] also becomes [a, b, c].
            absolutePaths.Remove(templatePath);
            absolutePaths.Insert(0, templatePath);

            bool success = RegistryUtils.WriteMRUTemplates(absolutePaths);
            if(!success)
                return ConverterUtils.ToJSONResult(ReturnCode.RegistryOperationError, "Writing recent templates has failed");

            return ConverterUtils.ToJSONResult(ReturnCode.Success, "Template has been added to MRU List");
        }
        
        [JavaScriptCallback("getHelpBaseUrl")]
        public static string GetHelpBaseUrl(string argsMsg)
        {
            var url = RegistryUtils.GetHelpBaseUrl();
            // A trailing slash is added when missing, so the page can append relative help paths
            // directly.
            if (!url.EndsWith("/"))
            {
                url += "/";
            }
            JObject json = new JObject();
            json.Add("url", url);
            return ConverterUtils.ToJSONResult(ReturnCode.Success, json);
        }

        [JavaScriptCallback("waypointReached")]
        public static string WaypointReached(string args)
        {
            try
            {
                string errorMsg;
                // The parser reports problems through errorMsg rather than by throwing; a
                // non-empty message returns InternalError and no waypoint is reported.
                Waypoint waypoint = WaypointParser.Parse(args, out errorMsg);
                
                if (String.IsNullOrEmpty(errorMsg))
                {
                    // Each parsed attribute is copied onto an AdpWaypoint named after the parsed
                    // waypoint, and reached() is called only after all of them are added.
                    AdpWaypoint adpWaypoint = new AdpWaypoint(waypoint.m_name);

                    foreach (KeyValuePair<string, string> attr in waypoint.m_attributes)
                    {
                        adpWaypoint.addAttribute(attr.Key, attr.Value, false);
                    }

                    adpWaypoint.reached();
                }
                else
                {
                    return ConverterUtils.ToJSONResult(ReturnCode.InternalError, errorMsg);
                }

                return ConverterUtils.ToJSONResult(ReturnCode.Success, string.Empty);
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
        }
        
        [JavaScriptCallback("writeTestResult")]
        public static string WriteTestResult(string args)
        {
            // Converts the argument's characters to bytes with the system default encoding and
            // reads those bytes back as UTF-8 before parsing.
            var argsStr = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(args));
            dynamic argsStrobj = JObject.Parse(argsStr);
            var logFolder =
                Path.Combine(Path.GetTempPath(), "JSTestHomePage\\\\logs");
            // The log folder under the temp path is created the first time it is needed.
            if (!Directory.Exists(logFolder))
                Directory.CreateDirectory(logFolder);

            // Path.GetFileName keeps only the last segment of the supplied fileName, so the file
            // is written directly inside the log folder.
            var path = Path.Combine(logFolder, Path.GetFileName(argsStrobj.fileName.ToString()));
            bool append = argsStrobj.append;

            try
            {
                JArray jarr = null;

                // When append is set and the file exists, its JSON array is loaded and the new
                // result is added at the end; otherwise the file is replaced by a one-element
                // array.
                if (File.Exists(path) && append)
                {
                    jarr = JArray.Parse(File.ReadAllText(path));
                }
                else
                {
                    jarr = new JArray();
                }

                jarr.Add(JObject.FromObject(argsStrobj.testResult));
                File.WriteAllText(path, jarr.ToString());
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                ConverterUtils.ToJSONResult(ReturnCode.InternalError, ex.Message);
            }

            return ConverterUtils.ToJSONResult(ReturnCode.Success, string.Empty);
        }
        
        /// <summary>
        /// Compares each open document's Name with the given path through PathUtils.ArePathsEqual
        /// and stops at the first match; if none matches, doc stays null and the method returns
        /// false.
        /// </summary>
        private static bool IsFileOpened(string filename, out Document doc)
        {
            doc = null;
            DocumentCollection docs = Application.DocumentManager;
            foreach (Document acDoc in docs)
            {
                if (PathUtils.ArePathsEqual(acDoc.Name, filename))
                {
                    doc = acDoc;
                    break;
                }
            }

            return doc != null;
        }

        [JavaScriptCallback("getCultureInfo")]
        public static string GetCultureInfo(string args)
        {
            try
            {
                // Copies five properties of the culture from ResourceUtil into a JSCultureInfo,
                // serializes it with ToJSON and wraps the result.
                CultureInfo defaultCultureInfo = ResourceUtil.GetCultureInfo();
                JSCultureInfo jsCultureInfo = new JSCultureInfo();
                jsCultureInfo.Name = defaultCultureInfo.Name;
                jsCultureInfo.DisplayName = defaultCultureInfo.DisplayName;
                jsCultureInfo.ThreeLetterISOLanguageName = defaultCultureInfo.ThreeLetterISOLanguageName;
                jsCultureInfo.TwoLetterISOLanguageName = defaultCultureInfo.TwoLetterISOLanguageName;
                jsCultureInfo.IsNeutralCulture = defaultCultureInfo.IsNeutralCulture;

                return ConverterUtils.ToJSONResult(ReturnCode.Success, jsCultureInfo.ToJSON());
            }
            catch (System.Exception e)
            {
                return ConverterUtils.ToJSONResult(ReturnCode.InternalError, e.Message);
            }
        }
    }
}

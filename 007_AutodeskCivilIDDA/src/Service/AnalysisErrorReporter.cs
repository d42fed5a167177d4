/*
 * Keeps the last analysis error in static fields and lets the user save it as a JSON file.
 * StoreErrorLog sets the code and text, ClearErrorLog resets them, and SaveErrorLog writes them
 * through an AutoCAD save dialog, so a store must precede a save.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Resources;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.Service
{
    /// <summary>
    /// Responsible for saving error log.
    /// </summary>
    internal static class AnalysisErrorReporter
    {
        private static IPCCode? errorCode;
        private static string? errorLog;

        /// <summary>
        /// Clear error log.
        /// </summary>
        public static void ClearErrorLog()
        {
            errorCode = null;
            errorLog = string.Empty;
        }

        /// <summary>
        /// Store error log.
        /// </summary>
        public static void StoreErrorLog(IPCCode _errorCode, string _errorLog)
        {
            errorCode = _errorCode;
            errorLog = _errorLog;
        }

        /// <summary>
        /// Save error log.
        /// </summary>
        public static bool SaveErrorLog()
        {
            // With no stored code, such as after ClearErrorLog or before any store, no dialog is
            // shown and false is returned.
            if (errorCode == null)
            {
                return false;
            }

            object? errorDetails;
            try
            {
                // A log that parses as a JSON object is embedded as structured JSON; text that
                // fails to parse is kept as the raw string.
                errorDetails = JObject.Parse(errorLog ?? "");
            }
            catch (JsonReaderException)
            {
                errorDetails = errorLog;
            }

            try
            {
                Dictionary<string, object?> log = new()
                {
                    { "errorCode", errorCode },
                    { "errorLog", errorDetails ?? "" }
                };

                string folderPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)}\\Downloads";
                // The timestamp uses hyphens instead of colons because colons are not allowed in
                // Windows file names.
                string date = DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss");

                Autodesk.AutoCAD.Windows.SaveFileDialog saveFileDialog = new(
                    Resources.Resources.DRAINAGE_ANALYSIS_SAVE_FAILED_RESULT_TITLE,
                    $"{folderPath}\\{Resources.Resources.DRAINAGE_ANALYSIS_ERROR_LOG}_{date}",
                    "json",
                    Resources.Resources.DRAINAGE_ANALYSIS_SAVE_FAILED_RESULT_TITLE,
                    Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags.DoNotWarnIfFileExist);

                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // True is returned only when the user confirms and the write completes; a
                    // cancelled dialog falls through to false, and any exception is logged and
                    // also returns false.
                    File.WriteAllText(Utils.GetUniqueFilePath(saveFileDialog.Filename), JsonConvert.SerializeObject(log));
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(Resources.Resources.ERROR_SAVING_FAILED_RESULT + ex.Message);
            }

            return false;
        }
    }
}

using System.Threading;
using System.Threading.Tasks;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Data;
using Autodesk.Civil.IDDA.Resources;
using Resbld = Autodesk.Civil.IDDA.Resources.Resources;
using Autodesk.Civil.IDDA.UI;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Autodesk.Civil.IDDA.Service;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Service;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.IDDA.Data.Result;
using Autodesk.Civil.IDDA.Mgd;
using Autodesk.Civil.IDDA.Client.AdpUtils;
using Autodesk.Civil.IDDA.Client.DrainageWaypoints;
using Autodesk.Civil.IDDA.Data.Utils;
using static Autodesk.Civil.IDDA.Data.Utils.OutfallsReader;
using Exception = System.Exception;
using Registry = Microsoft.Win32.Registry;

namespace Autodesk.Civil.IDDA.Command
{
    using Data = Autodesk.Civil.IDDA.API.Data.DataApi;
    using AnalysisWindow = Autodesk.Civil.IDDA.UI.AnalysisWindow;
    using AnalysisStatus = Autodesk.Civil.IDDA.Client.DrainageWaypoints.AnalysisStatus;

    #region Public class definition

    /// <summary>
    /// Represents the main command class for performing drainage analysis operations in AutoCAD Civil 3D.
    /// This class provides the entry point for drainage analysis functionality, including network validation,
    /// system monitoring, and analysis state management.
    /// </summary>
    public class AnalysisCommand
    {
        #region Constants

        /// <summary>
        /// Pending IDs are set by web callbacks and consumed by the manager commands, which run
        /// later through SendStringToExecute.
        /// </summary>
        private static string rainfallIdToOpen;
        private static string curveIdToOpen;

        #endregion

        #region Member variables

        static readonly IAnalysisCriteriaRepository acRepository = AnalysisCriteriaRepositoryFactory.Create();
        static readonly IRainfallService rainfallManager = RainfallServiceFactory.Create();
        static readonly IAnalysisCriteriaService acManager = AnalysisCriteriaServiceFactory.Create();

        private static readonly APSDrainageSystemReader apsDrainageSystemReader = APSDrainageSystemReader.Instance();
        /// <summary>
        /// Drawing change events re-read the network on the UI thread, with highlighting refreshed
        /// around the read.
        /// </summary>
        private static readonly C3DEventsHandler c3dEventsHandler = new C3DEventsHandler(
            apsDrainageSystemReader,
            () =>
            {
                InvokeOnUI(() =>
                {
                    UpdateDrainageSystem(true);
                });
            }
        );
        private static CancellationTokenSource analysisTokenSource = null;
        private static CancellationTokenSource validationTokenSource = null;
        private static CancellationTokenSource exportTokenSource = null;
        private static readonly System.Threading.Lock _exportLock = new();

        /// <summary>
        /// This is a hidden WinForms control used only to marshal calls onto the thread that
        /// created it. DrainageAnalysis creates its handle.
        /// </summary>
        private static readonly System.Windows.Forms.Control SyncCtrl = new();

        private const string POWERED_BY_ID_LEARN_MORE_LINK = "https://www.cad-vendor.example/campaigns/drainage-design-for-civil-3d-users";

        #endregion

        #region Public functions
        /// <summary>
        /// Calls an action from a non-UI thread
        /// </summary>
        /// <param name="action">Action to call</param>
        public static void InvokeOnUI(System.Action action)
        {
            // Invoke needs the control's handle, which DrainageAnalysis creates. Calling this
            // before that command has run throws.
            SyncCtrl.Invoke(action);
        }

        /// <summary>
        /// Logs analysis data to a file from a non-UI thread
        /// </summary>
        /// <param name="content">The json content that was sent to the analysis server, or the analysis result.</param>
        /// <param name="id">The ID of the analysis request.</param>
        /// <param name="fileName">The name of the log file.</param>
        public static void LogIntoFile(string content, string id, string fileName)
        {
            InvokeOnUI(() =>
            {
                Utils.LogAnalysisDataIntoFile(content, id, fileName);
            });
        }

        /// <summary>
        /// Shows a modal dialog box with the specified message.
        /// </summary>
        /// <param name="msg">The message which will be shown into the dialog box.</param>
        private static void ShowErrorMessageBox(string msg)
        {
            System.Windows.MessageBox.Show(msg, Resbld.ANALYSIS_FAILURE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }

        /// <summary>
        /// Main AutoCAD command that initiates the drainage analysis process.
        /// This command:
        /// 1. Checks for required dependencies
        /// 2. Verifies no other analysis windows are open
        /// 3. Creates new analysis dialog
        /// </summary>
        [CommandMethod("DrainageAnalysis", "AeccDrainageAnalysis", "CMD_DRAINAGE_ANALYSIS", CommandFlags.Redraw)]
        public static void DrainageAnalysis()
        {
            // The sync control's handle is created on the command thread so that later background
            // work can marshal back to it.
            SyncCtrl.CreateControl();

            if (!Utils.CheckRequiredModules())
                return;

            // Only one analysis window may be open at a time, across all documents. A second
            // request just prints which drawing owns it.
            if (AnalysisWindow.LinkedDocument != null)
            {
                var prmt = $"{Resources.Resources.PROMPT_ANALYSIS_WINDOW_ALREADY_OPEN} {Path.GetFileName(AnalysisWindow.LinkedDocument.Name) ?? string.Empty}";
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(prmt);
                return;
            }

            try
            {
                // Events from a previous session are dropped before the reader is re-pointed at a
                // new selection, so stale change callbacks cannot fire during setup.
                c3dEventsHandler.UnregisterEvents();

                // Analysis and validation state is cleared so that IDs from a previous network are
                // never reused for this one.
                AnalysisService.ResetAnalysisData();
                ValidationService.ResetValidationId();


                var selectedObject = Utils.SelectDrainageObject();
                // A cancelled pick returns a null ID and ends the command with no side effects
                // beyond the resets above.
                if (selectedObject.IsNull || selectedObject.Database == null)
                    return;

                // Highlighting is removed from the previously read system before the reader is
                // overwritten, otherwise that highlight could no longer be cleared.
                Utils.HighlightDrainageSystem(apsDrainageSystemReader, false);

                var migrator = RainfallMigrationFactory.Create();
                // Rainfall migration runs before the network is read, so the network read sees
                // migrated rainfall data.
                migrator.MigrateRainfallData();

                apsDrainageSystemReader.ReadFromDatabase(selectedObject);

                Utils.LogDrainageSystemInfo(apsDrainageSystemReader);

                // Events are registered only after the read, so the initial read does not trigger
                // its own update callback.
                c3dEventsHandler.RegisterEvents(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);

                // Used to receive cancellation requests from Civil 3D, to cancel ongoing drainage network monitoring task
                CancellationTokenSource c3dCommandCancelationTokenSource = new CancellationTokenSource();
                NetworkMonitor.StartMonitoring(c3dCommandCancelationTokenSource.Token);

                Utils.HighlightDrainageSystem(apsDrainageSystemReader, true);

                // The clean-state hook unregisters events and clears the highlight set up above.
                AnalysisWindow.OnCleanState = OnAnalysisWindowCleanState;
                AnalysisWindow.Open();
            }
            catch (System.NotSupportedException nse)
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(nse.Message);
                return;
            }
        }

        [CommandMethod("DrainageAnalysis", "AeccRainfallManager", "CMD_RAINFALL_MANAGER", CommandFlags.Redraw)]
        public static void RainfallManager()
        {
            // Read and clear the pending open-at-ID in one interlocked step.
            string openAtRainfallId = Interlocked.Exchange(ref rainfallIdToOpen, null);

            var migrator = RainfallMigrationFactory.Create();
            migrator.MigrateRainfallData();

            Autodesk.Civil.IDDA.UI.RainfallDialog.Open(openAtRainfallId);
        }

        [CommandMethod("DrainageAnalysis", "AeccCurveManager", "CMD_CURVE_MANAGER", CommandFlags.Redraw)]
        public static void CurveManager()
        {
            // The pending ID is read and cleared atomically, so it is consumed exactly once.
            string openAtCurveId = Interlocked.Exchange(ref curveIdToOpen, null);
            Autodesk.Civil.IDDA.UI.CurveDialog.Open(openAtCurveId);
        }

        /// <summary>
        /// It's used when C3D database after change, and we need to update the drainage system data.
        /// </summary>
        /// <returns>
        /// true if updating UI succeeded, false if failed to fetch drainage system data, or null if analysis window is not visible.
        /// </returns>
        private static bool? UpdateDrainageSystem(bool withAutoHighlight)
        {
            // If analysis window not visible, ignore the wakeup call.
            if (!AnalysisWindow.Visible)
                return null;

            // The first object ID that still exists in the drawing becomes the new read root. When
            // every ID is erased or invalid, the reader is cleared and false is returned.
            var selectedObject = apsDrainageSystemReader.ObjectIds
                .Where(id => id.IsValid && id.IsErased == false && id.IsWellBehaved)
                .ToList()
                .FirstOrDefault(ObjectId.Null);

            if (selectedObject == ObjectId.Null)
            {
                apsDrainageSystemReader.Clear();
                return false;
            }

            try
            {
                if (withAutoHighlight)
                    Utils.HighlightDrainageSystem(apsDrainageSystemReader, false);

                apsDrainageSystemReader.ReadFromDatabase(selectedObject);

                var methodologies = RunoffMethodologyUtils.GetMethodologies(apsDrainageSystemReader.DrainageSystem.Inflows.Values);
                var payload = new UpdateModelPayload
                {
                    runoffMethodology = methodologies,
                    invalidChannels = Utils.GetInvalidChannels()
                };

                // The web view receives only the methodologies and invalid channels, not the full
                // model.
                WebInterop.acjsInvokeAsync("updateModel", JsonConvert.SerializeObject(payload));

                selectedObject = ObjectId.Null;
                return true;
            }
            catch (System.Exception)
            {
                // Read failures are swallowed here, so callers only see false.
                return false;
            }
        }

        private static void OnAnalysisWindowCleanState()
        {
            // Stop C3D event handlers when the analysis window become clean state.
            c3dEventsHandler.UnregisterEvents();
            Utils.HighlightDrainageSystem(apsDrainageSystemReader, false);
        }

        /// <summary>
        /// Cancels any ongoing drainage analysis export operations.
        /// This method acts as a bridge between the UI and the underlying analysis process, allowing
        /// users to stop continuous analysis operations.
        /// </summary>
        /// <param name="_">
        /// PayloadLess parameter required for WebView communication.
        /// </param>
        /// <returns>
        /// A JSON-formatted string containing:
        /// - status: Always returns 0 to indicate successful cancel request to Civil 3D
        /// </returns>
        [JavaScriptCallback("CancelExport")]
        public static string CancelExport(string _)
        {
            // The null-conditional makes cancelling with no export running do nothing.
            exportTokenSource?.Cancel();

            // Always return success - cancellation is a "fire and forget" operation
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        /// <summary>
        /// Generates a result summary report in the specified format and location.
        /// Supports various formats including HTML, PDF, MHTML, CSV, XLS, and more.
        ///
        /// IPC (Inter-Process Communication) Roles:
        /// - WebView (Frontend) -> Civil 3D (Backend): Initiates report export operation
        /// - Civil 3D -> WebView: Returns export status and destination path
        /// </summary>
        /// <param name="payload">
        /// A JSON-serialized ExportReportPayload containing:
        /// - chosenFilePath: Destination directory path for the report
        /// - reportTitle: Title of the report
        /// - engineerName: Name of the engineer
        /// - companyName: Company name
        /// - selectedTypes: Array of report types (Summary, Inflow, Results, Pipe Sizing)
        /// - selectedType: Single report type value
        /// - result: Analysis result data for summary report
        /// - totalTimeSteps: Total number of time steps in analysis
        /// </param>
        /// <returns>
        /// A JSON-serialized IPCResponse containing:
        /// - code: Status code (0 for success)
        /// - data: Boolean indicating report generation success
        /// </returns>
        [JavaScriptCallback("ExportReport")]
        public static async Task<string> ExportReport(string payload)
        {
            // This holds the source created by this call, for use after the lock is released.
            CancellationTokenSource localCts;

            // The check and the assignment happen under one lock, so two concurrent exports cannot
            // both start. The second gets ExportIsRunning.
            using (_exportLock.EnterScope())
            {
                if (exportTokenSource != null)
                    return Utils.ReturnIPCError(Data.IPCCode.ExportIsRunning);

                exportTokenSource = new CancellationTokenSource();
                // The token is taken from a local copy, because the shared field is nulled in
                // finally, possibly while CancelExport races with it.
                localCts = exportTokenSource;
            }

            try
            {
                return await Task.Run(() =>
                {
                    return AnalysisReportExporter.ExportResultSummaryReport(payload, apsDrainageSystemReader, localCts.Token);
                }, localCts.Token);
            }
            catch (OperationCanceledException)
            {
                // Export was cancelled
                return Utils.ReturnIPCError(Data.IPCCode.ExportWasCancelled);
            }
            finally
            {
                // Disposal and clearing share the lock with the start check, so a new export
                // cannot see a source that is half torn down.
                using (_exportLock.EnterScope())
                {
                    exportTokenSource?.Dispose();
                    exportTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Retrieves user preferences related to drainage analysis tables and reports settings.
        /// </summary>
        /// <param name="_">
        /// Not used in this method, but included for consistency with other JavaScript callback methods.
        /// </param>
        [JavaScriptCallback("GetPreferences")]
        public static string GetPreferences(string _)
        {
            var serverRegion = Autodesk.Civil.IDDA.Data.Utils.Utils.ReadServiceRegionFromRegistry();

            var preferences = new DrainageAnalysisPreferences
            {
                units = UnitConversion.GetCivilUnits(),
                tableSettings = JsonConvert.DeserializeObject(RegistryInteractor.LoadItem(RegistryInteractorEntry.DATablesSettings)) ?? new { },
                reportPanelSettings = AnalysisReportExporter.GetReportPanelSettings(),
                theme = Utils.GetTheme(),
                envType = Mgd.ServiceUtils.GetEnvironmentType(),
                language = Utils.GetLanguage(),
                unitSystem = Utils.GetUnitSystem(),
                serverRegion = serverRegion,
                skipValidationWarnings = bool.TryParse(RegistryInteractor.LoadItem(RegistryInteractorEntry.DASkipValidationWarnings), out var skip) && skip,
            };

            return Utils.ReturnIPCResponse(Data.IPCCode.Success, preferences);
        }

        /// <summary>
        /// Retrieve the analysis input from the drainage system. The structure is defined by the sever Swagger API. Civil 3D
        /// does not needs to know the details of the structure, only passes it along.
        /// </summary>
        /// <param name="_">
        /// Not used in this method, but included for consistency with other JavaScript callback methods.
        /// </param>
        [JavaScriptCallback("GetAnalysisInput")]
        public static string GetAnalysisInput(string _)
        {
            apsDrainageSystemReader.ReadAnalysisCriteria();

            return Utils.ReturnIPCResponse(Data.IPCCode.Success, apsDrainageSystemReader.ApsJsonPayload);
        }

        [JavaScriptCallback("GetOutfalls")]
        public static string GetOutfalls(string _)
        {
            if (!Utils.TryGetActiveDocument(out var _))
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

            // Outfall overrides are read once here. Both the reconcile step and the final outfall
            // list work on this same instance.
            var outfallOverrides = acRepository.GetOutfalls();
            var outfallId = outfallOverrides.outfallEvents.Keys.ToList();

            // Reconcile outfall types stashed by a prior Civil 3D version with the current
            // Civil 3D management mode. Runs before the first read cycle so locked drawings
            // always reach the disk lock even before the user performs any UI edit.
            if (OutfallsReader.ReconcileExternalTypeChanges(outfallOverrides, outfallId))
            {
                // WithDocumentLock returns the given error string when there is no document to
                // lock. Otherwise it returns an empty or null result, and a non-empty value means
                // failure.
                var upsertError = Utils.WithDocumentLock(() =>
                {
                    // This is the no-undo variant, so a read-triggered reconcile does not leave an
                    // undo step the user never made.
                    acRepository.UpsertOutfallsNoUndo(outfallOverrides);
                }, Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document"));

                if (upsertError is { Length: > 0 })
                    return upsertError;
            }

            // The list is built from the reconciled overrides, so the web view sees types
            // consistent with what was just persisted.
            var outfalls = OutfallsReader.GetOutfalls(apsDrainageSystemReader.DrainageSystem, outfallOverrides);

            return Utils.ReturnIPCResponse(Data.IPCCode.Success, outfalls);
        }

        /// <summary>
        /// Asynchronously validates site data and performs analysis based on validation results.
        /// This method handles the complete validation workflow including unit conversion, data validation,
        /// and post-validation analysis. It supports cancellation through CancellationTokenSource.
        /// </summary>
        /// <param name="_">
        /// Payload parameter representing the data to be validated. Typically contains JSON string with site information.
        /// </param>
        /// <returns>
        /// A Task representing the asynchronous operation. The task result is a string containing:
        /// - Success response with analysis results in US units (when validation succeeds with warnings)
        /// - Error response with validation IDs and error messages (when validation fails)
        ///</returns>
        [JavaScriptCallback("ValidateSite")]
        public static async Task<string> ValidateSite(string _)
        {
            // The local copy is what the task observes. Clearing the static field in finally does
            // not affect a running validation.
            validationTokenSource = new CancellationTokenSource();
            var localCTS = validationTokenSource;

            var stopwatch = new Stopwatch();
            // The result starts as succeeded, and each catch downgrades it. The finally block
            // reports status only when something other than success remains.
            AdpTrackValidationAnalysis.ValidationResult = AdpTrackValidationAnalysis.VALIDATION_SUCCEEDED;
            stopwatch.Start();

            try
            {
                // Analysis criteria are refreshed on the calling thread before the background
                // validation reads them.
                apsDrainageSystemReader.ReadAnalysisCriteria();

                var result = await Task.Run(() => ValidationService.StartValidation(apsDrainageSystemReader, localCTS.Token), localCTS.Token);
                return result;
            }
            catch (OperationCanceledException)
            {
                AdpTrackValidationAnalysis.ValidationResult = AdpTrackValidationAnalysis.ANALYSIS_CANCELLED;
                ValidationService.ResetValidationId();
                return Utils.ReturnIPCError(Data.IPCCode.AnalysisWasCancelled);
            }
            catch (IPCException ex)
            {
                AdpTrackValidationAnalysis.ValidationResult = AdpTrackValidationAnalysis.VALIDATION_FAILED;

                // ValidationAlreadyRun keeps the current validation ID, and every other IPC
                // failure discards it.
                if (ex.ErrorCode != Data.IPCCode.ValidationAlreadyRun)
                    ValidationService.ResetValidationId();

                // Store detailed error in error service for analysis
                AnalysisErrorReporter.StoreErrorLog(ex.ErrorCode, ex.DebugInfo);
                return Utils.ReturnIPCError(ex.ErrorCode, ex.Message);
            }
            catch (Exception ex)
            {
                AdpTrackValidationAnalysis.ValidationResult = AdpTrackValidationAnalysis.VALIDATION_FAILED;
                ValidationService.ResetValidationId();

                // Generic validation failure
                AnalysisErrorReporter.StoreErrorLog(Data.IPCCode.GetFailed, ex.Message);
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed);
            }
            finally
            {
                stopwatch.Stop();
                // Seconds are truncated, so 59.9 s is recorded as 59. CreateAnalysis later adds
                // this value to its own time.
                AdpTrackValidationAnalysis.ValidationTime = (int)stopwatch.Elapsed.TotalSeconds;

                // On success no status is sent here. CreateAnalysis reports validation and
                // analysis together afterwards.
                if (AdpTrackValidationAnalysis.ValidationResult != AdpTrackValidationAnalysis.VALIDATION_SUCCEEDED)
                {
                    var analysis = new AnalysisStatus(new()
                    {
                        {
                            "Result",
                            AdpTrackValidationAnalysis.ValidationResult
                        },
                        {
                            "ValidationTime",
                            AdpTrackValidationAnalysis.ValidationTime
                        },
                        {
                            "AnalysisTime",
                            AdpTrackValidationAnalysis.ANALYSIS_NOT_RUN
                        },
                        {
                            "TotalAnalysisTime",
                            AdpTrackValidationAnalysis.ValidationTime
                        }
                    });
                    analysis.Reached();
                }

                validationTokenSource = null;
            }
        }

        /// <summary>
        /// Asynchronously creates and executes the drainage analysis based on validation results.
        /// </summary>
        /// <param name="payload">Unique identifier for the validation context.</param>
        /// <returns>
        /// A JSON-formatted IPCResponse containing:
        /// - code: Status code indicating success (0) or failure
        /// - data: Analysis result payload, nullable
        /// </returns>
        /// <remarks>
        /// IPC Role: Acts as a WebView-to-Civil 3D bridge for creating analysis.
        /// This method coordinates with the frontend to initiate analysis of validated data,
        /// performs necessary unit conversions, and writes analysis.
        /// </remarks>
        [JavaScriptCallback("CreateAnalysis")]
        public static async Task<string> CreateAnalysis(string payload)
        {
            // Each call replaces the shared source, and CancelAnalysis cancels whichever source is
            // current at that moment.
            analysisTokenSource = new CancellationTokenSource();
            var token = analysisTokenSource.Token;

            var stopwatch = new Stopwatch();

            AdpTracking.TrackAnalysisObjects(apsDrainageSystemReader.ApsPayload);
            stopwatch.Start();

            try
            {
                AdpTrackValidationAnalysis.AnalysisResult = AdpTrackValidationAnalysis.ANALYSIS_SUCCEEDED;

                // The payload is a JSON string holding the validation ID. Null, empty or
                // whitespace yields InvalidParameters before any work starts.
                var validationId = JsonConvert.DeserializeObject<string>(payload) ?? string.Empty;
                if (string.IsNullOrWhiteSpace(validationId))
                    return Utils.ReturnIPCError(Data.IPCCode.InvalidParameters);

                // Get rid of any previously stashed outfall types
                var stashError = Utils.WithDocumentLock(() =>
                {
                    var outfalls = acRepository.GetOutfalls();
                    outfalls.outfallStash.Clear();
                    acRepository.UpsertOutfalls(outfalls);
                }, Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document"));

                if (stashError is { Length: > 0 })
                    return stashError;

                // The same token is passed to Task.Run and to StartAnalysis. Cancelling before the
                // task starts or during it both surface as OperationCanceledException.
                var result = await Task.Run(() => AnalysisService.StartAnalysis(validationId, token), token);
                return result;
            }
            catch (OperationCanceledException)
            {
                AdpTrackValidationAnalysis.AnalysisResult = AdpTrackValidationAnalysis.ANALYSIS_CANCELLED;
                AnalysisService.ResetAnalysisData();
                return Utils.ReturnIPCError(Data.IPCCode.AnalysisWasCancelled);
            }
            catch (IPCException ipcEx)
            {
                // ValidationAlreadyRun keeps the analysis data, because that code does not mean
                // the current data is invalid.
                if (ipcEx.ErrorCode != Data.IPCCode.ValidationAlreadyRun)
                    AnalysisService.ResetAnalysisData();

                // Store detailed error for failed analysis
                AnalysisErrorReporter.StoreErrorLog(ipcEx.ErrorCode, ipcEx.DebugInfo);

                AdpTrackValidationAnalysis.AnalysisResult = AdpTrackValidationAnalysis.ANALYSIS_FAILED;
                return Utils.ReturnIPCError(ipcEx.ErrorCode, ipcEx.Message);
            }
            catch (Exception ex)
            {
                AnalysisService.ResetAnalysisData();

                AnalysisErrorReporter.StoreErrorLog(Data.IPCCode.GetFailed, ex.Message);

                AdpTrackValidationAnalysis.AnalysisResult = AdpTrackValidationAnalysis.ANALYSIS_FAILED;
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed);
            }
            finally
            {
                stopwatch.Stop();

                // Report analysis result to analytics
                var delta = stopwatch.Elapsed;
                var elapsedSec = (int)delta.TotalSeconds;
                // Total time adds the validation seconds stored by ValidateSite to this run's
                // seconds. For example, 8 s of validation plus 42 s of analysis gives 50.
                var totalElapsedSec = AdpTrackValidationAnalysis.ValidationTime + elapsedSec;

                var analysis = new AnalysisStatus(new()
                {
                    {
                        "Result",
                        AdpTrackValidationAnalysis.AnalysisResult
                    },
                    {
                        "ValidationTime",
                        AdpTrackValidationAnalysis.ValidationTime
                    },
                    {
                        "AnalysisTime",
                        elapsedSec
                    },
                    {
                        "TotalAnalysisTime",
                        totalElapsedSec
                    }
                });

                analysis.Reached();

                // Both token sources are dropped, so a later CancelAnalysis does nothing until a
                // new validation or analysis starts.
                validationTokenSource = null;
                analysisTokenSource = null;
            }
        }

        /// <summary>
        /// Cancels any ongoing drainage analysis operations.
        /// This method acts as a bridge between the UI and the underlying analysis process, allowing
        /// users to stop continuous analysis operations.
        /// IPC Role: Front-end (WebView) -> Back-end (Civil 3D) command to interrupt analysis processes
        /// </summary>
        /// <param name="_">
        /// PayloadLess parameter required for WebView communication.
        /// </param>
        /// <returns>
        /// A JSON-formatted string containing:
        /// - status: Always returns 0 to indicate successful cancel request to Civil 3D
        /// </returns>
        [JavaScriptCallback("CancelAnalysis")]
        public static string CancelAnalysis(string _)
        {
            if (validationTokenSource != null)
            {
                AdpTrackValidationAnalysis.ValidationResult = AdpTrackValidationAnalysis.ANALYSIS_CANCELLED;
                validationTokenSource.Cancel();
            }

            if (analysisTokenSource != null)
            {
                AdpTrackValidationAnalysis.AnalysisResult = AdpTrackValidationAnalysis.ANALYSIS_CANCELLED;
                analysisTokenSource.Cancel();
            }

            // Always return success - cancellation is a "fire and forget" operation
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        /// <summary>
        /// Saves the current failed drainage analysis data to Civil 3D logs.
        /// This method enables diagnostic and troubleshooting capabilities by preserving analysis data
        /// and error information that can be reviewed later to understand why an analysis failed.
        /// </summary>
        /// <param name="_">
        /// Not used in this method, but included for consistency with other JavaScript callback methods.
        /// </param>
        /// <returns>
        /// A JSON-formatted string containing:
        /// - status: Always returns 0 to indicate successful log creation to Civil 3D
        /// </returns>
        [JavaScriptCallback("SaveFailedAnalysis")]
        public static string SaveFailedAnalysis(string _)
        {
            var saved = AnalysisErrorReporter.SaveErrorLog();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, saved);
        }

        /// <summary>
        /// Saves a copy of the latest created error log. This callback is invoked from a WebView or frontend and
        /// delegates the actual save operation to Utils.SaveErrorLog which returns true on success and false on failure.
        /// The success flag is returned wrapped in a success IPC response.
        /// </summary>
        /// <param name="payload">
        /// List of elements to be saved.
        /// </param>
        /// <returns>
        /// A JSON IPC response wrapping the success flag.
        /// </returns>
        [JavaScriptCallback("SaveErrorLog")]
        public static string SaveErrorLog(string payload)
        {
            var save = Utils.SaveErrorLog(payload);

            return Utils.ReturnIPCResponse(Data.IPCCode.Success, save);
        }

        [JavaScriptCallback("ApplyAnalysisResult")]
        public static string ApplyAnalysisResult(string payload)
        {
            if (string.IsNullOrEmpty(payload))
                return Utils.ReturnIPCError(Data.IPCCode.ResultsApplyFailed);

            // The payload must deserialize into the analysis run result type. Null input or a null
            // result is rejected before any document lock is taken.
            var analysisRunResult = JsonConvert.DeserializeObject<Autodesk_aec_water_payload_idda_results_analysisRun_1_0_0>(payload);
            if (analysisRunResult == null)
                return Utils.ReturnIPCError(Data.IPCCode.ResultsApplyFailed);

            var ipcCode = Data.IPCCode.Success;

            var timer = new Stopwatch();
            timer.Start();

            if (!Utils.TryGetActiveDocument(out Document doc))
                return Utils.ReturnIPCError(Data.IPCCode.ResultsApplyFailed);

            // Results are applied in one transaction under the document lock, so a failure
            // mid-apply aborts every change made so far.
            using (doc.LockDocument())
            {
                using var tr = doc.Database.TransactionManager.StartTransaction();

                try
                {
                    ResultApplier.Apply(analysisRunResult, tr);
                    tr.Commit();
                }
                catch (Exception e)
                {
                    ipcCode = Data.IPCCode.ResultsApplyFailed;
                    tr.Abort(); // Explicit abort before disposal

                    AnalysisErrorReporter.StoreErrorLog(ipcCode, e.Message);
                }
            }

            timer.Stop();
            // Duration is reported whether or not the apply succeeded.
            new ApplyResults(new()
            {
                { "DurationSeconds", timer.Elapsed.TotalSeconds }
            }).Reached();

            return Utils.ReturnIPCResponse(ipcCode);
        }

        /// <summary>
        /// Invoked from layer below: Receives a file path from a FileDialog and uses that file spec to import rain depth
        /// data from a csv file. Called from a native file open dialog.
        /// </summary>
        /// <param name="_">
        /// Not used in this method, but included for consistency with other JavaScript callback methods.
        /// </param>
        /// <returns>
        /// Returns a JSON structure illustrating what we just sent: {data: {rainfallName: string, timeDepths: timeDepth[]}, code: 0}
        /// </returns>
        [JavaScriptCallback("RM_ImportRainfallFromCsv")]
        public static string ImportRainfallFromCsv(string _)
        {
            var od = new OpenFileDialog(
                Resbld.SELECT_FILE,
                null,
                "csv",
                Resbld.OPEN_FILE,
                OpenFileDialog.OpenFileDialogFlags.SearchPath);

            if (od.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (!File.Exists(od.Filename))
                        throw new ParsingException("File does not exist.");

                    // Times are rounded to whole integers. For example, 14.6 becomes 15, and
                    // depths are kept as read.
                    var timeDepths = CsvPointImporter.ImportPoints((File.ReadLines), od.Filename, (x, y) => new TimeDepth { time = (int)Math.Round(x), depth = y });

                    var result = new Dictionary<string, object>
                    {
                        {"fileName", Path.GetFileNameWithoutExtension(od.Filename) },
                        {"timeDepths", timeDepths}
                    };
                    return Utils.ReturnIPCResponse(Data.IPCCode.Success, result);
                }
                catch (Exception ex)
                {
                    return Utils.ParseException(ex);
                }
            }
            return Utils.ReturnIPCError(Data.IPCCode.RefuseToImport);
        }

        [JavaScriptCallback("RM_ImportIDF")]
        public static string ImportIDF(string payload)
        {
            try
            {
                var idfDataImporter = new IDFEventDataImporter();

                var format = JsonConvert.DeserializeObject<IDFRainfall.IDFFileFormats>(payload);

                var extension = idfDataImporter.GetFormatExtension(format);

                var od = new OpenFileDialog(
                    Resbld.SELECT_FILE,
                    null,
                    extension,
                    Resbld.OPEN_FILE,
                    OpenFileDialog.OpenFileDialogFlags.SearchPath);

                if (od.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (!File.Exists(od.Filename))
                        throw new ParsingException("File does not exist.");

                    IEnumerable<IDFRainfallEvent> idfEvents;

                    switch (format)
                    {
                        case IDFRainfall.IDFFileFormats.Custom:
                            idfEvents = idfDataImporter.ImportCustomCsvFile(od.Filename);
                            break;

                        case IDFRainfall.IDFFileFormats.Hydraflow:
                            idfEvents = idfDataImporter.ImportHydroflowIDFFile(od.Filename);
                            break;

                        case IDFRainfall.IDFFileFormats.NOAA:
                            idfEvents = idfDataImporter.ImportNoaaCsvFile(od.Filename);
                            break;

                        case IDFRainfall.IDFFileFormats.SSA:
                            idfEvents = idfDataImporter.ImportSSAIDFFile(od.Filename);
                            break;

                        default:
                            throw new ParsingException("Unsupported file format.");
                    }

                    return Utils.ReturnIPCResponse(Data.IPCCode.Success, idfEvents);
                }
            }
            catch (Exception ex)
            {
                // The parse result is discarded, so any failure or a dismissed dialog yields
                // RefuseToImport with an empty list.
                Utils.ParseException(ex);
            }
            return Utils.ReturnIPCResponse(Data.IPCCode.RefuseToImport, new List<IDFRainfallEvent>());
        }

        /// <summary>
        /// Zooms C3D map to the specific object
        /// </summary>
        /// <param name="payload">Structure containing objectd ID to navigate to</param>
        /// <returns>Response with the successful code</returns>
        [JavaScriptCallback("ZoomToObject")]
        public static string ZoomToObject(string payload)
        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var id = JsonConvert.DeserializeObject<string>(payload, settings);
            if (!Utils.TryGetActiveDocument(out _) || string.IsNullOrEmpty(id))
                return Utils.ReturnIPCResponse(Data.IPCCode.Success);

            ObjectId? oid;
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                oid = ZoomToOpenPropertiesUtils.GetObjectId(id, apsDrainageSystemReader);
            }
            // A missing value and a null ID are both zoom failures here. OpenObjectProperties
            // treats the missing case differently.
            if (!oid.HasValue || oid == ObjectId.Null)
                return Utils.ReturnIPCError(Data.IPCCode.ZoomFailed);

            ObjectNavigator.ZoomToObject(oid.Value);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        /// <summary>
        /// Saves IDDA Service Region of a Civil3D
        /// </summary>
        /// <param name="payload">Payload with the region to save</param>
        /// <returns>Response with the successful code</returns>
        [JavaScriptCallback("SaveIDDAServiceRegion")]
        public static string SaveIDDAServiceRegion(string payload)
        {
            // An empty or null region skips the write and falls through to the error box.
            var region = JsonConvert.DeserializeObject<string>(payload) ?? string.Empty;

            if (!string.IsNullOrEmpty(region))
            {
                try
                {
                    var subKeyPath = HostApplicationServices.Current.UserRegistryProductRootKey + @"\FixedProfile\General";
                    using var generalRootRegistryKey = Registry.CurrentUser.OpenSubKey(subKeyPath, true);
                    if (generalRootRegistryKey != null)
                    {
                        generalRootRegistryKey.SetValue("IDDAServiceRegion", region, Microsoft.Win32.RegistryValueKind.String);
                        return Utils.ReturnIPCResponse(Data.IPCCode.Success);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message);
                }
            }
            ShowErrorMessageBox("Failed to save service region");
            return Utils.ReturnIPCError(Data.IPCCode.UnknownError);
        }

        [JavaScriptCallback("LogDevErrorsAndWarnings")]
        public static string LogDevErrorsAndWarnings(string payload)
        {
            var errorTypeAndPath = JsonConvert.DeserializeObject<ErrorTypeAndPath>(payload);

            if (Logger.IsLogEnabled())
            {
                if (errorTypeAndPath == null)
                    Logger.LogError(Resbld.WARNING_NULL);
                else if (errorTypeAndPath.errorType != "Unused Element" && errorTypeAndPath.errorType != "Deprecated Property")
                    Logger.LogError(Resbld.ERROR_COLON + errorTypeAndPath.errorType + ": " + errorTypeAndPath.errorPath);
                else
                    Logger.LogInfo(Resbld.WARNING + errorTypeAndPath.errorType + ": " + errorTypeAndPath.errorPath);
            }
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        /// <summary>
        /// Opens object's properties in CUI
        /// </summary>
        /// <param name="payload">Structure containing objectd ID to open properties for</param>
        /// <returns>Response with the successful code</returns>
        [JavaScriptCallback("OpenObjectProperties")]
        public static string OpenObjectProperties(string payload)        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var id = JsonConvert.DeserializeObject<string>(payload, settings);
            if (!Utils.TryGetActiveDocument(out _) || string.IsNullOrEmpty(id))
                return Utils.ReturnIPCResponse(Data.IPCCode.Success);

            ObjectId? oid;
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                oid = ZoomToOpenPropertiesUtils.GetObjectId(id, apsDrainageSystemReader);
            }
            // When no drawing object matches the ID, it is taken to be a rainfall ID, and the
            // Rainfall Manager is opened at it.
            if (!oid.HasValue)
            {
                rainfallIdToOpen = id;
                return OpenRainfallManager("");
            }
            if (oid == ObjectId.Null)
                return Utils.ReturnIPCError(Data.IPCCode.ZoomFailed);

            ObjectNavigator.OpenObjectProperties(oid.Value);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("SaveTableSettings")]
        public static string SaveTableSettings(string payload)
        {
            // We just write it as is, because JSON is its own type-validator
            RegistryInteractor.SaveItem(RegistryInteractorEntry.DATablesSettings, payload);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("SaveReportPanelSettings")]
        public static string SaveReportPanelSettings(string payload)
        {
            // We just write it as is, because JSON is its own type-validator
            RegistryInteractor.SaveItem(RegistryInteractorEntry.DAReportPanelSettings, payload);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("SaveSkipValidationWarnings")]
        public static string SaveSkipValidationWarnings(string payload)
        {
            // We just write it as is, because JSON is its own type-validator
            RegistryInteractor.SaveItem(RegistryInteractorEntry.DASkipValidationWarnings, payload);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        /// <summary>
        /// Closes the analysis window and unregisters all drainage-related UI components. This is typically called when
        /// the user closes the drainage analysis dialog or when cleaning up resources.
        /// </summary>
        /// <param name="_">
        /// Placeholder parameter required by WebView communication. Unused.
        /// </param>
        /// <returns>A JSON-formatted response containing the success status code (0).</returns>
        [JavaScriptCallback("CloseWindow")]
        public static string CloseWindow(string _)
        {
            if (AnalysisWindow.Visible)
                AnalysisWindow.Destroy();

            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        /// <summary>
        /// Checks the current authentication and license status of the user.
        /// </summary>
        /// <returns>
        /// As a web response, returns a JSON object with:
        /// - isAuthenticated: Whether the user is authenticated
        /// - canAnalyze: Whether the user has permission to perform analysis
        /// </returns>
        [JavaScriptCallback("CheckUserStatus")]
        public static string CheckUserStatus(string _)
        {
            var isAuthenticated = IDDAClient.IsAuthenticated();
            // Analysis permission currently mirrors authentication alone.
            var canAnalyze = isAuthenticated;

            var result = new Dictionary<string, bool>
            {
                { "isAuthenticated", isAuthenticated },
                { "canAnalyze", canAnalyze }
            };

            return Utils.ReturnIPCResponse(Data.IPCCode.Success, result);
        }

        [JavaScriptCallback("OpenHelp")]
        public static string OpenHelp(string payload)
        {
            var helpLinkDetail = JsonConvert.DeserializeObject<HelpLinkDetail>(payload);

            if (helpLinkDetail == null || string.IsNullOrEmpty(helpLinkDetail.contextId))
                return Utils.ReturnIPCResponse(Data.IPCCode.InvalidParameters);

            Utils.OpenHelp(helpLinkDetail.language, helpLinkDetail.contextId);

            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("OpenLink")]
        public static string OpenLink(string payload)
        {
            var url = JsonConvert.DeserializeObject<string>(payload);

            if (!string.IsNullOrWhiteSpace(url))
            {
                Utils.OpenLink(url);

                // The case-insensitive match counts clicks on this link only. Every other link is
                // just opened.
                if (string.Equals(url, POWERED_BY_ID_LEARN_MORE_LINK, StringComparison.OrdinalIgnoreCase))
                    new PoweredByIDLearnMore(new() { { "Clicked", true } }).Reached();
            }

            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("OpenFolder")]
        public static string OpenFolder(string payload)
        {
            var folderPath = JsonConvert.DeserializeObject<string>(payload) ?? string.Empty;
            Utils.OpenFolder(folderPath);

            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("SelectFolderLocation")]
        public static string SelectFolderLocation(string payload)
        {
            var folderPath = JsonConvert.DeserializeObject<string>(payload);
            var result = AnalysisReportExporter.SelectFolderPath(folderPath);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, result);
        }

        [JavaScriptCallback("OpenRainfallManager")]
        public static string OpenRainfallManager(string _)
        {
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Commands are queued rather than run directly, because a JavaScript callback cannot
            // start a modal command itself. The extra return submits the queued command.
            doc.SendStringToExecute("RainfallManager", true, false, false);
            doc.SendStringToExecute("\r", true, false, false);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("OpenCurveManager")]
        public static string OpenCurveManager(string payload)
        {
            if (!string.IsNullOrWhiteSpace(payload))
            {
                try
                {
                    var token = JToken.Parse(payload);
                    if (token.Type == JTokenType.String)
                    {
                        // Only a JSON string token sets the pending curve. Other token types and
                        // malformed JSON still open the manager with no preselection.
                        curveIdToOpen = (string)token;
                    }
                }
                catch
                {
                    // Ignore malformed payloads
                }
            }
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            doc.SendStringToExecute("CurveManager", true, false, false);
            doc.SendStringToExecute("\r", true, false, false);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("RainfallManagerApi")]
        public static string RainfallManagerApi(string payload)
        {
            Data.ApiResponse response = null;
            string responseString = String.Empty;

            if (!Utils.TryGetActiveDocument(out _))
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                var apiStopWatch = new Stopwatch();
                try
                {
                    apiStopWatch.Start();
                    response = rainfallManager.HandleRequest(payload);
                    // Successful mutations notify the web view that the library changed.
                    // Notification errors are logged and do not change the response.
                    CheckAndNotifyRainfallLibraryUpdated(response);
                    responseString = Utils.ApiResponseToIPC(response);
                }
                finally
                {
                    apiStopWatch.Stop();
                    // Telemetry is sent in finally, so it is reported even when HandleRequest
                    // throws, with the operation shown as "[Unknown]".
                    new RainfallManager(new()
                    {
                        { "ApiOperation.Name", response?.Meta?.Operation ?? "[Unknown]"},
                        { "ApiOperation.DurationSeconds", apiStopWatch.Elapsed.TotalSeconds },
                        { "ApiOperation.SizeReqKB", GetSizeInKilobytes(payload) },
                        { "ApiOperation.SizeResKB", GetSizeInKilobytes(responseString) },
                    }).Reached();
                }
            }

            return responseString;
        }

        /// <summary>
        /// Sizes are UTF-8 bytes divided by 1024. For example, 2048 bytes gives 2.0, and null gives
        /// 0.
        /// </summary>
        private static double GetSizeInKilobytes(string text)
            => text == null ? 0 : System.Text.Encoding.UTF8.GetByteCount(text) / 1024.0;

        private static void CheckAndNotifyRainfallLibraryUpdated(Data.ApiResponse response)
        {
            try
            {
                // Response.Code is read before the null-conditional, so a null response throws
                // here, and the catch logs it.
                if (response.Code == Data.IPCCode.Success && response?.Meta is { IsMutation: true })
                    WebInterop.acjsInvokeAsync("RainfallLibraryUpdated", JsonConvert.SerializeObject(response.Meta));
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
        }

        [JavaScriptCallback("AnalysisCriteriaApi")]
        public static string AnalysisCriteriaApi(string payload)
        {
            if (!Utils.TryGetActiveDocument(out _))
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                var response = acManager.HandleRequest(payload);

                // Update drainage system after rainfall selection change.
                if (response.Code == Data.IPCCode.Success)
                {
                    var metaOperation = response?.Meta?.Operation;
                    // Only a rainfall selection change re-reads the network, because methodologies
                    // depend on the selected rainfall.
                    if (metaOperation == "UpsertRainfallSelection")
                    {
                        UpdateDrainageSystem(false);
                    }
                }

                return Utils.ApiResponseToIPC(response);
            }
        }

        [JavaScriptCallback("RM_GetPreferences")]
        public static string RM_GetPreferences(string _)
        {
            var preferences = new RainfallManagerPreferences
            {
                unitSystem = Utils.GetUnitSystem(),
                theme = Utils.GetTheme(),
                language = Utils.GetLanguage(),
                ui = JsonConvert.DeserializeObject(RegistryInteractor.LoadItem(RegistryInteractorEntry.RMUISettings)) ?? new {}
            };
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, preferences);
        }

        [JavaScriptCallback("RM_SetUIPreferences")]
        public static string RM_SetUIPreferences(string payload)
        {
            // We just write it as is, because JSON is its own type-validator
            RegistryInteractor.SaveItem(RegistryInteractorEntry.RMUISettings, payload);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("RM_CloseWindow")]
        public static string RM_CloseWindow(string _)
        {
            RainfallDialog.Destroy();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("AdpValidationResult")]
        public static string LogAdpValidationResult(string payload)
        {
            try
            {
                // Malformed telemetry payloads are ignored, and success is always returned.
                var res = System.Text.Json.JsonSerializer.Deserialize<AdpValidationResultPayload>(payload);
                if (res != null)
                    new NormalizedValidationEventResults(res).Reached();
            }
            catch (System.Exception)
            {
                ;
            }
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("AdpDialogWindowDimensions")]
        public static string LogAdpDialogWindowDimensions(string payload)
        {
            try
            {
                var res = System.Text.Json.JsonSerializer.Deserialize<AdpDialogWindowDimensions>(payload);
                if (res != null)
                    WindowedDialogs.SetInstanceProps(res);
            }
            catch (System.Exception)
            {
                ;
            }
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("RM_ExportRainfallLibrary")]
        public static string ExportRainfallLibrary(string _)
        {
            RainfallLibraryService.ExportRainfallLibrary();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("RM_ExportRainfallSet")]
        public static string ExportRainfallSet(string payload)
        {
            var setId = JsonConvert.DeserializeObject<string>(payload) ?? string.Empty;
            RainfallLibraryService.ExportRainfallSet(setId);

            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("GetAuthToken")]
        public static string GetAuthToken(string _)
        {
            var o2tk = Mgd.ServiceUtils.GetO2Tk("data:read");
            var tk = new ADPTokenResponse<string>(o2tk);

            return Utils.ReturnIPCResponse(Data.IPCCode.Success, tk);
        }


        [JavaScriptCallback("RM_ImportRainfallLibrary")]
        public static string ImportRainfallSet(string payload)
        {
            var input = JsonConvert.DeserializeObject<RainfallLibraryService.ImportInput>(payload);
            // A null deserialization result throws here, because input is used without a check.
            RainfallLibraryService.ImportRainfallLibrary(input.overwriteData);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("GetRunoffMethodology")]
        public static string GetRunoffMethodology(string _)
        {
            var methodologies = RunoffMethodologyUtils.GetMethodologies(apsDrainageSystemReader.DrainageSystem.Inflows.Values);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, methodologies);
        }

        [JavaScriptCallback("GetInvalidChannels")]
        public static string GetInvalidChannels(string _)
        {
            var invalidChannels = Utils.GetInvalidChannels();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, invalidChannels);
        }

        /// <summary>
        /// Gets Curve Manager preferences.
        /// </summary>
        [JavaScriptCallback("CM_GetPreferences")]
        public static string CM_GetPreferences(string _)
        {
            var preferences = new RainfallManagerPreferences
            {
                unitSystem = Utils.GetUnitSystem(),
                theme = Utils.GetTheme(),
                language = Utils.GetLanguage()
            };
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, preferences);
        }

        [JavaScriptCallback("CM_CloseWindow")]
        public static string CM_CloseWindow(string _)
        {
            CurveDialog.Destroy();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        [JavaScriptCallback("CM_ImportCurveFromCsv")]
        public static string ImportCurveFromCsv(string _)
        {
            var od = new OpenFileDialog(
                Resbld.SELECT_FILE,
                null,
                "csv",
                Resbld.OPEN_FILE,
                OpenFileDialog.OpenFileDialogFlags.SearchPath);

            if (od.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (!File.Exists(od.Filename))
                        throw new ParsingException("File does not exist.");

                    var points = CsvPointImporter.ImportPoints((File.ReadLines), od.Filename, (x, y) => ((int)Math.Round(x), y));

                    var result = new Dictionary<string, object>
                        {
                            {"fileName", Path.GetFileNameWithoutExtension(od.Filename) },
                            {"points", points.Select(x => new object[2] { x.Item1, x.Item2 }).ToArray() }
                        };
                    return Utils.ReturnIPCResponse(Data.IPCCode.Success, result);
                }
                catch (Exception ex)
                {
                    return Utils.ParseException(ex);
                }
            }
            return Utils.ReturnIPCError(Data.IPCCode.RefuseToImport);
        }

        [JavaScriptCallback("UpdateOutfall")]
        public static string UpdateStructureOutfall(string payload)
        {
            try
            {
                // Parse the input data
                var outfall = JsonConvert.DeserializeObject<TailwaterOutfall>(payload);

                if (outfall == null)
                    return Utils.ReturnIPCError(Data.IPCCode.InvalidParameters, "Invalid outfall data");

                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc == null)
                    return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

                using (doc.LockDocument())
                {
                    // The stored type is read before anything is written, because stashing needs
                    // the old type and, for elevation mode, the old elevation. Reading after the
                    // structure write would make every change look like no change.
                    var storedType = OutfallsReader.ReadCurrentOutfallType(outfall.guid);
                    var isTypeChanging = storedType != outfall.outfallType;

                    // Mirror the type-change bookkeeping (stash/restore) whenever the management mode
                    // differs from the stored type, or the outfall stays in a variable-management mode
                    // that needs a synthetic INF event or a curve override.
                    if (isTypeChanging
                        || outfall.outfallType == OutfallType.VariableWithlStructureCurve
                        || outfall.outfallType == OutfallType.FixedWithStructureElevation)
                    {
                        var outfallOverride = acRepository.GetOutfalls();
                        if (isTypeChanging)
                        {
                            // The old elevation is captured only when leaving elevation mode, so a
                            // later switch back can restore it. For any other old type null is
                            // stashed.
                            var currentElev = storedType == OutfallType.FixedWithStructureElevation
                                ? OutfallsReader.ReadCurrentElevation(outfall.guid)
                                : (double?)null;
                            // Stash comes before restore-or-clear, so that restoring a previously
                            // stashed entry for the new type cannot overwrite the entry being
                            // stashed for the old type.
                            OutfallsReader.StashOutfallType(outfallOverride, outfall.guid, storedType, currentElev);
                            OutfallsReader.RestoreOrClearOutfallType(outfallOverride, outfall.guid, outfall.outfallType, storedType, outfall);
                        }

                        // Curve-based management: record the chosen curve as an outfallOverride entry.
                        if (outfall.outfallType == OutfallType.VariableWithlStructureCurve &&
                            !string.IsNullOrEmpty(outfall.curveId))
                        {
                            // Empty event and rainfall IDs mark an override that applies to the
                            // outfall as a whole rather than to one rainfall event.
                            OutfallsReader.UpdateOutfallOverride(outfallOverride, new OutfallOverride
                            {
                                eventId = string.Empty,
                                rainfallId = string.Empty,
                                newCurveId = outfall.curveId,
                                outfallId = outfall.guid,
                                outfallType = outfall.outfallType
                            });
                        }
                        // Elevation mode: keep a synthetic INF event at the new elevation so the
                        // value persists across reads and overrides any curve baked into the structure.
                        else if (outfall.outfallType == OutfallType.FixedWithStructureElevation)
                        {
                            // A null elevation leaves existing events untouched, so the previous
                            // synthetic event survives.
                            if (outfall.elevation != null)
                            {
                                if (!outfallOverride.outfallEvents.TryGetValue(outfall.guid, out var events))
                                {
                                    // The event list is created on first use so the outfall has
                                    // somewhere to hold its synthetic event.
                                    events = [];
                                    outfallOverride.outfallEvents[outfall.guid] = events;
                                }
                                // Any earlier synthetic event, with empty rainfall and event IDs,
                                // is removed first, so at most one exists after each update.
                                // Inserting at index 0 keeps it ahead of the per-event entries.
                                events.RemoveAll(e => e.rainfallId == string.Empty && e.eventId == string.Empty);
                                events.Insert(0, new OutfallEvent
                                {
                                    rainfallId = string.Empty,
                                    eventId = string.Empty,
                                    fixedSurcharge = outfall.elevation,
                                    outfallType = OutfallType.FixedWithStructureElevation
                                });
                            }
                        }

                        // All override changes are persisted in one upsert while the document lock
                        // is held.
                        acRepository.UpsertOutfalls(outfallOverride);
                    }

                    // Write the per-structure TailwaterType + Tailwater* payload.
                    if (OutfallsReader.WriteOutfallsToStructure(outfall))
                        UpdateDrainageSystem(false);
                }

                return Utils.ReturnIPCResponse(Data.IPCCode.Success);
            }
            catch (Exception ex)
            {
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, ex.Message);
            }
        }

        [JavaScriptCallback("GetElevationCurvesName")]
        public static string GetElevationCurvesName(string _)
        {
            var names = ElevationCurveService.GetElevationCurveNames();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, names);
        }

        [JavaScriptCallback("GetElevationCurves")]
        public static string GetElevationCurves(string _)
        {
            var curves = ElevationCurveService.GetElevationCurves();
            return Utils.ReturnIPCResponse(Data.IPCCode.Success, curves);
        }
        
        [JavaScriptCallback("CreateElevationCurves")]
        public static string CreateElevationCurves(string payload)
        {
            try
            {
                // Deserialize the payload into a dictionary of elevation curves
                var curves = JsonConvert.DeserializeObject<Dictionary<string, OutfallsReader.Curve>>(payload)
                    ?? new Dictionary<string, OutfallsReader.Curve>();

                var updatedOutfalls = ElevationCurveService.CreateOrUpdateElevationCurves(curves);

                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc == null)
                    return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

                using (doc.LockDocument())
                {
                    ElevationCurveService.PersistOutfalls(updatedOutfalls);
                    // The serialized empty string is the event argument, so listeners get a signal
                    // without any data.
                    WebInterop.acjsInvokeAsync("ElevationCurvesUpdated", JsonConvert.SerializeObject(""));
                    UpdateDrainageSystem(false);
                }

                return Utils.ReturnIPCResponse(Data.IPCCode.Success);
            }
            catch (Exception ex)
            {
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, ex.Message);
            }
        }

        [JavaScriptCallback("DeleteElevationCurve")]
        public static string DeleteElevationCurve(string payload)
        {
            try
            {
                var curveId = JsonConvert.DeserializeObject<string>(payload);

                if (string.IsNullOrEmpty(curveId))
                    return Utils.ReturnIPCError(Data.IPCCode.InvalidParameters, "Invalid curve ID");

                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc == null)
                    return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

                using (doc.LockDocument())
                {
                    // Deletion returns the outfalls that referenced the curve, and they are
                    // persisted under the same lock.
                    var updatedOutfalls = ElevationCurveService.DeleteElevationCurve(curveId);
                    
                    ElevationCurveService.PersistOutfalls(updatedOutfalls);
                    WebInterop.acjsInvokeAsync("ElevationCurvesUpdated", JsonConvert.SerializeObject(""));
                    UpdateDrainageSystem(false);
                }
                return Utils.ReturnIPCResponse(Data.IPCCode.Success);
            }
            catch (Exception ex)
            {
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, ex.Message);
            }
        }

        [JavaScriptCallback("UpdateOutfallOverrides")]
        public static string UpdateOutfallOverrides(string payload)
        {
            try
            {
                var outfallOverride = JsonConvert.DeserializeObject<OutfallOverride>(payload);
                if (outfallOverride == null)
                    return Utils.ReturnIPCError(Data.IPCCode.InvalidParameters, "Invalid outfall override data");

                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc == null)
                    return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

                using (doc.LockDocument())
                {
                    var outfallData = acRepository.GetOutfalls();

                    OutfallsReader.UpdateOutfallOverride(outfallData, outfallOverride);
                    acRepository.UpsertOutfalls(outfallData);

                    UpdateDrainageSystem(false);
                }

                return Utils.ReturnIPCResponse(Data.IPCCode.Success);
            }
            catch (Exception ex)
            {
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, ex.Message);
            }
        }

        [JavaScriptCallback("DeleteOutfallOverrides")]
        public static string DeleteOutfallOverrides(string payload)
        {
            try
            {
                var outfallOverrides = JsonConvert.DeserializeObject<List<OutfallOverride>>(payload);
                // An empty list is rejected, so a request that would delete nothing returns
                // InvalidParameters.
                if (outfallOverrides == null || outfallOverrides.Count == 0)
                    return Utils.ReturnIPCError(Data.IPCCode.InvalidParameters, "Invalid outfall override data");

                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc == null)
                    return Utils.ReturnIPCError(Data.IPCCode.GetFailed, "No active document");

                using (doc.LockDocument())
                {
                    var outfallData = acRepository.GetOutfalls();
                    
                    foreach (var outfallOverride in outfallOverrides)
                        OutfallsReader.DeleteOutfallOverride(outfallData, outfallOverride);

                    acRepository.UpsertOutfalls(outfallData);
                    UpdateDrainageSystem(false);
                }

                return Utils.ReturnIPCResponse(Data.IPCCode.Success);
            }
            catch (Exception ex)
            {
                return Utils.ReturnIPCError(Data.IPCCode.GetFailed, ex.Message);
            }
        }

        [JavaScriptCallback("HighlightDrainageSystem")]
        public static string HighlightDrainageSystem(string _)
        {
            Utils.HighlightDrainageSystem(apsDrainageSystemReader, true);
            return Utils.ReturnIPCResponse(Data.IPCCode.Success);
        }

        #endregion

        #region Constructor and destructors

        public AnalysisCommand()
        {
        }
        #endregion
    }

    #endregion
}

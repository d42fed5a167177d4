/*
 * Exports drainage analysis reports to disk as one Excel workbook per rainfall event, with
 * optional chart data, written into a newly created folder. It also loads the report panel
 * settings and lets the user pick the target folder. Panel settings are read as JSON from the
 * registry and fall back to the drawing's folder when the stored path is empty or gone.
 * ExportResultSummaryReport reads a JSON payload and, for each event, fills a workbook with the
 * selected sections and saves it, then hands the saved file path to the graph exporter.
 * Cancellation is checked between steps, and once it is requested the finally block deletes the
 * partly written folder.
 */
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.Civil.IDDA.API.Data.DataApi;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Command;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.Reporting;
using Autodesk.Civil.IDDA.Data.Result.Exporters;
using Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;
using Autodesk.Civil.IDDA.Resources;
using ClosedXML.Excel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Autodesk.Civil.IDDA.Service;

public static class AnalysisReportExporter {
    /// <summary>
    /// Returns a one-entry dictionary under the key "folderPath". It holds the given path if that
    /// folder exists, otherwise the drawing path, and is replaced by the dialog's selection only
    /// when the user confirms with OK. Closing the dialog any other way returns the starting
    /// folder.
    /// </summary>
    public static Dictionary<string, string> SelectFolderPath(string? currentPath) {
        string exportFolderPath = (currentPath != null && Directory.Exists(currentPath)) ? currentPath : Utils.GetDrawingPath();
        var resultDictionary = new Dictionary<string, string> { { "folderPath", exportFolderPath } };
        var dialog = new FolderBrowserDialog {
            InitialDirectory = exportFolderPath,
            Description = Resources.Resources.DRAINAGE_ANALYSIS_SELECT_FOLDER_DIALOG_TITLE,
            UseDescriptionForTitle = true
        };
        if (dialog.ShowDialog() == DialogResult.OK) {
            string folderName = dialog.SelectedPath;
            resultDictionary["folderPath"] = folderName;
        }
        return resultDictionary;
    }

    public static ReportPanelSettings GetReportPanelSettings() {
        string exportPath = Utils.GetDrawingPath();
        // A null result, whether nothing deserialized or the JSON was a literal null, leads to the
        // default settings built below.
        var settings = JsonConvert.DeserializeObject<ReportPanelSettings>(RegistryInteractor.LoadItem(RegistryInteractorEntry.DAReportPanelSettings));
        if (settings != null) {
            string folderPath = settings.exportPaths.folderPath;
            if (!string.IsNullOrEmpty(folderPath) && Directory.Exists(folderPath)) {
                return settings;
            }
            // A stored folder that is empty or no longer exists is swapped for the drawing path,
            // while every other stored setting is kept.
            settings.exportPaths.folderPath = exportPath;
            return settings;
        }

        // The nested initializer assigns folderPath on the exportPaths instance that
        // ReportPanelSettings already holds, so that instance must exist after construction.
        return new ReportPanelSettings {
            exportPaths = { folderPath = exportPath }
        };
    }

    /// <summary>
    /// Returns an IPC response string whose success payload is the created folder's name. A failed
    /// deserialization, an empty event list or any exception other than cancellation becomes
    /// ERR_APS_ANALYSIS_REPORT_FAILED. OperationCanceledException is not caught, so it reaches the
    /// caller after the finally cleanup.
    /// </summary>
    public static string ExportResultSummaryReport(string payload, APSDrainageSystemReader dsReader, CancellationToken token) {
        // Declared outside the try so the finally block can tell whether a folder path was set and
        // may need deleting.
        string exportFolderPath = null;

        try {
            var exportData = JsonConvert.DeserializeObject<ExportReportData>(payload);
            if (exportData == null || exportData.resultExportData == null) {
                Logger.LogError(Resources.Resources.FAILED_TO_DESERIALIZE_REPORT);
                return Utils.ReturnIPCError(IPCCode.ERR_APS_ANALYSIS_REPORT_FAILED);
            }

            int rainfallCount = exportData.resultExportData.Count;
            if (rainfallCount == 0) {
                Logger.LogError(Resources.Resources.FAILED_TO_EXPORT_REPORT);
                return Utils.ReturnIPCError(IPCCode.ERR_APS_ANALYSIS_REPORT_FAILED);
            }

            // Strips the extension from the current document's name, so a document named Site.dwg
            // gives Site as the base of every exported file name.
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Application.DocumentManager.CurrentDocument.Name);

            // create folder where to store the files
            exportFolderPath = Utils.GetUniqueDirectoryPath(Path.Combine(exportData.exportPaths.folderPath, exportData.exportPaths.folderName));
            Directory.CreateDirectory(exportFolderPath);

            // The success response reports this name of the folder actually created, which can
            // differ from the requested exportPaths.folderName.
            string folderName = Path.GetFileName(exportFolderPath);
            var drainageSystem = dsReader.DrainageSystem;

            for (int i = 0; i < rainfallCount; ++i) {
                token.ThrowIfCancellationRequested();

                // A new workbook is made for each event, and ExportXlsxFile saves and disposes it,
                // so it must not be touched after that call.
                var workbook = new XLWorkbook();

                var rainfallEventInfo = exportData.resultExportData[i].rainfallEventInfo;
                // For example, base name Site with rainfall label R1 and event label E2 gives
                // Site_R1_E2.xlsx inside the export folder.
                string exportFilename = $"{fileNameWithoutExtension}_{rainfallEventInfo.RainfallLabel}_{rainfallEventInfo.EventLabel}.xlsx";
                string exportFilePath = Path.Combine(exportFolderPath, exportFilename);

                // Sections are added only when selected, in the order criteria, input data,
                // results, and each one is preceded by its own cancellation check.
                if (exportData.exportOptionsSelection.analysisCriteria) {
                    token.ThrowIfCancellationRequested();

                    AnalysisCriteriaExport.Export(workbook, dsReader.AnalysisCriteria, rainfallEventInfo,
                        InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.ANALYSIS_CRITERIA));
                }

                if (exportData.exportOptionsSelection.inputData) {
                    token.ThrowIfCancellationRequested();

                    InputDataExport.Export(workbook, drainageSystem, rainfallEventInfo, token);
                }

                if (exportData.exportOptionsSelection.analysisResults) {
                    token.ThrowIfCancellationRequested();

                    // Unlike the two sections above, results come from the payload's per-event
                    // data rather than from the reader.
                    new ResultDataExport().Export(workbook, exportData.resultExportData[i]);
                }

                // The file must be saved here because GraphDataExport receives the file path, not
                // the workbook.
                ExportXlsxFile(workbook, exportFilePath);

                string language = Utils.GetLanguage();
                // Rainfall chart data is loaded when results or criteria are selected, and runoff
                // data only when results are. Whatever is not loaded is passed on as null.
                if (exportData.exportOptionsSelection.includeGraphs) {
                    RainfallChartData? rainfallData = null;
                    List<RunoffChartData>? runoffData = null;

                    if (exportData.exportOptionsSelection.analysisResults || exportData.exportOptionsSelection.analysisCriteria) {
                        token.ThrowIfCancellationRequested();

                        rainfallData = ReportRainfallDataProvider.GetEventData(dsReader.AnalysisCriteria, rainfallEventInfo);

                        if (exportData.exportOptionsSelection.analysisResults) {
                            token.ThrowIfCancellationRequested();

                            runoffData = ReportRunoffDataProvider.GetRunoffData(
                                drainageSystem.Inflows,
                                dsReader.AnalysisCriteria,
                                rainfallEventInfo.RainfallId,
                                rainfallEventInfo.EventId,
                                token
                            );
                        }
                    }

                    GraphDataExport.Export(exportFilePath, drainageSystem, rainfallData, runoffData,
                        exportData.exportOptionsSelection, language, token);
                }

                // This final check per event stops the loop before the next workbook is started.
                token.ThrowIfCancellationRequested();
            }

            var result = new ExportResult {
                FolderName = folderName
            };

            return Utils.ReturnIPCResponse(IPCCode.SUCCESS, result);
        }
        catch (Exception ex) when (ex is not OperationCanceledException) {
            Logger.LogError(Resources.Resources.FAILED_TO_EXPORT_REPORT + ex.Message);
            return Utils.ReturnIPCError(IPCCode.ERR_APS_ANALYSIS_REPORT_FAILED);
        }
        finally {
            // Runs after success, failure and cancellation alike, but deletes only when the token
            // was cancelled and a folder path had been set. A failed cleanup is only logged and
            // leaves the outcome of the export unchanged.
            if (token.IsCancellationRequested && !string.IsNullOrEmpty(exportFolderPath) && Directory.Exists(exportFolderPath)) {
                try {
                    SafeDeleteDirectory(exportFolderPath);
                }
                catch (Exception ex) {
                    Logger.LogWarn("Failed to cleanup export directory: " + ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Saving comes before disposal, and the workbook is disposed even when its content was written
    /// to no file earlier.
    /// </summary>
    private static void ExportXlsxFile(XLWorkbook workbook, string filePath) {
        workbook.SaveAs(filePath);
        workbook.Dispose();
    }

    private static void SafeDeleteDirectory(string path) {
        if (!Directory.Exists(path)) {
            return;
        }

        // Resetting attributes to Normal lets the recursive delete remove read-only files. A
        // failure on one file is ignored, since the delete below retries anyway.
        foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories)) {
            try {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            catch { }
        }

        const int maxRetries = 3;

        // Makes three attempts, sleeping 200 ms after each IO or access failure, about 600 ms in
        // total, before throwing IOException. Any other exception type propagates at once.
        for (int i = 0; i < maxRetries; i++) {
            try {
                Directory.Delete(path, true);
                return;
            }
            catch (IOException) {
                Thread.Sleep(200);
            }
            catch (UnauthorizedAccessException) {
                Thread.Sleep(200);
            }
        }

        throw new IOException("Unable to delete directory after retries.");
    }

    /// <summary>
    /// Success payload of the export; FolderName is required, so it must be set in the object
    /// initializer.
    /// </summary>
    public class ExportResult {
        public required string FolderName { get; set; }
    }
}

/*
 * Deserializes a JSON drainage-results payload and lets the user pick where to export it through
 * an AutoCAD save dialog. The dialog suggests a name built from the drawing and rainfall labels,
 * opens in the last folder saved in the registry, and writes the chosen folder back before
 * exporting.
 */
using System;
using System.IO;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Resources;
using Autodesk.Civil.IDDA.Data.Result.Exporters;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Service;

public static class AnalysisResultsExporter
{
    public static void ExportDrainageResults(string payload)
    {
        try
        {
            var resultsData = JsonConvert.DeserializeObject<ResultExportData>(payload);
            // A null result, as from a "null" payload, is logged and ends the export quietly.
            if (resultsData is null)
            {
                Logger.LogError(Resources.Resources.FAILED_TO_DESERIALIZE_RESULTS);
                return;
            }
            string filenameBase = Path.GetFileNameWithoutExtension(
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.Name);
            string defaultPath = Environment.GetFolderPath(
                Environment.SpecialFolder.Desktop);
            string? lastSavedPath = RegistryInteractor.LoadItem(
                RegistryInteractorEntry.DALastSelectedExportDirectory);
            // Falls back to the Desktop when no folder has been saved yet or the saved value is
            // empty.
            string path = String.IsNullOrEmpty(lastSavedPath) ?
                defaultPath :
                lastSavedPath;

            // If the payload lacks this object, the NullReferenceException on the next line is
            // caught and logged below.
            RainfallEventInfo rainfallEvent = resultsData.rainfallEventInfo!;
            // For example, drawing "Site.dwg" with labels "R1" and "E2" gives "Site_R1_E2_"
            // followed by the resource suffix.
            string filename =
            $"{filenameBase}" +
            $"_{rainfallEvent.RainfallLabel}" +
            $"_{rainfallEvent.EventLabel}" +
            $"_{Resources.Resources.DRAINAGE_ANALYSIS_EXPORT_RESULTS_FILENAME}";
            var fd = new Autodesk.AutoCAD.Windows.SaveFileDialog(
                Resources.Resources.DRAINAGE_ANALYSIS_EXPORT_RESULTS_TITLE,
                $"{path}\\{filename}",
                "xlsx",
                Resources.Resources.DRAINAGE_ANALYSIS_EXPORT_RESULTS_TITLE,
                Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags.OverwritePrompt
            );

            var result = fd.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string uniquePath = Utils.GetUniqueFilePath(fd.Filename);
                string selectedDirectory = Path.GetDirectoryName(uniquePath) ?? "";
                // The saved folder becomes the dialog's starting folder on the next export.
                RegistryInteractor.SaveItem(
                    RegistryInteractorEntry.DALastSelectedExportDirectory,
                    selectedDirectory
                );
                resultsData.Export(uniquePath);
            }
        }
        catch (Exception e)
        {
            // Deserialization, dialog and export failures all end here; only the message is logged
            // and nothing is rethrown.
            Logger.LogError(Resources.Resources.FAILED_TO_EXPORT_RESULT + e.Message);
        }
    }
}

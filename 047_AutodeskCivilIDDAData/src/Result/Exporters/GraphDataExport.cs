/*
 * Opens a spreadsheet file with the Open XML SDK and adds charts to it: a rainfall graph, storage
 * graphs and runoff graphs. Each chart is added only when its export option is selected and its
 * data is present. The token is checked just before each chart, so a cancellation raises an
 * exception between charts.
 */
using System.Threading;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Reporting;
using Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters
{
    public static class GraphDataExport
    {
        public static void Export(string filePath, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, RainfallChartData? rainfallEventData, List<RunoffChartData>? runoffChartData, ExportOptionsSelection exportOptionsSelection, string language, CancellationToken token)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(filePath, true))
            {
                var workbookPart = document.WorkbookPart;
                // A package with no workbook part or workbook gets no charts.
                if (workbookPart?.Workbook is null)
                {
                    return;
                }

                if (exportOptionsSelection.analysisCriteria && rainfallEventData != null)
                {
                    token.ThrowIfCancellationRequested();
                    RainfallGraphExporter.AddRainfallGraph(workbookPart, rainfallEventData);
                }

                // Storage graphs need at least one storm water control; the language is passed on
                // to the storage exporter.
                if (exportOptionsSelection.inputData && ds.StormWaterControls != null && ds.StormWaterControls.Count > 0)
                {
                    token.ThrowIfCancellationRequested();
                    StorageGraphExporter.AddStorageGraphs(workbookPart, ds, language);
                }

                if (exportOptionsSelection.analysisResults && runoffChartData != null && runoffChartData.Count > 0)
                {
                    token.ThrowIfCancellationRequested();
                    RunoffGraphExporter.AddRunoffGraph(workbookPart, runoffChartData);
                }

                document.Dispose();
            }
        }
    }
}

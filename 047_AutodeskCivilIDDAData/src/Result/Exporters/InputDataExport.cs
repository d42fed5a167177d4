/*
 * Writes the input-data sheets, one exporter per kind of element: inflows, connections,
 * structures, storm water controls with their outlets and storage, and outfalls. Cancellation is
 * checked before each of the first four exporters only. Outfalls also receive the rainfall event
 * info.
 */
using System.Threading;
using ClosedXML.Excel;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters
{
    public static class InputDataExport
    {
        public static void Export(XLWorkbook workbook, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, RainfallEventInfo eventInfo, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            InflowExporter.Export(workbook, ds);
            token.ThrowIfCancellationRequested();
            ConnectionExporter.Export(workbook, ds);
            token.ThrowIfCancellationRequested();
            StructureExporter.Export(workbook, ds);
            token.ThrowIfCancellationRequested();
            SwcExporter.Export(workbook, ds.StormWaterControls);
            SwcOutletExporter.Export(workbook, ds.StormWaterControls, ds.Connections);
            SwcStorageExporter.Export(workbook, ds.StormWaterControls);
            OutfallExporter.Export(workbook, ds.Structures, ds.StormWaterControls, eventInfo);
        }
    }
}

/*
 * Builds one inlet sheet from the drainage system's structures, taking inlet fields from each
 * manhole's Hec22 block and the name, type text and bypass target from the drawing data keyed by
 * structure id. Rows are gathered first, so the sheet is added only when at least one structure
 * qualifies; then come the header row, column sizing and the data rows below.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using ClosedXML.Excel;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Writes one worksheet listing the inlets of the structures: inlet type and location, grate
    /// and gutter data, and the structure a bypass flows to.
    /// </summary>
    internal static class StructureInletExporter
    {
        /// <summary>
        /// Widths stay between 10 and 30 characters, and checking a single row means they are
        /// measured from the header row alone.
        /// </summary>
        private static readonly int MIN_COL_WIDTH = 10;
        private static readonly int MAX_COL_WIDTH = 30;
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        public static void Export(XLWorkbook workbook, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, Dictionary<string, StructureExportRawData> structureRawData)
        {
            List<List<object>> rows = [];
            foreach (var entry in ds.Structures)
            {
                // Only manholes that carry a Hec22 block give an inlet row; other structure kinds,
                // and manholes without it, are skipped.
                if (entry.Value.WaterStructure is not Autodesk_aec_water_component_manhole_1_0_1_infoObj manhole || manhole.Value.Hec22 == null)
                    continue;
                // Structures without drawing data get no row, as on the structure sheet.
                if (!structureRawData.TryGetValue(entry.Key, out var raw))
                    continue;

                var hec22 = manhole.Value.Hec22;
                // Cell order must match the header list below. Grate, gutter and clogging values
                // go in as stored, with no unit conversion.
                rows.Add([
                    raw.StructureName,
                    raw.StructureTypeDescription,
                    hec22.InletType.ToString(),
                    hec22.LocationType.ToString(),
                    hec22.GrateLength,
                    hec22.GrateWidth,
                    hec22.GutterWidth,
                    hec22.Clogging,
                    raw.BypassStructureName ?? string.Empty,
                ]);
            }
            // With no qualifying structure the workbook gets no inlet sheet.
            if (rows.Count == 0) return;

            var ws = workbook.AddWorksheet(Resources.Resources.EXPORT_STRUCTURE_INLETS_HEADER);
            ws.Row(1).Style.Font.Bold = true;
            List<string> headers = [
                Resources.Resources.NAME,
                Resources.Resources.EXPORT_STRUCTURE_TYPE,
                Resources.Resources.EXPORT_STRUCTURE_INLET_TYPE,
                Resources.Resources.EXPORT_STRUCTURE_INLET_LOCATION,
                Resources.Resources.EXPORT_STRUCTURE_INLET_GRATE_LENGTH + " (m)",
                Resources.Resources.EXPORT_STRUCTURE_INLET_GRATE_WIDTH + " (m)",
                Resources.Resources.EXPORT_STRUCTURE_INLET_GUTTER_WIDTH + " (m)",
                Resources.Resources.EXPORT_STRUCTURE_INLET_CLOGGING + " (%)",
                Resources.Resources.EXPORT_STRUCTURE_INLET_BYPASS,
            ];
            // The second argument lays the header list across row 1 rather than down column A.
            ws.Cell(1, 1).InsertData(headers, true);
            // This runs before the data rows exist, so widths follow the header text. A
            // 4-character header gives max(10, 4 + 2) = 10, and a 40-character one is capped at
            // 30.
            WorksheetFormatter.AdjustColumContents(ws, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);
            ws.Cell(2, 1).InsertData(rows);
        }
    }
}

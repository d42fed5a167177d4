/*
 * Writes one sheet for ponds and tanks. Every length column is converted with the single unit map
 * the structure category holds under "invertLevel", and each header shows that map's unit symbol,
 * so headers and values share one unit. The header row, width sizing and data insertion run in
 * that order, and Row builds each data line in header order.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using ClosedXML.Excel;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Writes one worksheet listing every pond and tank with its levels, depths and porosity in
    /// the user's units.
    /// </summary>
    public static class SwcExporter
    {
        private static readonly int MIN_COL_WIDTH = 10;
        private static readonly int MAX_COL_WIDTH = 30;
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        public static void Export(XLWorkbook workbook, IDictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> swcs)
        {
            // Only an empty dictionary skips the sheet. A non-empty one whose entries are neither
            // ponds nor tanks still gets a sheet that holds just the header row.
            if (swcs.Count == 0) return;

            // Base level, depths, exceedance level and freeboard all reuse this one length map
            // rather than a map per field.
            var lengths = InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.Structure);
            var level = lengths["invertLevel"];
            var ws = workbook.AddWorksheet(Resources.Resources.EXPORT_SWC_HEADER);
            ws.Row(1).Style.Font.Bold = true;

            List<string> headers = [
                Resources.Resources.NAME,
                Resources.Resources.EXPORT_SWC_TYPE,
                $"{Resources.Resources.EXPORT_SWC_BASE_LEVEL} ({level.GetUnitSymbol()})",
                $"{Resources.Resources.EXPORT_SWC_DEPTH} ({level.GetUnitSymbol()})",
                $"{Resources.Resources.EXPORT_SWC_EXCEEDANCE_LEVEL} ({level.GetUnitSymbol()})",
                $"{Resources.Resources.EXPORT_SWC_FREEBOARD} ({level.GetUnitSymbol()})",
                $"{Resources.Resources.EXPORT_SWC_INITIAL_DEPTH} ({level.GetUnitSymbol()})",
                $"{Resources.Resources.EXPORT_SWC_POROSITY} (%)",
            ];
            ws.Cell(1, 1).InsertData(headers, true);
            // Sizing runs before any data is inserted and checks one row, so widths come from the
            // headers only and stay within 10 to 30.
            WorksheetFormatter.AdjustColumContents(ws, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);

            List<List<object>> rows = [];
            foreach (var swc in swcs.Values)
            {
                // Entries of any other type match no case and get no row.
                switch (swc.WaterStormWaterControl)
                {
                    case Autodesk_aec_water_component_pond_1_0_2_infoObj pond:
                        // Pond and tank rows are built from the same fields in the same order, so
                        // each column means the same thing for both kinds.
                        rows.Add(Row(pond.Value.Name, Resources.Resources.EXPORT_SWC_TYPE_POND, pond.Value.BaseLevel, pond.Value.DepthAboveBase, pond.Value.ExceedanceLevel, pond.Value.Freeboard, pond.Value.InitialDepth, pond.Value.Porosity, level));
                        break;
                    case Autodesk_aec_water_component_tank_1_0_1_infoObj tank:
                        rows.Add(Row(tank.Value.Name, Resources.Resources.EXPORT_SWC_TYPE_TANK, tank.Value.BaseLevel, tank.Value.DepthAboveBase, tank.Value.ExceedanceLevel, tank.Value.Freeboard, tank.Value.InitialDepth, tank.Value.Porosity, level));
                        break;
                }
            }
            ws.Cell(2, 1).InsertData(rows);
        }

        /// <summary>
        /// Cell order must match the header list, and a null name becomes an empty cell. Each
        /// length goes through ConvertToTargetUnit with the shared map. A porosity of 0.123456
        /// becomes 12.3456 and is rounded to 12.35.
        /// </summary>
        private static List<object> Row(string name, string type, double baseLevel, double depth, double exceedance, double freeboard, double initialDepth, double porosity, UnitMapWithPrecision level)
        {
            // Porosity travels as a fraction and is shown as a percentage.
            return [name ?? string.Empty, type, baseLevel.ConvertToTargetUnit(level), depth.ConvertToTargetUnit(level),
                exceedance.ConvertToTargetUnit(level), freeboard.ConvertToTargetUnit(level), initialDepth.ConvertToTargetUnit(level), Math.Round(porosity * 100.0, 2)];
        }
    }
}

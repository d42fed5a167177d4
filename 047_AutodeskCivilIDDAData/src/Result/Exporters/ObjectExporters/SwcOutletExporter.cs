/*
 * Lists the outlets of ponds and tanks, one row per outlet: the owning control, the outlet, its
 * flow control kind and the connection it discharges into. Pond and tank values are both read as
 * connected nodes, so one loop serves both. Connection names are looked up in the connections
 * dictionary by the outlet's referenced object id. Rows are gathered before the sheet is added,
 * and then the headers, width sizing and data follow.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using ClosedXML.Excel;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Writes one worksheet listing the outlets of every pond and tank: the outlet, its flow
    /// control and the connection it discharges into.
    /// </summary>
    public static class SwcOutletExporter
    {
        private static readonly int MIN_COL_WIDTH = 10;
        private static readonly int MAX_COL_WIDTH = 30;
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        public static void Export(
            XLWorkbook workbook,
            IDictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> swcs,
            IDictionary<string, Autodesk_aec_water_payload_elementSpec_connection_1_0_0> connections)
        {
            List<List<object>> rows = [];
            foreach (var swc in swcs.Values)
            {
                // Pond and tank values are both handled as the shared connected-node type that
                // carries the name and the outlet list. Any other control gives null and is
                // skipped.
                Autodesk_aec_water_component_connectedNode_1_0_1? node = swc.WaterStormWaterControl switch
                {
                    Autodesk_aec_water_component_pond_1_0_2_infoObj pond => pond.Value,
                    Autodesk_aec_water_component_tank_1_0_1_infoObj tank => tank.Value,
                    _ => null
                };
                if (node == null) continue;

                // A null outlet list counts as no outlets.
                foreach (var outlet in node.OutletDetails ?? [])
                {
                    // A reference missing at any step gives an empty id. An id that is not in the
                    // dictionary leaves the connection cell empty.
                    string connectionId = outlet.ConnectedItemReference?.ObjectId?.Id ?? string.Empty;
                    string connectionName = connections.TryGetValue(connectionId, out var connection)
                        ? ConnectionName(connection) : string.Empty;
                    // A control with three outlets gives three rows, each repeating the control's
                    // name.
                    rows.Add([node.Name ?? string.Empty, outlet.Name ?? string.Empty, FlowControlName(outlet.FlowControl), connectionName]);
                }
            }
            // Controls without outlets give no sheet.
            if (rows.Count == 0) return;

            var ws = workbook.AddWorksheet(Resources.Resources.EXPORT_SWC_OUTLETS_HEADER);
            ws.Row(1).Style.Font.Bold = true;
            List<string> headers = [
                Resources.Resources.NAME,
                Resources.Resources.EXPORT_SWC_OUTLET_NAME,
                Resources.Resources.EXPORT_SWC_OUTLET_FLOW_CONTROL,
                Resources.Resources.EXPORT_SWC_OUTLET_CONNECTION,
            ];
            ws.Cell(1, 1).InsertData(headers, true);
            // As on the other sheets, widths come from the header row alone and stay within 10 to
            // 30 characters.
            WorksheetFormatter.AdjustColumContents(ws, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);
            ws.Cell(2, 1).InsertData(rows);
        }

        /// <summary>
        /// Orifice and weir controls get their own texts and a null control gives an empty cell.
        /// Any other control type is reported as free discharge.
        /// </summary>
        private static string FlowControlName(FlowControl_infoObj_base? flowControl) => flowControl switch
        {
            Autodesk_aec_water_outlet_orifice_1_0_0_infoObj => Resources.Resources.EXPORT_SWC_OUTLET_ORIFICE,
            Autodesk_aec_water_outlet_weir_1_0_0_infoObj => Resources.Resources.EXPORT_SWC_OUTLET_WEIR,
            null => string.Empty,
            _ => Resources.Resources.EXPORT_SWC_OUTLET_FREE_DISCHARGE,
        };

        /// <summary>
        /// Hydraulic and plain connections both carry a name. An unknown connection type, or a null
        /// name, gives an empty cell.
        /// </summary>
        private static string ConnectionName(Autodesk_aec_water_payload_elementSpec_connection_1_0_0 connection) => connection.WaterConnection switch
        {
            Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj hydraulic => hydraulic.Value.Name ?? string.Empty,
            Autodesk_aec_water_component_connection_1_0_0_infoObj plain => plain.Value.Name ?? string.Empty,
            _ => string.Empty,
        };
    }
}

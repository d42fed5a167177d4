/*
 * Wraps a drainage-system payload and finds an element's display name from its guid key. The
 * static lookup checks the connection, structure, inflow and stormwater-control dictionaries in
 * that order, and any of them may be null. It returns the name of whichever known component kind
 * is stored under the key.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.Data.DrainageSystem
{
    public class APSDrainageSystemReader
    {
        public Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 DS { get; set; } = new();

        /// <summary>
        /// Get element name by element Id (guid).
        /// </summary>
        public static string? GetNodeNameByGuid(Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds, string guid)
        {
            // The first dictionary that holds the key decides the result, so a guid found here
            // with an unmatched component kind returns null without checking the later
            // dictionaries.
            if (ds.Connections?.TryGetValue(guid, out var connection) == true)
            {
                return connection.WaterConnection switch
                {
                    Autodesk_aec_water_component_connection_1_0_0_infoObj conn => conn.Value.Name,
                    Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj hydraulicConn => hydraulicConn.Value.Name,
                    _ => null
                };
            }
            else if (ds.Structures?.TryGetValue(guid, out var structure) == true)
            {
                return structure.WaterStructure switch
                {
                    Autodesk_aec_water_component_structure_1_0_1_infoObj polyStructure => polyStructure.Value.Name,
                    Autodesk_aec_water_component_manhole_1_0_1_infoObj manhole => manhole.Value.Name,
                    Autodesk_aec_water_component_endTreatment_1_0_1_infoObj endTreatment => endTreatment.Value.Name,
                    _ => null
                };
            }
            else if (ds.Inflows?.TryGetValue(guid, out var inflow) == true
                && inflow.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj catchment)
            {
                // Only catchment inflows give a name; an inflow of another kind falls through to
                // the stormwater-control check.
                return catchment.Value.Name;
            }
            else if (ds.StormWaterControls?.TryGetValue(guid, out var swc) == true)
            {
                return swc.WaterStormWaterControl switch
                {
                    Autodesk_aec_water_component_pond_1_0_2_infoObj polyStructure => polyStructure.Value.Name,
                    Autodesk_aec_water_component_tank_1_0_1_infoObj manhole => manhole.Value.Name,
                    _ => null
                };
            }

            // Reached when no dictionary has the key, or when the inflow under it is not a
            // catchment.
            return null;
        }
    }
}

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using Autodesk.Civil.IDDA.Data.Resources;
using ClosedXML.Excel;
using System.Collections.Frozen;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap.InputTargetDimensionMap;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Provides functionality to export outfall data including fixed surcharge levels and variable surcharge level curves to Excel worksheets.
    /// </summary>
    /// <remarks>The OutfallExporter class supports exporting outfall nodes and their associated surcharge
    /// information from drainage analysis data. It handles free discharge, normal depth, fixed and variable surcharge
    /// cases, using rainfall event information and level curve data to generate spreadsheet rows. If no qualifying
    /// connected nodes are found, no worksheet is created.</remarks>
    public static class OutfallExporter
    {
        /// <summary>
        /// Specifies the minimum width, in characters, for a column or cell.
        /// </summary>
        private static readonly int MIN_COL_WIDTH = 10;

        /// <summary>
        /// Specifies the maximum width, in characters, for a column or cell.
        /// </summary>
        private static readonly int MAX_COL_WIDTH = 30;

        /// <summary>
        /// Specifies the maximum column width, in characters, to check when evaluating layout constraints.
        /// </summary>
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        /// <summary>
        /// Pairs the detail with the owning structure or stormwater control id, which the fixed
        /// surcharge row needs to look up the drawing object.
        /// </summary>
        private record OutfallDetailInfo(string StructureId, OutfallDetails_infoObj_base Detail);

        /// <summary>
        /// Exports outfall data including fixed surcharge level and variable surcharge level curves to an Excel workbook
        /// worksheet.
        /// </summary>
        /// <remarks>This method creates a new worksheet in the specified workbook containing exported
        /// outfall and surcharge information. The exported data includes headers for node name, tailwater condition,
        /// elevation, and curve name. If no qualifying connected nodes are found, no worksheet is created.</remarks>
        /// <param name="workbook">The Excel workbook to which the outfall data will be exported. A new worksheet will be added to this
        /// workbook.</param>
        /// <param name="structures">A dictionary of drainage structures keyed by structure name. Used to locate structures with
        /// outfall discharge connections.</param>
        /// <param name="swcs">A dictionary of stormwater control structures keyed by name. Used to locate stormwater control
        /// structures with outfall discharge connections.</param>
        /// <param name="eventInfo">Contains information about all successful rainfall for the completed analysis request.</param>
        public static void Export(
            XLWorkbook workbook,
            IDictionary<string, Autodesk_aec_water_payload_elementSpec_structure_1_0_0> structures,
            IDictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> swcs,
            RainfallEventInfo eventInfo)
        {
            // With nothing to scan no worksheet is added, so the workbook gains no empty outfall
            // sheet.
            if (structures.Count == 0 && swcs.Count == 0)
            {
                return;
            }

            var directions = new Dictionary<string, OutfallDetailInfo>();
            // Reused across both loops and reassigned on every iteration, so no value leaks
            // between structures.
            Autodesk_aec_water_component_connectedNode_1_0_1? connectedNode = null;

            // Fetch all outfall nodes from structures
            foreach (var structure in structures.Values)
            {
                // Only manholes, generic structures and end treatments carry a connected node
                // here; any other structure type is skipped.
                connectedNode = structure.WaterStructure switch
                {
                    Autodesk_aec_water_component_manhole_1_0_1_infoObj infoObj => infoObj.Value,
                    Autodesk_aec_water_component_structure_1_0_1_infoObj infoObj => infoObj.Value,
                    Autodesk_aec_water_component_endTreatment_1_0_1_infoObj infoObj => infoObj.Value,
                    _ => null
                };

                if (connectedNode is null) continue;

                var outfallDetail = ExtractOutfallDetails(connectedNode, eventInfo);

                if (outfallDetail != null)
                {
                    // Keyed by the connected node name, so a later structure or stormwater control
                    // with the same node name replaces the earlier row; swcs are processed after
                    // structures and therefore win on a clash.
                    directions[connectedNode.Name] = new(structure.Id, outfallDetail);
                }
            }       
            
            // Fetch all outfall nodes from swcs
            foreach (var swc in swcs.Values)
            {
                // Only ponds and tanks carry a connected node here; other stormwater control types
                // are skipped.
                connectedNode = swc.WaterStormWaterControl switch
                {
                    Autodesk_aec_water_component_pond_1_0_2_infoObj infoObj => infoObj.Value,
                    Autodesk_aec_water_component_tank_1_0_1_infoObj infoObj => infoObj.Value,
                    _ => null
                };
                if (connectedNode is null) continue;

                var outfallDetail = ExtractOutfallDetails(connectedNode, eventInfo);

                if (outfallDetail != null)
                {
                    // A node name already added from a structure is overwritten here, keeping one
                    // row per node name.
                    directions[connectedNode.Name] = new(swc.Id, outfallDetail);
                }
            }

            // Only nodes with a usable outfall detail count; if none qualify, or no surcharge
            // entry matches the event, the sheet is skipped entirely.
            if (directions.Count == 0)
            {
                return;
            }

            // Add new worksheet
            var dimensionsMap = GetAvailableDimensionMap(ObjectCategory.Structure);
            var oj = workbook.AddWorksheet(Resources.Resources.EXPORT_OUTFALL_HEADER);

            // Format header
            oj.Row(1).Style.Font.SetBold();

            List<string> headers = [
                Resources.Resources.EXPORT_OUTFALL_NODE_NAME ?? "",
                Resources.Resources.EXPORT_OUTFALL_TW_CONDITION ?? "",
                Resources.Resources.EXPORT_OUTFALL_ELEVATION + " (" + GetUnitSymbol(dimensionsMap["tailwaterElevation"]) + ")",
                Resources.Resources.EXPORT_OUTFALL_CURVE_NAME ?? "",
                ];

            // Format header the worksheet
            oj.Cell(1, 1).InsertData(headers, true);
            // Column widths are adjusted while only the header row exists, so the widths follow
            // the header text, clamped between 10 and 30 characters.
            WorksheetFormatter.AdjustColumContents(oj, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);

            // Each row comes from GetOutfallData, which opens its own transaction, so one
            // transaction is started and disposed per outfall rather than one for the whole sheet.
            var result = directions.Select(od => GetOutfallData(od, dimensionsMap)).ToList();
            // Rows start under the header; each row is a four-item list matching the four header
            // columns.
            oj.Cell(2, 1).InsertData(result);
        }

        /// <summary>
        /// Searches the specified collection for a fixed surcharge outfall object that matches the provided rainfall
        /// event information.
        /// </summary>
        /// <param name="outfallDetails">A collection of outfall detail objects to search for a matching fixed surcharge outfall.</param>
        /// <param name="eventInfo">Contains information about the rainfall event used to determine matching for fixed surcharge outfall.
        /// The method looks for outfall objects whose rainfall event reference matches this information.</param>
        /// <returns>The first fixed surcharge outfall object in the collection that matches the specified rainfall event
        /// criteria; otherwise, null if no matching outfall is found.</returns>
        private static Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj? FindMatchingFixedSurcharge(ICollection<OutfallDetails_infoObj_base> outfallDetails, RainfallEventInfo eventInfo)
        {
            // A match needs the same rainfall and storm detail; the increase id must also match
            // unless the event's increase id is empty, in which case any increase id on the
            // outfall is accepted and the first such entry wins.
            return outfallDetails
                .OfType<Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj>() // conveniently exclude 'null' results
                .FirstOrDefault(o => o.Value.RainfallEventReference.RainfallId == eventInfo.RainfallId &&
                    o.Value.RainfallEventReference.StormDetailId == eventInfo.EventId &&
                    (o.Value.RainfallEventReference.IncreaseRainfallId == eventInfo.IncreaseRainfallId ||
                    eventInfo.IncreaseRainfallId == ""));
        }

        /// <summary>
        /// Searches the specified collection for a variable surcharge outfall that matches the provided rainfall event
        /// information.
        /// </summary>
        /// <param name="outfallDetails">A collection of outfall detail objects to search for a matching variable surcharge outfall.</param>
        /// <param name="eventInfo">Contains information about all successful rainfall for the completed analysis request.</param>
        /// <returns>The first variable surcharge outfall object in the collection that matches the specified rainfall event
        /// criteria; otherwise, null if no matching outfall is found.</returns>
        private static Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj? FindMatchingVariableSurcharge(ICollection<OutfallDetails_infoObj_base> outfallDetails, RainfallEventInfo eventInfo)
        {
            // Same matching rule as the fixed surcharge search: rainfall and storm detail must
            // match, and an empty increase id on the event accepts any increase id, returning the
            // first match in collection order.
            return outfallDetails
                .OfType<Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj>() // conveniently exclude 'null' results
                .FirstOrDefault(o => o.Value.RainfallEventReference.RainfallId == eventInfo.RainfallId &&
                    o.Value.RainfallEventReference.StormDetailId == eventInfo.EventId &&
                    (o.Value.RainfallEventReference.IncreaseRainfallId == eventInfo.IncreaseRainfallId ||
                    eventInfo.IncreaseRainfallId == ""));
        }

        /// <summary>
        /// Extracts outfall detail information from a connected node based on the specified rainfall event.
        /// </summary>
        /// <param name="connectedNode">Contains limited properties of polymorphic water engineering object model.</param>
        /// <param name="eventInfo">Contains information about all successful rainfall for the completed analysis request.</param>
        /// <returns>The outfall detail of the node; for surcharge outfalls the one matching the specified rainfall event,
        /// or null if no matching event is found.</returns>
        private static OutfallDetails_infoObj_base? ExtractOutfallDetails(
            Autodesk_aec_water_component_connectedNode_1_0_1 connectedNode,
            RainfallEventInfo eventInfo)
        {
            // A null or empty detail list yields no row for the node.
            if (connectedNode.OutfallDetails is not { Count: > 0 })
            {
                return null;
            }
            // Only the first detail's type picks the branch; for surcharge types the whole list is
            // then searched for the entry matching the event, so a node whose first entry is free
            // discharge or normal depth never reaches a surcharge entry further down.
            return connectedNode.OutfallDetails.First() switch
            {
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj freeDischargeInfoObj => freeDischargeInfoObj,
                Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj normalDepthInfoObj => normalDepthInfoObj,
                Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj
                    => FindMatchingFixedSurcharge(connectedNode.OutfallDetails, eventInfo),
                Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj
                    => FindMatchingVariableSurcharge(connectedNode.OutfallDetails, eventInfo),
                _ => null,
            };
        }

        /// <summary>
        /// Retrieves a formatted data row containing outfall information for use in data export or reporting.
        /// </summary>
        /// <param name="outfallDetail">A key-value pair where the key is the outfall structure's name and value contain the corresponding outfall detail object.</param>
        /// <param name="dimensionsMap">A map of available dimensions used for formatting the outfall details.</param>
        /// <returns>A list of objects representing a single row of outfall details, formatted according to the specified
        /// dimension map.</returns>
        private static List<object> GetOutfallData(KeyValuePair<string, OutfallDetailInfo> outfallDetail, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            // The transaction is disposed without commit; it is only used to open the structure
            // for reading in the fixed surcharge case.
            using var tx = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();

            // An unmatched detail type yields an empty row, which still takes a row in the sheet.
            return outfallDetail.Value.Detail switch
            {
                Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj => GetOutfallData(outfallDetail.Key),
                Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj => GetOutfallData(outfallDetail.Key, false),
                Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj variableSurcharge
                    => GetOutfallData(variableSurcharge.Value,
                        outfallDetail.Key,
                        dimensionsMap,
                        outfallDetail.Value.StructureId,
                        tx),
                Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj variableSurcharge => GetOutfallData(variableSurcharge.Value, outfallDetail.Key),
                _ => [],
            };
        }

        /// <summary>
        /// Returns a list containing the outfall name and its discharge type.
        /// </summary>
        /// <remarks>The returned list contains the outfall name as the first element, followed by its discharge
        /// type description and two empty string values.</remarks>
        /// <param name="name">The name of the outfall whose discharge type is to be retrieved.</param>
        /// <param name="isFreeDischarge">true to include the outfall as free discharge; otherwise, false.</param>
        /// <returns>A list of objects where the first element is the outfall name (as a string), the second element is a string
        /// indicating whether the outfall is free discharge, and the remaining elements are blank.</returns>
        private static List<object> GetOutfallData(string name, bool isFreeDischarge = true)
        {
            // Two empty strings pad the row so it fills the elevation and curve name columns.
            return [name, isFreeDischarge ? Resources.Resources.EXPORT_OUTFALL_FREE_DISCHARGE : Resources.Resources.EXPORT_OUTFALL_NORMAL_DEPTH, string.Empty, string.Empty];
        }

        /// <summary>
        /// Creates a list of output data elements representing the fixed surcharge level characteristics for a specified
        /// water structure.
        /// </summary>
        /// <remarks>The returned list is formatted for use in tabular data export or display scenarios. The
        /// elevation value is converted to the target unit system defined by the dimensions map before inclusion in the
        /// output.</remarks>
        /// <param name="fixedSurcharge">The fixed surcharge configuration used to determine the elevation of the outfall.</param>
        /// <param name="name">The name of the outfall to include in the output data.</param>
        /// <param name="dimensionsMap">A dictionary mapping dimension names to unit maps with precision, used to convert the elevation to the
        /// appropriate unit system.</param>
        /// <param name="structureId">The unique identifier of the structure that may act as the outfall.</param>
        /// <param name="tx">The database transaction used to retrieve structure information associated with the specified outfall.</param>
        /// <returns>A list containing the outfall name, a status string indicating whether the tailwater condition is set to
        /// 'Crown' or 'fixed elevation', the converted elevation value, and an empty string placeholder.</returns>
        private static List<object> GetOutfallData(Autodesk_aec_water_outfall_fixedSurcharge_1_0_0 fixedSurcharge, string name, FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap, string structureId, Transaction tx)
        {
            // A missing Guid mapping falls back to ObjectId.Null, which leaves the structure null
            // below.
            var objectId = APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(structureId) ?? ObjectId.Null;
            // The class is checked before opening so that ids of non structure objects, such as
            // ponds or tanks, are not opened; those always report fixed elevation.
            var structure = (objectId != ObjectId.Null && objectId.ObjectClass == RXObject.GetClass(typeof(Structure)))
                ? tx.GetObject(objectId, OpenMode.ForRead) as Structure
                : null;

            // Crown is reported only when a Civil 3D structure was found and its tailwater
            // condition is Crown; in every other case the level is labelled as a fixed elevation.
            var isCrown = structure is { TailwaterCondition: TailwaterConditionType.Crown };

            return
            [
                name,
                isCrown ? Resources.Resources.EXPORT_OUTFALL_CROWN : Resources.Resources.EXPORT_OUTFALL_FIXED_ELEVATION,
                ConvertToTargetUnit(fixedSurcharge.Level, dimensionsMap["tailwaterElevation"]),
                string.Empty //no applicable CURVE_NAME
            ];
        }
        
        /// <summary>
        /// Returns a list containing the outfall name and its variable surcharge characteristics.
        /// </summary>
        /// <param name="variableSurcharge">Contains information about variable surcharge for outfall.</param>
        /// <param name="name">Name of the outfall.</param>
        /// <returns>A list of values for the specified outfall.</returns>
        private static List<object> GetOutfallData(Autodesk_aec_water_outfall_variableSurcharge_1_0_0 variableSurcharge, string name)
        {
            // Variable surcharge has no single elevation, so that column is blank and the level
            // curve name goes in the last column instead; a null curve name becomes an empty cell.
            return [name, Resources.Resources.EXPORT_OUTFALL_VARIABLE_SURCHARGE, string.Empty, variableSurcharge.LevelCurve.Name ?? string.Empty];
        }
    }
}

/*
 * Builds a storage worksheet that lists the depth, area and volume table of each stormwater
 * control. Export adds the sheet and writes a bold header row whose unit symbols come from the SWC
 * dimension map. It then collects rows through the GetDAV overloads. The overload taking the base
 * info object dispatches by pattern to the pond or tank overload. Both of those pass the control's
 * name and entries to the shared overload, which converts every value to its target unit.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using Autodesk.Civil.IDDA.Data.Resources;
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    public static class SwcStorageExporter
    {
        private static readonly int MIN_COL_WIDTH = 10;
        private static readonly int MAX_COL_WIDTH = 20;
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        public static void Export(XLWorkbook workbook, IDictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> swcs)
        {
            // With an empty dictionary the method returns before adding anything, so the workbook
            // gets no storage sheet.
            if (swcs.Count == 0) return;

            var dimensionsMap = InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.SWC);

            var storageWorksheet = workbook.AddWorksheet(Resources.Resources.EXPORT_SWC_STORAGE_HEADER);
            // Row 1 holds the headers, so only that row is styled bold.
            storageWorksheet.Row(1).Style.Font.Bold = true;

            // Each heading takes its unit symbol from the same dimension map entry that GetDAV
            // uses for conversion, so a heading and the values under it share one unit; a null
            // name resource falls back to an empty string.
            List<string> headers = [
                Resources.Resources.NAME ?? "",
                $"{Resources.Resources.EXPORT_SWC_STORAGE_DEPTH} ({InputTargetDimensionMap.GetUnitSymbol(dimensionsMap["depth"])})",
                $"{Resources.Resources.EXPORT_SWC_STORAGE_AREA} ({InputTargetDimensionMap.GetUnitSymbol(dimensionsMap["area"])})",
                $"{Resources.Resources.EXPORT_SWC_STORAGE_VOLUME} ({InputTargetDimensionMap.GetUnitSymbol(dimensionsMap["volume"])})",
            ];
            // With transpose set to true, the list is laid across row 1, filling columns A to D
            // instead of running down column A.
            storageWorksheet.Cell(1, 1).InsertData(headers, true);
            WorksheetFormatter.AdjustColumContents(storageWorksheet, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);

            // Each tuple becomes one sheet row: name, depth, area, volume.
            List<Tuple<string, double, double, double>> davTable = [];
            // Rows follow the dictionary's value order, and a control contributes one row per
            // depth-area-volume entry, so its name repeats on each of them.
            foreach (var swc in swcs.Values.ToList())
            {
                davTable.AddRange(GetDAV(swc.WaterStormWaterControl, dimensionsMap));
            }
            // Data starts on row 2, directly under the headers, and each tuple's four items fill
            // columns A to D.
            storageWorksheet.Cell(2, 1).InsertData(davTable);
        }

        static List<Tuple<string, double, double, double>> GetDAV(Autodesk_aec_water_component_pond_1_0_2 pond, 
                                                                 System.Collections.Frozen.FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            return GetDAV(pond.Name, pond.DepthAreaVolumes, dimensionsMap);
        }

        static List<Tuple<string, double, double, double>> GetDAV(Autodesk_aec_water_component_tank_1_0_1 tank, 
                                                                 System.Collections.Frozen.FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            return GetDAV(tank.Name, tank.DepthAreaVolumes, dimensionsMap);
        }

        static List<Tuple<string, double, double, double>> GetDAV(string name, 
                                                                 IEnumerable<Autodesk_aec_water_pond_depthAreaVolume_1_0_0> davs, 
                                                                 System.Collections.Frozen.FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            // The spread collection expression materializes the projection into a list. For
            // example, a tank named T with three entries yields three tuples, each starting with
            // T.
            return [.. davs.Select(dav => Tuple.Create(
                                        name, 
                                        InputTargetDimensionMap.ConvertToTargetUnit(dav.Depth, dimensionsMap["depth"]), 
                                        InputTargetDimensionMap.ConvertToTargetUnit(dav.Area, dimensionsMap["area"]), 
                                        InputTargetDimensionMap.ConvertToTargetUnit(dav.Volume, dimensionsMap["volume"])))];
        }

        static List<Tuple<string, double, double, double>> GetDAV(Water_stormWaterControl_infoObj_base waterStormWaterControl,
                                                                 System.Collections.Frozen.FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            // Controls that are neither a pond nor a tank produce an empty list, so they add no
            // rows.
            return waterStormWaterControl switch
            {
                Autodesk_aec_water_component_pond_1_0_2_infoObj pond => GetDAV(pond.Value, dimensionsMap),
                Autodesk_aec_water_component_tank_1_0_1_infoObj tank => GetDAV(tank.Value, dimensionsMap),
                _ => [],
            };
        }
    }
}

/*
 * Builds the analysis criteria worksheet as a label/value/unit table describing the rainfall set,
 * the event and the chosen storm's timing. Export adds the sheet and calls GetRainfallData. That
 * method picks the rainfall whose Guid matches the event's RainfallId and passes it to the
 * overload for its kind. There is one overload each for known time-depth series,
 * distribution-based rainfall and IDF rainfall. Each overload finds its storm by EventId and adds
 * its own rows. Durations and runtimes go through the unit map, so that map must hold "duration"
 * and "runtime" entries.
 */
using System.Collections.Frozen;
using ClosedXML.Excel;
using Autodesk.Civil.Settings;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.Data.DrainageSystem;
using Autodesk.Civil.IDDA.Data.Resources;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters
{
    public static class AnalysisCriteriaExport
    {
        /// <summary>
        /// Width limits passed to WorksheetFormatter.AdjustColumContents once the rows are written.
        /// </summary>
        private static readonly int MIN_COL_WIDTH = 10;
        private static readonly int MAX_COL_WIDTH = 30;
        private static readonly int MAX_COL_WIDTH_CHECK = 5;

        public static void Export(XLWorkbook workbook, Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 ac, RainfallEventInfo rainfallEventInfo, FrozenDictionary<string, DrainageSiteUnitMap.UnitMapWithPrecision> dimensionsMap)
        {
            var ws = workbook.AddWorksheet(Resources.Resources.EXPORT_AC_HEADER, 0);

            var rainfallData = GetRainfallData(ac.WaterAnalysisCriteria.Rainfalls, rainfallEventInfo, dimensionsMap);

            // Column 1 holds the row labels, so bolding it makes every label bold.
            ws.Column(1).Style.Font.SetBold();
            // Each tuple is written as one row starting at A1, with the label, value and unit in
            // consecutive columns.
            ws.Cell(1, 1).InsertData(rainfallData);

            WorksheetFormatter.AdjustColumContents(ws, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);
        }

        private static List<Tuple<string, object, string>> GetRainfallData(List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls, RainfallEventInfo rainfallEventInfo, FrozenDictionary<string, DrainageSiteUnitMap.UnitMapWithPrecision> dimensionsMap)
        {
            // Starts with the set and event labels. The branch below puts a type row in front and
            // appends its own rows, so a known rainfall ends as type, set, event, duration,
            // runtime.
            List<Tuple<string, object, string>> rainfallData =
            [
                Tuple.Create(Resources.Resources.EXPORT_AC_RAINFALL_SET_HEADER, (object)rainfallEventInfo.RainfallLabel, string.Empty),
                Tuple.Create(Resources.Resources.EXPORT_AC_RAINFALL_EVENT_HEADER, (object)rainfallEventInfo.EventLabel, string.Empty),
            ];

            // The element's Guid is compared to RainfallId as an exact string. A rainfall of
            // another kind, or one whose Value is null, never matches, and no match throws
            // RainfallImportException.
            var rainfall = rainfalls.Find(
                r => r is Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj ac && ac.Value != null && string.Equals(ac.Value.Guid, rainfallEventInfo.RainfallId)
                || r is Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj ar && ar.Value != null && string.Equals(ar.Value.Guid, rainfallEventInfo.RainfallId)
                || r is Autodesk_aec_water_rainfall_idf_1_0_0_infoObj at && at.Value != null && string.Equals(at.Value.Guid, rainfallEventInfo.RainfallId))
                ?? throw new RainfallImportException();

            if (rainfall is Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj aKnown)
            {
                rainfallData.Insert(0, Tuple.Create(Resources.Resources.EXPORT_AC_RAINFALL_TYPE_HEADER, (object)Resources.Resources.EXPORT_AC_RAINFALL_TYPE_KNOWN, string.Empty));
                rainfallData.AddRange(GetRainfallData(aKnown.Value, rainfallEventInfo, dimensionsMap));
            }
            else if (rainfall is Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj aDistribution)
            {
                rainfallData.Insert(0, Tuple.Create(Resources.Resources.EXPORT_AC_RAINFALL_TYPE_HEADER, (object)Resources.Resources.EXPORT_AC_RAINFALL_TYPE_DISTRIBUTION, string.Empty));
                rainfallData.AddRange(GetRainfallData(aDistribution.Value, rainfallEventInfo, dimensionsMap));
            }
            else if (rainfall is Autodesk_aec_water_rainfall_idf_1_0_0_infoObj aIDF)
            {
                // IDF output has no event label row. The list is [set, event] at this point, so
                // removing index 1 drops the event row. The final order is type, set, return
                // period, duration.
                rainfallData.RemoveAt(1);
                rainfallData.Insert(0, Tuple.Create(Resources.Resources.EXPORT_AC_RAINFALL_TYPE_HEADER, (object)Resources.Resources.EXPORT_AC_RAINFALL_TYPE_IDF, string.Empty));
                rainfallData.AddRange(GetRainfallData(aIDF.Value, rainfallEventInfo, dimensionsMap));
            }
            else
            {
                throw new RainfallImportException();
            }

            return rainfallData;
        }

        private static IEnumerable<Tuple<string, object, string>> GetRainfallData(Autodesk_aec_water_rainfall_knownRainfall_1_0_0 actualRainfall, RainfallEventInfo rainfallEventInfo, FrozenDictionary<string, DrainageSiteUnitMap.UnitMapWithPrecision> dimensionsMap)
        {
            // If no storm matches EventId, the time-depth list is empty, so both duration and
            // runtime come out as 0.
            var storm = actualRainfall.StormDetails.FirstOrDefault(storm => storm.Guid == rainfallEventInfo.EventId);
            var timeDepths = storm?.TimeDepths.ToList() ?? [];
            var duration = CalculateDuration(timeDepths);

            // Indexing the frozen map throws KeyNotFoundException if "duration" or "runtime" is
            // missing.
            return
            [
                Tuple.Create(Resources.Resources.EXPORT_AC_DURATION, (object)DrainageSiteUnitMap.ConvertToTargetUnit(duration, dimensionsMap["duration"]), DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["duration"])),
                Tuple.Create(Resources.Resources.EXPORT_AC_RUNTIME, (object)DrainageSiteUnitMap.ConvertToTargetUnit(storm?.RunTime ?? 0, dimensionsMap["runtime"]), DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["runtime"])),
            ];
        }

        /// <summary>
        /// Duration is the last sample time plus one more step, where the step is the gap between
        /// the last two samples in list order. For example, times 0, 6, 12 give 12 + (12 − 6) = 18.
        /// With fewer than two samples the result is 0.
        /// </summary>
        private static double CalculateDuration(List<Autodesk_aec_water_rainfall_knownRainfall_timeDepth_1_0_0> timeDepths)
        {
            if (timeDepths.Count < 2)
            {
                return 0;
            }

            var rainfallEventEndTime = timeDepths.Last().Time;
            var lastEventEndTime = timeDepths[timeDepths.Count - 2].Time;
            return rainfallEventEndTime + (rainfallEventEndTime - lastEventEndTime);
        }

        private static IEnumerable<Tuple<string, object, string>> GetRainfallData(Autodesk_aec_water_distributionBasedRainfall_1_0_0 actualRainfall, RainfallEventInfo rainfallEventInfo, FrozenDictionary<string, DrainageSiteUnitMap.UnitMapWithPrecision> dimensionsMap)
        {
            var storm = actualRainfall.StormDetails.FirstOrDefault(storm => storm.Guid == rainfallEventInfo.EventId);
            // A missing storm or a null distribution gives an empty distribution name.
            var distributionType = storm != null && storm.Distribution != null
                ? StormDistributionToValue(storm.Distribution.Value)
                : string.Empty;
            // The unit label is millimetres for metre-based drawings and inches otherwise. The
            // depth value itself passes through UnitConversion.ConvertValueToInches.
            var depthUnit = UnitConversion.GetDrawingUnit() == DrawingUnitType.Meters ? Resources.Resources.LENGTH_UNIT_MILLIMETER : Resources.Resources.LENGTH_UNIT_INCH;

            return
            [
                Tuple.Create(Resources.Resources.EXPORT_AC_DISTRIBUTION_NAME, (object)distributionType, string.Empty),
                Tuple.Create(Resources.Resources.EXPORT_AC_DEPTH, (object)UnitConversion.ConvertValueToInches(storm?.Depth ?? 0), depthUnit),
                Tuple.Create(Resources.Resources.EXPORT_AC_DURATION, (object)DrainageSiteUnitMap.ConvertToTargetUnit(storm?.Duration ?? 0, dimensionsMap["duration"]), DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["duration"])),
                Tuple.Create(Resources.Resources.EXPORT_AC_RUNTIME, (object)DrainageSiteUnitMap.ConvertToTargetUnit(storm?.RunTime ?? 0, dimensionsMap["runtime"]), DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["runtime"])),
            ];
        }

        /// <summary>
        /// Maps the four SCS types to display text; any other distribution value becomes an empty
        /// string.
        /// </summary>
        private static string StormDistributionToValue(Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution distribution) =>
            distribution switch
            {
                Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.scsTypeI => "SCS Type I",
                Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.scsTypeIA => "SCS Type IA",
                Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.scsTypeII => "SCS Type II",
                Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.scsTypeIII => "SCS Type III",
                _ => string.Empty,
            };

        private static IEnumerable<Tuple<string, object, string>> GetRainfallData(Autodesk_aec_water_rainfall_idf_1_0_0 actualRainfall, RainfallEventInfo rainfallEventInfo, FrozenDictionary<string, DrainageSiteUnitMap.UnitMapWithPrecision> dimensionsMap)
        {
            // Return period defaults to 0 when no storm matches. Duration comes from the last
            // duration-intensity entry, and Enumerable.Last throws if that collection is empty.
            var storm = actualRainfall.StormDetails.FirstOrDefault(storm => storm.Guid == rainfallEventInfo.EventId);

            return
            [
                Tuple.Create(Resources.Resources.EXPORT_AC_IDF_RETURN_PERIOD, (object)(storm?.ReturnPeriod ?? 0), string.Empty),
                Tuple.Create(Resources.Resources.EXPORT_AC_DURATION, (object)DrainageSiteUnitMap.ConvertToTargetUnit(storm?.DurationIntensitys.Last().Duration ?? 0, dimensionsMap["duration"]), DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["duration"])),
            ];
        }
    }
}

/*
 * Writes the inflows of a drainage system payload into a ClosedXML workbook, with one worksheet
 * per runoff method plus a sheet of TR-55 flow segments and a sheet of base flows. Export builds
 * the unit map for the inflow category, creates an instance and calls each Add method in a fixed
 * order, so the sheets appear in the workbook in that order. Each Add method filters
 * drainageSystem.Inflows and returns without adding a sheet when nothing matches. Otherwise it
 * builds a header list, with unit symbols taken from dimensionsMap, and rows of converted values,
 * and passes both to WriteTableToWorksheet. The flow-segment sheet and the time-of-concentration
 * method column open read transactions on the working AutoCAD database to read Catchment objects
 * found from inflow ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.Frozen;
using System.Linq;
using System.Runtime.InteropServices;
using ClosedXML.Excel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.DrainageSystem;
using static Autodesk.Civil.IDDA.Data.DrainageSystem.DrainageSiteUnitMap;
using Autodesk.Civil.IDDA.Data.Resources;
using Autodesk.Civil.IDDA.Data.Result.Exporters.Formatters;
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters
{
    /// <summary>
    /// Holds the target workbook, the payload and the unit map for one export run, so the Add
    /// methods share them without passing them around.
    /// </summary>
    public class InflowExporter
    {
        /// <summary>
        /// Smallest column width handed to WorksheetFormatter.AdjustColumContents after a table is
        /// written.
        /// </summary>
        private static readonly int MIN_COL_WIDTH = 20;
        /// <summary>
        /// Largest column width handed to WorksheetFormatter.AdjustColumContents after a table is
        /// written.
        /// </summary>
        private static readonly int MAX_COL_WIDTH = 40;
        /// <summary>
        /// Passed through unchanged as the first numeric argument of
        /// WorksheetFormatter.AdjustColumContents.
        /// </summary>
        private static readonly int MAX_COL_WIDTH_CHECK = 1;

        /// <summary>
        /// Every Add method appends at most one worksheet to this workbook.
        /// </summary>
        private XLWorkbook workbook;
        /// <summary>
        /// Source of all inflows; the Add methods only read it.
        /// </summary>
        private Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 drainageSystem;
        /// <summary>
        /// Keyed by dimension name and read with the indexer, so a key not in the map throws
        /// KeyNotFoundException. Lookups are case-sensitive, which is why the segment sheet uses
        /// "Length" while the runoff sheets use "area".
        /// </summary>
        private FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap;

        /// <summary>
        /// Stores the three references as given, without checks; the unit map is usually built by
        /// Export.
        /// </summary>
        public InflowExporter(
            XLWorkbook workbook,
            Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds,
            FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap)
        {
            this.workbook = workbook;
            this.drainageSystem = ds;
            this.dimensionsMap = dimensionsMap;
        }

        /// <summary>
        /// Entry point: the caller supplies the workbook and decides when to save it. Any exception
        /// thrown by one Add method stops the remaining ones, but sheets already added stay in the
        /// workbook.
        /// </summary>
        public static void Export(XLWorkbook workbook, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds)
        {
            // Gets the units and precisions for inflow columns. Every Add method reads this map
            // for both its header symbols and its value conversions.
            FrozenDictionary<string, UnitMapWithPrecision> dimensionsMap = InputTargetDimensionMap.GetAvailableDimensionMap(InputTargetDimensionMap.ObjectCategory.Inflow);
            InflowExporter exporter = new InflowExporter(workbook, ds, dimensionsMap);

            // Call order sets the sheet order, so the flow-segment sheet comes first and base
            // flows come last.
            exporter.AddTocFlowSegments();
            exporter.AddSwmmRunoff();
            exporter.AddSBUHRunoff();
            exporter.AddSCSRunoff();
            exporter.AddTimeAreaRunoff();
            exporter.AddRationalRunoff();
            exporter.AddModifiedRationalRunoff();
            exporter.AddBaseFlowInflows();
        }

        /// <summary>
        /// Maps each inflow's Id to a label: TR55 when the linked Catchment uses TR-55,
        /// USER_DEFINED for any other method, and an empty string when the object is not a
        /// Catchment. Callers then look up by i.Id, so every inflow passed in gets an entry or the
        /// method throws.
        /// </summary>
        private static Dictionary<string, string> GetTimeOfConcentrationMethods(
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> inflows)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            // The transaction is only read from and is never committed, so disposing it at the end
            // of the using block discards it. The result dictionary is built inside it and
            // returned after the block.
            using (Transaction tx = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                foreach (Autodesk_aec_water_payload_elementSpec_inflow_1_0_0 inflow in inflows.Values)
                {
                    // Resolves the payload id to a drawing ObjectId through the shared reader's
                    // lookup table.
                    var objectId = APSDrainageSystem.APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(inflow.Id);
                    if (!objectId.HasValue)
                    {
                        // Stops the whole export. The calling Add method has already added its
                        // worksheet by this point, so that sheet stays in the workbook with no
                        // content.
                        throw new System.IO.InvalidDataException($"Cannot read catchment: {inflow.Id}");
                    }
                    var id = objectId.GetValueOrDefault();
                    // The "as" cast gives null when the resolved object is some other entity type,
                    // instead of throwing.
                    Catchment catchment = tx.GetObject(id, OpenMode.ForRead) as Catchment;
                    if (catchment == null)
                    {
                        // Stores an empty label rather than skipping the inflow, so the caller's
                        // tocMethodList[i.Id] lookup still finds a key and its method cell comes
                        // out blank.
                        result[inflow.Id] = string.Empty;
                        continue;
                    }

                    // This is a two-way choice: any method other than TR55 is reported as user
                    // defined.
                    string method = catchment.TimeOfConcentrationCalculationMethod == TimeOfConcentrationCalculationMethod.TR55 ?
                        Resources.Resources.TR55 : Resources.Resources.USER_DEFINED;
                    result[inflow.Id] = method;
                }
                return result;
            }
        }

        /// <summary>
        /// Resolves each inflow to a drawing Catchment through the caller's transaction and keeps
        /// only catchments whose time of concentration method is TR55. The returned objects are
        /// opened in that transaction, so the caller must read them before disposing it.
        /// </summary>
        private static List<Catchment> GetCatchmentsUsingTR55(List<Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> inflows, Transaction tx)
        {
            // Non-Catchment objects become null in the first projection and are removed by the
            // Where, so the list holds no nulls. The input order is kept.
            return inflows
                .Select(inflow =>
                {
                    // An id that cannot be resolved throws below, unlike a resolved id that points
                    // at a non-Catchment object, which is simply skipped.
                    var objectId = APSDrainageSystem.APSDrainageSystemReader.Instance().ObjectIdLookup.GetObjectIdFromGuid(inflow.Id);
                    if (!objectId.HasValue)
                    {
                        // Raised from inside the LINQ projection when ToList runs. The exception
                        // passes up through AddTocFlowSegments before any worksheet exists.
                        throw new System.IO.InvalidDataException($"Cannot read inflow: {inflow.Id}");
                    }
                    var id = objectId.GetValueOrDefault();
                    return tx.GetObject(id, OpenMode.ForRead) as Catchment;
                })
                .Where(catchment => catchment != null &&
                    catchment.TimeOfConcentrationCalculationMethod == TimeOfConcentrationCalculationMethod.TR55)
                .Select(catchment => catchment)
                .ToList();
        }

        /// <summary>
        /// Shared writer for every sheet: the header list goes into row 1 and each inner list of
        /// dataRows becomes one row from row 2 down, in the same column order. Empty dataRows
        /// leaves a header-only sheet.
        /// </summary>
        private static void WriteTableToWorksheet(IXLWorksheet worksheet, List<string> headers, List<List<object>> dataRows)
        {
            // Bolds the whole first row, so only the header text is bold; data starts on row 2.
            worksheet.Row(1).Style.Font.SetBold();
            worksheet.Cell(1, 1).InsertData(new List<List<string>> { headers });
            worksheet.Cell(2, 1).InsertData(dataRows);
            // Runs last so the width adjustment sees both headers and data.
            WorksheetFormatter.AdjustColumContents(worksheet, MAX_COL_WIDTH_CHECK, MIN_COL_WIDTH, MAX_COL_WIDTH);
        }

        /// <summary>
        /// Writes one row per TR-55 flow segment for catchments whose runoff details are of the
        /// time-of-concentration, SCS or SBUH kind. A catchment whose drawing object does not use
        /// TR-55 contributes no rows.
        /// </summary>
        public void AddTocFlowSegments()
        {
            // Matches on the exact Typeid strings, unlike the other Add methods, which test the
            // runtime type of RunOffDetails. SWMM and rational catchments never reach the segment
            // sheet.
            var flows = drainageSystem.Inflows.Values
                .Where(i => i.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj &&
                    (((Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow).Value.RunOffDetails.Typeid == "autodesk.aec.water:runoffDetails.timeOfConcentration-1.0.0" ||
                     ((Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow).Value.RunOffDetails.Typeid == "autodesk.aec.water:runoffDetails.scs-1.0.0" ||
                     ((Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow).Value.RunOffDetails.Typeid == "autodesk.aec.water:runoffDetails.sbuh-1.0.0"))
                .ToList();

            // No sheet is created when no catchment has a time-of-concentration, SCS or SBUH
            // runoff kind.
            if (flows.Count == 0)
            {
                return;
            }

            // The transaction stays open across row building because the Catchment and FlowSegment
            // objects are read while it is active.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tx = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                var catchments = GetCatchmentsUsingTR55(flows, tx);
                // Checked before AddWorksheet, so a drawing without TR-55 catchments produces no
                // empty segment sheet.
                if (catchments.Count == 0)
                {
                    return;
                }
                IXLWorksheet worksheet = workbook.AddWorksheet(Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS);
                // Thirteen columns, in the same order as the list returned by
                // GetTOCFlowSegmentsData. Both time columns use the TravelTime unit symbol,
                // because cumulative time is converted with that same map entry.
                List<string> headers = new List<string>
                {
                    Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NAME,
                    Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SEGMENT,
                    Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FLOW_TYPE,
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_LENGTH} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["Length"])})",
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SLOPE} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["Slope"])})",
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_RAINFALL} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["Rainfall2yr24hr"])})",
                    Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SURFACE_TYPE,
                    Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_ROUGHNESS,
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CROSS_SECTION_AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["CrossSectionArea"])})",
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WETTED_PERIMETER} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["WettedPerimeter"])})",
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_VELOCITY} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["Velocity"])})",
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_TIME} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["TravelTime"])})",
                    $"{Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CUMULATIVE_TIME} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["TravelTime"])})",
                };
                List<List<object>> rows = new List<List<object>>();
                foreach (var catchment in catchments)
                {
                    // GetCatchmentsUsingTR55 has already removed nulls, so this check never skips
                    // a catchment here.
                    if (catchment == null)
                    {
                        continue;
                    }

                    int fsCount = catchment.FlowPath.FlowSegmentCount;
                    // Restarts for each catchment, so cumulative time runs along one flow path
                    // only.
                    double cumulativeTime = 0.0;
                    for (int fsIdx = 0; fsIdx < fsCount; fsIdx++)
                    {
                        FlowSegment flowSegment = catchment.FlowPath.GetFlowSegmentAt(fsIdx);
                        // Segments without a calculated travel time add nothing. With travel times
                        // 5, not calculated, then 3, the running totals are 5, 5 and 8. The middle
                        // row still shows a blank cumulative cell, because that column is filled
                        // only when the segment's own time is calculated.
                        cumulativeTime += flowSegment.IsTravelTimeCalculated ? flowSegment.TravelTime : 0.0;

                        // The total already includes this segment, so the first row's cumulative
                        // time equals its own travel time.
                        List<object> row = GetTOCFlowSegmentsData(flowSegment, catchment.Name, cumulativeTime);
                        rows.Add(row);
                    }
                }
                WriteTableToWorksheet(worksheet, headers, rows);
            }
        }

        /// <summary>
        /// Builds one 13-cell row whose cells depend on the segment type. Sheet flow fills rainfall
        /// and roughness. Shallow concentrated flow fills surface type and leaves roughness blank.
        /// Channel flow fills roughness, cross-section area and wetted perimeter. Cells that do not
        /// apply hold string.Empty, so one column mixes numbers and empty strings.
        /// </summary>
        private List<object> GetTOCFlowSegmentsData(FlowSegment flowSegment, string catchmentName, double cumulativeTime)
        {
            // Slope 0 is written as 0.0 without conversion. Velocity is first passed through
            // UnitConversion.ConvertValueToMetres and only then converted to the target unit, and
            // it stays blank for sheet flow or when travel time is not calculated.
            return new List<object>
            {
                catchmentName,
                flowSegment.Index,
                FlowType(flowSegment.FlowType),
                DrainageSiteUnitMap.ConvertToTargetUnit(flowSegment.Length, dimensionsMap["Length"]),
                flowSegment.Slope != 0.0 ? DrainageSiteUnitMap.ConvertToTargetUnit(flowSegment.Slope, dimensionsMap["Slope"]) : 0.0,
                flowSegment.FlowType == TR55FlowSegmentType.Sheet ? DrainageSiteUnitMap.ConvertToTargetUnit(flowSegment.Rainfall2yr24hr, dimensionsMap["Rainfall2yr24hr"]) : string.Empty,
                flowSegment.FlowType == TR55FlowSegmentType.ShallowConcentrated ? SurfaceType(flowSegment.SurfaceType) : string.Empty,
                flowSegment.FlowType != TR55FlowSegmentType.ShallowConcentrated ? flowSegment.ManningRoughness : string.Empty,
                flowSegment.FlowType == TR55FlowSegmentType.Channel ? DrainageSiteUnitMap.ConvertToTargetUnit(flowSegment.CrossSectionArea, dimensionsMap["CrossSectionArea"]) : string.Empty,
                flowSegment.FlowType == TR55FlowSegmentType.Channel ? DrainageSiteUnitMap.ConvertToTargetUnit(flowSegment.WettedPerimeter, dimensionsMap["WettedPerimeter"]) : string.Empty,
                flowSegment.FlowType != TR55FlowSegmentType.Sheet && flowSegment.IsTravelTimeCalculated ?
                    DrainageSiteUnitMap.ConvertToTargetUnit(UnitConversion.ConvertValueToMetres(flowSegment.Velocity), dimensionsMap["Velocity"]) : string.Empty,
                flowSegment.IsTravelTimeCalculated ? DrainageSiteUnitMap.ConvertToTargetUnit(flowSegment.TravelTime, dimensionsMap["TravelTime"]) : string.Empty,
                flowSegment.IsTravelTimeCalculated ? DrainageSiteUnitMap.ConvertToTargetUnit(cumulativeTime, dimensionsMap["TravelTime"]) : string.Empty
            };
        }

        /// <summary>
        /// Turns the segment type into its localized label; a value outside the three known cases
        /// gives an empty cell.
        /// </summary>
        private static string FlowType(TR55FlowSegmentType flowType_)
        {
            switch (flowType_)
            {
                case TR55FlowSegmentType.Sheet: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHEET;
                case TR55FlowSegmentType.ShallowConcentrated: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHALLOW_CONCENTRATED;
                case TR55FlowSegmentType.Channel: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CHANNEL;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Turns a shallow-flow surface into its localized label; it is called only for shallow
        /// concentrated segments, and unknown values give an empty cell.
        /// </summary>
        private static string SurfaceType(ShallowFlowSurfaceType surfaceType_)
        {
            switch (surfaceType_)
            {
                case ShallowFlowSurfaceType.Unpaved: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_UNPAVED;
                case ShallowFlowSurfaceType.Paved: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_PAVED;
                case ShallowFlowSurfaceType.ShortGrass: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHORT_GRASS;
                case ShallowFlowSurfaceType.CultivatedStraight: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CULTIVATED_STRAIGHT;
                case ShallowFlowSurfaceType.Woodland: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WOODLAND;
                case ShallowFlowSurfaceType.NearlyBare: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NEARLY_BARE;
                case ShallowFlowSurfaceType.GrassedWaterway: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_GRASSED_WATERWAY;
                case ShallowFlowSurfaceType.ForestHeavyLitter: return Resources.Resources.EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FOREST_HEAVY_LITTER;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Writes one row per catchment whose runoff details object is of the time-of-concentration
        /// type, including its time of concentration method read from the drawing.
        /// </summary>
        public void AddTimeAreaRunoff()
        {
            // Keys are kept but the rows are built from Values. The method column is looked up
            // through each inflow's own Id.
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> tocInflows = drainageSystem.Inflows
                .Where(kvp => kvp.Value.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj c &&
                    c.Value.RunOffDetails is Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (tocInflows.Count == 0)
            {
                // Returns before AddWorksheet, so a payload without such catchments gets no sheet.
                return;
            }

            string worksheetName = Resources.Resources.TIME_AREA_RUNOFF;
            IXLWorksheet worksheet = workbook.AddWorksheet(worksheetName);
            // Called after the sheet is added. If an inflow id cannot be resolved, the exception
            // leaves this sheet in the workbook with no content.
            var tocMethodList = GetTimeOfConcentrationMethods(tocInflows);
            // The "?? string.Empty" guards cover the plain resource headers; the interpolated
            // headers are never null because interpolation always yields a string.
            List<string> headers = new List<string>
            {
                Resources.Resources.NAME ?? string.Empty,
                Resources.Resources.REFERENCE_OBJECT ?? string.Empty,
                $"{Resources.Resources.AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                Resources.Resources.RUNOFF_COEFFICIENT ?? string.Empty,
                Resources.Resources.TIME_OF_CONCENTRATION_METHOD ?? string.Empty,
                $"{Resources.Resources.TIME_OF_CONCENTRATION} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["timeOfConcentration"])})"
            };
            // Rows follow the enumeration order of the filtered dictionary. Both casts are safe
            // because the filter above tested exactly these types.
            List<List<object>> rows = tocInflows.Values.Select(i =>
                {
                    Autodesk_aec_water_component_catchment_1_0_1_infoObj catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow;
                    Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj tr55Info =
                        (Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj)catchment.Value.RunOffDetails;
                    return new List<object>
                    {
                        catchment.Value.Name,
                        APSDrainageSystemReader.GetNodeNameByGuid(drainageSystem, catchment.Value.DestinationReference.ObjectId.Id) ?? string.Empty,
                        DrainageSiteUnitMap.ConvertToTargetUnit(catchment.Value.Area, dimensionsMap["area"]),
                        tr55Info.Value.SummerRunoffCoefficient,
                        tocMethodList[i.Id],
                        DrainageSiteUnitMap.ConvertToTargetUnit(tr55Info.Value.TimeOfConcentration, dimensionsMap["timeOfConcentration"])
                    };
                })
                .ToList();

            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Writes one row per catchment with SCS runoff details: curve number, time of
        /// concentration method and value, hydrograph shape, and initial abstraction settings.
        /// </summary>
        public void AddSCSRunoff()
        {
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> scsInflows = drainageSystem.Inflows
                .Where(kvp => kvp.Value.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj c &&
                    c.Value.RunOffDetails is Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (scsInflows.Count == 0)
            {
                return;
            }

            string worksheetName = Resources.Resources.SCS_RUNOFF;
            IXLWorksheet worksheet = workbook.AddWorksheet(worksheetName);
            // Added after the sheet, so a lookup failure here leaves an empty SCS sheet behind.
            var tocMethodList = GetTimeOfConcentrationMethods(scsInflows);
            // Eleven columns, matching the order of the row list below one for one.
            var headers = new List<string>
            {
                Resources.Resources.NAME,
                Resources.Resources.REFERENCE_OBJECT,
                $"{Resources.Resources.AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                Resources.Resources.CURVE_NUMBER,
                Resources.Resources.TIME_OF_CONCENTRATION_METHOD,
                $"{Resources.Resources.TIME_OF_CONCENTRATION} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["timeOfConcentration"])})",
                Resources.Resources.SHAPE_TYPE,
                Resources.Resources.SHAPE_FACTOR,
                Resources.Resources.INITIAL_ABSTRACTION_TYPE,
                $"{Resources.Resources.INITIAL_ABSTRACTION_DEPTH} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["initAbstractionDepth"])})",
                Resources.Resources.INITIAL_ABSTRACTION_FRACTION,
            };
            // The row uses PreviousCurveNumber for the curve number column. A zero abstraction
            // depth or fraction is shown as a blank cell rather than 0.
            List<List<object>> rows = scsInflows.Values
                .Select(i =>
                {
                    Autodesk_aec_water_component_catchment_1_0_1_infoObj catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow;
                    // The two label choices below are binary: any shape type other than
                    // Curvilinear is labelled triangular, and any abstraction type other than
                    // depth is labelled fraction.
                    Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj scsDetail = (Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj)catchment.Value.RunOffDetails;
                    return new List<object>
                    {
                        catchment.Value.Name,
                        APSDrainageSystemReader.GetNodeNameByGuid(drainageSystem, catchment.Value.DestinationReference.ObjectId.Id) ?? string.Empty,
                        DrainageSiteUnitMap.ConvertToTargetUnit(catchment.Value.Area, dimensionsMap["area"]),
                        scsDetail.Value.PreviousCurveNumber,
                        tocMethodList[i.Id],
                        DrainageSiteUnitMap.ConvertToTargetUnit(scsDetail.Value.TimeOfConcentration, dimensionsMap["timeOfConcentration"]),
                        scsDetail.Value.ShapeType == Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType.Curvilinear ? Resources.Resources.SHAPE_TYPE_CURVILINEAR : Resources.Resources.SHAPE_TYPE_TRIANGULAR,
                        scsDetail.Value.ShapeFactor,
                        scsDetail.Value.InitAbstractionType == Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType.initialAbstractionDepthType ? Resources.Resources.INITIAL_ABSTRACTION_DEPTH_TYPE : Resources.Resources.INITIAL_ABSTRACTION_FRACTION_TYPE,
                        scsDetail.Value.InitAbstractionDepth == 0.0 ? string.Empty : DrainageSiteUnitMap.ConvertToTargetUnit(scsDetail.Value.InitAbstractionDepth, dimensionsMap["initAbstractionDepth"]),
                        scsDetail.Value.InitAbstractionFraction == 0.0 ? string.Empty : scsDetail.Value.InitAbstractionFraction,
                    };
                })
                .ToList();

            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Writes one row per catchment with SBUH runoff details, using the first six columns of
        /// the SCS layout.
        /// </summary>
        public void AddSBUHRunoff()
        {
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> sbuhInflows = drainageSystem.Inflows
                .Where(kvp => kvp.Value.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj c &&
                    c.Value.RunOffDetails is Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (sbuhInflows.Count == 0)
            {
                return;
            }

            string worksheetName = Resources.Resources.SBUH_RUNOFF;
            IXLWorksheet worksheet = workbook.AddWorksheet(worksheetName);
            // Added after the sheet, so a lookup failure here leaves an empty SBUH sheet behind.
            var tocMethodList = GetTimeOfConcentrationMethods(sbuhInflows);
            var headers = new List<string>
            {
                Resources.Resources.NAME,
                Resources.Resources.REFERENCE_OBJECT,
                $"{Resources.Resources.AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                Resources.Resources.CURVE_NUMBER,
                Resources.Resources.TIME_OF_CONCENTRATION_METHOD,
                $"{Resources.Resources.TIME_OF_CONCENTRATION} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["timeOfConcentration"])})",
            };
            // Reads PreviousCurveNumber, as the SCS sheet does, and converts time of concentration
            // with the same "timeOfConcentration" map entry.
            var rows = sbuhInflows.Values
                .Select(i =>
                {
                    Autodesk_aec_water_component_catchment_1_0_1_infoObj catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow;
                    Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj detail = (Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj)catchment.Value.RunOffDetails;
                    return new List<object>
                    {
                        catchment.Value.Name,
                        APSDrainageSystemReader.GetNodeNameByGuid(drainageSystem, catchment.Value.DestinationReference.ObjectId.Id) ?? string.Empty,
                        DrainageSiteUnitMap.ConvertToTargetUnit(catchment.Value.Area, dimensionsMap["area"]),
                        detail.Value.PreviousCurveNumber,
                        tocMethodList[i.Id],
                        DrainageSiteUnitMap.ConvertToTargetUnit(detail.Value.TimeOfConcentration, dimensionsMap["timeOfConcentration"]),
                    };
                })
                .ToList();

            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Writes one 27-column row per catchment with SWMM runoff details. This covers surface
        /// properties, impervious and pervious splits, and the parameters of whichever infiltration
        /// method is set. Cells for the other infiltration methods stay blank.
        /// </summary>
        public void AddSwmmRunoff()
        {
            // Works on the catchment payload values rather than the inflow elements, and selects
            // by the exact SWMM Typeid string.
            List<Autodesk_aec_water_component_catchment_1_0_1> inflows = drainageSystem.Inflows.Values
                .Select(i => i.WaterInflow as Autodesk_aec_water_component_catchment_1_0_1_infoObj)
                .Where(c => c != null && c.Value.RunOffDetails.Typeid == "autodesk.aec.water:runoffDetails.swmm-1.0.0")
                .Select(c => c?.Value)
                .ToList();

            if (inflows.Count == 0)
            {
                return;
            }

            // The label for both infiltration rate columns depends only on whether the drawing
            // unit is meters; every other unit falls to the inch-per-hour label.
            string speedUnitSymbol = UnitConversion.GetDrawingUnit() == DrawingUnitType.Meters ?
                Resources.Resources.SPEED_UNIT_METERPERHOUR : Resources.Resources.SPEED_UNIT_INCHPERHOUR;
            IXLWorksheet worksheet = workbook.AddWorksheet(Resources.Resources.EXPORT_INFLOWS_SWMM_HEADER);
            // Twenty-seven headers, in the same order as the list returned by GetSwmmInflowData.
            // The three area columns share the "area" symbol because the impervious and pervious
            // areas are computed from the converted total.
            List<string> headers = new List<string>
            {
                Resources.Resources.NAME,
                Resources.Resources.REFERENCE_OBJECT,
                $"{Resources.Resources.AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_PERCENT_IMPERVIOUS} (%)",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_AVERAGE_SLOPE} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["averageSlope"])})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_EQUIVALENT_WIDTH} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["equivalentWidth"])})",
                Resources.Resources.EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING,
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_ROUTING_PERCENTAGE} (%)",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_IMPERVIOUS_AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_IMPERVIOUS_DEPRESSION_STORAGE_DEPTH} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["imperviousDepressionDepth"])})",
                Resources.Resources.EXPORT_INFLOWS_SWMM_IMPERVIOUS_MANNING,
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_IMPERVIOUS_NO_DEPRESSION} (%)",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_PERVIOUS_AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_PERVIOUS_DEPRESSION_STORAGE_DEPTH} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["perviousDepressionDepth"])})",
                Resources.Resources.EXPORT_INFLOWS_SWMM_PERVIOUS_MANNING,
                Resources.Resources.EXPORT_INFLOWS_SWMM_INFILTRATION_METHOD,
                Resources.Resources.EXPORT_INFLOWS_SWMM_SUB_METHOD,
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_RATE} ({speedUnitSymbol})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_MIN_INFILTRATION_RATE} ({speedUnitSymbol})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_VOLUME} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["maxInfiltrationVolume"])})",
                Resources.Resources.EXPORT_INFLOWS_SWMM_DECAY_CONSTANT,
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_HORTON_DRYING_TIME} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["hortonDryingTime"])})",
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_SUCTION_HEAD} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["suctionHead"])})", // from Green Ampt
                Resources.Resources.EXPORT_INFLOWS_SWMM_CONDUCTIVITY,
                Resources.Resources.EXPORT_INFLOWS_SWMM_INITIAL_DEFICIT,
                Resources.Resources.EXPORT_INFLOWS_SWMM_COMPOSITE_CURVE_NUMBER,
                $"{Resources.Resources.EXPORT_INFLOWS_SWMM_SCS_DRYING_TIME} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["scsDryingTime"])})",
            };
            List<List<object>> rows = new List<List<object>>();
            foreach (Autodesk_aec_water_component_catchment_1_0_1 inflow in inflows)
            {
                // The filter above already drops null catchments, so this guard does not skip
                // anything coming from that query.
                if (inflow == null)
                {
                    continue;
                }
                // When the details are not a SWMM object, GetSwmmInflowData returns an empty list,
                // and that empty list is still added as a row.
                var row = GetSwmmInflowData(inflow, drainageSystem);
                rows.Add(row);
            }
            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Writes one row per catchment with rational-method runoff details: runoff coefficient,
        /// time of concentration and recession limb multiplier.
        /// </summary>
        public void AddRationalRunoff()
        {
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> rationalInflows = drainageSystem.Inflows
                .Where(kvp => kvp.Value.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj c &&
                    c.Value.RunOffDetails is Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (rationalInflows.Count == 0)
            {
                return;
            }

            string worksheetName = Resources.Resources.RATIONAL_METHOD_RUNOFF;
            IXLWorksheet worksheet = workbook.AddWorksheet(worksheetName);
            // Time of concentration here uses the "rationalTimeOfConcentration" entry, not the
            // "timeOfConcentration" entry used by the SCS, SBUH and time-area sheets.
            var headers = new List<string>
            {
                Resources.Resources.NAME ?? string.Empty,
                Resources.Resources.REFERENCE_OBJECT ?? string.Empty,
                $"{Resources.Resources.AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                Resources.Resources.RUNOFF_COEFFICIENT ?? string.Empty,
                $"{Resources.Resources.TIME_OF_CONCENTRATION} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["rationalTimeOfConcentration"])})",
                Resources.Resources.RECESSION_LIMB_MULTIPLIER ?? string.Empty,
            };
            // No drawing lookup is made here, so this sheet needs no transaction and cannot hit
            // the unresolved-id exception.
            var rows = rationalInflows.Values
                .Select(i =>
                {
                    Autodesk_aec_water_component_catchment_1_0_1_infoObj catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow;
                    Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj rationalMethod =
                        (Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj)catchment.Value.RunOffDetails;
                    return new List<object>
                    {
                        catchment.Value.Name,
                        APSDrainageSystemReader.GetNodeNameByGuid(drainageSystem, catchment.Value.DestinationReference.ObjectId.Id) ?? string.Empty,
                        DrainageSiteUnitMap.ConvertToTargetUnit(catchment.Value.Area, dimensionsMap["area"]),
                        rationalMethod.Value.RunoffCoefficient,
                        DrainageSiteUnitMap.ConvertToTargetUnit(rationalMethod.Value.TimeOfConcentration, dimensionsMap["rationalTimeOfConcentration"]),
                        rationalMethod.Value.RecessionLimbMultiplier
                    };
                })
                .ToList();

            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Writes one row per catchment with modified rational runoff details, which adds a
        /// duration-of-peak column to the rational layout.
        /// </summary>
        public void AddModifiedRationalRunoff()
        {
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> modifiedInflows = drainageSystem.Inflows
                .Where(kvp => kvp.Value.WaterInflow is Autodesk_aec_water_component_catchment_1_0_1_infoObj c &&
                    c.Value.RunOffDetails is Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (modifiedInflows.Count == 0)
            {
                return;
            }

            string worksheetName = Resources.Resources.MODIFIED_RATIONAL_METHOD_RUNOFF;
            IXLWorksheet worksheet = workbook.AddWorksheet(worksheetName);
            // Shares the "rationalTimeOfConcentration" unit with the rational sheet, so both
            // sheets show time of concentration in the same unit.
            var headers = new List<string>
            {
                Resources.Resources.NAME ?? string.Empty,
                Resources.Resources.REFERENCE_OBJECT ?? string.Empty,
                $"{Resources.Resources.AREA} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["area"])})",
                Resources.Resources.RUNOFF_COEFFICIENT ?? string.Empty,
                $"{Resources.Resources.TIME_OF_CONCENTRATION} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["rationalTimeOfConcentration"])})",
                Resources.Resources.RECESSION_LIMB_MULTIPLIER ?? string.Empty,
                $"{Resources.Resources.DURATION_OF_PEAK} ({DrainageSiteUnitMap.GetUnitSymbol(dimensionsMap["durationOfPeak"])})",
            };
            var rows = modifiedInflows.Values
                .Select(i =>
                {
                    Autodesk_aec_water_component_catchment_1_0_1_infoObj catchment = (Autodesk_aec_water_component_catchment_1_0_1_infoObj)i.WaterInflow;
                    Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj modifiedRationalMethod =
                        (Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj)catchment.Value.RunOffDetails;
                    return new List<object>
                    {
                        catchment.Value.Name,
                        APSDrainageSystemReader.GetNodeNameByGuid(drainageSystem, catchment.Value.DestinationReference.ObjectId.Id) ?? string.Empty,
                        DrainageSiteUnitMap.ConvertToTargetUnit(catchment.Value.Area, dimensionsMap["area"]),
                        modifiedRationalMethod.Value.RunoffCoefficient,
                        DrainageSiteUnitMap.ConvertToTargetUnit(modifiedRationalMethod.Value.TimeOfConcentration, dimensionsMap["rationalTimeOfConcentration"]),
                        modifiedRationalMethod.Value.RecessionLimbMultiplier,
                        DrainageSiteUnitMap.ConvertToTargetUnit(modifiedRationalMethod.Value.DurationOfPeak, dimensionsMap["durationOfPeak"])
                    };
                })
                .ToList();

            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Writes one row per base-flow inflow with its name, destination node and known flow rate.
        /// These inflows are not catchments.
        /// </summary>
        public void AddBaseFlowInflows()
        {
            Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> baseFlowInflows = drainageSystem.Inflows
                .Where(kvp => kvp.Value.WaterInflow is Autodesk_aec_water_component_baseFlow_1_0_0_infoObj)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            if (baseFlowInflows.Count == 0)
            {
                return;
            }

            string worksheetName = Resources.Resources.BASE_FLOW_INFLOWS;
            IXLWorksheet worksheet = workbook.AddWorksheet(worksheetName);
            // The flow unit label is chosen from the drawing unit (meters or else feet), not from
            // dimensionsMap.
            var headers = new List<string>
            {
                Resources.Resources.NAME,
                Resources.Resources.REFERENCE_OBJECT,
                $"{Resources.Resources.KNOWN_FLOW} ({(UnitConversion.GetDrawingUnit() == DrawingUnitType.Meters ? Resources.Resources.FLOWRATE_UNIT_METERCUBEDPERSECOND : Resources.Resources.FLOWRATE_UNIT_FEETCUBEDPERSECOND)})",
            };
            // The flow rate goes through UnitConversion.ConvertValueToMetresCubedOrFeetCubed. A
            // missing destination name becomes an empty cell.
            var rows = baseFlowInflows.Values
                .Select(i =>
                {
                    Autodesk_aec_water_component_baseFlow_1_0_0_infoObj baseFlow = (Autodesk_aec_water_component_baseFlow_1_0_0_infoObj)i.WaterInflow;
                    return new List<object>
                    {
                        baseFlow.Value.Name,
                        APSDrainageSystemReader.GetNodeNameByGuid(drainageSystem, baseFlow.Value.DestinationReference.ObjectId.Id) ?? string.Empty,
                        UnitConversion.ConvertValueToMetresCubedOrFeetCubed(baseFlow.Value.FlowRate),
                    };
                })
                .ToList();

            WriteTableToWorksheet(worksheet, headers, rows);
        }

        /// <summary>
        /// Builds the SWMM row cell by cell, in header order. It returns an empty list when the
        /// runoff details are not a SWMM object.
        /// </summary>
        private List<object> GetSwmmInflowData(Autodesk_aec_water_component_catchment_1_0_1 inflow, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0 ds)
        {
            Autodesk_aec_water_runoffDetails_swmm_1_0_0 swmmDetails = (inflow.RunOffDetails as Autodesk_aec_water_runoffDetails_swmm_1_0_0_infoObj)?.Value;
            if (swmmDetails == null)
            {
                return new List<object>();
            }

            // Splits the converted total area by the impervious percentage. For example, an area
            // of 10 at 35 percent gives 3.5 impervious and 6.5 pervious, both already in the
            // target area unit, so they are written without further conversion.
            double imperviousArea = DrainageSiteUnitMap.ConvertToTargetUnit(inflow.Area, dimensionsMap["area"]) * (swmmDetails.ImperviousPercentage / 100);
            double perviousArea = DrainageSiteUnitMap.ConvertToTargetUnit(inflow.Area, dimensionsMap["area"]) - imperviousArea;

            (Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0 horton,
                Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0 greenAmpt,
                Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0 scsCn) = swmmDetails.InfiltrationMethod switch
                {
                    Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0_infoObj hortonInfo => (hortonInfo.Value, (Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0)null, (Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0)null),
                    Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj greenAmptInfo => (null, greenAmptInfo.Value, null),
                    Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0_infoObj scsCnInfo => (null, null, scsCnInfo.Value),
                    _ => (null, null, null)
                };

            // The switch above fills at most one of horton, greenAmpt and scsCn from the runtime
            // type of InfiltrationMethod, and each infiltration column tests its own variable for
            // null. Horton rates go through ConvertValueToInchesPerHour, while volumes and drying
            // times use dimensionsMap entries.
            return new List<object>
            {
                inflow.Name,
                APSDrainageSystemReader.GetNodeNameByGuid(ds, inflow.DestinationReference.ObjectId.Id) ?? string.Empty,
                DrainageSiteUnitMap.ConvertToTargetUnit(inflow.Area, dimensionsMap["area"]),
                swmmDetails.ImperviousPercentage,
                DrainageSiteUnitMap.ConvertToTargetUnit(swmmDetails.AverageSlope, dimensionsMap["averageSlope"]),
                DrainageSiteUnitMap.ConvertToTargetUnit(swmmDetails.EquivalentWidth, dimensionsMap["equivalentWidth"]),
                InternalRouting(swmmDetails.InternalRouting),
                swmmDetails.RoutingPercentage,
                imperviousArea,
                DrainageSiteUnitMap.ConvertToTargetUnit(swmmDetails.ImperviousDepressionDepth, dimensionsMap["imperviousDepressionDepth"]),
                swmmDetails.ImperviousManningsRoughness,
                swmmDetails.ImperviousNoDepression,
                perviousArea,
                DrainageSiteUnitMap.ConvertToTargetUnit(swmmDetails.PerviousDepressionDepth, dimensionsMap["perviousDepressionDepth"]),
                swmmDetails.PerviousManningsRoughness,
                InfiltrationMethod(swmmDetails.InfiltrationMethod),
                InfiltrationModifiedLabel(swmmDetails.InfiltrationMethod),
                horton != null ? UnitConversion.ConvertValueToInchesPerHour(horton.MaxInfiltrationRate) : string.Empty,
                horton != null ? UnitConversion.ConvertValueToInchesPerHour(horton.MinInfiltrationRate) : string.Empty,
                horton != null ? DrainageSiteUnitMap.ConvertToTargetUnit(horton.MaxInfiltrationVolume, dimensionsMap["maxInfiltrationVolume"]) : string.Empty,
                horton != null ? horton.DecayConstant : string.Empty,
                horton != null ? DrainageSiteUnitMap.ConvertToTargetUnit(horton.DryingTime, dimensionsMap["hortonDryingTime"]) : string.Empty,
                greenAmpt != null ? DrainageSiteUnitMap.ConvertToTargetUnit(greenAmpt.SuctionHead, dimensionsMap["suctionHead"]) : string.Empty,
                greenAmpt != null ? greenAmpt.Conductivity : string.Empty,
                greenAmpt != null ? greenAmpt.InitDeficit : string.Empty,
                scsCn != null ? scsCn.CurveNumber : string.Empty,
                scsCn != null ? DrainageSiteUnitMap.ConvertToTargetUnit(scsCn.DryingTime, dimensionsMap["scsDryingTime"]) : string.Empty
            };
        }

        /// <summary>
        /// Turns the SWMM internal routing value into its localized label; a value outside the
        /// three cases gives an empty cell.
        /// </summary>
        private static string InternalRouting(Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting internalRouting_)
        {
            switch (internalRouting_)
            {
                case Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting.direct: return Resources.Resources.EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_DIRECT;
                case Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting.impToPerv: return Resources.Resources.EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_PERVIOUS;
                case Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting.perToImp: return Resources.Resources.EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_IMPERVIOUS;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Chooses the label from the runtime type of the infiltration method; a null or unknown
        /// type gives an empty cell.
        /// </summary>
        private static string InfiltrationMethod(InfiltrationMethod_infoObj_base infiltrationMethod_)
        {
            switch (infiltrationMethod_)
            {
                case Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0_infoObj: return Resources.Resources.EXPORT_INFLOWS_SWMM_INFILTRATION_HORTON;
                case Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj: return Resources.Resources.EXPORT_INFLOWS_SWMM_INFILTRATION_GREEN_AMPT;
                case Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0_infoObj: return Resources.Resources.EXPORT_INFLOWS_SWMM_INFILTRATION_SCS_CN;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Only Horton and Green-Ampt can be labelled modified, and only when their IsModified flag
        /// is set. SCS curve number, null and unknown methods fall to the standard label.
        /// </summary>
        private static string InfiltrationModifiedLabel(InfiltrationMethod_infoObj_base infiltrationMethod)
        {
            switch (infiltrationMethod)
            {
                case Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0_infoObj horton when horton.Value.IsModified:
                case Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj greenAmpt when greenAmpt.Value.IsModified:
                    return Resources.Resources.EXPORT_INFLOWS_SWMM_INFILTRATION_MODIFIED;
                default:
                    return Resources.Resources.EXPORT_INFLOWS_SWMM_INFILTRATION_STANDARD;
            }
        }
    }
}

using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Autodesk.Civil.IDDA.Data.Result
{
    /// <summary>
    /// The result payload: one analysis run a storm event, keyed by the storm's guid.
    /// </summary>
    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_payload_idda_results_1_0_0
    {
        [JsonProperty("analysisRuns", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, Autodesk_aec_water_payload_idda_results_analysisRun_1_0_0> AnalysisRuns { get; set; } = new Dictionary<string, Autodesk_aec_water_payload_idda_results_analysisRun_1_0_0>();
    }

    public abstract class Water_resultSummaries_analysisRun_infoObj_base
    {
        [JsonProperty("$typeid", Required = Required.Always)]
        public abstract string Typeid { get; }
    }

    public abstract class Water_resultSummaries_inflow_infoObj_base
    {
        [JsonProperty("$typeid", Required = Required.Always)]
        public abstract string Typeid { get; }
    }

    public abstract class Water_resultSummaries_connection_infoObj_base
    {
        [JsonProperty("$typeid", Required = Required.Always)]
        public abstract string Typeid { get; }
    }

    public abstract class Water_resultSummaries_stormWaterControl_infoObj_base
    {
        [JsonProperty("$typeid", Required = Required.Always)]
        public abstract string Typeid { get; }
    }

    public abstract class Water_resultSummaries_structure_infoObj_base
    {
        [JsonProperty("$typeid", Required = Required.Always)]
        public abstract string Typeid { get; }
    }

    public abstract class Water_results_eventMapping_infoObj_base
    {
        [JsonProperty("$typeid", Required = Required.Always)]
        public abstract string Typeid { get; }
    }

    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_component_resultSummaries_analysisRun_1_0_0_infoObj : Water_resultSummaries_analysisRun_infoObj_base
    {
        public override string Typeid => "autodesk.aec.water:component.resultSummaries.analysisRun-1.0.0";

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_component_resultSummaries_analysisRun_1_0_0 Value { get; set; } = new();
    }

    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_component_resultSummaries_connection_1_0_0_infoObj : Water_resultSummaries_connection_infoObj_base
    {
        public override string Typeid => "autodesk.aec.water:component.resultSummaries.connection-1.0.0";

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_component_resultSummaries_connection_1_0_0 Value { get; set; } = new();
    }

    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_component_resultSummaries_inflow_1_0_0_infoObj : Water_resultSummaries_inflow_infoObj_base
    {
        public override string Typeid => "autodesk.aec.water:component.resultSummaries.inflow-1.0.0";

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_component_resultSummaries_inflow_1_0_0 Value { get; set; } = new();
    }

    /// <summary>Totals of one analysis run (one storm event) over the whole network.</summary>
    public class Autodesk_aec_water_component_resultSummaries_analysisRun_1_0_0
    {
        [JsonProperty("totalDischargeVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalDischargeVolume { get; set; }
        [JsonProperty("totalInflowVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalInflowVolume { get; set; }
        [JsonProperty("maximumFloodedVolume", NullValueHandling = NullValueHandling.Ignore)] public double MaximumFloodedVolume { get; set; }
        [JsonProperty("maximumVolume", NullValueHandling = NullValueHandling.Ignore)] public double MaximumVolume { get; set; }
        [JsonProperty("rainfallVolume", NullValueHandling = NullValueHandling.Ignore)] public double RainfallVolume { get; set; }
        [JsonProperty("totalLostVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalLostVolume { get; set; }
        [JsonProperty("maximumInflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumInflow { get; set; }
        [JsonProperty("maximumOutflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumOutflow { get; set; }
        [JsonProperty("runoffReductionRate", NullValueHandling = NullValueHandling.Ignore)] public double? RunoffReductionRate { get; set; }
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)] public string? Status { get; set; }
    }

    /// <summary>Peaks of one connection (pipe or channel): levels in metres, flows in litres per second.</summary>
    public class Autodesk_aec_water_component_resultSummaries_connection_1_0_0
    {
        [JsonProperty("maximumDepth", NullValueHandling = NullValueHandling.Ignore)] public double MaximumDepth { get; set; }
        [JsonProperty("totalDischargeVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalDischargeVolume { get; set; }
        [JsonProperty("hydraulicGradeLineUpstream", NullValueHandling = NullValueHandling.Ignore)] public double HydraulicGradeLineUpstream { get; set; }
        [JsonProperty("hydraulicGradeLineDownstream", NullValueHandling = NullValueHandling.Ignore)] public double HydraulicGradeLineDownstream { get; set; }
        [JsonProperty("energyGradeLineUpstream", NullValueHandling = NullValueHandling.Ignore)] public double EnergyGradeLineUpstream { get; set; }
        [JsonProperty("energyGradeLineDownstream", NullValueHandling = NullValueHandling.Ignore)] public double EnergyGradeLineDownstream { get; set; }
        [JsonProperty("maximumFlow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumFlow { get; set; }
        [JsonProperty("maximumVelocity", NullValueHandling = NullValueHandling.Ignore)] public double? MaximumVelocity { get; set; }
        [JsonProperty("capacity", NullValueHandling = NullValueHandling.Ignore)] public double? Capacity { get; set; }
        [JsonProperty("flowCapacity", NullValueHandling = NullValueHandling.Ignore)] public double? FlowCapacity { get; set; }
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)] public string? Status { get; set; }
    }

    /// <summary>Peaks of one inflow (catchment or base flow).</summary>
    public class Autodesk_aec_water_component_resultSummaries_inflow_1_0_0
    {
        [JsonProperty("maximumInflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumInflow { get; set; }
        [JsonProperty("maximumOutflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumOutflow { get; set; }
        [JsonProperty("totalInflowVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalInflowVolume { get; set; }
    }

    /// <summary>Peaks of one structure: levels in metres, flows in litres per second.</summary>
    public class Autodesk_aec_water_component_resultSummaries_structure_1_0_0
    {
        [JsonProperty("energyGradeLine", NullValueHandling = NullValueHandling.Ignore)] public double EnergyGradeLine { get; set; }
        [JsonProperty("hydraulicGradeLine", NullValueHandling = NullValueHandling.Ignore)] public double HydraulicGradeLine { get; set; }
        [JsonProperty("maximumDepth", NullValueHandling = NullValueHandling.Ignore)] public double MaximumDepth { get; set; }
        [JsonProperty("maximumLevel", NullValueHandling = NullValueHandling.Ignore)] public double MaximumLevel { get; set; }
        [JsonProperty("maximumFloodedVolume", NullValueHandling = NullValueHandling.Ignore)] public double MaximumFloodedVolume { get; set; }
        [JsonProperty("totalDischargeVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalDischargeVolume { get; set; }
        [JsonProperty("totalInflowVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalInflowVolume { get; set; }
        [JsonProperty("maximumInflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumInflow { get; set; }
        [JsonProperty("maximumOutflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumOutflow { get; set; }
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)] public string? Status { get; set; }
    }

    /// <summary>Peaks of one pond or underground storage.</summary>
    public class Autodesk_aec_water_component_resultSummaries_stormWaterControl_1_0_0
    {
        [JsonProperty("maximumDepth", NullValueHandling = NullValueHandling.Ignore)] public double MaximumDepth { get; set; }
        [JsonProperty("maximumLevel", NullValueHandling = NullValueHandling.Ignore)] public double MaximumLevel { get; set; }
        [JsonProperty("maximumVolume", NullValueHandling = NullValueHandling.Ignore)] public double MaximumVolume { get; set; }
        [JsonProperty("maximumOutflow", NullValueHandling = NullValueHandling.Ignore)] public double MaximumOutflow { get; set; }
        [JsonProperty("totalInflowVolume", NullValueHandling = NullValueHandling.Ignore)] public double TotalInflowVolume { get; set; }
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)] public string? Status { get; set; }
    }

    /// <summary>Which rainfall and storm event an analysis run belongs to.</summary>
    public class Autodesk_aec_water_component_results_eventMapping_1_0_0
    {
        [JsonProperty("rainfallId", NullValueHandling = NullValueHandling.Ignore)] public string? RainfallId { get; set; }
        [JsonProperty("stormId", NullValueHandling = NullValueHandling.Ignore)] public string StormId { get; set; } = string.Empty;
    }

    public class Autodesk_aec_water_payload_elementSpec_resultSummaries_connection_1_0_0
    {
        [JsonProperty("id")] public string Id { get; set; } = string.Empty;
        [JsonProperty("water.resultSummaries.connection")] public Autodesk_aec_water_component_resultSummaries_connection_1_0_0_infoObj WaterResultSummariesConnection { get; set; } = new();
    }

    public class Autodesk_aec_water_payload_elementSpec_resultSummaries_structure_1_0_0
    {
        [JsonProperty("id")] public string Id { get; set; } = string.Empty;
        [JsonProperty("water.resultSummaries.structure")] public Autodesk_aec_water_component_resultSummaries_structure_1_0_0_infoObj WaterResultSummariesStructure { get; set; } = new();
    }

    public class Autodesk_aec_water_payload_elementSpec_resultSummaries_inflow_1_0_0
    {
        [JsonProperty("id")] public string Id { get; set; } = string.Empty;
        [JsonProperty("water.resultSummaries.inflow")] public Autodesk_aec_water_component_resultSummaries_inflow_1_0_0_infoObj WaterResultSummariesInflow { get; set; } = new();
    }

    public class Autodesk_aec_water_payload_elementSpec_resultSummaries_stormWaterControl_1_0_0
    {
        [JsonProperty("id")] public string Id { get; set; } = string.Empty;
        [JsonProperty("water.resultSummaries.stormWaterControl")] public Autodesk_aec_water_component_resultSummaries_stormWaterControl_1_0_0_infoObj WaterResultSummariesStormWaterControl { get; set; } = new();
    }

    public class Autodesk_aec_water_payload_elementSpec_resultSummaries_analysisRun_1_0_0
    {
        [JsonProperty("water.results.eventMapping")] public Autodesk_aec_water_component_results_eventMapping_1_0_0_infoObj WaterResultsEventMapping { get; set; } = new();
        [JsonProperty("water.resultSummaries.analysisRun", NullValueHandling = NullValueHandling.Ignore)] public Autodesk_aec_water_component_resultSummaries_analysisRun_1_0_0_infoObj? WaterResultSummariesAnalysisRun { get; set; }
    }
}

using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Autodesk.Civil.IDDA.Data.Result
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    sealed class StorageUnitAttribute : Attribute
    {
        public string Unit { get; }
        public StorageUnitAttribute(string unit) { Unit = unit; }
    }
    /// <summary>
    /// Autodesk.aec.water payload for idda results
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_payload_idda_results_analysisRun_1_0_0
    {
        private IDictionary<string, object> _additionalProperties;

        [JsonProperty("connectionSummaryResults", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_resultSummaries_connection_1_0_0> ConnectionSummaryResults { get; set; }

        [JsonProperty("structureSummaryResults", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_resultSummaries_structure_1_0_0> StructureSummaryResults { get; set; }

        [JsonProperty("inflowSummaryResults", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_resultSummaries_inflow_1_0_0> InflowSummaryResults { get; set; }

        [JsonProperty("stormWaterControlSummaryResults", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_resultSummaries_stormWaterControl_1_0_0> StormWaterControlSummaryResults { get; set; }

        [JsonProperty("resultSummaries.analysisRun", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_payload_elementSpec_resultSummaries_analysisRun_1_0_0 ResultSummariesAnalysisRun { get; set; } = new Autodesk_aec_water_payload_elementSpec_resultSummaries_analysisRun_1_0_0();

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    }
}

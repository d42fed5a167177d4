using System.CodeDom.Compiler;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;


namespace Autodesk.Civil.IDDA.Data.Result {
    /// <summary>
    /// Represents the information about a storm water control structure
    /// </summary>
    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_component_resultSummaries_stormWaterControl_1_0_0_infoObj : Water_resultSummaries_stormWaterControl_infoObj_base {
        [JsonProperty("$typeid", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get {
                return "autodesk.aec.water:component.resultSummaries.stormWaterControl-1.0.0";
            }
        }

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_component_resultSummaries_stormWaterControl_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_resultSummaries_stormWaterControl_1_0_0();
    }


    /// <summary>
    /// Represents the information about a structure (manholes, headwalls, inlets, junctions, weirs and orifices)
    /// </summary>
    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_component_resultSummaries_structure_1_0_0_infoObj : Water_resultSummaries_structure_infoObj_base {
        [JsonProperty("$typeid", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get {
                return "autodesk.aec.water:component.resultSummaries.structure-1.0.0";
            }
        }

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_component_resultSummaries_structure_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_resultSummaries_structure_1_0_0();
    }


    /// <summary>
    /// Represents the mapping between an event and an analysis
    /// </summary>
    [GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_water_component_results_eventMapping_1_0_0_infoObj : Water_results_eventMapping_infoObj_base {
        [JsonProperty("$typeid", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get {
                return "autodesk.aec.water:component.results.eventMapping-1.0.0";
            }
        }

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_component_results_eventMapping_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_results_eventMapping_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Autodesk_aec_property_guid_1_0_0_infoObj {
        [JsonProperty("$typeid", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Typeid {
            get {
                return "autodesk.aec:property.guid-1.0.0";
            }
        }

        [JsonProperty("$value", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Value { get; set; } = string.Empty;
    }

    /// <summary>
    /// Result of an analysis, contains all data including Storm, Design and APS Hydraulic Elements 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.1.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ResultTopClass {
        [JsonProperty("$APS.JSON", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public const string APSJSON = "1.0.0";

        [JsonProperty("$typeid", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Typeid {
            get {
                return "autodesk.aec.water.payload:idda.results-1.0.0";
            }
        }

        [JsonProperty("$value", Required = Required.Always)]
        [Required]
        public Autodesk_aec_water_payload_idda_results_1_0_0 Value { get; set; } = new ();
    }

}

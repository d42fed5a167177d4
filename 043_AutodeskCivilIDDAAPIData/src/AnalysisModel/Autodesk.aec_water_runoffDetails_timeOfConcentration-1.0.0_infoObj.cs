namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel {
    using System.Text.Json.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj : RunOffDetails_infoObj_base {
        
        [Newtonsoft.Json.JsonPropertyAttribute("$typeid", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public override string Typeid {
            get {
                return "autodesk.aec.water:runoffDetails.timeOfConcentration-1.0.0" ;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("$value", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0 Value { get; set; } = new Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0();
    }
}

namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel {
    using System.Text.Json.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class InputTopClass {
        
        [Newtonsoft.Json.JsonPropertyAttribute("$APS.JSON", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public const string APSJSON = "1.0.0";
        
        [Newtonsoft.Json.JsonPropertyAttribute("$typeid", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Typeid {
            get {
                return "autodesk.aec.water.payload:idda.input-1.0.1" ;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("$value", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Autodesk_aec_water_payload_idda_input_1_0_1 Value { get; set; } = new Autodesk_aec_water_payload_idda_input_1_0_1();
    }
}

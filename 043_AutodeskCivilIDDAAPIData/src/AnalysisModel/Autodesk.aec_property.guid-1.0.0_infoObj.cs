namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel {
    using System.Text.Json.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_property_guid_1_0_0_infoObj {
        
        [Newtonsoft.Json.JsonPropertyAttribute("$typeid", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Typeid {
            get {
                return "autodesk.aec:property.guid-1.0.0" ;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("$value", Required=Newtonsoft.Json.Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Value { get; set; } = "";
    }
}

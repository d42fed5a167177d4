#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 'RaiseOnPropertyChanged(String)' hides inherited member 'dtoBase.RaiseOnPropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
#pragma warning disable 8600 // Disable "CS8600 Converting null literal or possible null value to non-nullable type"
#pragma warning disable 8625 // Disable "CS8625 Cannot convert null literal to non-nullable reference type"

namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_inlet_lowHighFlow_1_0_0_infoObj : CapacityDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid { get; } = "autodesk.aec.water:inlet.lowHighFlow-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_inlet_lowHighFlow_1_0_0 Value { get; set; } = new Autodesk_aec_water_inlet_lowHighFlow_1_0_0();
    
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj : CapacityDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid { get; } = "autodesk.aec.water:inlet.noRestriction-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_inlet_noRestriction_1_0_0 Value { get; set; } = new Autodesk_aec_water_inlet_noRestriction_1_0_0();
    
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_inlet_ratedByFlow_1_0_0_infoObj : CapacityDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:inlet.ratedByFlow-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_inlet_ratedByFlow_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_inlet_ratedByFlow_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj : OutfallDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outfall.fixedSurcharge-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outfall_fixedSurcharge_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outfall_fixedSurcharge_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj : OutfallDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outfall.freeDischarge-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outfall_freeDischarge_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outfall_freeDischarge_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj : OutfallDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outfall.variableSurcharge-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outfall_variableSurcharge_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outfall_variableSurcharge_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj : OutfallDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outfall.normalDepth-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outfall_normalDepth_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outfall_normalDepth_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_depthFlow_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.depthFlow-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_depthFlow_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_depthFlow_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_filtration_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.filtration-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_filtration_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_filtration_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_flapValve_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.flapValve-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_flapValve_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_flapValve_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_freeDischarge_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.freeDischarge-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_freeDischarge_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_freeDischarge_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_gate_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.gate-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_gate_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_gate_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_harvestingFlow_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.harvestingFlow-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_harvestingFlow_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_harvestingFlow_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_hydrobrake_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.hydrobrake-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_hydrobrake_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_hydrobrake_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_levelControlledPump_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.levelControlledPump-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_levelControlledPump_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_levelControlledPump_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_orifice_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.orifice-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_orifice_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_orifice_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_pump_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.pump-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_pump_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_pump_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_siphon_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.siphon-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_siphon_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_siphon_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_vNotchWeir_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.vNotchWeir-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_vNotchWeir_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_vNotchWeir_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_outlet_weir_1_0_0_infoObj : FlowControl_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:outlet.weir-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_outlet_weir_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_outlet_weir_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_rainfall_idf_1_0_0_infoObj : Autodesk_aec_water_baseRainfall_1_0_0_infoObj
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:rainfall.idf-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_rainfall_idf_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_rainfall_idf_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj : Autodesk_aec_water_baseRainfall_1_0_0_infoObj
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:rainfall.knownRainfall-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_rainfall_knownRainfall_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_rainfall_knownRainfall_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_rainfall_knownRainfall_rainfall_1_0_0_infoObj : Autodesk_aec_water_baseRainfall_1_0_0_infoObj
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:rainfall.knownRainfall.rainfall-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_rainfall_knownRainfall_rainfall_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_rainfall_knownRainfall_rainfall_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj : RunOffDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:runoffDetails.modifiedRationalMethod-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj : RunOffDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:runoffDetails.rationalMethod-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj : RunOffDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:runoffDetails.sbuh-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_runoffDetails_sbuh_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_runoffDetails_sbuh_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj : RunOffDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:runoffDetails.scs-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_runoffDetails_scs_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_runoffDetails_scs_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_swmm_1_0_0_infoObj : RunOffDetails_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:runoffDetails.swmm-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_runoffDetails_swmm_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_runoffDetails_swmm_1_0_0();
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "11.0.2.0 (Newtonsoft.Json v13.0.0.0)")]
    public partial class Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj : InfiltrationMethod_infoObj_base 
    {
        [Newtonsoft.Json.JsonProperty("$typeid", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public override string Typeid {
            get; }
          =
        "autodesk.aec.water:runoffDetails.swmm.greenAmpt-1.0.0";
    
        [Newtonsoft.Json.JsonProperty("$value", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0 Value {
            get;
            set; }
          =
        new Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0();
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8600
#pragma warning restore 8625

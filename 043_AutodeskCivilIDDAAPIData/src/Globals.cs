/*
 * Maps JSON type identifier strings to .NET classes so that Newtonsoft.Json can build the right
 * concrete class wherever the model declares a polymorphic base type. Globals holds two static
 * tables that Initialize_globals fills: the set of base types the converter claims, and the
 * dictionary from "$typeid" strings to concrete classes. InfoObj_base_Converter calls
 * Initialize_globals before it touches either table, so no outside start-up call is needed. On
 * reading, CanConvert picks types by exact membership in the set, and ReadJson picks the target
 * class by the object's "$typeid" value. On writing, the converter emits a "Type" name followed by
 * the object's readable properties.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Static registry shared by every converter instance; both tables live for the whole process and
/// are only ever filled by Initialize_globals.
/// </summary>
public class Globals
{   
    /// <summary>
    /// Fills both tables in one pass and returns early on later calls, so it can be called freely
    /// from each converter entry point.
    /// </summary>
    public static void Initialize_globals()
    {
        // A non-empty type set marks the tables as already filled; without this guard a second
        // call would repeat Dictionary.Add with existing keys, which throws ArgumentException.
        if (global_types.Count > 0)     // check if intialize once only
        {
            return;
        }

        //collect base types in set for easy lookup
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.OutfallDetails_infoObj_base));
        // Types placed in this set are the ones InfoObj_base_Converter claims in CanConvert;
        // membership is exact, so a class derived from one of these is not claimed by that entry.
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Water_structure_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Water_inflow_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.CrossSection_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.RunOffDetails_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.InfiltrationMethod_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.FlowControl_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.VelocityCalculation_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Water_connection_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.CapacityDetails_infoObj_base));
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Water_stormWaterControl_infoObj_base));
        // This entry is not a _base class, yet it is registered the same way, so properties
        // declared with this exact type also go through the converter.
        global_types.Add(typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_baseRainfall_1_0_0_infoObj));
        
        // add all type_id/ClassType pairs to lookup table
        
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.inflowHydrograph-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_inflowHydrograph_1_0_0_infoObj));
        // Keys must match the "$typeid" text exactly, since the dictionary uses the default
        // ordinal, case-sensitive string comparer, and each key must be unique or Add throws.
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.baseFlow-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_baseFlow_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.catchment-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_catchment_1_0_0_infoObj));
        // Each version suffix is its own key, so "catchment-1.0.0" and "catchment-1.0.1"
        // deserialize into two different classes rather than one shared class.
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.catchment-1.0.1",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_catchment_1_0_1_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.connection-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_connection_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.endTreatment-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_endTreatment_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.endTreatment-1.0.1",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_endTreatment_1_0_1_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.hydraulicConnection-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.manhole-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_manhole_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.manhole-1.0.1",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_manhole_1_0_1_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.pond-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_pond_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.pond-1.0.1",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_pond_1_0_1_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.pond-1.0.2",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_pond_1_0_2_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.structure-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_structure_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.structure-1.0.1",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_structure_1_0_1_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.tank-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_tank_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:component.tank-1.0.1",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_component_tank_1_0_1_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.arch-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_arch_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.circular-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_circular_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.custom-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_custom_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.dualWidthEgg-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.egg-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_egg_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.elliptical-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_elliptical_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.rectangular-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:crossSection.triangular-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_crossSection_triangular_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:distributionBasedRainfall-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:inlet.lowHighFlow-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_inlet_lowHighFlow_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:inlet.noRestriction-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_inlet_noRestriction_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:inlet.ratedByFlow-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_inlet_ratedByFlow_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outfall.fixedSurcharge-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outfall_fixedSurcharge_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outfall.freeDischarge-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outfall_freeDischarge_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outfall.variableSurcharge-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outfall_variableSurcharge_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outfall.normalDepth-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outfall_normalDepth_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.depthFlow-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_depthFlow_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.filtration-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_filtration_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.flapValve-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_flapValve_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.freeDischarge-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_freeDischarge_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.gate-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_gate_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.harvestingFlow-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_harvestingFlow_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.hydrobrake-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_hydrobrake_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.levelControlledPump-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_levelControlledPump_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.orifice-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_orifice_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.pump-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_pump_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.siphon-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_siphon_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.vNotchWeir-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_vNotchWeir_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:outlet.weir-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_outlet_weir_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:rainfall.idf-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_rainfall_idf_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:rainfall.knownRainfall-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:rainfall.knownRainfall.rainfall-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_rainfall_knownRainfall_rainfall_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.modifiedRationalMethod-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.rationalMethod-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.sbuh-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_sbuh_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.scs-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_scs_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.swmm-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_swmm_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.swmm.greenAmpt-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.swmm.horton-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.swmm.scsCn-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:runoffDetails.timeOfConcentration-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:velocityCalculation.colebrookWhite-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0_infoObj));
        global_typeid2ClassType_dict.Add("autodesk.aec.water:velocityCalculation.manningsRoughness-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0_infoObj));
        // Unlike every other key, this one has the "autodesk.aec:" prefix without ".water".
        global_typeid2ClassType_dict.Add("autodesk.aec:property.guid-1.0.0",typeof(Autodesk.Civil.IDDA.API.Data.AnalysisModel.Autodesk_aec_property_guid_1_0_0_infoObj));

         return;
    }

    // base type classes
    public static HashSet<System.Type> global_types = new HashSet<System.Type>();
    
    // key/value=template type_id/class-type_name
    public static Dictionary<string,System.Type> global_typeid2ClassType_dict = new Dictionary<string, System.Type>();
}


/// <summary>
/// Newtonsoft.Json converter that resolves a registered base type to its concrete class on read and
/// writes objects as a flat set of named properties.
/// </summary>
public class InfoObj_base_Converter : Newtonsoft.Json.JsonConverter
{
    /// <summary>
    /// Called by the serializer for each declared type it meets; initializing here means the tables
    /// are ready before the first lookup.
    /// </summary>
    public override bool CanConvert(Type objectType)
    {
        //A hashset called "global_types" has been defined in the generated Globals class
        // to keep track of preferred child classes for a given base class
        Globals.Initialize_globals();

        // Exact set membership matters: none of the concrete classes in the typeid dictionary is
        // in this set, so ToObject in ReadJson does not re-enter this converter for the object
        // itself, while nested base-typed properties inside it still do.
        return Globals.global_types.Contains(objectType);
    }

    // assume "Globals" has been defined and properly initialized
    public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue,
        Newtonsoft.Json.JsonSerializer serializer)
    {
        Globals.Initialize_globals();       // check if intialized 

        // A JSON null for a base-typed property yields null instead of trying to load an object.
        if (reader.TokenType == Newtonsoft.Json.JsonToken.Null)
        {
            return null;
        }

        // Buffers the whole object so "$typeid" can be read before choosing the class;
        // JObject.Load throws if the current token is not an object.
        var obj = Newtonsoft.Json.Linq.JObject.Load(reader);
        Type preferedType = null;

        // For example, {"$typeid":"autodesk.aec.water:component.pond-1.0.2", ...} finds the pond
        // 1.0.2 class, and the buffered object is converted into it.
        if (Globals.global_typeid2ClassType_dict.TryGetValue(Newtonsoft.Json.Linq.Extensions.Value<string>(obj["$typeid"]), out preferedType))
        {
            // Passing the same serializer keeps its settings and converters in force, so nested
            // properties declared with registered base types are resolved through this converter
            // too.
            return obj.ToObject(preferedType, serializer);
        }        
            
        // Any "$typeid" missing from the dictionary ends deserialization with a plain Exception
        // and the message "Unknown type".
        throw new Exception("Unknown type");
    }

    /// <summary>
    /// Builds a JObject by hand and writes it in one step instead of letting the serializer walk
    /// the object.
    /// </summary>
    public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
    {
        Newtonsoft.Json.Linq.JObject obj = new Newtonsoft.Json.Linq.JObject();
        // GetType returns the runtime class, so the properties of the concrete subclass are
        // written, not only those declared on the base.
        var type = value.GetType();
        // Stores only the short class name, without namespace; JObject.Add throws if a later
        // property is also named "Type", since names must be unique.
        obj.Add("Type", type.Name);

        // Type.GetProperties with no flags returns the public properties of the runtime class.
        var props = type.GetProperties();

        foreach (var p in props)
        {
            // Write-only properties are skipped because GetValue would have nothing to read.
            if (p.CanRead)
            {
                // Converting each value with the shared serializer lets nested objects and
                // collections use the serializer's settings and converters.
                obj.Add(p.Name, Newtonsoft.Json.Linq.JToken.FromObject(p.GetValue(value), serializer));
            }
        }

        obj.WriteTo(writer);
    }
}

// Analysis input schema of the drainage analysis service: component, payload and detail records read
// and written as JSON, with "$typeid"/"$value" wrappers chosen by InfoObj_base_Converter.
#pragma warning disable 108, 114
namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel
{
    using System.Collections.Generic;

    public partial class Autodesk_aec_component_alternateIdentifiers_1_0_0
    {
        /// <summary>
        /// Keys are plain strings and each value is a guid property wrapper. The map starts empty,
        /// so JSON without "identifiers" still gives an empty map rather than null, and a fresh
        /// instance writes "identifiers":{}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identifiers")]
        public Dictionary<string, Autodesk_aec_property_guid_1_0_0_infoObj> Identifiers { get; set; } = new Dictionary<string, Autodesk_aec_property_guid_1_0_0_infoObj>();
    }

    public abstract partial class Autodesk_aec_water_baseRainfall_1_0_0_infoObj
    {
        /// <summary>
        /// Abstract, so Newtonsoft cannot construct this type by itself when reading the rainfalls
        /// list. A concrete subclass has to be picked for each element, and that subclass supplies
        /// the constant written under "$typeid".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public partial class Autodesk_aec_water_component_analysisCriteria_1_0_1
    {
        /// <summary>
        /// The non-nullable doubles and the bool fall back to 0 and false when their keys are
        /// missing. A criteria object read from "{}" therefore looks the same as one that sends
        /// zeros. In this class only urbanCreep and urbanCreepOption can report absence as null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("junctionFloodRiskMargin")]
        public double JunctionFloodRiskMargin { get; set; }
        [Newtonsoft.Json.JsonProperty("outputInterval")]
        public double OutputInterval { get; set; }
        [Newtonsoft.Json.JsonProperty("prefillManholeSumps")]
        public bool PrefillManholeSumps { get; set; }
        /// <summary>
        /// The element type is abstract, so every entry must resolve to a concrete wrapper such as
        /// the distributionBasedRainfall one, e.g.
        /// {"$typeid":"autodesk.aec.water:distributionBasedRainfall-1.0.0","$value":{...}}. Entries
        /// keep the order of the JSON array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("rainfalls")]
        public List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> Rainfalls { get; set; } = new List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj>();
        /// <summary>
        /// Patterns are keyed by a free string. Each pattern is a profile type plus a list of
        /// time/cumulative-rain rows, and an absent key leaves the map empty rather than null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("temporalPatterns")]
        public Dictionary<string, Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0> TemporalPatterns { get; set; } = new Dictionary<string, Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0>();
        /// <summary>
        /// Not nullable, and "variable" is the only member with value 0. An absent key therefore
        /// still reads back as variable, and a default instance writes "variable".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("timeStepMode")]
        public Autodesk_aec_water_component_analysisCriteria_1_0_1TimeStepMode TimeStepMode { get; set; }
        /// <summary>
        /// Nullable, so an absent key leaves null and a reader can tell "not set" from 0. Whether
        /// null is written or dropped on output depends on the serializer's NullValueHandling,
        /// which this attribute does not set.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double? UrbanCreep { get; set; }
        /// <summary>
        /// Nullable enum: an absent key or JSON null gives null. A present value travels as the
        /// member name, so it is written as "linearImperviousness" or "Custom" with exactly that
        /// casing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("urbanCreepOption")]
        public Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption? UrbanCreepOption { get; set; }
    }

    /// <summary>
    /// StringEnumConverter on the enum type makes every property of this type travel as its member
    /// name rather than its number. Renaming a member therefore changes the wire value and stops
    /// older JSON from matching.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_component_analysisCriteria_1_0_1TimeStepMode
    {
        variable
    }

    /// <summary>
    /// A missing non-nullable property of this type would read as linearImperviousness, value 0. In
    /// this file the only property using it is nullable, so absence shows as null instead.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption
    {
        linearImperviousness,
        Custom
    }

    public partial class Autodesk_aec_water_component_baseFlow_1_0_0
    {
        /// <summary>
        /// A reference serializes as {"objectId":{"id":"..."}}. It has no initializer, so it stays
        /// null when the key is missing, unlike the collection members that start empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("destinationReference")]
        public Autodesk_data_reference_2_0_0 DestinationReference { get; set; }
        [Newtonsoft.Json.JsonProperty("flowRate")]
        public double FlowRate { get; set; }
        [Newtonsoft.Json.JsonProperty("location")]
        public Autodesk_math_point3d_2_0_0 Location { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }

    public partial class Autodesk_aec_water_component_baseFlow_1_0_0_infoObj : Water_inflow_infoObj_base
    {
        /// <summary>
        /// This is a get-only auto-property with an initializer. Newtonsoft writes it on output,
        /// but with no setter it cannot be assigned on input, so the "$typeid" read from JSON is
        /// not stored and the object reports this constant. Every wrapper below follows the same
        /// pattern.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.baseFlow-1.0.0";
        /// <summary>
        /// Starts as an empty payload. A wrapper built in code is ready to fill, and one read from
        /// JSON without "$value" still holds an empty object instead of null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_baseFlow_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_baseFlow_1_0_0();
    }

    public partial class Autodesk_aec_water_component_catchment_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_catchment_1_0_0_infoObj : Water_inflow_infoObj_base
    {
        /// <summary>
        /// The empty payload class makes this wrapper serialize as
        /// {"$typeid":"autodesk.aec.water:component.catchment-1.0.0","$value":{}}. The 1.0.1
        /// wrapper carries the catchment fields, and only the version suffix in $typeid separates
        /// the two in JSON.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.catchment-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_catchment_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_catchment_1_0_0();
    }

    public partial class Autodesk_aec_water_component_catchment_1_0_1
    {
        /// <summary>
        /// Area is a plain double that reads as 0 when missing. The reference, location and name
        /// below have no initializer and read as null when their keys are absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("area")]
        public double Area { get; set; }
        [Newtonsoft.Json.JsonProperty("destinationReference")]
        public Autodesk_data_reference_2_0_0 DestinationReference { get; set; }
        [Newtonsoft.Json.JsonProperty("location")]
        public Autodesk_math_point3d_2_0_0 Location { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Abstract type with no default, so it is null when absent. When present it needs a
        /// concrete runoff wrapper chosen from its "$typeid".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("runOffDetails")]
        public RunOffDetails_infoObj_base RunOffDetails { get; set; }
    }

    public partial class Autodesk_aec_water_component_catchment_1_0_1_infoObj : Water_inflow_infoObj_base
    {
        /// <summary>
        /// The catchment 1.0.1 wrapper derives from the inflow base, like the baseFlow and
        /// inflowHydrograph wrappers. So it sits in the "water.inflow" slot of an inflow element,
        /// not among the structures.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.catchment-1.0.1";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_catchment_1_0_1 Value { get; set; } = new Autodesk_aec_water_component_catchment_1_0_1();
    }

    public partial class Autodesk_aec_water_component_connectedNode_1_0_1 : Autodesk_aec_water_component_node_1_0_0
    {
        /// <summary>
        /// Subclasses in this file inherit these four members and name from the node base:
        /// endTreatment 1.0.1, manhole 1.0.1, pond 1.0.2, structure 1.0.1 and tank 1.0.1.
        /// Newtonsoft writes inherited public properties too, so each of their JSON objects carries
        /// these keys next to its own.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inletDetails")]
        public ICollection<Autodesk_aec_water_inlet_inletDetails_1_0_0> InletDetails { get; set; } = new List<Autodesk_aec_water_inlet_inletDetails_1_0_0>();
        [Newtonsoft.Json.JsonProperty("location")]
        public Autodesk_math_point3d_2_0_0 Location { get; set; }
        /// <summary>
        /// Collection of an abstract element type, so every entry needs its own concrete wrapper
        /// picked from its $typeid. The initial empty list serializes as [] and survives reading
        /// JSON that lacks the key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("outfallDetails")]
        public ICollection<OutfallDetails_infoObj_base> OutfallDetails { get; set; } = new List<OutfallDetails_infoObj_base>();
        /// <summary>
        /// Each outlet entry pairs an attachment point, a connected-item reference, an outlet
        /// reference and an abstract flow control. The list starts empty, never null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("outletDetails")]
        public ICollection<Autodesk_aec_water_outlet_outletDetails_1_0_0> OutletDetails { get; set; } = new List<Autodesk_aec_water_outlet_outletDetails_1_0_0>();
    }

    public partial class Autodesk_aec_water_component_connection_1_0_0
    {
        /// <summary>
        /// Start and end references are independent and each is null when absent. Length is a plain
        /// double that reads as 0 when missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("endStructureReference")]
        public Autodesk_data_reference_2_0_0 EndStructureReference { get; set; }
        [Newtonsoft.Json.JsonProperty("length")]
        public double Length { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("startStructureReference")]
        public Autodesk_data_reference_2_0_0 StartStructureReference { get; set; }
    }

    public partial class Autodesk_aec_water_component_connection_1_0_0_infoObj : Water_connection_infoObj_base
    {
        /// <summary>
        /// This wrapper and the hydraulicConnection wrapper both derive from
        /// Water_connection_infoObj_base, so either can fill the "water.connection" slot of a
        /// connection element. The hydraulic one adds cross-section, losses, invert levels, barrels
        /// and velocity calculation.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.connection-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_connection_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_connection_1_0_0();
    }

    public partial class Autodesk_aec_water_component_endTreatment_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_endTreatment_1_0_0_infoObj : Water_structure_infoObj_base
    {
        /// <summary>
        /// Empty payload: the wrapper writes
        /// {"$typeid":"autodesk.aec.water:component.endTreatment-1.0.0","$value":{}}. The 1.0.1
        /// wrapper below is the one with node data.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.endTreatment-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_endTreatment_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_endTreatment_1_0_0();
    }

    public partial class Autodesk_aec_water_component_endTreatment_1_0_1 : Autodesk_aec_water_component_connectedNode_1_0_1
    {
    }

    public partial class Autodesk_aec_water_component_endTreatment_1_0_1_infoObj : Water_structure_infoObj_base
    {
        /// <summary>
        /// Its payload declares nothing of its own. Every field comes from the connected-node
        /// chain, so the JSON holds name, location and the inlet, outfall and outlet detail lists.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.endTreatment-1.0.1";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_endTreatment_1_0_1 Value { get; set; } = new Autodesk_aec_water_component_endTreatment_1_0_1();
    }

    public partial class Autodesk_aec_water_component_hydraulicConnection_1_0_0
    {
        /// <summary>
        /// The three losses and the two invert levels are non-nullable doubles that read as 0 when
        /// missing. A missing level therefore cannot be told apart from a level of 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("averageLoss")]
        public double AverageLoss { get; set; }
        /// <summary>
        /// Abstract slot filled by one of the eight cross-section wrappers in this file: arch,
        /// circular, custom, dualWidthEgg, egg, elliptical, rectangular or triangular. It is null
        /// when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("crossSection")]
        public CrossSection_infoObj_base CrossSection { get; set; }
        [Newtonsoft.Json.JsonProperty("curved")]
        public Autodesk_math_point2d_2_0_0 Curved { get; set; }
        [Newtonsoft.Json.JsonProperty("downstreamInvertLevel")]
        public double DownstreamInvertLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("endStructureReference")]
        public Autodesk_data_reference_2_0_0 EndStructureReference { get; set; }
        [Newtonsoft.Json.JsonProperty("entryLoss")]
        public double EntryLoss { get; set; }
        [Newtonsoft.Json.JsonProperty("exitLoss")]
        public double ExitLoss { get; set; }
        [Newtonsoft.Json.JsonProperty("length")]
        public double Length { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// The only integer member of the connection, so an absent key means 0 barrels rather than
        /// null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("numberOfBarrels")]
        public int NumberOfBarrels { get; set; }
        [Newtonsoft.Json.JsonProperty("startStructureReference")]
        public Autodesk_data_reference_2_0_0 StartStructureReference { get; set; }
        [Newtonsoft.Json.JsonProperty("upstreamInvertLevel")]
        public double UpstreamInvertLevel { get; set; }
        /// <summary>
        /// The same abstract type is declared on pond 1.0.2 and tank 1.0.1. Any concrete velocity
        /// wrapper accepted here is accepted there too.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("velocityCalculation")]
        public VelocityCalculation_infoObj_base VelocityCalculation { get; set; }
    }

    public partial class Autodesk_aec_water_component_hydraulicConnection_1_0_0_infoObj : Water_connection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.hydraulicConnection-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_hydraulicConnection_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_hydraulicConnection_1_0_0();
    }

    public partial class Autodesk_aec_water_component_inflowHydrograph_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_inflowHydrograph_1_0_0_infoObj : Water_inflow_infoObj_base
    {
        /// <summary>
        /// Empty payload, so the JSON is
        /// {"$typeid":"autodesk.aec.water:component.inflowHydrograph-1.0.0","$value":{}}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.inflowHydrograph-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_inflowHydrograph_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_inflowHydrograph_1_0_0();
    }

    public partial class Autodesk_aec_water_component_manhole_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_manhole_1_0_0_infoObj : Water_structure_infoObj_base
    {
        /// <summary>
        /// Empty payload, so only the $typeid suffix separates it from manhole 1.0.1, which carries
        /// levels, dimensions and an hec22 block.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.manhole-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_manhole_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_manhole_1_0_0();
    }

    /// <summary>
    /// Single member NoChamber with value 0. The non-nullable coverType on manhole 1.0.1 reads as
    /// NoChamber when the key is missing, and a name outside this list fails to convert.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_component_manhole_1_0_0CoverType
    {
        NoChamber
    }

    public partial class Autodesk_aec_water_component_manhole_1_0_1 : Autodesk_aec_water_component_connectedNode_1_0_1
    {
        /// <summary>
        /// Depths, levels and the inner diameter length are plain doubles defaulting to 0. Only
        /// innerWidth is nullable, so it alone can be left unset (null) rather than 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("chamberDepth")]
        public double ChamberDepth { get; set; }
        [Newtonsoft.Json.JsonProperty("coverLevel")]
        public double CoverLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("coverType")]
        public Autodesk_aec_water_component_manhole_1_0_0CoverType CoverType { get; set; }
        /// <summary>
        /// Null when absent. When present it carries grate, curb and gutter geometry, slopes,
        /// roughness, its own references and five enums.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("hec22")]
        public Autodesk_aec_water_inlet_hec22_1_0_0 Hec22 { get; set; }
        [Newtonsoft.Json.JsonProperty("innerDiameterLength")]
        public double InnerDiameterLength { get; set; }
        [Newtonsoft.Json.JsonProperty("innerWidth")]
        public double? InnerWidth { get; set; }
        [Newtonsoft.Json.JsonProperty("invertLevel")]
        public double InvertLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("sumpDepth")]
        public double SumpDepth { get; set; }
    }

    public partial class Autodesk_aec_water_component_manhole_1_0_1_infoObj : Water_structure_infoObj_base
    {
        /// <summary>
        /// Derives from Water_structure_infoObj_base, like the endTreatment and structure wrappers.
        /// A structure element's "water.structure" slot can hold any of the six structure wrappers
        /// in this file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.manhole-1.0.1";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_manhole_1_0_1 Value { get; set; } = new Autodesk_aec_water_component_manhole_1_0_1();
    }

    public partial class Autodesk_aec_water_component_node_1_0_0
    {
        /// <summary>
        /// Root of the connected-node chain. Name is declared once here and inherited through
        /// connectedNode 1.0.1 by every node payload, which is why those classes declare no name of
        /// their own.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }

    public partial class Autodesk_aec_water_component_pond_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_pond_1_0_0_infoObj : Water_stormWaterControl_infoObj_base
    {
        /// <summary>
        /// Empty payload: {"$typeid":"autodesk.aec.water:component.pond-1.0.0","$value":{}}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.pond-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_pond_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_pond_1_0_0();
    }

    public partial class Autodesk_aec_water_component_pond_1_0_1
    {
    }

    public partial class Autodesk_aec_water_component_pond_1_0_1_infoObj : Water_stormWaterControl_infoObj_base
    {
        /// <summary>
        /// Also an empty payload, even though the perimeter enum named after 1.0.1 is the one pond
        /// 1.0.2 uses.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.pond-1.0.1";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_pond_1_0_1 Value { get; set; } = new Autodesk_aec_water_component_pond_1_0_1();
    }

    /// <summary>
    /// The lowercase names are the wire values. The non-nullable pond 1.0.2 perimeterType reads as
    /// circular, value 0, when absent.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_component_pond_1_0_1PerimeterType
    {
        circular,
        rectangular,
        square
    }

    public partial class Autodesk_aec_water_component_pond_1_0_2 : Autodesk_aec_water_component_connectedNode_1_0_1
    {
        /// <summary>
        /// Pond 1.0.2 and tank 1.0.1 declare the same thirteen members under the same JSON names
        /// and differ only in which perimeter enum type they use. A change to one class is not
        /// reflected in the other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("baseInfiltrationRate")]
        public double BaseInfiltrationRate { get; set; }
        [Newtonsoft.Json.JsonProperty("baseLevel")]
        public double BaseLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("depthAboveBase")]
        public double DepthAboveBase { get; set; }
        /// <summary>
        /// Rows of depth, area and volume that start empty and keep JSON array order. Nothing here
        /// sorts them by depth or checks them against each other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("depthAreaVolumes")]
        public ICollection<Autodesk_aec_water_pond_depthAreaVolume_1_0_0> DepthAreaVolumes { get; set; } = new List<Autodesk_aec_water_pond_depthAreaVolume_1_0_0>();
        [Newtonsoft.Json.JsonProperty("exceedanceLevel")]
        public double ExceedanceLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("freeboard")]
        public double Freeboard { get; set; }
        [Newtonsoft.Json.JsonProperty("initialDepth")]
        public double InitialDepth { get; set; }
        [Newtonsoft.Json.JsonProperty("length")]
        public double Length { get; set; }
        /// <summary>
        /// Uses the enum type named after pond 1.0.1, so values travel as "circular", "rectangular"
        /// or "square".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("perimeterType")]
        public Autodesk_aec_water_component_pond_1_0_1PerimeterType PerimeterType { get; set; }
        [Newtonsoft.Json.JsonProperty("porosity")]
        public double Porosity { get; set; }
        [Newtonsoft.Json.JsonProperty("safetyFactor")]
        public double SafetyFactor { get; set; }
        [Newtonsoft.Json.JsonProperty("sideInfiltrationRate")]
        public double SideInfiltrationRate { get; set; }
        [Newtonsoft.Json.JsonProperty("velocityCalculation")]
        public VelocityCalculation_infoObj_base VelocityCalculation { get; set; }
    }

    public partial class Autodesk_aec_water_component_pond_1_0_2_infoObj : Water_stormWaterControl_infoObj_base
    {
        /// <summary>
        /// Pond and tank wrappers derive from Water_stormWaterControl_infoObj_base, which is the
        /// type of the "water.stormWaterControl" slot on a storm-water-control element.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.pond-1.0.2";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_pond_1_0_2 Value { get; set; } = new Autodesk_aec_water_component_pond_1_0_2();
    }

    public partial class Autodesk_aec_water_component_structure_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_structure_1_0_0_infoObj : Water_structure_infoObj_base
    {
        /// <summary>
        /// Empty payload: {"$typeid":"autodesk.aec.water:component.structure-1.0.0","$value":{}}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.structure-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_structure_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_structure_1_0_0();
    }

    public partial class Autodesk_aec_water_component_structure_1_0_1 : Autodesk_aec_water_component_connectedNode_1_0_1
    {
    }

    public partial class Autodesk_aec_water_component_structure_1_0_1_infoObj : Water_structure_infoObj_base
    {
        /// <summary>
        /// Its payload adds nothing to the connected node. Versions 1.0.0 and 1.0.1 differ in JSON
        /// only by this constant and by whether node fields appear under "$value".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.structure-1.0.1";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_structure_1_0_1 Value { get; set; } = new Autodesk_aec_water_component_structure_1_0_1();
    }

    public partial class Autodesk_aec_water_component_tank_1_0_0
    {
    }

    public partial class Autodesk_aec_water_component_tank_1_0_0_infoObj : Water_stormWaterControl_infoObj_base
    {
        /// <summary>
        /// Empty payload: {"$typeid":"autodesk.aec.water:component.tank-1.0.0","$value":{}}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.tank-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_tank_1_0_0 Value { get; set; } = new Autodesk_aec_water_component_tank_1_0_0();
    }

    /// <summary>
    /// Same three names as the pond perimeter enum but a separate type. Values cannot be assigned
    /// between pond and tank properties without a cast, though both write identical strings.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_component_tank_1_0_0PerimeterType
    {
        circular,
        rectangular,
        square
    }

    public partial class Autodesk_aec_water_component_tank_1_0_1 : Autodesk_aec_water_component_connectedNode_1_0_1
    {
        [Newtonsoft.Json.JsonProperty("baseInfiltrationRate")]
        public double BaseInfiltrationRate { get; set; }
        [Newtonsoft.Json.JsonProperty("baseLevel")]
        public double BaseLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("depthAboveBase")]
        public double DepthAboveBase { get; set; }
        /// <summary>
        /// Reuses the pond depthAreaVolume row type, so pond and tank stage tables have the same
        /// JSON shape.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("depthAreaVolumes")]
        public ICollection<Autodesk_aec_water_pond_depthAreaVolume_1_0_0> DepthAreaVolumes { get; set; } = new List<Autodesk_aec_water_pond_depthAreaVolume_1_0_0>();
        [Newtonsoft.Json.JsonProperty("exceedanceLevel")]
        public double ExceedanceLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("freeboard")]
        public double Freeboard { get; set; }
        [Newtonsoft.Json.JsonProperty("initialDepth")]
        public double InitialDepth { get; set; }
        [Newtonsoft.Json.JsonProperty("length")]
        public double Length { get; set; }
        /// <summary>
        /// Uses the tank 1.0.0 enum type; an absent key reads as circular, the zero member.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("perimeterType")]
        public Autodesk_aec_water_component_tank_1_0_0PerimeterType PerimeterType { get; set; }
        [Newtonsoft.Json.JsonProperty("porosity")]
        public double Porosity { get; set; }
        [Newtonsoft.Json.JsonProperty("safetyFactor")]
        public double SafetyFactor { get; set; }
        [Newtonsoft.Json.JsonProperty("sideInfiltrationRate")]
        public double SideInfiltrationRate { get; set; }
        [Newtonsoft.Json.JsonProperty("velocityCalculation")]
        public VelocityCalculation_infoObj_base VelocityCalculation { get; set; }
    }

    public partial class Autodesk_aec_water_component_tank_1_0_1_infoObj : Water_stormWaterControl_infoObj_base
    {
        /// <summary>
        /// The tank 1.0.1 wrapper fills the same storm-water-control slot as the pond wrappers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:component.tank-1.0.1";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_component_tank_1_0_1 Value { get; set; } = new Autodesk_aec_water_component_tank_1_0_1();
    }

    public partial class Autodesk_aec_water_crossSection_arch_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("height")]
        public double Height { get; set; }
        [Newtonsoft.Json.JsonProperty("width")]
        public double Width { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_arch_1_0_0_infoObj : CrossSection_infoObj_base
    {
        /// <summary>
        /// The cross-section wrappers share CrossSection_infoObj_base and differ only in payload
        /// and $typeid constant. Arch, elliptical and rectangular carry height and width, egg
        /// carries height only, and circular carries a diameter and a center point.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.arch-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_arch_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_arch_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_circular_1_0_0
    {
        /// <summary>
        /// The center point has no initializer and is null when absent, while the diameter falls to
        /// 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("centerPoint")]
        public Autodesk_math_point2d_2_0_0 CenterPoint { get; set; }
        [Newtonsoft.Json.JsonProperty("diameter")]
        public double Diameter { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_circular_1_0_0_infoObj : CrossSection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.circular-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_circular_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_circular_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_custom_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("closed")]
        public bool Closed { get; set; }
        /// <summary>
        /// Points keep JSON array order and start as an empty list. Height is a separate field and
        /// is not computed from the points, so the two are stored independently.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("crossSectionCoords")]
        public List<Autodesk_math_point2d_2_0_0> CrossSectionCoords { get; set; } = new List<Autodesk_math_point2d_2_0_0>();
        [Newtonsoft.Json.JsonProperty("height")]
        public double Height { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_custom_1_0_0_infoObj : CrossSection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.custom-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_custom_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_custom_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0
    {
    }

    public partial class Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0_infoObj : CrossSection_infoObj_base
    {
        /// <summary>
        /// Empty payload:
        /// {"$typeid":"autodesk.aec.water:crossSection.dualWidthEgg-1.0.0","$value":{}}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.dualWidthEgg-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_dualWidthEgg_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_egg_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("height")]
        public double Height { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_egg_1_0_0_infoObj : CrossSection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.egg-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_egg_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_egg_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_elliptical_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("height")]
        public double Height { get; set; }
        [Newtonsoft.Json.JsonProperty("width")]
        public double Width { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_elliptical_1_0_0_infoObj : CrossSection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.elliptical-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_elliptical_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_elliptical_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_rectangular_1_0_0
    {
        /// <summary>
        /// CornerSplay and SideSlope are nullable here, so a plain rectangle can omit them and read
        /// back null. Height and width fall to 0 when missing, and the triangular section's
        /// sideSlope is not nullable.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cornerSplay")]
        public double? CornerSplay { get; set; }
        [Newtonsoft.Json.JsonProperty("height")]
        public double Height { get; set; }
        [Newtonsoft.Json.JsonProperty("sideSlope")]
        public double? SideSlope { get; set; }
        [Newtonsoft.Json.JsonProperty("width")]
        public double Width { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_rectangular_1_0_0_infoObj : CrossSection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.rectangular-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_rectangular_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_rectangular_1_0_0();
    }

    public partial class Autodesk_aec_water_crossSection_triangular_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("height")]
        public double Height { get; set; }
        /// <summary>
        /// Not nullable here, unlike the rectangular sideSlope, so a triangular section without the
        /// key reads 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sideSlope")]
        public double SideSlope { get; set; }
    }

    public partial class Autodesk_aec_water_crossSection_triangular_1_0_0_infoObj : CrossSection_infoObj_base
    {
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:crossSection.triangular-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_crossSection_triangular_1_0_0 Value { get; set; } = new Autodesk_aec_water_crossSection_triangular_1_0_0();
    }

    public partial class Autodesk_aec_water_distributionBasedRainfall_1_0_0
    {
        /// <summary>
        /// Guid and versionGUID are strings, not System.Guid, so any text is accepted and no format
        /// is checked on read.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("guid")]
        public string Guid { get; set; }
        /// <summary>
        /// Entries of guid plus increaseRainfallValue, starting empty. Known rainfalls carry the
        /// same list type.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("increaseRainfalls")]
        public List<Autodesk_aec_water_rainfall_increaseRainfall_1_0_0> IncreaseRainfalls { get; set; } = new List<Autodesk_aec_water_rainfall_increaseRainfall_1_0_0>();
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }
        /// <summary>
        /// Each detail inherits guid from the base storm detail and adds depth, an optional
        /// distribution, duration, run time and a temporal pattern reference.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stormDetails")]
        public List<Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0> StormDetails { get; set; } = new List<Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0>();
        [Newtonsoft.Json.JsonProperty("versionGUID")]
        public string VersionGUID { get; set; }
    }

    public partial class Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj : Autodesk_aec_water_baseRainfall_1_0_0_infoObj
    {
        /// <summary>
        /// The only wrapper in this file deriving from the rainfall base, so it is the concrete
        /// type behind the analysisCriteria rainfall entries that these classes can represent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public override string Typeid { get; } = "autodesk.aec.water:distributionBasedRainfall-1.0.0";
        [Newtonsoft.Json.JsonProperty("$value")]
        public Autodesk_aec_water_distributionBasedRainfall_1_0_0 Value { get; set; } = new Autodesk_aec_water_distributionBasedRainfall_1_0_0();
    }

    public partial class Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0 : Autodesk_aec_water_rainfall_baseStormDetail_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("depth")]
        public double Depth { get; set; }
        /// <summary>
        /// Nullable, so a storm detail can leave out the distribution and read back null. When
        /// present, it must be one of the eight enum names.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("distribution")]
        public Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution? Distribution { get; set; }
        [Newtonsoft.Json.JsonProperty("duration")]
        public double Duration { get; set; }
        [Newtonsoft.Json.JsonProperty("runTime")]
        public double RunTime { get; set; }
        /// <summary>
        /// Holds a reference object rather than the pattern itself, e.g. {"objectId":{"id":"P1"}},
        /// and is null when absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("temporalPatternRef")]
        public Autodesk_data_reference_2_0_0 TemporalPatternRef { get; set; }
    }

    /// <summary>
    /// TypeI to TypeIII and scsTypeI to scsTypeIII are eight distinct wire strings.
    /// StringEnumConverter writes whichever member is set and does not merge the two forms.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution
    {
        TypeI,
        TypeIA,
        TypeII,
        TypeIII,
        scsTypeI,
        scsTypeIA,
        scsTypeII,
        scsTypeIII
    }

    public partial class Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0
    {
        /// <summary>
        /// Not nullable, so a pattern without profileType reads as MinCustom, the zero member.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("profileType")]
        public Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType ProfileType { get; set; }
        /// <summary>
        /// Rows stay in JSON array order. Nothing here sorts them by time or checks their values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("timeRains")]
        public List<Autodesk_aec_water_distributionBasedRainfallTimeRain_1_0_0> TimeRains { get; set; } = new List<Autodesk_aec_water_distributionBasedRainfallTimeRain_1_0_0>();
    }

    /// <summary>
    /// The member names are the exact strings on the wire. Renaming any of them changes what is
    /// written and what can be read.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType
    {
        MinCustom,
        DimCustom,
        Hr24Min10,
        Hr24Min15,
        Hr24Min30,
        Hr48Min30,
        Hr168Min60,
        Dim1,
        Dim2
    }

    public partial class Autodesk_aec_water_distributionBasedRainfallTimeRain_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("cumulativeRain")]
        public double CumulativeRain { get; set; }
        [Newtonsoft.Json.JsonProperty("time")]
        public double Time { get; set; }
    }

    public partial class Autodesk_aec_water_inlet_hec22_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("attachmentPoint")]
        public Autodesk_math_point3d_2_0_0 AttachmentPoint { get; set; }
        [Newtonsoft.Json.JsonProperty("bypassConnectedItemReference")]
        public Autodesk_data_reference_2_0_0 BypassConnectedItemReference { get; set; }
        [Newtonsoft.Json.JsonProperty("clogging")]
        public double Clogging { get; set; }
        /// <summary>
        /// A list of references sits beside the single bypass and inlet references. The list starts
        /// empty, while the single references start null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("connectedItemsReference")]
        public List<Autodesk_data_reference_2_0_0> ConnectedItemsReference { get; set; } = new List<Autodesk_data_reference_2_0_0>();
        [Newtonsoft.Json.JsonProperty("curbHeight")]
        public double CurbHeight { get; set; }
        [Newtonsoft.Json.JsonProperty("curbLength")]
        public double CurbLength { get; set; }
        [Newtonsoft.Json.JsonProperty("depression")]
        public double Depression { get; set; }
        [Newtonsoft.Json.JsonProperty("grateLength")]
        public double GrateLength { get; set; }
        /// <summary>
        /// The non-nullable enums in this class read as their first member when absent: grateType
        /// ClosedInlet, inletDestination Structure, inletType GratedInlet, locationType OnGrade,
        /// throatAngle Inclined.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("grateType")]
        public Autodesk_aec_water_inlet_hec22_1_0_0GrateType GrateType { get; set; }
        [Newtonsoft.Json.JsonProperty("grateWidth")]
        public double GrateWidth { get; set; }
        [Newtonsoft.Json.JsonProperty("gutterCrossSlope")]
        public double GutterCrossSlope { get; set; }
        [Newtonsoft.Json.JsonProperty("gutterWidth")]
        public double GutterWidth { get; set; }
        [Newtonsoft.Json.JsonProperty("inletDestination")]
        public Autodesk_aec_water_inlet_hec22_1_0_0InletDestination InletDestination { get; set; }
        [Newtonsoft.Json.JsonProperty("inletReference")]
        public Autodesk_data_reference_2_0_0 InletReference { get; set; }
        [Newtonsoft.Json.JsonProperty("inletType")]
        public Autodesk_aec_water_inlet_hec22_1_0_0InletType InletType { get; set; }
        [Newtonsoft.Json.JsonProperty("locationType")]
        public Autodesk_aec_water_inlet_hec22_1_0_0LocationType LocationType { get; set; }
        [Newtonsoft.Json.JsonProperty("longSlope")]
        public double LongSlope { get; set; }
        [Newtonsoft.Json.JsonProperty("manningsRoughnessCoefficient")]
        public double ManningsRoughnessCoefficient { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("roadCrossSlope")]
        public double RoadCrossSlope { get; set; }
        [Newtonsoft.Json.JsonProperty("throatAngle")]
        public Autodesk_aec_water_inlet_hec22_1_0_0ThroatAngle ThroatAngle { get; set; }
    }

    /// <summary>
    /// Seven names; ClosedInlet, value 0, is what an unset grateType reads as and writes.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_inlet_hec22_1_0_0GrateType
    {
        ClosedInlet,
        CVerticalBars,
        RectCurveBars,
        RectDiamondBars,
        RectHeavyRectBars,
        RectSlotted,
        RectAngledBars
    }

    /// <summary>
    /// Only Structure is allowed here. The inletDetails destination enum adds pondingArea,
    /// treatment and InlineSchemaItem, and the two types are separate, so values do not convert
    /// between them implicitly.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_inlet_hec22_1_0_0InletDestination
    {
        Structure
    }

    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_inlet_hec22_1_0_0InletType
    {
        GratedInlet,
        CurbInlet,
        CombinationInlet
    }

    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_inlet_hec22_1_0_0LocationType
    {
        OnGrade,
        InSag
    }

    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_inlet_hec22_1_0_0ThroatAngle
    {
        Inclined,
        Cutback,
        Vertical
    }

    public partial class Autodesk_aec_water_inlet_inletDetails_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("attachmentPoint")]
        public Autodesk_math_point3d_2_0_0 AttachmentPoint { get; set; }
        /// <summary>
        /// Abstract and null when absent. When present, a concrete capacity wrapper has to be
        /// chosen from its "$typeid".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("capacityDetails")]
        public CapacityDetails_infoObj_base CapacityDetails { get; set; }
        [Newtonsoft.Json.JsonProperty("connectedItemsReference")]
        public List<Autodesk_data_reference_2_0_0> ConnectedItemsReference { get; set; } = new List<Autodesk_data_reference_2_0_0>();
        /// <summary>
        /// Not nullable, so a missing destination reads as Structure, value 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inletDestination")]
        public Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination InletDestination { get; set; }
        [Newtonsoft.Json.JsonProperty("inletReference")]
        public Autodesk_data_reference_2_0_0 InletReference { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Mixed casing is kept on the wire exactly: "Structure", "pondingArea", "treatment",
    /// "InlineSchemaItem".
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_inlet_inletDetails_1_0_0InletDestination
    {
        Structure,
        pondingArea,
        treatment,
        InlineSchemaItem
    }

    public partial class Autodesk_aec_water_inlet_lowHighFlow_1_0_0
    {
    }

    public partial class Autodesk_aec_water_inlet_noRestriction_1_0_0
    {
    }

    public partial class Autodesk_aec_water_inlet_ratedByFlow_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outfall_fixedSurcharge_1_0_0
    {
        /// <summary>
        /// Holds one level and one rainfall event reference. Level reads as 0 when missing, and the
        /// reference reads as null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("level")]
        public double Level { get; set; }
        [Newtonsoft.Json.JsonProperty("rainfallEventReference")]
        public Autodesk_aec_water_outfall_rainfallEventReference_1_0_0 RainfallEventReference { get; set; }
    }

    public partial class Autodesk_aec_water_outfall_freeDischarge_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outfall_hydrograph_1_0_0
    {
        /// <summary>
        /// Not nullable, so an absent option reads as ConstearnOnly, the zero member, written with
        /// that exact spelling.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("extensionOption")]
        public Autodesk_aec_water_outfall_hydrograph_1_0_0ExtensionOption ExtensionOption { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Time/level rows in JSON order, e.g. [{"time":0,"level":10.2},{"time":30,"level":10.6}].
        /// Nothing here sorts or interpolates them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("profile")]
        public List<Autodesk_aec_water_outfall_timeLevel_1_0_0> Profile { get; set; } = new List<Autodesk_aec_water_outfall_timeLevel_1_0_0>();
    }

    /// <summary>
    /// Member names are the wire strings. Renaming either one changes what is written and stops
    /// JSON using the old name from converting.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_outfall_hydrograph_1_0_0ExtensionOption
    {
        ConstearnOnly,
        OnlyRising
    }

    public partial class Autodesk_aec_water_outfall_normalDepth_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outfall_rainfallEventReference_1_0_0
    {
        /// <summary>
        /// Three independent string ids, each null when absent. They are plain strings, not
        /// reference objects like Autodesk_data_reference_2_0_0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("increaseRainfallId")]
        public string IncreaseRainfallId { get; set; }
        [Newtonsoft.Json.JsonProperty("rainfallId")]
        public string RainfallId { get; set; }
        [Newtonsoft.Json.JsonProperty("stormDetailId")]
        public string StormDetailId { get; set; }
    }

    public partial class Autodesk_aec_water_outfall_timeLevel_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("level")]
        public double Level { get; set; }
        [Newtonsoft.Json.JsonProperty("time")]
        public double Time { get; set; }
    }

    public partial class Autodesk_aec_water_outfall_variableSurcharge_1_0_0
    {
        /// <summary>
        /// Nests a whole hydrograph object (name, extension option and time/level profile) next to
        /// one rainfall event reference. LevelCurve is null when its key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("levelCurve")]
        public Autodesk_aec_water_outfall_hydrograph_1_0_0 LevelCurve { get; set; }
        [Newtonsoft.Json.JsonProperty("rainfallEventReference")]
        public Autodesk_aec_water_outfall_rainfallEventReference_1_0_0 RainfallEventReference { get; set; }
    }

    public partial class Autodesk_aec_water_outlet_depthFlow_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_filtration_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_flapValve_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_freeDischarge_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_gate_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_harvestingFlow_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_hydrobrake_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_levelControlledPump_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_orifice_1_0_0
    {
        /// <summary>
        /// Orifice and weir both carry coefficientOfDischarge and invertLevel; the orifice adds a
        /// diameter and the weir a width. Missing values read as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("coefficientOfDischarge")]
        public double CoefficientOfDischarge { get; set; }
        [Newtonsoft.Json.JsonProperty("diameter")]
        public double Diameter { get; set; }
        [Newtonsoft.Json.JsonProperty("invertLevel")]
        public double InvertLevel { get; set; }
    }

    public partial class Autodesk_aec_water_outlet_outletDetails_1_0_0
    {
        /// <summary>
        /// None of these members has an initializer, so every key missing from the JSON leaves a
        /// null. The flow control is abstract and needs a concrete wrapper chosen from its
        /// "$typeid".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("attachmentPoint")]
        public Autodesk_math_point3d_2_0_0 AttachmentPoint { get; set; }
        [Newtonsoft.Json.JsonProperty("connectedItemReference")]
        public Autodesk_data_reference_2_0_0 ConnectedItemReference { get; set; }
        [Newtonsoft.Json.JsonProperty("flowControl")]
        public FlowControl_infoObj_base FlowControl { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("outletReference")]
        public Autodesk_data_reference_2_0_0 OutletReference { get; set; }
    }

    public partial class Autodesk_aec_water_outlet_pump_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_siphon_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_vNotchWeir_1_0_0
    {
    }

    public partial class Autodesk_aec_water_outlet_weir_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("coefficientOfDischarge")]
        public double CoefficientOfDischarge { get; set; }
        [Newtonsoft.Json.JsonProperty("invertLevel")]
        public double InvertLevel { get; set; }
        [Newtonsoft.Json.JsonProperty("width")]
        public double Width { get; set; }
    }

    public partial class Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1
    {
        /// <summary>
        /// Id plus the criteria component under the literal key "water.analysisCriteria".
        /// JsonProperty uses the name verbatim, so the dot is part of one key and not a nesting
        /// step.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("water.analysisCriteria")]
        public Autodesk_aec_water_component_analysisCriteria_1_0_1 WaterAnalysisCriteria { get; set; } = new Autodesk_aec_water_component_analysisCriteria_1_0_1();
    }

    public partial class Autodesk_aec_water_payload_elementSpec_connection_1_0_0
    {
        /// <summary>
        /// The alternate identifiers start as an empty container, while the abstract connection
        /// starts null. Example JSON:
        /// {"aec.alternateIdentifiers":{"identifiers":{}},"id":"C1","water.connection":{"$typeid":"autodesk.aec.water:component.connection-1.0.0","$value":{...}}}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("aec.alternateIdentifiers")]
        public Autodesk_aec_component_alternateIdentifiers_1_0_0 AecAlternateIdentifiers { get; set; } = new Autodesk_aec_component_alternateIdentifiers_1_0_0();
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("water.connection")]
        public Water_connection_infoObj_base WaterConnection { get; set; }
    }

    public partial class Autodesk_aec_water_payload_elementSpec_inflow_1_0_0
    {
        /// <summary>
        /// Unlike connection and structure specs, inflow and storm-water-control specs carry no
        /// alternate identifiers, only an id and one abstract slot.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("water.inflow")]
        public Water_inflow_infoObj_base WaterInflow { get; set; }
    }

    public partial class Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("water.stormWaterControl")]
        public Water_stormWaterControl_infoObj_base WaterStormWaterControl { get; set; }
    }

    public partial class Autodesk_aec_water_payload_elementSpec_structure_1_0_0
    {
        /// <summary>
        /// Same shape as the connection spec, but its abstract slot is "water.structure", typed to
        /// the structure base.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("aec.alternateIdentifiers")]
        public Autodesk_aec_component_alternateIdentifiers_1_0_0 AecAlternateIdentifiers { get; set; } = new Autodesk_aec_component_alternateIdentifiers_1_0_0();
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("water.structure")]
        public Water_structure_infoObj_base WaterStructure { get; set; }
    }

    public partial class Autodesk_aec_water_payload_idda_drainageSystem_1_0_0
    {
        /// <summary>
        /// Four string-keyed maps that each start empty, so a system with no connections still
        /// writes "connections":{}. The map key and each element's own id are separate fields.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("connections")]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_connection_1_0_0> Connections { get; set; } = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_connection_1_0_0>();
        [Newtonsoft.Json.JsonProperty("inflows")]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> Inflows { get; set; } = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_inflow_1_0_0>();
        [Newtonsoft.Json.JsonProperty("stormWaterControls")]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0> StormWaterControls { get; set; } = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_stormWaterControl_1_0_0>();
        [Newtonsoft.Json.JsonProperty("structures")]
        public IDictionary<string, Autodesk_aec_water_payload_elementSpec_structure_1_0_0> Structures { get; set; } = new Dictionary<string, Autodesk_aec_water_payload_elementSpec_structure_1_0_0>();
    }

    public partial class Autodesk_aec_water_payload_idda_input_1_0_1
    {
        /// <summary>
        /// Top-level input: one criteria element, a map of drainage systems and a name. Path to a
        /// manhole payload: drainageSystems["S1"].structures["M1"], then "water.structure", then
        /// the manhole 1.0.1 wrapper, then "$value".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("analysisCriteria")]
        public Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 AnalysisCriteria { get; set; } = new Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1();
        /// <summary>
        /// Declared as IDictionary but created as a Dictionary, so an input without
        /// "drainageSystems" still yields an empty, writable map.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("drainageSystems")]
        public IDictionary<string, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0> DrainageSystems { get; set; } = new Dictionary<string, Autodesk_aec_water_payload_idda_drainageSystem_1_0_0>();
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }

    public partial class Autodesk_aec_water_pond_depthAreaVolume_1_0_0
    {
        /// <summary>
        /// One row of the stage table used by ponds and tanks. All three values are stored as
        /// given; volume is not computed from depth and area here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("area")]
        public double Area { get; set; }
        [Newtonsoft.Json.JsonProperty("depth")]
        public double Depth { get; set; }
        [Newtonsoft.Json.JsonProperty("volume")]
        public double Volume { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_baseStormDetail_1_0_0
    {
        /// <summary>
        /// Base for the distribution, IDF and known-rainfall storm details. Each inherits this guid
        /// and serializes it next to its own fields.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("guid")]
        public string Guid { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_idf_1_0_0
    {
        /// <summary>
        /// IDF rainfall has guid, label, versionGUID and stormDetails like the distribution-based
        /// rainfall, but no increaseRainfalls list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("guid")]
        public string Guid { get; set; }
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }
        [Newtonsoft.Json.JsonProperty("stormDetails")]
        public List<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0> StormDetails { get; set; } = new List<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0>();
        [Newtonsoft.Json.JsonProperty("versionGUID")]
        public string VersionGUID { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("duration")]
        public double Duration { get; set; }
        [Newtonsoft.Json.JsonProperty("intensity")]
        public double Intensity { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0 : Autodesk_aec_water_rainfall_baseStormDetail_1_0_0
    {
        /// <summary>
        /// Duration/intensity pairs kept in JSON order under the key "durationIntensitys", next to
        /// a return period that reads as 0 when missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("durationIntensitys")]
        public List<Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0> DurationIntensitys { get; set; } = new List<Autodesk_aec_water_rainfall_idf_durationIntensity_1_0_0>();
        [Newtonsoft.Json.JsonProperty("returnPeriod")]
        public double ReturnPeriod { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_increaseRainfall_1_0_0
    {
        /// <summary>
        /// Used by the increaseRainfalls lists of distribution-based and known rainfalls. The guid
        /// is a string and the value a plain double.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("guid")]
        public string Guid { get; set; }
        [Newtonsoft.Json.JsonProperty("increaseRainfallValue")]
        public double IncreaseRainfallValue { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_knownRainfall_1_0_0
    {
        /// <summary>
        /// Same outer shape as the distribution-based rainfall. Its storm details carry a run time
        /// and a time/depth table instead of depth, duration and distribution.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("guid")]
        public string Guid { get; set; }
        [Newtonsoft.Json.JsonProperty("increaseRainfalls")]
        public List<Autodesk_aec_water_rainfall_increaseRainfall_1_0_0> IncreaseRainfalls { get; set; } = new List<Autodesk_aec_water_rainfall_increaseRainfall_1_0_0>();
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }
        [Newtonsoft.Json.JsonProperty("stormDetails")]
        public List<Autodesk_aec_water_rainfall_knownRainfall_knownStormDetail_1_0_0> StormDetails { get; set; } = new List<Autodesk_aec_water_rainfall_knownRainfall_knownStormDetail_1_0_0>();
        [Newtonsoft.Json.JsonProperty("versionGUID")]
        public string VersionGUID { get; set; }
    }

    public partial class Autodesk_aec_water_rainfall_knownRainfall_knownStormDetail_1_0_0 : Autodesk_aec_water_rainfall_baseStormDetail_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("runTime")]
        public double RunTime { get; set; }
        /// <summary>
        /// Rows of time and depth in JSON order; nothing here checks that times increase.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("timeDepths")]
        public List<Autodesk_aec_water_rainfall_knownRainfall_timeDepth_1_0_0> TimeDepths { get; set; } = new List<Autodesk_aec_water_rainfall_knownRainfall_timeDepth_1_0_0>();
    }

    public partial class Autodesk_aec_water_rainfall_knownRainfall_rainfall_1_0_0
    {
    }

    public partial class Autodesk_aec_water_rainfall_knownRainfall_timeDepth_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("depth")]
        public double Depth { get; set; }
        [Newtonsoft.Json.JsonProperty("time")]
        public double Time { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_modifiedRationalMethod_1_0_0
    {
        /// <summary>
        /// The modified rational method has every member of the rational method plus
        /// durationOfPeak. Every field is a non-nullable double that reads as 0 when missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("coefficientFactor")]
        public double CoefficientFactor { get; set; }
        [Newtonsoft.Json.JsonProperty("durationOfPeak")]
        public double DurationOfPeak { get; set; }
        [Newtonsoft.Json.JsonProperty("recessionLimbMultiplier")]
        public double RecessionLimbMultiplier { get; set; }
        [Newtonsoft.Json.JsonProperty("runoffCoefficient")]
        public double RunoffCoefficient { get; set; }
        [Newtonsoft.Json.JsonProperty("timeOfConcentration")]
        public double TimeOfConcentration { get; set; }
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double UrbanCreep { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_rationalMethod_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("coefficientFactor")]
        public double CoefficientFactor { get; set; }
        [Newtonsoft.Json.JsonProperty("recessionLimbMultiplier")]
        public double RecessionLimbMultiplier { get; set; }
        [Newtonsoft.Json.JsonProperty("runoffCoefficient")]
        public double RunoffCoefficient { get; set; }
        [Newtonsoft.Json.JsonProperty("timeOfConcentration")]
        public double TimeOfConcentration { get; set; }
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double UrbanCreep { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_sbuh_1_0_0
    {
        /// <summary>
        /// imperviousPercentage, previousCurveNumber, timeOfConcentration and urbanCreep match the
        /// scs payload, which adds initial-abstraction and shape settings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imperviousPercentage")]
        public double ImperviousPercentage { get; set; }
        [Newtonsoft.Json.JsonProperty("previousCurveNumber")]
        public double PreviousCurveNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("timeOfConcentration")]
        public double TimeOfConcentration { get; set; }
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double UrbanCreep { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_scs_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("imperviousPercentage")]
        public double ImperviousPercentage { get; set; }
        /// <summary>
        /// Depth and fraction are both stored whatever initAbstractionType says. Setting the type
        /// does not clear the other value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("initAbstractionDepth")]
        public double InitAbstractionDepth { get; set; }
        [Newtonsoft.Json.JsonProperty("initAbstractionFraction")]
        public double InitAbstractionFraction { get; set; }
        /// <summary>
        /// Not nullable, so an absent type reads as Volume, the zero member.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("initAbstractionType")]
        public Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType InitAbstractionType { get; set; }
        [Newtonsoft.Json.JsonProperty("previousCurveNumber")]
        public double PreviousCurveNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("shapeFactor")]
        public double ShapeFactor { get; set; }
        [Newtonsoft.Json.JsonProperty("shapeType")]
        public Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType ShapeType { get; set; }
        [Newtonsoft.Json.JsonProperty("timeOfConcentration")]
        public double TimeOfConcentration { get; set; }
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double UrbanCreep { get; set; }
    }

    /// <summary>
    /// Five names, including initialAbstractionDepthType, each written exactly as the member name.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_runoffDetails_scs_1_0_0InitAbstractionType
    {
        Volume,
        Ratio,
        Depth,
        Fraction,
        initialAbstractionDepthType
    }

    /// <summary>
    /// An absent shapeType reads as Curvilinear, value 0.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_runoffDetails_scs_1_0_0ShapeType
    {
        Curvilinear,
        Linear,
        Triangular
    }

    public partial class Autodesk_aec_water_runoffDetails_swmm_1_0_0
    {
        /// <summary>
        /// Pervious and impervious roughness and depression depths are stored as separate doubles.
        /// The percentages are kept as given, with no range check in this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("averageSlope")]
        public double AverageSlope { get; set; }
        [Newtonsoft.Json.JsonProperty("equivalentWidth")]
        public double EquivalentWidth { get; set; }
        [Newtonsoft.Json.JsonProperty("imperviousDepressionDepth")]
        public double ImperviousDepressionDepth { get; set; }
        [Newtonsoft.Json.JsonProperty("imperviousManningsRoughness")]
        public double ImperviousManningsRoughness { get; set; }
        [Newtonsoft.Json.JsonProperty("imperviousNoDepression")]
        public double ImperviousNoDepression { get; set; }
        [Newtonsoft.Json.JsonProperty("imperviousPercentage")]
        public double ImperviousPercentage { get; set; }
        /// <summary>
        /// Abstract and null when absent. A concrete infiltration wrapper must be chosen from its
        /// "$typeid".
        /// </summary>
        [Newtonsoft.Json.JsonProperty("infiltrationMethod")]
        public InfiltrationMethod_infoObj_base InfiltrationMethod { get; set; }
        /// <summary>
        /// Not nullable, so an absent routing reads as Inlets, the zero member.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("internalRouting")]
        public Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting InternalRouting { get; set; }
        [Newtonsoft.Json.JsonProperty("perviousDepressionDepth")]
        public double PerviousDepressionDepth { get; set; }
        [Newtonsoft.Json.JsonProperty("perviousManningsRoughness")]
        public double PerviousManningsRoughness { get; set; }
        [Newtonsoft.Json.JsonProperty("routingPercentage")]
        public double RoutingPercentage { get; set; }
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double UrbanCreep { get; set; }
    }

    /// <summary>
    /// Mixed casing on the wire: "Inlets", "Impervious", "Pervious", "direct", "impToPerv",
    /// "perToImp".
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Autodesk_aec_water_runoffDetails_swmm_1_0_0InternalRouting
    {
        Inlets,
        Impervious,
        Pervious,
        direct,
        impToPerv,
        perToImp
    }

    public partial class Autodesk_aec_water_runoffDetails_swmm_greenAmpt_1_0_0
    {
        /// <summary>
        /// Green-Ampt and Horton both carry isModified as a plain bool that reads false when
        /// missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("conductivity")]
        public double Conductivity { get; set; }
        [Newtonsoft.Json.JsonProperty("initDeficit")]
        public double InitDeficit { get; set; }
        [Newtonsoft.Json.JsonProperty("isModified")]
        public bool IsModified { get; set; }
        [Newtonsoft.Json.JsonProperty("suctionHead")]
        public double SuctionHead { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_swmm_horton_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("decayConstant")]
        public double DecayConstant { get; set; }
        [Newtonsoft.Json.JsonProperty("dryingTime")]
        public double DryingTime { get; set; }
        [Newtonsoft.Json.JsonProperty("isModified")]
        public bool IsModified { get; set; }
        /// <summary>
        /// The min and max infiltration rates are stored independently; nothing here checks that
        /// min does not exceed max.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maxInfiltrationRate")]
        public double MaxInfiltrationRate { get; set; }
        [Newtonsoft.Json.JsonProperty("maxInfiltrationVolume")]
        public double MaxInfiltrationVolume { get; set; }
        [Newtonsoft.Json.JsonProperty("minInfiltrationRate")]
        public double MinInfiltrationRate { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_swmm_scsCn_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("curveNumber")]
        public double CurveNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("dryingTime")]
        public double DryingTime { get; set; }
    }

    public partial class Autodesk_aec_water_runoffDetails_timeOfConcentration_1_0_0
    {
        /// <summary>
        /// Four plain doubles, each 0 when its key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imperviousPercentage")]
        public double ImperviousPercentage { get; set; }
        [Newtonsoft.Json.JsonProperty("summerRunoffCoefficient")]
        public double SummerRunoffCoefficient { get; set; }
        [Newtonsoft.Json.JsonProperty("timeOfConcentration")]
        public double TimeOfConcentration { get; set; }
        [Newtonsoft.Json.JsonProperty("urbanCreep")]
        public double UrbanCreep { get; set; }
    }

    public partial class Autodesk_aec_water_velocityCalculation_colebrookWhite_1_0_0
    {
        /// <summary>
        /// Each velocity payload holds a single double: roughness here, coefficient for
        /// manningsRoughness.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("roughness")]
        public double Roughness { get; set; }
    }

    public partial class Autodesk_aec_water_velocityCalculation_manningsRoughness_1_0_0
    {
        [Newtonsoft.Json.JsonProperty("coefficient")]
        public double Coefficient { get; set; }
    }

    public partial class Autodesk_data_identifier_1_0_0
    {
        /// <summary>
        /// Innermost level of a reference: {"objectId":{"id":"N1"}} reads into
        /// reference.ObjectId.Id equal to "N1". A reference without objectId leaves ObjectId null,
        /// so reaching Id needs a null check first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
    }

    public partial class Autodesk_data_reference_2_0_0
    {
        [Newtonsoft.Json.JsonProperty("objectId")]
        public Autodesk_data_identifier_1_0_0 ObjectId { get; set; }
    }

    public partial class Autodesk_math_point2d_2_0_0
    {
        /// <summary>
        /// Points are classes, so an absent point is null rather than (0,0). A present point with
        /// missing coordinates reads them as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("x")]
        public double X { get; set; }
        [Newtonsoft.Json.JsonProperty("y")]
        public double Y { get; set; }
    }

    public partial class Autodesk_math_point3d_2_0_0
    {
        /// <summary>
        /// Adds z; used for locations and attachment points.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("x")]
        public double X { get; set; }
        [Newtonsoft.Json.JsonProperty("y")]
        public double Y { get; set; }
        [Newtonsoft.Json.JsonProperty("z")]
        public double Z { get; set; }
    }

    public abstract partial class CapacityDetails_infoObj_base
    {
        /// <summary>
        /// Each abstract base declares only the "$typeid" property and no "$value". Code holding a
        /// base reference must cast to a concrete wrapper to reach the payload.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class CrossSection_infoObj_base
    {
        /// <summary>
        /// Derived in this file by the eight cross-section wrappers and used by
        /// hydraulicConnection.crossSection.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class FlowControl_infoObj_base
    {
        /// <summary>
        /// Used by outletDetails.flowControl.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class InfiltrationMethod_infoObj_base
    {
        /// <summary>
        /// Used by the swmm runoff payload's infiltrationMethod.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class OutfallDetails_infoObj_base
    {
        /// <summary>
        /// Used by the outfallDetails list on connected nodes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class RunOffDetails_infoObj_base
    {
        /// <summary>
        /// Used by catchment 1.0.1's runOffDetails.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class VelocityCalculation_infoObj_base
    {
        /// <summary>
        /// Used by hydraulic connections, pond 1.0.2 and tank 1.0.1.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class Water_connection_infoObj_base
    {
        /// <summary>
        /// Derived by the connection and hydraulicConnection wrappers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class Water_inflow_infoObj_base
    {
        /// <summary>
        /// Derived by the baseFlow, catchment 1.0.0, catchment 1.0.1 and inflowHydrograph wrappers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class Water_stormWaterControl_infoObj_base
    {
        /// <summary>
        /// Derived by the pond 1.0.0, 1.0.1 and 1.0.2 wrappers and the tank 1.0.0 and 1.0.1
        /// wrappers.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

    public abstract partial class Water_structure_infoObj_base
    {
        /// <summary>
        /// Derived by the endTreatment, manhole and structure wrappers, each in versions 1.0.0 and
        /// 1.0.1.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("$typeid")]
        public abstract string Typeid { get; }
    }

}

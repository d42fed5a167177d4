/*
 * Hands out localized user-interface strings. Each static property asks one lazily created
 * ResourceManager for a fixed key in the culture held by Culture, and returns the key text itself
 * when no entry is found. Nothing is cached per string, so every read repeats the lookup and
 * reflects the Culture value in force at that moment. The ResourceManager property creates the
 * manager on first use, so no property needs any setup call first. Apart from the manager, the
 * only shared state is the optional Culture override, which every property reads.
 */
using System.Globalization;
using System.Resources;

namespace Autodesk.Civil.IDDA.Data.Resources;

/// <summary>
/// The texts of the user interface, looked up in the culture of the user interface.
/// </summary>
internal static class Resources
{
    /// <summary>
    /// Backing field for the lazily created manager. It stays null until the first string or
    /// ResourceManager read, so loading the class alone does not touch the embedded resources.
    /// </summary>
    private static ResourceManager? resourceManager;

    /// <summary>
    /// Creates the manager on first access and returns the same instance afterwards. The base name
    /// must equal the manifest name of the embedded .resources file, which is the namespace plus
    /// the file name. The assembly passed is the one holding the neutral resources, and satellite
    /// assemblies for other cultures are looked for beside it in culture-named folders. If no
    /// resources can be found for the base name at all, GetString throws
    /// MissingManifestResourceException instead of returning null, so the key fallback in the
    /// properties does not cover that case.
    /// </summary>
    internal static ResourceManager ResourceManager => resourceManager ??= new ResourceManager("Autodesk.Civil.IDDA.Data.Resources.Resources", typeof(Resources).Assembly);

    /// <summary>
    /// Optional override of the lookup culture, shared by every thread because it is static. Left
    /// null, each GetString call uses the calling thread's CurrentUICulture at that moment, so two
    /// threads with different UI cultures can get different texts from the same property. Once set,
    /// it applies to all later reads, since no property keeps an earlier result. Example: with
    /// Culture set to de-AT, a lookup tries de-AT, then de, then the neutral resources in the main
    /// assembly.
    /// </summary>
    internal static CultureInfo? Culture { get; set; }

    /// <summary>
    /// Every property below follows this pattern. GetString returns null when neither the chosen
    /// culture, nor any of its parents, nor the neutral resources holds the key, and the ??
    /// operator then returns the key text itself. A missing translation therefore shows up as the
    /// literal key in the interface rather than as an empty string or an exception.
    /// </summary>
    internal static string AREA => ResourceManager.GetString("AREA", Culture) ?? "AREA";

    /// <summary>
    /// The key passed to GetString and the fallback literal are two separate copies of the same
    /// text. Changing one without the other makes a missing entry display a text that differs from
    /// the key that was looked up. The property name plays no part in the lookup, so renaming a
    /// property is harmless as long as both literals stay as they are.
    /// </summary>
    internal static string AREA_UNIT_ACRE => ResourceManager.GetString("AREA_UNIT_ACRE", Culture) ?? "AREA_UNIT_ACRE";

    internal static string AREA_UNIT_HECTARE => ResourceManager.GetString("AREA_UNIT_HECTARE", Culture) ?? "AREA_UNIT_HECTARE";

    internal static string AREA_UNIT_SQUAREFOOT => ResourceManager.GetString("AREA_UNIT_SQUAREFOOT", Culture) ?? "AREA_UNIT_SQUAREFOOT";

    internal static string AREA_UNIT_SQUAREKILOMETER => ResourceManager.GetString("AREA_UNIT_SQUAREKILOMETER", Culture) ?? "AREA_UNIT_SQUAREKILOMETER";

    internal static string AREA_UNIT_SQUAREMETER => ResourceManager.GetString("AREA_UNIT_SQUAREMETER", Culture) ?? "AREA_UNIT_SQUAREMETER";

    internal static string AREA_UNIT_SQUAREMILESTATUTE => ResourceManager.GetString("AREA_UNIT_SQUAREMILESTATUTE", Culture) ?? "AREA_UNIT_SQUAREMILESTATUTE";

    internal static string AREA_UNIT_SQUAREYARD => ResourceManager.GetString("AREA_UNIT_SQUAREYARD", Culture) ?? "AREA_UNIT_SQUAREYARD";

    /// <summary>
    /// The key text appears only when every level of the culture chain lacks the entry. For
    /// example, if the neutral resources hold BASE_FLOW_INFLOWS but the current culture's satellite
    /// does not, the neutral text is returned, not the key.
    /// </summary>
    internal static string BASE_FLOW_INFLOWS => ResourceManager.GetString("BASE_FLOW_INFLOWS", Culture) ?? "BASE_FLOW_INFLOWS";

    /// <summary>
    /// Each read is a fresh lookup in the resource set that the manager has already loaded, so
    /// repeated reads are cheap but never stale. After Culture changes, the next read of
    /// CURVE_NUMBER already uses the new culture.
    /// </summary>
    internal static string CURVE_NUMBER => ResourceManager.GetString("CURVE_NUMBER", Culture) ?? "CURVE_NUMBER";

    /// <summary>
    /// Lookups are case-sensitive, because the manager's IgnoreCase is left at its default. An
    /// entry filed as Duration_Of_Peak would not match, and the property would return the literal
    /// DURATION_OF_PEAK.
    /// </summary>
    internal static string DURATION_OF_PEAK => ResourceManager.GetString("DURATION_OF_PEAK", Culture) ?? "DURATION_OF_PEAK";

    /// <summary>
    /// The properties follow the ordinal order of their keys, and that order has no effect on any
    /// lookup. Moving a property within the class changes nothing at run time.
    /// </summary>
    internal static string EXPORT_AC_DEPTH => ResourceManager.GetString("EXPORT_AC_DEPTH", Culture) ?? "EXPORT_AC_DEPTH";

    internal static string EXPORT_AC_DISTRIBUTION_NAME => ResourceManager.GetString("EXPORT_AC_DISTRIBUTION_NAME", Culture) ?? "EXPORT_AC_DISTRIBUTION_NAME";

    internal static string EXPORT_AC_DURATION => ResourceManager.GetString("EXPORT_AC_DURATION", Culture) ?? "EXPORT_AC_DURATION";

    /// <summary>
    /// The fallback operand is a constant literal, so none of these properties can return null.
    /// This matches their non-nullable string type even when the manager finds nothing.
    /// </summary>
    internal static string EXPORT_AC_HEADER => ResourceManager.GetString("EXPORT_AC_HEADER", Culture) ?? "EXPORT_AC_HEADER";

    internal static string EXPORT_AC_IDF_RETURN_PERIOD => ResourceManager.GetString("EXPORT_AC_IDF_RETURN_PERIOD", Culture) ?? "EXPORT_AC_IDF_RETURN_PERIOD";

    internal static string EXPORT_AC_RAINFALL_EVENT_HEADER => ResourceManager.GetString("EXPORT_AC_RAINFALL_EVENT_HEADER", Culture) ?? "EXPORT_AC_RAINFALL_EVENT_HEADER";

    internal static string EXPORT_AC_RAINFALL_SET_HEADER => ResourceManager.GetString("EXPORT_AC_RAINFALL_SET_HEADER", Culture) ?? "EXPORT_AC_RAINFALL_SET_HEADER";

    internal static string EXPORT_AC_RAINFALL_TYPE_DISTRIBUTION => ResourceManager.GetString("EXPORT_AC_RAINFALL_TYPE_DISTRIBUTION", Culture) ?? "EXPORT_AC_RAINFALL_TYPE_DISTRIBUTION";

    internal static string EXPORT_AC_RAINFALL_TYPE_HEADER => ResourceManager.GetString("EXPORT_AC_RAINFALL_TYPE_HEADER", Culture) ?? "EXPORT_AC_RAINFALL_TYPE_HEADER";

    internal static string EXPORT_AC_RAINFALL_TYPE_IDF => ResourceManager.GetString("EXPORT_AC_RAINFALL_TYPE_IDF", Culture) ?? "EXPORT_AC_RAINFALL_TYPE_IDF";

    internal static string EXPORT_AC_RAINFALL_TYPE_KNOWN => ResourceManager.GetString("EXPORT_AC_RAINFALL_TYPE_KNOWN", Culture) ?? "EXPORT_AC_RAINFALL_TYPE_KNOWN";

    /// <summary>
    /// Resolving EXPORT_AC_RUNTIME is independent of the other EXPORT_AC_ keys. A culture that
    /// translates only part of this family yields a mix of translated texts and neutral texts or
    /// key texts, each chosen entry by entry.
    /// </summary>
    internal static string EXPORT_AC_RUNTIME => ResourceManager.GetString("EXPORT_AC_RUNTIME", Culture) ?? "EXPORT_AC_RUNTIME";

    /// <summary>
    /// EXPORT_CONNECTIONS_HEADER and the EXPORT_CONNECTION_ keys below differ by a single letter.
    /// Under ordinal comparison S sorts before the underscore, which is why this entry comes first.
    /// </summary>
    internal static string EXPORT_CONNECTIONS_HEADER => ResourceManager.GetString("EXPORT_CONNECTIONS_HEADER", Culture) ?? "EXPORT_CONNECTIONS_HEADER";

    internal static string EXPORT_CONNECTION_AVERAGE_LOSS => ResourceManager.GetString("EXPORT_CONNECTION_AVERAGE_LOSS", Culture) ?? "EXPORT_CONNECTION_AVERAGE_LOSS";

    internal static string EXPORT_CONNECTION_BOTTOM_WIDTH => ResourceManager.GetString("EXPORT_CONNECTION_BOTTOM_WIDTH", Culture) ?? "EXPORT_CONNECTION_BOTTOM_WIDTH";

    internal static string EXPORT_CONNECTION_CHANNEL => ResourceManager.GetString("EXPORT_CONNECTION_CHANNEL", Culture) ?? "EXPORT_CONNECTION_CHANNEL";

    internal static string EXPORT_CONNECTION_CONNECTION_TYPE => ResourceManager.GetString("EXPORT_CONNECTION_CONNECTION_TYPE", Culture) ?? "EXPORT_CONNECTION_CONNECTION_TYPE";

    /// <summary>
    /// Two spellings sit side by side: EXPORT_CONNECTION_CROSSSECTION_ for the shape entries and
    /// EXPORT_CONNECTION_CROSS_SECTION_TYPE further down. They are distinct keys, and an entry
    /// filed under the other spelling would not be found, leaving the key text as the result.
    /// </summary>
    internal static string EXPORT_CONNECTION_CROSSSECTION_ARCH => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_ARCH", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_ARCH";

    internal static string EXPORT_CONNECTION_CROSSSECTION_CIRCULAR => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_CIRCULAR", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_CIRCULAR";

    internal static string EXPORT_CONNECTION_CROSSSECTION_CUSTOM => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_CUSTOM", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_CUSTOM";

    internal static string EXPORT_CONNECTION_CROSSSECTION_EGG => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_EGG", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_EGG";

    internal static string EXPORT_CONNECTION_CROSSSECTION_ELLIPTICAL => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_ELLIPTICAL", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_ELLIPTICAL";

    internal static string EXPORT_CONNECTION_CROSSSECTION_RECTANGULAR => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_RECTANGULAR", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_RECTANGULAR";

    internal static string EXPORT_CONNECTION_CROSSSECTION_TRAPEZOIDAL => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_TRAPEZOIDAL", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_TRAPEZOIDAL";

    internal static string EXPORT_CONNECTION_CROSSSECTION_TRIANGULAR => ResourceManager.GetString("EXPORT_CONNECTION_CROSSSECTION_TRIANGULAR", Culture) ?? "EXPORT_CONNECTION_CROSSSECTION_TRIANGULAR";

    /// <summary>
    /// This key uses the CROSS_SECTION spelling with an underscore. A translator's entry must carry
    /// exactly this text for the lookup to succeed.
    /// </summary>
    internal static string EXPORT_CONNECTION_CROSS_SECTION_TYPE => ResourceManager.GetString("EXPORT_CONNECTION_CROSS_SECTION_TYPE", Culture) ?? "EXPORT_CONNECTION_CROSS_SECTION_TYPE";

    internal static string EXPORT_CONNECTION_DEPTH => ResourceManager.GetString("EXPORT_CONNECTION_DEPTH", Culture) ?? "EXPORT_CONNECTION_DEPTH";

    internal static string EXPORT_CONNECTION_END_INVERT => ResourceManager.GetString("EXPORT_CONNECTION_END_INVERT", Culture) ?? "EXPORT_CONNECTION_END_INVERT";

    internal static string EXPORT_CONNECTION_END_STRUCTURE => ResourceManager.GetString("EXPORT_CONNECTION_END_STRUCTURE", Culture) ?? "EXPORT_CONNECTION_END_STRUCTURE";

    internal static string EXPORT_CONNECTION_ENTRY_LOSS => ResourceManager.GetString("EXPORT_CONNECTION_ENTRY_LOSS", Culture) ?? "EXPORT_CONNECTION_ENTRY_LOSS";

    internal static string EXPORT_CONNECTION_EXIT_LOSS => ResourceManager.GetString("EXPORT_CONNECTION_EXIT_LOSS", Culture) ?? "EXPORT_CONNECTION_EXIT_LOSS";

    internal static string EXPORT_CONNECTION_HEIGHT => ResourceManager.GetString("EXPORT_CONNECTION_HEIGHT", Culture) ?? "EXPORT_CONNECTION_HEIGHT";

    internal static string EXPORT_CONNECTION_INNER_DIAMETER => ResourceManager.GetString("EXPORT_CONNECTION_INNER_DIAMETER", Culture) ?? "EXPORT_CONNECTION_INNER_DIAMETER";

    internal static string EXPORT_CONNECTION_LENGTH => ResourceManager.GetString("EXPORT_CONNECTION_LENGTH", Culture) ?? "EXPORT_CONNECTION_LENGTH";

    internal static string EXPORT_CONNECTION_MANNING_ROUGHNESS => ResourceManager.GetString("EXPORT_CONNECTION_MANNING_ROUGHNESS", Culture) ?? "EXPORT_CONNECTION_MANNING_ROUGHNESS";

    internal static string EXPORT_CONNECTION_PIPE => ResourceManager.GetString("EXPORT_CONNECTION_PIPE", Culture) ?? "EXPORT_CONNECTION_PIPE";

    internal static string EXPORT_CONNECTION_SIDE_SLOPE => ResourceManager.GetString("EXPORT_CONNECTION_SIDE_SLOPE", Culture) ?? "EXPORT_CONNECTION_SIDE_SLOPE";

    internal static string EXPORT_CONNECTION_START_INVERT => ResourceManager.GetString("EXPORT_CONNECTION_START_INVERT", Culture) ?? "EXPORT_CONNECTION_START_INVERT";

    internal static string EXPORT_CONNECTION_START_STRUCTURE => ResourceManager.GetString("EXPORT_CONNECTION_START_STRUCTURE", Culture) ?? "EXPORT_CONNECTION_START_STRUCTURE";

    /// <summary>
    /// Adding a key to the EXPORT_INFLOWS_SWMM_ family takes two things. The neutral resource file
    /// needs the entry, so the default language does not fall back to the key. The new property
    /// needs both of its literals equal to that entry's name.
    /// </summary>
    internal static string EXPORT_INFLOWS_SWMM_AVERAGE_SLOPE => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_AVERAGE_SLOPE", Culture) ?? "EXPORT_INFLOWS_SWMM_AVERAGE_SLOPE";

    internal static string EXPORT_INFLOWS_SWMM_COMPOSITE_CURVE_NUMBER => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_COMPOSITE_CURVE_NUMBER", Culture) ?? "EXPORT_INFLOWS_SWMM_COMPOSITE_CURVE_NUMBER";

    internal static string EXPORT_INFLOWS_SWMM_CONDUCTIVITY => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_CONDUCTIVITY", Culture) ?? "EXPORT_INFLOWS_SWMM_CONDUCTIVITY";

    internal static string EXPORT_INFLOWS_SWMM_DECAY_CONSTANT => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_DECAY_CONSTANT", Culture) ?? "EXPORT_INFLOWS_SWMM_DECAY_CONSTANT";

    internal static string EXPORT_INFLOWS_SWMM_EQUIVALENT_WIDTH => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_EQUIVALENT_WIDTH", Culture) ?? "EXPORT_INFLOWS_SWMM_EQUIVALENT_WIDTH";

    /// <summary>
    /// Header and field texts are looked up the same way. Nothing here ties
    /// EXPORT_INFLOWS_SWMM_HEADER to the entries that share its prefix, and each is resolved on its
    /// own.
    /// </summary>
    internal static string EXPORT_INFLOWS_SWMM_HEADER => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_HEADER", Culture) ?? "EXPORT_INFLOWS_SWMM_HEADER";

    internal static string EXPORT_INFLOWS_SWMM_HORTON_DRYING_TIME => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_HORTON_DRYING_TIME", Culture) ?? "EXPORT_INFLOWS_SWMM_HORTON_DRYING_TIME";

    internal static string EXPORT_INFLOWS_SWMM_IMPERVIOUS_AREA => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_IMPERVIOUS_AREA", Culture) ?? "EXPORT_INFLOWS_SWMM_IMPERVIOUS_AREA";

    internal static string EXPORT_INFLOWS_SWMM_IMPERVIOUS_DEPRESSION_STORAGE_DEPTH => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_IMPERVIOUS_DEPRESSION_STORAGE_DEPTH", Culture) ?? "EXPORT_INFLOWS_SWMM_IMPERVIOUS_DEPRESSION_STORAGE_DEPTH";

    internal static string EXPORT_INFLOWS_SWMM_IMPERVIOUS_MANNING => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_IMPERVIOUS_MANNING", Culture) ?? "EXPORT_INFLOWS_SWMM_IMPERVIOUS_MANNING";

    internal static string EXPORT_INFLOWS_SWMM_IMPERVIOUS_NO_DEPRESSION => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_IMPERVIOUS_NO_DEPRESSION", Culture) ?? "EXPORT_INFLOWS_SWMM_IMPERVIOUS_NO_DEPRESSION";

    internal static string EXPORT_INFLOWS_SWMM_INFILTRATION_GREEN_AMPT => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INFILTRATION_GREEN_AMPT", Culture) ?? "EXPORT_INFLOWS_SWMM_INFILTRATION_GREEN_AMPT";

    internal static string EXPORT_INFLOWS_SWMM_INFILTRATION_HORTON => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INFILTRATION_HORTON", Culture) ?? "EXPORT_INFLOWS_SWMM_INFILTRATION_HORTON";

    internal static string EXPORT_INFLOWS_SWMM_INFILTRATION_METHOD => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INFILTRATION_METHOD", Culture) ?? "EXPORT_INFLOWS_SWMM_INFILTRATION_METHOD";

    internal static string EXPORT_INFLOWS_SWMM_INFILTRATION_MODIFIED => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INFILTRATION_MODIFIED", Culture) ?? "EXPORT_INFLOWS_SWMM_INFILTRATION_MODIFIED";

    internal static string EXPORT_INFLOWS_SWMM_INFILTRATION_SCS_CN => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INFILTRATION_SCS_CN", Culture) ?? "EXPORT_INFLOWS_SWMM_INFILTRATION_SCS_CN";

    /// <summary>
    /// The INFILTRATION_ keys are separate texts. A caller that switches between them picks the
    /// property directly, because this class offers no lookup by value or by index.
    /// </summary>
    internal static string EXPORT_INFLOWS_SWMM_INFILTRATION_STANDARD => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INFILTRATION_STANDARD", Culture) ?? "EXPORT_INFLOWS_SWMM_INFILTRATION_STANDARD";

    internal static string EXPORT_INFLOWS_SWMM_INITIAL_DEFICIT => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INITIAL_DEFICIT", Culture) ?? "EXPORT_INFLOWS_SWMM_INITIAL_DEFICIT";

    internal static string EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING", Culture) ?? "EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING";

    internal static string EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_DIRECT => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_DIRECT", Culture) ?? "EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_DIRECT";

    internal static string EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_IMPERVIOUS => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_IMPERVIOUS", Culture) ?? "EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_IMPERVIOUS";

    internal static string EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_PERVIOUS => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_PERVIOUS", Culture) ?? "EXPORT_INFLOWS_SWMM_INTERNAL_ROUTING_TO_PERVIOUS";

    internal static string EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_RATE => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_RATE", Culture) ?? "EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_RATE";

    internal static string EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_VOLUME => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_VOLUME", Culture) ?? "EXPORT_INFLOWS_SWMM_MAX_INFILTRATION_VOLUME";

    internal static string EXPORT_INFLOWS_SWMM_MIN_INFILTRATION_RATE => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_MIN_INFILTRATION_RATE", Culture) ?? "EXPORT_INFLOWS_SWMM_MIN_INFILTRATION_RATE";

    internal static string EXPORT_INFLOWS_SWMM_PERCENT_IMPERVIOUS => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_PERCENT_IMPERVIOUS", Culture) ?? "EXPORT_INFLOWS_SWMM_PERCENT_IMPERVIOUS";

    internal static string EXPORT_INFLOWS_SWMM_PERVIOUS_AREA => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_PERVIOUS_AREA", Culture) ?? "EXPORT_INFLOWS_SWMM_PERVIOUS_AREA";

    internal static string EXPORT_INFLOWS_SWMM_PERVIOUS_DEPRESSION_STORAGE_DEPTH => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_PERVIOUS_DEPRESSION_STORAGE_DEPTH", Culture) ?? "EXPORT_INFLOWS_SWMM_PERVIOUS_DEPRESSION_STORAGE_DEPTH";

    internal static string EXPORT_INFLOWS_SWMM_PERVIOUS_MANNING => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_PERVIOUS_MANNING", Culture) ?? "EXPORT_INFLOWS_SWMM_PERVIOUS_MANNING";

    internal static string EXPORT_INFLOWS_SWMM_ROUTING_PERCENTAGE => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_ROUTING_PERCENTAGE", Culture) ?? "EXPORT_INFLOWS_SWMM_ROUTING_PERCENTAGE";

    internal static string EXPORT_INFLOWS_SWMM_SCS_DRYING_TIME => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_SCS_DRYING_TIME", Culture) ?? "EXPORT_INFLOWS_SWMM_SCS_DRYING_TIME";

    internal static string EXPORT_INFLOWS_SWMM_SUB_METHOD => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_SUB_METHOD", Culture) ?? "EXPORT_INFLOWS_SWMM_SUB_METHOD";

    internal static string EXPORT_INFLOWS_SWMM_SUCTION_HEAD => ResourceManager.GetString("EXPORT_INFLOWS_SWMM_SUCTION_HEAD", Culture) ?? "EXPORT_INFLOWS_SWMM_SUCTION_HEAD";

    /// <summary>
    /// Properties are read independently. A caller that builds a table of these texts in one pass
    /// can get a mix of cultures if another thread changes Culture between reads, though each value
    /// is correct for the culture in force when it was read.
    /// </summary>
    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CHANNEL => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CHANNEL", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CHANNEL";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CROSS_SECTION_AREA => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CROSS_SECTION_AREA", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CROSS_SECTION_AREA";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CULTIVATED_STRAIGHT => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CULTIVATED_STRAIGHT", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CULTIVATED_STRAIGHT";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CUMULATIVE_TIME => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CUMULATIVE_TIME", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_CUMULATIVE_TIME";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FLOW_TYPE => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FLOW_TYPE", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FLOW_TYPE";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FOREST_HEAVY_LITTER => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FOREST_HEAVY_LITTER", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_FOREST_HEAVY_LITTER";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_GRASSED_WATERWAY => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_GRASSED_WATERWAY", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_GRASSED_WATERWAY";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_LENGTH => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_LENGTH", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_LENGTH";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NAME => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NAME", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NAME";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NEARLY_BARE => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NEARLY_BARE", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_NEARLY_BARE";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_PAVED => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_PAVED", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_PAVED";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_RAINFALL => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_RAINFALL", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_RAINFALL";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_ROUGHNESS => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_ROUGHNESS", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_ROUGHNESS";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SEGMENT => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SEGMENT", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SEGMENT";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHALLOW_CONCENTRATED => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHALLOW_CONCENTRATED", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHALLOW_CONCENTRATED";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHEET => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHEET", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHEET";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHORT_GRASS => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHORT_GRASS", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SHORT_GRASS";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SLOPE => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SLOPE", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SLOPE";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SURFACE_TYPE => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SURFACE_TYPE", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_SURFACE_TYPE";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_TIME => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_TIME", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_TIME";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_UNPAVED => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_UNPAVED", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_UNPAVED";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_VELOCITY => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_VELOCITY", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_VELOCITY";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WETTED_PERIMETER => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WETTED_PERIMETER", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WETTED_PERIMETER";

    internal static string EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WOODLAND => ResourceManager.GetString("EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WOODLAND", Culture) ?? "EXPORT_INFLOWS_TOC_FLOW_SEGMENTS_WOODLAND";

    /// <summary>
    /// An unknown key never makes these properties throw. The manager reports it as null, the ??
    /// turns that into the key, and so a mistyped literal fails silently and is visible only in the
    /// displayed text.
    /// </summary>
    internal static string EXPORT_INPUT_STRUCTURES_HEADER => ResourceManager.GetString("EXPORT_INPUT_STRUCTURES_HEADER", Culture) ?? "EXPORT_INPUT_STRUCTURES_HEADER";

    /// <summary>
    /// The EXPORT_OUTFALL_ keys run from here through EXPORT_OUTFALL_VARIABLE_SURCHARGE. They keep
    /// the same two-literal pattern, with the key repeated as the fallback.
    /// </summary>
    internal static string EXPORT_OUTFALL_CROWN => ResourceManager.GetString("EXPORT_OUTFALL_CROWN", Culture) ?? "EXPORT_OUTFALL_CROWN";

    internal static string EXPORT_OUTFALL_CURVE_NAME => ResourceManager.GetString("EXPORT_OUTFALL_CURVE_NAME", Culture) ?? "EXPORT_OUTFALL_CURVE_NAME";

    internal static string EXPORT_OUTFALL_ELEVATION => ResourceManager.GetString("EXPORT_OUTFALL_ELEVATION", Culture) ?? "EXPORT_OUTFALL_ELEVATION";

    internal static string EXPORT_OUTFALL_FIXED_ELEVATION => ResourceManager.GetString("EXPORT_OUTFALL_FIXED_ELEVATION", Culture) ?? "EXPORT_OUTFALL_FIXED_ELEVATION";

    internal static string EXPORT_OUTFALL_FREE_DISCHARGE => ResourceManager.GetString("EXPORT_OUTFALL_FREE_DISCHARGE", Culture) ?? "EXPORT_OUTFALL_FREE_DISCHARGE";

    internal static string EXPORT_OUTFALL_HEADER => ResourceManager.GetString("EXPORT_OUTFALL_HEADER", Culture) ?? "EXPORT_OUTFALL_HEADER";

    internal static string EXPORT_OUTFALL_NODE_NAME => ResourceManager.GetString("EXPORT_OUTFALL_NODE_NAME", Culture) ?? "EXPORT_OUTFALL_NODE_NAME";

    internal static string EXPORT_OUTFALL_NORMAL_DEPTH => ResourceManager.GetString("EXPORT_OUTFALL_NORMAL_DEPTH", Culture) ?? "EXPORT_OUTFALL_NORMAL_DEPTH";

    /// <summary>
    /// TW appears as it stands in the key. Returned texts are passed through unchanged, so whatever
    /// the resource entry holds for this key reaches the caller verbatim.
    /// </summary>
    internal static string EXPORT_OUTFALL_TW_CONDITION => ResourceManager.GetString("EXPORT_OUTFALL_TW_CONDITION", Culture) ?? "EXPORT_OUTFALL_TW_CONDITION";

    internal static string EXPORT_OUTFALL_VARIABLE_SURCHARGE => ResourceManager.GetString("EXPORT_OUTFALL_VARIABLE_SURCHARGE", Culture) ?? "EXPORT_OUTFALL_VARIABLE_SURCHARGE";

    /// <summary>
    /// The two graph-header keys are ordinary string entries. This class returns them as plain text
    /// and applies no formatting to them.
    /// </summary>
    internal static string EXPORT_RAINFALL_GRAPH_HEADER => ResourceManager.GetString("EXPORT_RAINFALL_GRAPH_HEADER", Culture) ?? "EXPORT_RAINFALL_GRAPH_HEADER";

    internal static string EXPORT_RUNOFF_GRAPH_HEADER => ResourceManager.GetString("EXPORT_RUNOFF_GRAPH_HEADER", Culture) ?? "EXPORT_RUNOFF_GRAPH_HEADER";

    /// <summary>
    /// Example with no satellite deployed: Culture is null, the thread's UI culture is ja-JP, and
    /// neither a ja-JP nor a ja satellite exists. The manager then falls back to the neutral
    /// resources, so EXPORT_STRUCTURE_CHAMBER_DEPTH returns the neutral text.
    /// </summary>
    internal static string EXPORT_STRUCTURE_CHAMBER_DEPTH => ResourceManager.GetString("EXPORT_STRUCTURE_CHAMBER_DEPTH", Culture) ?? "EXPORT_STRUCTURE_CHAMBER_DEPTH";

    internal static string EXPORT_STRUCTURE_EASTING => ResourceManager.GetString("EXPORT_STRUCTURE_EASTING", Culture) ?? "EXPORT_STRUCTURE_EASTING";

    internal static string EXPORT_STRUCTURE_INLETS_HEADER => ResourceManager.GetString("EXPORT_STRUCTURE_INLETS_HEADER", Culture) ?? "EXPORT_STRUCTURE_INLETS_HEADER";

    internal static string EXPORT_STRUCTURE_INLET_BYPASS => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_BYPASS", Culture) ?? "EXPORT_STRUCTURE_INLET_BYPASS";

    internal static string EXPORT_STRUCTURE_INLET_CLOGGING => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_CLOGGING", Culture) ?? "EXPORT_STRUCTURE_INLET_CLOGGING";

    internal static string EXPORT_STRUCTURE_INLET_GRATE_LENGTH => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_GRATE_LENGTH", Culture) ?? "EXPORT_STRUCTURE_INLET_GRATE_LENGTH";

    internal static string EXPORT_STRUCTURE_INLET_GRATE_WIDTH => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_GRATE_WIDTH", Culture) ?? "EXPORT_STRUCTURE_INLET_GRATE_WIDTH";

    internal static string EXPORT_STRUCTURE_INLET_GUTTER_WIDTH => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_GUTTER_WIDTH", Culture) ?? "EXPORT_STRUCTURE_INLET_GUTTER_WIDTH";

    internal static string EXPORT_STRUCTURE_INLET_LOCATION => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_LOCATION", Culture) ?? "EXPORT_STRUCTURE_INLET_LOCATION";

    internal static string EXPORT_STRUCTURE_INLET_TYPE => ResourceManager.GetString("EXPORT_STRUCTURE_INLET_TYPE", Culture) ?? "EXPORT_STRUCTURE_INLET_TYPE";

    internal static string EXPORT_STRUCTURE_INNER_DIAMETER => ResourceManager.GetString("EXPORT_STRUCTURE_INNER_DIAMETER", Culture) ?? "EXPORT_STRUCTURE_INNER_DIAMETER";

    internal static string EXPORT_STRUCTURE_INNER_LENGTH => ResourceManager.GetString("EXPORT_STRUCTURE_INNER_LENGTH", Culture) ?? "EXPORT_STRUCTURE_INNER_LENGTH";

    internal static string EXPORT_STRUCTURE_INNER_WIDTH => ResourceManager.GetString("EXPORT_STRUCTURE_INNER_WIDTH", Culture) ?? "EXPORT_STRUCTURE_INNER_WIDTH";

    internal static string EXPORT_STRUCTURE_NORTHING => ResourceManager.GetString("EXPORT_STRUCTURE_NORTHING", Culture) ?? "EXPORT_STRUCTURE_NORTHING";

    /// <summary>
    /// The PART_SHAPE_ keys sort before PART_TYPE because B and C come before T. As elsewhere, this
    /// ordering only keeps the list readable.
    /// </summary>
    internal static string EXPORT_STRUCTURE_PART_SHAPE_BOX => ResourceManager.GetString("EXPORT_STRUCTURE_PART_SHAPE_BOX", Culture) ?? "EXPORT_STRUCTURE_PART_SHAPE_BOX";

    internal static string EXPORT_STRUCTURE_PART_SHAPE_CYLINDER => ResourceManager.GetString("EXPORT_STRUCTURE_PART_SHAPE_CYLINDER", Culture) ?? "EXPORT_STRUCTURE_PART_SHAPE_CYLINDER";

    internal static string EXPORT_STRUCTURE_PART_TYPE => ResourceManager.GetString("EXPORT_STRUCTURE_PART_TYPE", Culture) ?? "EXPORT_STRUCTURE_PART_TYPE";

    internal static string EXPORT_STRUCTURE_PART_TYPE_INLET_OUTLET => ResourceManager.GetString("EXPORT_STRUCTURE_PART_TYPE_INLET_OUTLET", Culture) ?? "EXPORT_STRUCTURE_PART_TYPE_INLET_OUTLET";

    internal static string EXPORT_STRUCTURE_PART_TYPE_JUNCTION => ResourceManager.GetString("EXPORT_STRUCTURE_PART_TYPE_JUNCTION", Culture) ?? "EXPORT_STRUCTURE_PART_TYPE_JUNCTION";

    /// <summary>
    /// The key contains the word NULL but is an ordinary string key. It is looked up like the
    /// others and has nothing to do with the null check done by ??.
    /// </summary>
    internal static string EXPORT_STRUCTURE_PART_TYPE_NULL => ResourceManager.GetString("EXPORT_STRUCTURE_PART_TYPE_NULL", Culture) ?? "EXPORT_STRUCTURE_PART_TYPE_NULL";

    internal static string EXPORT_STRUCTURE_RIM_ELEVATION => ResourceManager.GetString("EXPORT_STRUCTURE_RIM_ELEVATION", Culture) ?? "EXPORT_STRUCTURE_RIM_ELEVATION";

    internal static string EXPORT_STRUCTURE_SHAPE => ResourceManager.GetString("EXPORT_STRUCTURE_SHAPE", Culture) ?? "EXPORT_STRUCTURE_SHAPE";

    internal static string EXPORT_STRUCTURE_STRUCTURE_TYPE => ResourceManager.GetString("EXPORT_STRUCTURE_STRUCTURE_TYPE", Culture) ?? "EXPORT_STRUCTURE_STRUCTURE_TYPE";

    internal static string EXPORT_STRUCTURE_SUMP_DEPTH => ResourceManager.GetString("EXPORT_STRUCTURE_SUMP_DEPTH", Culture) ?? "EXPORT_STRUCTURE_SUMP_DEPTH";

    internal static string EXPORT_STRUCTURE_SUMP_ELEVATION => ResourceManager.GetString("EXPORT_STRUCTURE_SUMP_ELEVATION", Culture) ?? "EXPORT_STRUCTURE_SUMP_ELEVATION";

    /// <summary>
    /// EXPORT_STRUCTURE_TYPE and the EXPORT_STRUCTURE_TYPE_ keys are separate entries. A shared
    /// prefix creates no grouping in the resource file, and each entry is found only by its full
    /// text.
    /// </summary>
    internal static string EXPORT_STRUCTURE_TYPE => ResourceManager.GetString("EXPORT_STRUCTURE_TYPE", Culture) ?? "EXPORT_STRUCTURE_TYPE";

    internal static string EXPORT_STRUCTURE_TYPE_COMBINATION_INLET => ResourceManager.GetString("EXPORT_STRUCTURE_TYPE_COMBINATION_INLET", Culture) ?? "EXPORT_STRUCTURE_TYPE_COMBINATION_INLET";

    internal static string EXPORT_STRUCTURE_TYPE_CURB_INLET => ResourceManager.GetString("EXPORT_STRUCTURE_TYPE_CURB_INLET", Culture) ?? "EXPORT_STRUCTURE_TYPE_CURB_INLET";

    internal static string EXPORT_STRUCTURE_TYPE_GRATE_INLET => ResourceManager.GetString("EXPORT_STRUCTURE_TYPE_GRATE_INLET", Culture) ?? "EXPORT_STRUCTURE_TYPE_GRATE_INLET";

    internal static string EXPORT_STRUCTURE_TYPE_MANHOLE => ResourceManager.GetString("EXPORT_STRUCTURE_TYPE_MANHOLE", Culture) ?? "EXPORT_STRUCTURE_TYPE_MANHOLE";

    internal static string EXPORT_STRUCTURE_TYPE_OUTFALL => ResourceManager.GetString("EXPORT_STRUCTURE_TYPE_OUTFALL", Culture) ?? "EXPORT_STRUCTURE_TYPE_OUTFALL";

    internal static string EXPORT_STRUCTURE_UNDEFINED => ResourceManager.GetString("EXPORT_STRUCTURE_UNDEFINED", Culture) ?? "EXPORT_STRUCTURE_UNDEFINED";

    /// <summary>
    /// The EXPORT_SWC_ family runs to EXPORT_SWC_TYPE_UNDERGROUND_STORAGE. Every entry is resolved
    /// against the same manager and Culture as the rest of the class.
    /// </summary>
    internal static string EXPORT_SWC_BASE_LEVEL => ResourceManager.GetString("EXPORT_SWC_BASE_LEVEL", Culture) ?? "EXPORT_SWC_BASE_LEVEL";

    internal static string EXPORT_SWC_DEPTH => ResourceManager.GetString("EXPORT_SWC_DEPTH", Culture) ?? "EXPORT_SWC_DEPTH";

    /// <summary>
    /// Reading one property never loads or checks any other key. A missing
    /// EXPORT_SWC_EXCEEDANCE_LEVEL entry affects only this property's result.
    /// </summary>
    internal static string EXPORT_SWC_EXCEEDANCE_LEVEL => ResourceManager.GetString("EXPORT_SWC_EXCEEDANCE_LEVEL", Culture) ?? "EXPORT_SWC_EXCEEDANCE_LEVEL";

    internal static string EXPORT_SWC_FREEBOARD => ResourceManager.GetString("EXPORT_SWC_FREEBOARD", Culture) ?? "EXPORT_SWC_FREEBOARD";

    internal static string EXPORT_SWC_HEADER => ResourceManager.GetString("EXPORT_SWC_HEADER", Culture) ?? "EXPORT_SWC_HEADER";

    internal static string EXPORT_SWC_INITIAL_DEPTH => ResourceManager.GetString("EXPORT_SWC_INITIAL_DEPTH", Culture) ?? "EXPORT_SWC_INITIAL_DEPTH";

    internal static string EXPORT_SWC_OUTLETS_HEADER => ResourceManager.GetString("EXPORT_SWC_OUTLETS_HEADER", Culture) ?? "EXPORT_SWC_OUTLETS_HEADER";

    internal static string EXPORT_SWC_OUTLET_CONNECTION => ResourceManager.GetString("EXPORT_SWC_OUTLET_CONNECTION", Culture) ?? "EXPORT_SWC_OUTLET_CONNECTION";

    internal static string EXPORT_SWC_OUTLET_FLOW_CONTROL => ResourceManager.GetString("EXPORT_SWC_OUTLET_FLOW_CONTROL", Culture) ?? "EXPORT_SWC_OUTLET_FLOW_CONTROL";

    internal static string EXPORT_SWC_OUTLET_FREE_DISCHARGE => ResourceManager.GetString("EXPORT_SWC_OUTLET_FREE_DISCHARGE", Culture) ?? "EXPORT_SWC_OUTLET_FREE_DISCHARGE";

    internal static string EXPORT_SWC_OUTLET_NAME => ResourceManager.GetString("EXPORT_SWC_OUTLET_NAME", Culture) ?? "EXPORT_SWC_OUTLET_NAME";

    internal static string EXPORT_SWC_OUTLET_ORIFICE => ResourceManager.GetString("EXPORT_SWC_OUTLET_ORIFICE", Culture) ?? "EXPORT_SWC_OUTLET_ORIFICE";

    internal static string EXPORT_SWC_OUTLET_WEIR => ResourceManager.GetString("EXPORT_SWC_OUTLET_WEIR", Culture) ?? "EXPORT_SWC_OUTLET_WEIR";

    internal static string EXPORT_SWC_POROSITY => ResourceManager.GetString("EXPORT_SWC_POROSITY", Culture) ?? "EXPORT_SWC_POROSITY";

    internal static string EXPORT_SWC_STORAGE_AREA => ResourceManager.GetString("EXPORT_SWC_STORAGE_AREA", Culture) ?? "EXPORT_SWC_STORAGE_AREA";

    internal static string EXPORT_SWC_STORAGE_DEPTH => ResourceManager.GetString("EXPORT_SWC_STORAGE_DEPTH", Culture) ?? "EXPORT_SWC_STORAGE_DEPTH";

    /// <summary>
    /// EXPORT_SWC_STORAGE_GRAPH_HEADER sorts before EXPORT_SWC_STORAGE_HEADER because G precedes H.
    /// Both are independent lookups.
    /// </summary>
    internal static string EXPORT_SWC_STORAGE_GRAPH_HEADER => ResourceManager.GetString("EXPORT_SWC_STORAGE_GRAPH_HEADER", Culture) ?? "EXPORT_SWC_STORAGE_GRAPH_HEADER";

    internal static string EXPORT_SWC_STORAGE_HEADER => ResourceManager.GetString("EXPORT_SWC_STORAGE_HEADER", Culture) ?? "EXPORT_SWC_STORAGE_HEADER";

    internal static string EXPORT_SWC_STORAGE_VOLUME => ResourceManager.GetString("EXPORT_SWC_STORAGE_VOLUME", Culture) ?? "EXPORT_SWC_STORAGE_VOLUME";

    internal static string EXPORT_SWC_TYPE => ResourceManager.GetString("EXPORT_SWC_TYPE", Culture) ?? "EXPORT_SWC_TYPE";

    internal static string EXPORT_SWC_TYPE_POND => ResourceManager.GetString("EXPORT_SWC_TYPE_POND", Culture) ?? "EXPORT_SWC_TYPE_POND";

    internal static string EXPORT_SWC_TYPE_TANK => ResourceManager.GetString("EXPORT_SWC_TYPE_TANK", Culture) ?? "EXPORT_SWC_TYPE_TANK";

    internal static string EXPORT_SWC_TYPE_UNDERGROUND_STORAGE => ResourceManager.GetString("EXPORT_SWC_TYPE_UNDERGROUND_STORAGE", Culture) ?? "EXPORT_SWC_TYPE_UNDERGROUND_STORAGE";

    /// <summary>
    /// The unit keys that follow are grouped by prefix: FLOWRATE_UNIT_, GRADESLOPE_UNIT_,
    /// LENGTH_UNIT_ and SPEED_UNIT_. Nothing in this class maps a unit value to its property, so
    /// any such mapping has to name the property directly.
    /// </summary>
    internal static string FLOWRATE_UNIT_FEETCUBEDPERSECOND => ResourceManager.GetString("FLOWRATE_UNIT_FEETCUBEDPERSECOND", Culture) ?? "FLOWRATE_UNIT_FEETCUBEDPERSECOND";

    internal static string FLOWRATE_UNIT_METERCUBEDPERSECOND => ResourceManager.GetString("FLOWRATE_UNIT_METERCUBEDPERSECOND", Culture) ?? "FLOWRATE_UNIT_METERCUBEDPERSECOND";

    /// <summary>
    /// The GRADESLOPE_UNIT_ keys differ only in their suffixes. Under case-sensitive matching, a
    /// one-character slip in a suffix such as MM_M produces the key text instead of the entry.
    /// </summary>
    internal static string GRADESLOPE_UNIT_DECIMAL => ResourceManager.GetString("GRADESLOPE_UNIT_DECIMAL", Culture) ?? "GRADESLOPE_UNIT_DECIMAL";

    internal static string GRADESLOPE_UNIT_MM_M => ResourceManager.GetString("GRADESLOPE_UNIT_MM_M", Culture) ?? "GRADESLOPE_UNIT_MM_M";

    internal static string GRADESLOPE_UNIT_PERCENT => ResourceManager.GetString("GRADESLOPE_UNIT_PERCENT", Culture) ?? "GRADESLOPE_UNIT_PERCENT";

    internal static string GRADESLOPE_UNIT_PERMILLE => ResourceManager.GetString("GRADESLOPE_UNIT_PERMILLE", Culture) ?? "GRADESLOPE_UNIT_PERMILLE";

    internal static string GRADESLOPE_UNIT_RISERUN => ResourceManager.GetString("GRADESLOPE_UNIT_RISERUN", Culture) ?? "GRADESLOPE_UNIT_RISERUN";

    /// <summary>
    /// GRADESLOPE_UNIT_RUN and GRADESLOPE_UNIT_RUNRISE share a prefix but are matched as whole
    /// keys. The shorter one never answers for the longer one.
    /// </summary>
    internal static string GRADESLOPE_UNIT_RUN => ResourceManager.GetString("GRADESLOPE_UNIT_RUN", Culture) ?? "GRADESLOPE_UNIT_RUN";

    internal static string GRADESLOPE_UNIT_RUNRISE => ResourceManager.GetString("GRADESLOPE_UNIT_RUNRISE", Culture) ?? "GRADESLOPE_UNIT_RUNRISE";

    /// <summary>
    /// The INITIAL_ABSTRACTION_ keys come in pairs, with and without a _TYPE suffix. Each of the
    /// five is its own entry, and a missing one falls back to its own key text.
    /// </summary>
    internal static string INITIAL_ABSTRACTION_DEPTH => ResourceManager.GetString("INITIAL_ABSTRACTION_DEPTH", Culture) ?? "INITIAL_ABSTRACTION_DEPTH";

    internal static string INITIAL_ABSTRACTION_DEPTH_TYPE => ResourceManager.GetString("INITIAL_ABSTRACTION_DEPTH_TYPE", Culture) ?? "INITIAL_ABSTRACTION_DEPTH_TYPE";

    internal static string INITIAL_ABSTRACTION_FRACTION => ResourceManager.GetString("INITIAL_ABSTRACTION_FRACTION", Culture) ?? "INITIAL_ABSTRACTION_FRACTION";

    internal static string INITIAL_ABSTRACTION_FRACTION_TYPE => ResourceManager.GetString("INITIAL_ABSTRACTION_FRACTION_TYPE", Culture) ?? "INITIAL_ABSTRACTION_FRACTION_TYPE";

    /// <summary>
    /// INITIAL_ABSTRACTION_TYPE sorts after both _FRACTION keys because T follows F. It is resolved
    /// independently of them.
    /// </summary>
    internal static string INITIAL_ABSTRACTION_TYPE => ResourceManager.GetString("INITIAL_ABSTRACTION_TYPE", Culture) ?? "INITIAL_ABSTRACTION_TYPE";

    internal static string KNOWN_FLOW => ResourceManager.GetString("KNOWN_FLOW", Culture) ?? "KNOWN_FLOW";

    /// <summary>
    /// Setting Culture to CultureInfo.InvariantCulture makes lookups use only the neutral
    /// resources. That gives the same LENGTH_UNIT_ texts on every machine, whatever the user's UI
    /// culture.
    /// </summary>
    internal static string LENGTH_UNIT_CENTIMETER => ResourceManager.GetString("LENGTH_UNIT_CENTIMETER", Culture) ?? "LENGTH_UNIT_CENTIMETER";

    internal static string LENGTH_UNIT_DECIMETER => ResourceManager.GetString("LENGTH_UNIT_DECIMETER", Culture) ?? "LENGTH_UNIT_DECIMETER";

    internal static string LENGTH_UNIT_FOOT => ResourceManager.GetString("LENGTH_UNIT_FOOT", Culture) ?? "LENGTH_UNIT_FOOT";

    internal static string LENGTH_UNIT_FOOTUS => ResourceManager.GetString("LENGTH_UNIT_FOOTUS", Culture) ?? "LENGTH_UNIT_FOOTUS";

    internal static string LENGTH_UNIT_INCH => ResourceManager.GetString("LENGTH_UNIT_INCH", Culture) ?? "LENGTH_UNIT_INCH";

    internal static string LENGTH_UNIT_KILOMETER => ResourceManager.GetString("LENGTH_UNIT_KILOMETER", Culture) ?? "LENGTH_UNIT_KILOMETER";

    internal static string LENGTH_UNIT_METER => ResourceManager.GetString("LENGTH_UNIT_METER", Culture) ?? "LENGTH_UNIT_METER";

    internal static string LENGTH_UNIT_MILE => ResourceManager.GetString("LENGTH_UNIT_MILE", Culture) ?? "LENGTH_UNIT_MILE";

    internal static string LENGTH_UNIT_MILLIMETER => ResourceManager.GetString("LENGTH_UNIT_MILLIMETER", Culture) ?? "LENGTH_UNIT_MILLIMETER";

    internal static string LENGTH_UNIT_YARD => ResourceManager.GetString("LENGTH_UNIT_YARD", Culture) ?? "LENGTH_UNIT_YARD";

    /// <summary>
    /// The runoff-method keys are scattered by alphabetical order: MODIFIED_RATIONAL_METHOD_RUNOFF,
    /// RATIONAL_METHOD_RUNOFF, SBUH_RUNOFF, SCS_RUNOFF and TIME_AREA_RUNOFF. They are not kept
    /// together, so a caller listing them has to name each property.
    /// </summary>
    internal static string MODIFIED_RATIONAL_METHOD_RUNOFF => ResourceManager.GetString("MODIFIED_RATIONAL_METHOD_RUNOFF", Culture) ?? "MODIFIED_RATIONAL_METHOD_RUNOFF";

    /// <summary>
    /// NAME is the shortest key here and, like the others, an exact, case-sensitive match. A
    /// resource entry called Name would not be found.
    /// </summary>
    internal static string NAME => ResourceManager.GetString("NAME", Culture) ?? "NAME";

    internal static string RATIONAL_METHOD_RUNOFF => ResourceManager.GetString("RATIONAL_METHOD_RUNOFF", Culture) ?? "RATIONAL_METHOD_RUNOFF";

    internal static string RECESSION_LIMB_MULTIPLIER => ResourceManager.GetString("RECESSION_LIMB_MULTIPLIER", Culture) ?? "RECESSION_LIMB_MULTIPLIER";

    /// <summary>
    /// Each getter performs a lookup on every call. A caller that needs a text many times in a loop
    /// can read it once into a local, provided Culture does not change meanwhile.
    /// </summary>
    internal static string REFERENCE_OBJECT => ResourceManager.GetString("REFERENCE_OBJECT", Culture) ?? "REFERENCE_OBJECT";

    internal static string RUNOFF_COEFFICIENT => ResourceManager.GetString("RUNOFF_COEFFICIENT", Culture) ?? "RUNOFF_COEFFICIENT";

    /// <summary>
    /// RUNOFF_METHOD and RUNOFF_COEFFICIENT share a prefix but are unrelated lookups. Neither
    /// provides a default for the other.
    /// </summary>
    internal static string RUNOFF_METHOD => ResourceManager.GetString("RUNOFF_METHOD", Culture) ?? "RUNOFF_METHOD";

    internal static string SBUH_RUNOFF => ResourceManager.GetString("SBUH_RUNOFF", Culture) ?? "SBUH_RUNOFF";

    internal static string SCS_RUNOFF => ResourceManager.GetString("SCS_RUNOFF", Culture) ?? "SCS_RUNOFF";

    /// <summary>
    /// SHAPE_FACTOR, SHAPE_TYPE and the SHAPE_TYPE_ entries are four separate keys. The suffix keys
    /// are not derived from SHAPE_TYPE at run time.
    /// </summary>
    internal static string SHAPE_FACTOR => ResourceManager.GetString("SHAPE_FACTOR", Culture) ?? "SHAPE_FACTOR";

    internal static string SHAPE_TYPE => ResourceManager.GetString("SHAPE_TYPE", Culture) ?? "SHAPE_TYPE";

    internal static string SHAPE_TYPE_CURVILINEAR => ResourceManager.GetString("SHAPE_TYPE_CURVILINEAR", Culture) ?? "SHAPE_TYPE_CURVILINEAR";

    internal static string SHAPE_TYPE_TRIANGULAR => ResourceManager.GetString("SHAPE_TYPE_TRIANGULAR", Culture) ?? "SHAPE_TYPE_TRIANGULAR";

    /// <summary>
    /// The SPEED_UNIT_ keys follow the same rules as the other unit families. A culture that lacks
    /// one of them falls back through its parent culture to the neutral text before the key text is
    /// used.
    /// </summary>
    internal static string SPEED_UNIT_FOOTPERSECOND => ResourceManager.GetString("SPEED_UNIT_FOOTPERSECOND", Culture) ?? "SPEED_UNIT_FOOTPERSECOND";

    internal static string SPEED_UNIT_INCHPERHOUR => ResourceManager.GetString("SPEED_UNIT_INCHPERHOUR", Culture) ?? "SPEED_UNIT_INCHPERHOUR";

    internal static string SPEED_UNIT_KILOMETERPERHOUR => ResourceManager.GetString("SPEED_UNIT_KILOMETERPERHOUR", Culture) ?? "SPEED_UNIT_KILOMETERPERHOUR";

    internal static string SPEED_UNIT_METERPERHOUR => ResourceManager.GetString("SPEED_UNIT_METERPERHOUR", Culture) ?? "SPEED_UNIT_METERPERHOUR";

    internal static string SPEED_UNIT_METERPERSECOND => ResourceManager.GetString("SPEED_UNIT_METERPERSECOND", Culture) ?? "SPEED_UNIT_METERPERSECOND";

    internal static string SPEED_UNIT_MILEPERHOUR => ResourceManager.GetString("SPEED_UNIT_MILEPERHOUR", Culture) ?? "SPEED_UNIT_MILEPERHOUR";

    internal static string SPEED_UNIT_MILLIMETERPERHOUR => ResourceManager.GetString("SPEED_UNIT_MILLIMETERPERHOUR", Culture) ?? "SPEED_UNIT_MILLIMETERPERHOUR";

    /// <summary>
    /// TIME_AREA_RUNOFF sorts before TIME_OF_CONCENTRATION because A precedes O in ordinal order.
    /// </summary>
    internal static string TIME_AREA_RUNOFF => ResourceManager.GetString("TIME_AREA_RUNOFF", Culture) ?? "TIME_AREA_RUNOFF";

    /// <summary>
    /// TIME_OF_CONCENTRATION and TIME_OF_CONCENTRATION_METHOD are independent entries. A missing
    /// _METHOD entry falls back to its own key, not to the shorter key's text.
    /// </summary>
    internal static string TIME_OF_CONCENTRATION => ResourceManager.GetString("TIME_OF_CONCENTRATION", Culture) ?? "TIME_OF_CONCENTRATION";

    internal static string TIME_OF_CONCENTRATION_METHOD => ResourceManager.GetString("TIME_OF_CONCENTRATION_METHOD", Culture) ?? "TIME_OF_CONCENTRATION_METHOD";

    /// <summary>
    /// The key contains digits but is still a plain string. The returned text is not formatted, so
    /// any placeholders inside a translated entry reach the caller unfilled.
    /// </summary>
    internal static string TR55 => ResourceManager.GetString("TR55", Culture) ?? "TR55";

    /// <summary>
    /// This is the last property in ordinal order. A new key keeps that order only if it is placed
    /// by its name, though placement has no effect on lookups.
    /// </summary>
    internal static string USER_DEFINED => ResourceManager.GetString("USER_DEFINED", Culture) ?? "USER_DEFINED";
}

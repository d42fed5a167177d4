using System.Collections.Generic;
using System.Text.Json.Serialization;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;

/// <summary>
/// Basic class for storing the outfall and hydrograph data confugurations so they can be unhooked from the sim
/// and rehooked by the user
/// </summary>
public record OutfallData
{
    /// <summary>
    /// All collections start empty rather than null.
    /// </summary>
    public Dictionary<string, List<OutfallEvent>> outfallEvents { get; set; } = [];

    public Dictionary<string, Autodesk_aec_water_outfall_hydrograph_1_0_0> hydrographData { get; set; } = [];
    public Dictionary<string, string> hydrographDescriptions { get; set; } = [];

    /// <summary>
    /// Same type as outfallEvents, so event lists can move between the two without conversion.
    /// </summary>
    public Dictionary<string, List<OutfallEvent>> outfallStash { get; set; } = [];
}

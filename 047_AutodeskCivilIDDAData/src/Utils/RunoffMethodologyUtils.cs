using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.Data.Utils;

/// <summary>
/// Which kind of runoff the catchments of a network produce: peak flows only (rational methods,
/// driven by IDF rainfalls), hydrographs (driven by known or distribution based rainfalls), both,
/// or none.
/// </summary>
public enum RunoffStateEnum
{
    NoCatchments,
    StaticCatchments,
    DynamicCatchments,
    MixedCatchments,
}

/// <summary>The runoff state of a network and the runoff methods its catchments use.</summary>
public class RunoffMethodology
{
    public RunoffStateEnum state { get; set; } = RunoffStateEnum.NoCatchments;
    public List<string> methods { get; set; } = [];
}

public static class RunoffMethodologyUtils
{
    private static readonly string[] StaticMethods =
    [
        "autodesk.aec.water:runoffDetails.rationalMethod-1.0.0",
        "autodesk.aec.water:runoffDetails.modifiedRationalMethod-1.0.0",
    ];

    /// <summary>
    /// The state follows the catchments' runoff methods; base flows and other inflows without a
    /// runoff method do not count.
    /// </summary>
    public static RunoffMethodology GetMethodologies(IEnumerable<Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> inflows)
    {
        var methods = inflows
            .Select(i => i?.WaterInflow)
            .OfType<Autodesk_aec_water_component_catchment_1_0_1_infoObj>()
            .Select(c => c.Value?.RunOffDetails?.Typeid)
            .Where(t => !string.IsNullOrEmpty(t))
            .Cast<string>()
            .Distinct()
            .ToList();

        bool anyStatic = methods.Any(m => StaticMethods.Contains(m));
        bool anyDynamic = methods.Any(m => !StaticMethods.Contains(m));
        var state = anyStatic && anyDynamic ? RunoffStateEnum.MixedCatchments
            : anyStatic ? RunoffStateEnum.StaticCatchments
            : anyDynamic ? RunoffStateEnum.DynamicCatchments
            : RunoffStateEnum.NoCatchments;
        return new RunoffMethodology { state = state, methods = methods };
    }
}

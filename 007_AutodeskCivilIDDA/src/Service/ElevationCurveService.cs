/*
 * Reads, edits and stores elevation curves, which are kept as outfall hydrographs in the analysis
 * criteria repository. Each public call loads OutfallData from the repository. The create, update
 * and delete methods edit that loaded data and return it, and only PersistOutfalls writes anything
 * to the repository. Names and profiles in hydrographData and descriptions in
 * hydrographDescriptions are keyed by the same curve id and are added and removed together.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.IDDA.Service;

internal static class ElevationCurveService {
    /// <summary>
    /// Created once when the class is first used and shared by every method.
    /// </summary>
    private static readonly IAnalysisCriteriaRepository acRepository = AnalysisCriteriaRepositoryFactory.Create();

    public static Dictionary<string, string> GetElevationCurveNames() {
        OutfallData outfallOverrides = acRepository.GetOutfalls();
        // We use TryAdd to ensure we take the first occurrence if duplicates exist.
        Dictionary<string, string> result = [];
        foreach (KeyValuePair<string, Autodesk_aec_water_outfall_hydrograph_1_0_0> kvp in outfallOverrides.hydrographData) {
            result.TryAdd(kvp.Key, kvp.Value.Name);
        }
        return result;
    }

    public static Dictionary<string, object> GetElevationCurves() {
        OutfallData outfallOverrides = acRepository.GetOutfalls();

        // An id with no description gets an empty string. The values are anonymous objects,
        // returned typed as object.
        return outfallOverrides.hydrographData.ToDictionary(
            static kvp => kvp.Key,
            kvp => (object)new {
                Name = kvp.Value.Name,
                Profile = kvp.Value.Profile,
                ExtensionOption = kvp.Value.ExtensionOption,
                Description = outfallOverrides.hydrographDescriptions.GetValueOrDefault(kvp.Key, string.Empty)
            }
        );
    }

    public static OutfallData CreateOrUpdateElevationCurves(Dictionary<string, OutfallsReader.Curve> hydrographData) {
        OutfallData outfallOverrides = acRepository.GetOutfalls();

        // An existing id is overwritten and a new id is added. A null description is stored as an
        // empty string.
        foreach (KeyValuePair<string, OutfallsReader.Curve> kvp in hydrographData) {
            // The Constant continuation maps to ConstearnOnly, and every other value maps to
            // OnlyRising.
            Autodesk_aec_water_outfall_hydrograph_1_0_0 newHydrograph = new() {
                Name = kvp.Value.name,
                Profile = kvp.Value.timeElevations.Select(p => new Autodesk_aec_water_outfall_timeLevel_1_0_0 {
                    Time = p.time,
                    Level = p.elevation
                }).ToList(),
                ExtensionOption = kvp.Value.curveContinuation == CurveContinuation.Constant
                    ? Autodesk_aec_water_outfall_hydrograph_1_0_0ExtensionOption.ConstearnOnly
                    : Autodesk_aec_water_outfall_hydrograph_1_0_0ExtensionOption.OnlyRising,
            };

            outfallOverrides.hydrographData[kvp.Key] = newHydrograph;
            outfallOverrides.hydrographDescriptions[kvp.Key] = kvp.Value.description ?? string.Empty;
        }

        return outfallOverrides;
    }

    public static void PersistOutfalls(OutfallData outfallOverrides) {
        acRepository.UpsertOutfalls(outfallOverrides);
    }

    public static OutfallData DeleteElevationCurve(string curveId) {
        OutfallData outfallOverrides = acRepository.GetOutfalls();
        outfallOverrides.hydrographData.Remove(curveId);
        outfallOverrides.hydrographDescriptions.Remove(curveId);
        // Also clears other references to the id through OutfallsReader.PurgeCurveId. Removing an
        // id that is not present leaves both dictionaries unchanged.
        OutfallsReader.PurgeCurveId(outfallOverrides, curveId);
        return outfallOverrides;
    }
}

/*
 * Selects the rainfall definitions that feed the analysis criteria and converts them to payload
 * types. GetFilteredRainfalls reads the selected rainfall-set ids from the analysis-criteria
 * repository and fetches those sets from the rainfall repository. It then keeps only the rainfall
 * types that suit the runoff methodology of the inflows. GetTemporalPatterns separately maps every
 * stored temporal pattern by its id. Both repositories are created once in static fields and
 * shared by all calls.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using Autodesk.Civil.IDDA.Data.Utils;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

internal static class ApsRainfallsReader
{
    private static readonly AnalysisCriteriaRepository _analysisCriteriaRepo = AnalysisCriteriaRepositoryFactory.Create();
    private static readonly IRainfallRepository _rainfallRepo = RainfallRepositoryFactory.Create();

    public static IEnumerable<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> GetFilteredRainfalls(
        IEnumerable<Autodesk_aec_water_payload_elementSpec_inflow_1_0_0> inflows)
    {
        // With no inflows, neither repository is queried and an empty sequence is returned.
        if (!inflows.Any())
            return [];

        var selectedIds = _analysisCriteriaRepo.GetRainfallSelection().ToList();
        var rainfallSets = _rainfallRepo.GetRainfallSets(selectedIds).ToList();

        // The methodology state picks the filter. Dynamic catchments keep known and
        // distribution-based rainfalls, static catchments keep IDF rainfalls, and any other state
        // keeps both groups.
        var methodology = RunoffMethodologyUtils.GetMethodologies(inflows).state;
        return methodology switch
        {
            RunoffStateEnum.DynamicCatchments => ParseDynamicRainfalls(rainfallSets),
            RunoffStateEnum.StaticCatchments => ParseStaticRainfalls(rainfallSets),
            _ => ParseAllRainfalls(rainfallSets)
        };
    }

    public static Dictionary<string, Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0>? GetTemporalPatterns()
    {
        try
        {
            // ToDictionary throws on a duplicate pattern id, and that exception, like any
            // repository failure, is caught below and turned into null.
            var temporalPatterns = _rainfallRepo.GetAllTemporalPatterns()
                .ToDictionary(
                    tp => tp.id,
                    tp => new Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0
                    {
                        TimeRains = tp.timeRains,
                        ProfileType = tp.profileType
                    });

            // An empty result is returned as null rather than as an empty dictionary, so callers
            // get null both when nothing is stored and when reading failed.
            return temporalPatterns.Count > 0 ? temporalPatterns : null;
        }
        catch
        {
            return null;
        }
    }

    private static List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> ParseStaticRainfalls(
        IEnumerable<RainfallSetOutput> rainfalls)
    {
        var result = new List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj>();
        foreach (var rainfall in rainfalls)
        {
            // Every rainfall type other than IDF is dropped without notice.
            if (rainfall.rainfallType == "autodesk.aec.water:rainfall.idf-1.0.0")
                result.Add(rainfall.ToApsIdfRainfall());
        }
        return result;
    }

    private static List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> ParseDynamicRainfalls(
        IEnumerable<RainfallSetOutput> rainfalls)
    {
        var result = new List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj>();
        foreach (var rainfall in rainfalls)
        {
            switch (rainfall.rainfallType)
            {
                // Both known-rainfall type strings go through the same conversion.
                case "autodesk.aec.water:rainfall.knownRainfall-1.0.0":
                case "autodesk.aec.water:rainfall.knownRainfall.rainfall-1.0.0":
                    result.Add(rainfall.ToApsKnownRainfall());
                    break;
                case "autodesk.aec.water:distributionBasedRainfall-1.0.0":
                    result.Add(rainfall.ToApsDistributionBasedRainfall());
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// The result lists all IDF rainfalls first and then the known and distribution-based ones,
    /// each group in source order. The input is enumerated twice.
    /// </summary>
    private static List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> ParseAllRainfalls(
        IEnumerable<RainfallSetOutput> rainfalls)
    {
        var result = ParseStaticRainfalls(rainfalls);
        result.AddRange(ParseDynamicRainfalls(rainfalls));
        return result;
    }
}

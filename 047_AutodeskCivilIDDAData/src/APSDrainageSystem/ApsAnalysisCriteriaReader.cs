/*
 * Builds the analysis-criteria payload with fixed water-analysis settings and attaches rainfall
 * data when there is any. ReadAnalysisCriteria fills in the constant settings, then either hands
 * off to AddRainfalls, which takes temporal patterns from ApsRainfallsReader and copies the given
 * rainfalls, or sets both collections to empty ones.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

internal static class APSAnalysisCriteriaReader
{
    public static Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 ReadAnalysisCriteria(
        IEnumerable<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls)
    {
        var analysisCriteria = new Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1
        {
            Id = "analysis-criteria-data"
        };

        analysisCriteria.WaterAnalysisCriteria.JunctionFloodRiskMargin = 300.0;
        analysisCriteria.WaterAnalysisCriteria.PrefillManholeSumps = false;
        analysisCriteria.WaterAnalysisCriteria.TimeStepMode = Autodesk_aec_water_component_analysisCriteria_1_0_1TimeStepMode.variable;
        analysisCriteria.WaterAnalysisCriteria.UrbanCreep = 0.0;
        analysisCriteria.WaterAnalysisCriteria.UrbanCreepOption = Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption.linearImperviousness;
        analysisCriteria.WaterAnalysisCriteria.OutputInterval = 1.0;

        // Any() enumerates the sequence once, and AddRainfalls enumerates it again through ToList,
        // so a lazily built source is iterated twice.
        if (rainfalls.Any())
        {
            AddRainfalls(analysisCriteria, rainfalls);
        }
        else
        {
            analysisCriteria.WaterAnalysisCriteria.TemporalPatterns = new Dictionary<string, Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0>(); // Default value
            analysisCriteria.WaterAnalysisCriteria.Rainfalls = []; // Default value
        }

        return analysisCriteria;
    }

    private static void AddRainfalls(
        Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 ac,
        IEnumerable<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls)
    {
        // GetTemporalPatterns returns null when no patterns exist or reading fails, so
        // TemporalPatterns can be null here, unlike the no-rainfall branch, which sets an empty
        // dictionary.
        ac.WaterAnalysisCriteria.TemporalPatterns = ApsRainfallsReader.GetTemporalPatterns();
        ac.WaterAnalysisCriteria.Rainfalls = rainfalls.ToList();
    }
}

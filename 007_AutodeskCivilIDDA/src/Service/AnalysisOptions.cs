/*
 * Immutable bundle of the urban creep option and value, sample interval and analysis run time.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.Service
{
    internal record AnalysisOptions(
        Autodesk_aec_water_component_analysisCriteria_1_0_1UrbanCreepOption urbanCreepOption,
        double urbanCreepAnalysisValue,
        double sampleInterval,
        double analysisRunTime);
}

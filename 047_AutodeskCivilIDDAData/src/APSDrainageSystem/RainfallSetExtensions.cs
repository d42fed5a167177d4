/*
 * Converts a RainfallSetOutput into one of three rainfall info objects, each wrapping its fields
 * in a Value. Each public converter calls GetApsRainfall with the storm-detail type its target
 * expects. GetApsRainfall reads the set's id and label and collects the matching storm details
 * through GetStormDetails. The converter then copies those fields into the new object, so a set
 * whose details are of another type yields an empty StormDetails list rather than an error.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;

// Disable warning CA1508: Avoid dead conditional code. A cast of a StormDetail instance excludes null
// values. Although the cast is wrong, the analyzer thinks the exception will be thrown before the
// OfType and Where operations
#pragma warning disable CA1508
namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

public static class RainfallSetExtensions
{
    public static Autodesk_aec_water_rainfall_idf_1_0_0_infoObj ToApsIdfRainfall(this RainfallSetOutput instance)
    {
        var apsRainfall = GetApsRainfall<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0>(instance);
        return new()
        {
            // ReSharper disable once StringLiteralTypo
            Value = new()
            {
                Guid = apsRainfall.Guid,
                VersionGUID = apsRainfall.VersionGuid,
                Label = apsRainfall.Label,
                StormDetails = apsRainfall.StormDetails
            }
        };
    }

    public static Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj ToApsKnownRainfall(
        this RainfallSetOutput instance)
    {
        var apsRainfall = GetApsRainfall<Autodesk_aec_water_rainfall_knownRainfall_knownStormDetail_1_0_0>(instance);
        return new()
        {
            Value = new()
            {
                Guid = apsRainfall.Guid,
                VersionGUID = apsRainfall.VersionGuid,
                Label = apsRainfall.Label,
                StormDetails = apsRainfall.StormDetails,
                IncreaseRainfalls =
                [
                    new()
                    {
                        // The single increase entry reuses the rainfall set's id as its Guid and
                        // leaves IncreaseRainfallValue at its type's default value.
                        Guid = apsRainfall.Guid,
                        IncreaseRainfallValue = default
                    }
                ]
            }
        };
    }

    public static Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj
        ToApsDistributionBasedRainfall(this RainfallSetOutput instance)
    {
        var apsRainfall = GetApsRainfall<Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0>(instance);
        return new()
        {
            Value = new()
            {
                Guid = apsRainfall.Guid,
                VersionGUID = apsRainfall.VersionGuid,
                Label = apsRainfall.Label,
                StormDetails = apsRainfall.StormDetails,
                IncreaseRainfalls =
                [
                    new()
                    {
                        Guid = apsRainfall.Guid,
                        IncreaseRainfallValue = default
                    }
                ]
            }
        };
    }

    /// <summary>
    /// Guid and VersionGuid are both taken from rainfall.id, so they always hold the same value;
    /// ToList runs the lazy storm-detail query once here.
    /// </summary>
    private static ApsCommonRainfallData<T> GetApsRainfall<T>(RainfallSetOutput rainfall)
    {
        return new()
        {
            Guid = rainfall.id,
            VersionGuid = rainfall.id,
            Label = rainfall.rainfallLabel,
            StormDetails = GetStormDetails<T>(rainfall).ToList()
        };
    }

    /// <summary>
    /// DistinctBy runs before Where, so events sharing one stormDetail count once. For example,
    /// events A and B share a used detail and C holds an unused one: only A's inner detail is kept.
    /// OfType then drops inner details that are null or of another type.
    /// </summary>
    private static IEnumerable<T> GetStormDetails<T>(RainfallSetOutput rainfall)
    {
        // ReSharper enable once CanSimplifyLinqOfType
        return rainfall.rainfallEvents
            .DistinctBy(x => x.stormDetail)
            .Where(x => x.stormDetail.useInAnalysis)
            .Select(x => x.stormDetail.stormDetail)
            .OfType<T>();
    }

    internal record ApsCommonRainfallData<T>
    {
        public required string Guid { get; init; }
        public required string VersionGuid { get; init; }
        public required string Label { get; init; }
        /// <summary>
        /// Defaults to an empty list when no initializer sets it.
        /// </summary>
        public List<T> StormDetails { get; init; } = [];
    }
}
#pragma warning restore CA1508

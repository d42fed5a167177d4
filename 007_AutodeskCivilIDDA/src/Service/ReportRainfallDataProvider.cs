/*
 * Builds the chart series and axis labels for one rainfall event in a report. GetEventData finds
 * the rainfall in the analysis criteria whose Guid matches the event's RainfallId, then picks the
 * storm whose Guid matches EventId. It sends the storm to one of three builders, depending on the
 * rainfall kind, and passes a depth-or-intensity choice read from settings saved in the registry.
 * Known rainfalls use their stored time-depth pairs. Distribution-based storms get their
 * hyetograph from RainfallRunoffClient. IDF storms use their duration-intensity table, and every
 * builder passes its values through UnitConversion before labelling the axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Data.Result.Exporters;
using Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.Resources;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Service;

/// <summary>
/// Stateless apart from the shared repository, so every call rebuilds its series from the arguments
/// and the current registry settings.
/// </summary>
[PublicAPI]
public static class ReportRainfallDataProvider
{
    /// <summary>
    /// Created once, when the class is first used, and shared by all calls; only temporal-pattern
    /// lookups in GetDistributionBasedData use it.
    /// </summary>
    private static readonly IRainfallRepository _rainfallRepository = RainfallRepositoryFactory.Create();

    /// <summary>
    /// Throws ArgumentException when no rainfall of the three supported kinds has a Guid equal to
    /// RainfallId. If that rainfall has no storm whose Guid equals EventId, First throws
    /// InvalidOperationException.
    /// </summary>
    public static RainfallChartData GetEventData(
        Autodesk_aec_water_payload_elementSpec_analysisCriteria_1_0_1 analysisCriteria,
        RainfallEventInfo eventInfo
    )
    {
        // When the stored JSON deserializes to null, all four display modes default to "depth", so
        // every chart shows depths.
        RMUISettings settings = JsonConvert.DeserializeObject<RMUISettings>(RegistryInteractor.LoadItem(RegistryInteractorEntry.RMUISettings)) ??
                                new RMUISettings("depth", "depth", "depth", "depth", showWarning: true);

        // Find returns the first match, so with duplicate Guids the earliest rainfall wins;
        // entries whose Value is null never match.
        Autodesk_aec_water_baseRainfall_1_0_0_infoObj? rainfallInfo = analysisCriteria.WaterAnalysisCriteria.Rainfalls.Find(r =>
            r is Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj { Value: not null } kod && string.Equals(kod.Value.Guid, eventInfo.RainfallId)
            || r is Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj { Value: not null } dbrdo && string.Equals(dbrdo.Value.Guid, eventInfo.RainfallId)
            || r is Autodesk_aec_water_rainfall_idf_1_0_0_infoObj { Value: not null } idfo && string.Equals(idfo.Value.Guid, eventInfo.RainfallId)
        ) ?? throw new ArgumentException("Analysis criteria don't include target rainfall");
        // Each branch compares its own display mode to exactly "intensity" with ordinal,
        // case-sensitive equality; any other value produces a depth chart.
        return rainfallInfo switch
        {
            Autodesk_aec_water_rainfall_knownRainfall_1_0_0_infoObj krdo => GetKnownRainfallData(krdo.Value.Label!,
                krdo.Value.StormDetails.First(storm => storm.Guid == eventInfo.EventId),
                settings.knownRainfallEventDisplayMode == "intensity"),
            Autodesk_aec_water_distributionBasedRainfall_1_0_0_infoObj dbrdo => GetDistributionBasedData(dbrdo.Value.Label!,
                dbrdo.Value.StormDetails.First(storm => storm.Guid == eventInfo.EventId),
                settings.DBREventDisplayMode == "intensity"),
            Autodesk_aec_water_rainfall_idf_1_0_0_infoObj idfo => GetIDFData(idfo.Value.Label!, idfo.Value.StormDetails.First(storm => storm.Guid == eventInfo.EventId),
                settings.IDFSetDisplayMode == "intensity"),
            _ => throw new RainfallImportException()
        };
    }

    private static RainfallChartData GetKnownRainfallData(string eventName, Autodesk_aec_water_rainfall_knownRainfall_knownStormDetail_1_0_0 stormDetail,
                                                          bool isIntensity
    )
    {
        // Times and depths are taken from the same TimeDepths sequence, so they stay aligned index
        // by index.
        List<double> times = stormDetail.TimeDepths.Select(td => td.Time).ToList();
        List<double> depths = stormDetail.TimeDepths.Select(td => td.Depth).ToList();
        var hyetographInput = times.Zip(depths, (t, d) => new { TimeMinutes = t, Depth = d }).ToArray();
        var hyetographRequest = new { type = "Known", timeRainsFromInput = hyetographInput };
        _ = RainfallRunoffClient.CreateAndGetHyetograph(JsonConvert.SerializeObject(hyetographRequest));
        string timeLabel = Resources.Resources.TIME + " (" + Resources.Resources.TIME_UNIT_MINUTE + ")";

        if (isIntensity)
        {
            // Intensities are derived from the raw depths and only then converted, so the segment
            // division uses stored units.
            List<double> intensities = ConvertDepthsToIntensities(times, depths).Select(UnitConversion.ConvertValueToInchesPerHour).ToList();
            string intensityLabel = Resources.Resources.INTENSITY + " (" + GetIntensityUnit() + ")";
            return new RainfallChartData(eventName, times, intensities, timeLabel, intensityLabel);
        }

        List<double> depthsConverted = depths.Select(UnitConversion.ConvertValueToInches).ToList();
        string depthLabel = Resources.Resources.DEPTH + " (" + GetDepthUnit() + ")";
        return new RainfallChartData(eventName, times, depthsConverted, timeLabel, depthLabel);
    }

    private static RainfallChartData GetDistributionBasedData(
        string eventName,
        Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0 stormDetail,
        bool isIntensity
    )
    {
        string hyetographRequest;

        // A temporal pattern reference takes precedence over Distribution when both are set; when
        // neither is set, the else branch throws.
        if (stormDetail.TemporalPatternRef != null)
        {
            TemporalPattern pattern = _rainfallRepository.GetTemporalPattern(stormDetail.TemporalPatternRef.ObjectId.Id);
            // Each pattern point becomes a two-element array of time and cumulative rain, the pair
            // form sent as timeRainsFromInput.
            var timeRainsInput = pattern.timeRains
                .Select(tr => new[] { tr.Time, tr.CumulativeRain })
                .ToArray();
            string profileType = MapProfileType(pattern.profileType);
            double duration = stormDetail.Duration;
            double totalDepth = stormDetail.Depth;

            // Sends the mapped profile string together with the storm's own duration and total
            // depth.
            hyetographRequest = JsonConvert.SerializeObject(new
                { type = "UserDefined", timeRainsFromInput = timeRainsInput, userType = profileType, userDurationQuantity = duration, depthQuantity = totalDepth, userDTmin = 0 });
        }
        else if (stormDetail.Distribution.HasValue)
        {
            // SCS requests carry only the distribution name and the storm depth; duration is not
            // sent.
            string distributionType = MapScsDistribution(stormDetail.Distribution.Value);
            hyetographRequest = JsonConvert.SerializeObject(new
                { type = "SCS", distribution = distributionType, depthQuantity = stormDetail.Depth, scsDT = 0 });
        }
        else
        {
            throw new Exception("Unhandled distribution type");
        }

        // The returned hyetograph points supply both axes, times from DurationMinutes and depths
        // from Depth, whichever request built them.
        List<HyetographPoint> points = RainfallRunoffClient.CreateAndGetHyetograph(hyetographRequest);
        List<double> times = points.Select(x => x.DurationMinutes).ToList();
        List<double> depths = points.Select(x => x.Depth).ToList();
        string timeLabel = Resources.Resources.TIME + " (" + Resources.Resources.TIME_UNIT_MINUTE + ")";
        if (isIntensity)
        {
            List<double> intensities = ConvertDepthsToIntensities(times, depths).Select(UnitConversion.ConvertValueToInchesPerHour).ToList();
            string intensityLabel = Resources.Resources.INTENSITY + " (" + GetIntensityUnit() + ")";
            return new RainfallChartData(eventName, times, intensities, timeLabel, intensityLabel);
        }

        List<double> depthsConverted = depths.Select(UnitConversion.ConvertValueToInches).ToList();
        string depthLabel = Resources.Resources.DEPTH + " (" + GetDepthUnit() + ")";
        return new RainfallChartData(eventName, times, depthsConverted, timeLabel, depthLabel);
    }

    private static RainfallChartData GetIDFData(string eventName, Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0 stormDetail, bool isIntensity)
    {
        // Both lists sort on the same key and OrderBy is stable, so durations and intensities stay
        // paired even when durations repeat.
        List<double> durations = stormDetail.DurationIntensitys.OrderBy(di => di.Duration).Select(di => di.Duration).ToList();
        List<double> intensities = stormDetail.DurationIntensitys.OrderBy(di => di.Duration).Select(di => di.Intensity).ToList();
        string timeLabel = Resources.Resources.DURATION + " (" + Resources.Resources.TIME_UNIT_MINUTE + ")";

        if (isIntensity)
        {
            List<double> intensitiesConverted = intensities.Select(UnitConversion.ConvertValueToInchesPerHour).ToList();
            string intensityLabel = Resources.Resources.INTENSITY + " (" + GetIntensityUnit() + ")";
            return new RainfallChartData(eventName, durations, intensitiesConverted, timeLabel, intensityLabel);
        }

        // Depth is intensity times duration in minutes divided by 60: intensity 3 over 20 minutes
        // gives 3 × 20 / 60 = 1 before unit conversion.
        List<double> depths = durations.Zip(intensities, (d, i) => i * d / 60).ToList().Select(UnitConversion.ConvertValueToInches).ToList();
        string depthLabel = Resources.Resources.DEPTH + " (" + GetDepthUnit() + ")";
        return new RainfallChartData(eventName, durations, depths, timeLabel, depthLabel);
    }

    /// <summary>
    /// Each supported enum value maps to a string of the same name; any other value throws
    /// NotImplementedException.
    /// </summary>
    private static string MapScsDistribution(Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution distribution)
    {
        return distribution switch
        {
            Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.TypeI => "TypeI",
            Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.TypeIA => "TypeIA",
            Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.TypeII => "TypeII",
            Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0Distribution.TypeIII => "TypeIII",
            _ => throw new NotImplementedException("Unsupported SCS distribution type")
        };
    }

    /// <summary>
    /// Same pattern as MapScsDistribution: nine profile values map to identically named strings,
    /// and any other value throws.
    /// </summary>
    private static string MapProfileType(Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType profileType)
    {
        return profileType switch
        {
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.MinCustom => "MinCustom",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.DimCustom => "DimCustom",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Hr24Min10 => "Hr24Min10",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Hr24Min15 => "Hr24Min15",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Hr24Min30 => "Hr24Min30",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Hr48Min30 => "Hr48Min30",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Hr168Min60 => "Hr168Min60",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Dim1 => "Dim1",
            Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType.Dim2 => "Dim2",
            _ => throw new NotImplementedException("Unsupported profile type")
        };
    }

    // Converts depths into depth/duration ratios
    // (aka rates of rain at specific time moment when very small time segment is considered)
    private static List<double> ConvertDepthsToIntensities(IList<double> times, IList<double> depths)
    {
        // Produces one intensity per time point; depths must have at least as many items as times,
        // or indexing past its end throws.
        var res = new List<double>();
        for (int i = 0; i < times.Count; i++)
        {
            // duration for each time point is taken as:
            // - for time[N] it's [tN - tN-1]
            // - for the rest of cases it's [ti+1 - ti]
            double delta = i < times.Count - 1 ? times[i + 1] - times[i] : i > 0 ? times[i] - times[i - 1] : 1;
            // A zero or negative gap, from repeated or descending times, yields 0 rather than a
            // division by zero or a negative rate. Dividing by delta / 60 turns minutes into
            // hours: depth 2 over 10 minutes gives 12.
            double intensity = delta > 0
                ? depths[i] / (delta / 60)
                : 0;
            res.Add(intensity);
        }

        return res;
    }

    /// <summary>
    /// Only selects the axis label: drawings in feet get the inches label, and every other drawing
    /// unit gets millimetres.
    /// </summary>
    private static string GetDepthUnit() =>
        UnitConversion.GetDrawingUnit() == Civil.DrawingUnitType.Feet ? Resources.Resources.LENGTH_UNIT_INCHES : Resources.Resources.LENGTH_UNIT_MILLIMETER;

    /// <summary>
    /// Mirrors GetDepthUnit for the intensity axis, returning the in/hr label for feet drawings and
    /// mm/hr otherwise.
    /// </summary>
    private static string GetIntensityUnit() =>
        UnitConversion.GetDrawingUnit() == Civil.DrawingUnitType.Feet ? Resources.Resources.INTENSITY_UNIT_IN_HR : Resources.Resources.INTENSITY_UNIT_MM_HR;
}

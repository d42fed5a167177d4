using System.Collections.Generic;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

/// <summary>
/// A rainfall set as the library keeps it: one rainfall of a kind (its schema type id) with its
/// events.
/// </summary>
public class RainfallSetInput
{
    public string id { get; set; } = string.Empty;
    public string rainfallLabel { get; set; } = string.Empty;
    public string rainfallType { get; set; } = string.Empty;
    public List<RainfallEventInput> rainfallEvents { get; set; } = [];
}

public class RainfallEventInput
{
    public string id { get; set; } = string.Empty;
    public string eventLabel { get; set; } = string.Empty;
    public StormDetail stormDetail { get; set; }
    /// <summary>
    /// IDF events carry none.
    /// </summary>
    public IncreaseRainfallDetail increaseRainfall { get; set; }
}

/// <summary>
/// The storm detail keeps its concrete kind (known, distribution based or IDF) when stored.
/// </summary>
public record StormDetail
{
    public bool useInAnalysis { get; set; }

    [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
    public Autodesk_aec_water_rainfall_baseStormDetail_1_0_0 stormDetail { get; set; }
}

public record IncreaseRainfallDetail
{
    public bool useInAnalysis { get; set; }
    public Autodesk_aec_water_rainfall_increaseRainfall_1_0_0 increaseRainfall { get; set; }
}

/// <summary>
/// A rainfall set as read back from the library.
/// </summary>
public class RainfallSetOutput : RainfallSetInput
{
}

public record RainfallEventOverviewOutput
{
    public string eventId { get; set; } = string.Empty;
    public string eventLabel { get; set; } = string.Empty;
    public bool useInAnalysis { get; set; }
}

/// <summary>
/// Label, id, kind and event labels of a rainfall set, without the storm data.
/// </summary>
public record RainfallSetOverviewOutput
{
    public string rainfallId { get; set; } = string.Empty;
    public string rainfallLabel { get; set; } = string.Empty;
    public string rainfallType { get; set; } = string.Empty;
    public IEnumerable<RainfallEventOverviewOutput> eventsOverviews { get; set; } = [];
}

using System.Collections.Generic;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

/// <summary>
/// A custom rainfall distribution of the library: cumulative rain against time.
/// </summary>
public class TemporalPattern
{
    public string id { get; set; } = string.Empty;
    public string label { get; set; } = string.Empty;
    public Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0ProfileType profileType { get; set; }
    public List<Autodesk_aec_water_distributionBasedRainfallTimeRain_1_0_0> timeRains { get; set; } = [];
    public string rainfall { get; set; }
}

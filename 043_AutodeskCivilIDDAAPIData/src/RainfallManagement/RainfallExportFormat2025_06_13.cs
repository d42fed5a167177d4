using System.Collections.Generic;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.API.Data.RainfallManagement;

/// <summary>
/// Rainfall library export, layout of 2025-06-13: the rainfalls as schema records, the custom
/// distributions by id, and the library's own data (labels, analysis flags) in metadata.
/// </summary>
public class RainfallExportFormat2025_06_13
{
    public List<Autodesk_aec_water_baseRainfall_1_0_0_infoObj> rainfalls { get; set; } = [];
    public Dictionary<string, Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0> customDistributions { get; set; } = [];
}

public class RainfallExportMetadata2025_06_13
{
    public Dictionary<string, RainfallMetadata0> rainfalls { get; set; } = [];
    public Dictionary<string, CustomDistributionMetadata0> customDistributions { get; set; } = [];
}

public class RainfallMetadata0
{
    public Dictionary<string, RainfallEventMetadata0> events { get; set; } = [];
}

public class RainfallEventMetadata0
{
    public string eventLabel { get; set; } = string.Empty;
    public bool useInAnalysis { get; set; }
}

public class CustomDistributionMetadata0
{
    public string label { get; set; } = string.Empty;
    public string rainfall { get; set; }
}

using Autodesk.Civil.IDDA.API.Data.AnalysisModel;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;

/// <summary>
/// Basic class for storing the time and elevation points for Tailwater Time Elevation Curve
/// </summary>
public record TimeElevationPoint
{
    public string id { get; set; } = string.Empty;
    public double time { get; set; }
    public double elevation { get; set; }
}

public record OutfallEvent
{
    /// <summary>
    /// With no initializer, this stays null until assigned, unlike the ids below.
    /// </summary>
    public string variableSurchargeGuid { get; set; }
    /// <summary>
    /// Nullable, so an unset surcharge stays distinct from zero.
    /// </summary>
    public double? fixedSurcharge { get; set; }
    public string rainfallId { get; set; } = string.Empty;
    public string eventId { get; set; } = string.Empty;
    public OutfallType outfallType { get; set; }
}

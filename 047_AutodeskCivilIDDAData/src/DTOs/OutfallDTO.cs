/*
 * Holds the outfall settings for one structure: an outfall type and a list of details keyed by
 * event and rainfall ids. Each detail subclass adds only what its kind needs, a fixed level or a
 * curve id; free-discharge and normal-depth details add nothing.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;

namespace Autodesk.Civil.IDDA.Data.DTOs;

public class OutfallDTO
{
    public string structureName { get; set; } = string.Empty;
    public List<OutfallDetailDTO> outfallDetails { get; set; } = new List<OutfallDetailDTO>();
    public OutfallType outfallType { get; set; }
    public object? defaultValue { get; set; }
}

public abstract class OutfallDetailDTO
{
    /// <summary>
    /// Nullable, so a detail can leave the override state unset rather than false.
    /// </summary>
    public bool? isOverridden { get; set; }
    public string eventId { get; set; } = string.Empty;
    public string rainfallId { get; set; } = string.Empty;
}

public class FreeDischargeOutfallDetailDTO : OutfallDetailDTO { }
public class NormalDepthOutfallDetailDTO : OutfallDetailDTO { }

public class FixedSurchargeOutfallDetailDTO : OutfallDetailDTO
{
    public double level { get; set; }
}

public class VariableSurchargeOutfallDetailDTO : OutfallDetailDTO
{
    public string curveId { get; set; } = string.Empty;
}

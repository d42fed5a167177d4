namespace Autodesk.Civil.IDDA.Data.Result.Exporters.ObjectExporters;

/// <summary>
/// What the structure sheets read from the drawing rather than the payload: names and the
/// translated part type, structure type and shape, and the structure a bypass flows to.
/// </summary>
internal sealed record StructureExportRawData(
    string StructureId,
    string StructureName,
    string PartTypeDescription,
    string StructureTypeDescription,
    string StructureShape,
    string? BypassStructureName);

/// <summary>
/// An outfall's drawing dimensions already converted to the sheet's units; a value the drawing
/// lacks is an empty string so its cell stays empty.
/// </summary>
internal sealed record OutfallExportRawData(
    object RimElevation,
    object SumpElevation,
    object SumpDepth,
    object InnerDiameter,
    object InnerLength,
    object InnerWidth,
    object RimToSumpHeight);

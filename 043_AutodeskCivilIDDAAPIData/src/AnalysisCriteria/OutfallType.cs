namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    /// <summary>
    /// Tailwater condition kept for an outfall per rainfall event.
    /// </summary>
    public enum OutfallType
    {
        NotDefined,
        Freeflow,
        NormalDepth,
        Crown,
        FixedLevel,
        FixedWithStructureElevation,
        VariableSurcharge,
        VariableWithlStructureCurve,
        PlotScale3DWaterSurfaceElevations,
        PointScale3DWaterSurfaceElevations,
        Beyond,
    }
}

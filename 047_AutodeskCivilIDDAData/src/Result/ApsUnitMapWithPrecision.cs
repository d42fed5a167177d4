namespace Autodesk.Civil.IDDA.Data.Result
{
    /// <summary>
    /// How one result summary field is shown: its stored unit, the unit of the drawing's settings,
    /// its dimension and the digits kept.
    /// </summary>
    public class ApsUnitMapWithPrecision
    {
        public string UnitDimension { get; set; } = string.Empty;
        public string OriginalUnit { get; set; } = string.Empty;
        public string TargetUnit { get; set; } = string.Empty;
        public int Precision { get; set; } = 2;
    }
}

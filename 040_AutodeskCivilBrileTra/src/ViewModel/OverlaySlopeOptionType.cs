namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>Overlay slope option parameter of the overlay subassemblies.</summary>
    public enum OverlaySlopeOptionType
    {
        UseIdealCrossSlope,
        InsideLaneSuperelevation,
        OutsideLaneSuperelevation
    }
}

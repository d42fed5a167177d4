namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>The reports a rehab region can hold.</summary>
    public enum ReportType
    {
        CrossSlopeCorrection,
        VerticalAdjustment,
        MillingAndLeveling
    }
}

namespace Autodesk.Civil.BrileTra
{
    /// <summary>Side of the baseline a rehab lane lies on.</summary>
    public enum LaneSideType
    {
        LeftSide,
        RightSide
    }
}

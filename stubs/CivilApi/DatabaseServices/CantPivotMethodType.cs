// Stand-in for the civil layer: the rail a cant pivots about.

namespace Autodesk.Civil.DatabaseServices
{
    public enum CantPivotMethodType
    {
        CenterBaseline,
        HighSideRail,
        LowSideRail,
    }
}

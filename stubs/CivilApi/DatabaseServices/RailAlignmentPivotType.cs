// Stand-in for the civil layer: where a rail alignment's cant pivots.
namespace Autodesk.Civil.DatabaseServices
{
    public enum RailAlignmentPivotType
    {
        NoPivot,
        LeftSide,
        Center,
        RightSide,
    }
}

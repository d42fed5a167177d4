// Stand-in for the civil layer: the grate of an inlet.
namespace Autodesk.Civil.DatabaseServices
{
    public enum InletGrateType
    {
        ClosedInlet,
        CVerticalBars,
        RectAngledBars,
        RectCurveBars,
        RectDiamondBars,
        RectHeavyRectBars,
        RectHeavyTransBars,
    }
}

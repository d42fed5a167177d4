/*
 * Lists the three cant pivots: left rail, centre line and right rail, with signed values.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum CantPivotType
    {
        LeftRail = -1,
        CenterLine = 0,
        RightRail = 1,
    }
}

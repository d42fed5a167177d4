/*
 * Gives the curve turn direction as a signed value, with zero meaning not in a curve.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum TurnDirection
    {
        TurnLeft = -1,
        NotInCurve = 0,
        TurnRight = 1,
    }
}

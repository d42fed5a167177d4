// Stand-in for the civil layer: how a corridor region places its stations along the curves of offset targets.

namespace Autodesk.Civil.DatabaseServices
{
    public enum CorridorAlongOffsetTargetCurveOption
    {
        None,
        AtIncrement,
        ByMidOrdinateDistance,
    }
}

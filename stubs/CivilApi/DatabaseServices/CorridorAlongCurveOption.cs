// Stand-in for the civil layer: how a corridor region places its stations along horizontal curves.

namespace Autodesk.Civil.DatabaseServices
{
    public enum CorridorAlongCurveOption
    {
        AtIncrement,
        ByMidOrdinateDistance,
        Both,
    }
}

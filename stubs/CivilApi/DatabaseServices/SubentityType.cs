// Stand-in for the civil layer: the kinds of pipe geometry.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SubentityType
    {
        Straight,
        Curve,
        PressureCurve,
    }
}

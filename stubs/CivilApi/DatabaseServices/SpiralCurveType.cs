// Stand-in for the civil layer: whether a spiral leads into or out of a curve.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SpiralCurveType
    {
        InCurve = 0,
        OutCurve = 1,
    }
}

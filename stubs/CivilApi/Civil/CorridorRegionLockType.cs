// Stand-in for the civil layer: what a corridor's regions stay locked to when their baseline changes.

namespace Autodesk.Civil
{
    public enum CorridorRegionLockType
    {
        Geometry,
        Station,
        CalculateOverrideBuild,
    }
}

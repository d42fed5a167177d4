// Stand-in for the civil layer: the attainment region a critical station belongs to.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SuperelevationAttainmentRegionType
    {
        Auto,
        Begin,
        End,
    }
}

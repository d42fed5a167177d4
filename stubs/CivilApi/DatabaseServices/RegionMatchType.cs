// Stand-in for the civil layer: what a baseline region takes over from another.

namespace Autodesk.Civil.DatabaseServices
{
    public enum RegionMatchType
    {
        Frequencies,
        AssemblyAndTargets,
        All,
    }
}

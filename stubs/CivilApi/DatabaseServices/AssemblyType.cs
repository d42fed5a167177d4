// Stand-in for the civil layer: the kind of an assembly.

namespace Autodesk.Civil.DatabaseServices
{
    public enum AssemblyType
    {
        Undefined,
        Generic,
        Corridor,
        UndividedCrownedRoad,
        UndividedPlanarRoad,
        DividedCrownedRoad,
        DividedPlanarRoad,
        Railway,
        Other,
        OtherAssembly,
    }
}

// Stand-in for the civil layer: the kinds of object a section is cut from.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SectionSourceType
    {
        TinSurface,
        GridSurface,
        Corridor,
        CorridorSurface,
        Pipes,
        Material,
        Assembly,
        QuickProfile,
        SectionView,
    }
}

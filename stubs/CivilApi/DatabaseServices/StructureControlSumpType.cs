// Stand-in for the civil layer: whether a structure's sump is held by depth or by elevation.
namespace Autodesk.Civil.DatabaseServices
{
    public enum StructureControlSumpType
    {
        ByDepth = 0,
        ByElevation = 1,
        Depth,
        Elevation,
    }
}

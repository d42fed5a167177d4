// Stand-in for the civil layer: the kinds of target a subassembly parameter takes.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SubassemblyLogicalNameType
    {
        Alignment,
        Elevation,
        ElevationPipe,
        Offset,
        OffsetPipe,
        Profile,
        Surface,
    }
}

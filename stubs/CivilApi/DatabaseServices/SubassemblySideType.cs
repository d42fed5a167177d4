// Stand-in for the civil layer: the side a subassembly is attached on.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SubassemblySideType
    {
        None,
        Left,
        Right,
    }
}

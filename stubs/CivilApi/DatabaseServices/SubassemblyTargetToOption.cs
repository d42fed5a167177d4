// Stand-in for the civil layer: which of several target objects a subassembly attaches to.

namespace Autodesk.Civil.DatabaseServices
{
    public enum SubassemblyTargetToOption
    {
        Nearest,
        Farthest,
        Flattest,
        Steepest,
    }
}

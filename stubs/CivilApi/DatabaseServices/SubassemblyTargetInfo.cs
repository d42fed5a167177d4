// Stand-in for the civil layer: a target of an applied subassembly in a baseline region.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SubassemblyTargetInfo
    {
    }
}

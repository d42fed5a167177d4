// Stand-in for the civil layer: a parameter of an applied subassembly.

namespace Autodesk.Civil.DatabaseServices
{
    public interface IAppliedSubassemblyParam
    {
    }
}

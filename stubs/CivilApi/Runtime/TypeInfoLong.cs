// Stand-in for the civil layer: what a whole-number subassembly parameter stands for.
namespace Autodesk.Civil.Runtime
{
    public enum TypeInfoLong
    {
        Generic,
        Enumeration,
        Count,
    }
}

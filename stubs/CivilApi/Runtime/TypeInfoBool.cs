// Stand-in for the civil layer: what a true/false subassembly parameter stands for.
namespace Autodesk.Civil.Runtime
{
    public enum TypeInfoBool
    {
        Generic,
        Side,
        ClockwiseDirection,
    }
}

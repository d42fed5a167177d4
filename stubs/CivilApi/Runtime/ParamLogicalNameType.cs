// Stand-in for the civil layer: the kinds of object a subassembly's target (logical name) refers to.
namespace Autodesk.Civil.Runtime
{
    public enum ParamLogicalNameType
    {
        Surface,
        OffsetTarget,
        ElevationTarget,
    }
}

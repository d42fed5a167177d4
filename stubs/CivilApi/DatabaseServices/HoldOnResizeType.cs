// Stand-in for the civil layer: what a pipe keeps in place when its size changes.
namespace Autodesk.Civil.DatabaseServices
{
    public enum HoldOnResizeType
    {
        None,
        Centerline,
        Crown,
        Invert,
    }
}

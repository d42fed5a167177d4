// Stand-in for the civil layer: how a profile element is tied to its neighbours vertically.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileEntityVerticalConstraintType
    {
        Fixed,
        Floating,
        Free,
    }
}

// Stand-in for the civil layer: how a profile element is tied to its neighbours.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileEntityConstraintType
    {
        Fixed,
        Floating,
        Free,
        ThroughPoint1,
        ThroughPoint2,
        ThroughPoints,
    }
}

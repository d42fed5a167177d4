// Stand-in for the civil layer: how an alignment element is tied to its neighbours.
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentEntityConstraintType
    {
        Fixed,
        Floating,
        Free,
    }
}

// Stand-in for the civil layer: how an alignment entity is held to its neighbours (fixed, floating on the next or previous one, free).
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentConstraintType
    {
        Fixed = 0,
        FloatOnNext,
        FloatOnPrevious,
        Free,
    }
}

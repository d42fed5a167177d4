// Stand-in for the civil layer: whether an end direction of an alignment line is given (fixed) or follows its neighbour (free).
namespace Autodesk.Civil.DatabaseServices
{
    public enum DirectionConstraintType
    {
        Fixed = 0,
        Free,
    }
}

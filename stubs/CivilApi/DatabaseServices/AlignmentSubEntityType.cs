// Stand-in for the civil layer: the kind of a part of an alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentSubEntityType
    {
        Line = 0,
        Arc = 1,
        Spiral = 2,
    }
}

// Stand-in for the civil layer: a side of an alignment.
namespace Autodesk.Civil
{
    public enum AlignmentSide
    {
        Left,
        Right,
        Both,
        FirstSide,
    }
}

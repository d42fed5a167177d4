// Stand-in for the civil layer: the kinds of alignment.
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentType
    {
        Centerline,
        Offset,
        CurbReturn,
        Utility,
        Rail,
    }
}

// Stand-in for the civil layer: how an alignment was made.
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentCreationModeType
    {
        Normal,
        OffsetAlignmentAtDistance,
    }
}

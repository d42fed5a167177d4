// Stand-in for the civil layer: how an offset alignment's ends follow its parent.
namespace Autodesk.Civil.DatabaseServices
{
    public enum OffsetAlignmentLockType
    {
        ByStation,
        ByPercentage,
    }
}

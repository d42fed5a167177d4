// Stand-in for the civil layer: how a profile view takes its elevation range.

namespace Autodesk.Civil.DatabaseServices
{
    public enum ElevationRangeType
    {
        Automatic,
        UserSpecified,
    }
}

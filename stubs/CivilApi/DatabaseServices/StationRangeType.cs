// Stand-in for the civil layer: how a profile view takes its station range.

namespace Autodesk.Civil.DatabaseServices
{
    public enum StationRangeType
    {
        Automatic,
        UserSpecified,
    }
}

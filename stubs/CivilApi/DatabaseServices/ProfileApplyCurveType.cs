// Stand-in for the civil layer: whether a profile design check takes the entity's curves into account.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileApplyCurveType
    {
        IgnoreCurves = 0,
        ApplyCurves = 1,
    }
}

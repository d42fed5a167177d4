// Stand-in for the civil layer: where an inlet sits on the road profile.
namespace Autodesk.Civil.DatabaseServices
{
    public enum InletLocationType
    {
        OnGrade,
        InSag,
    }
}

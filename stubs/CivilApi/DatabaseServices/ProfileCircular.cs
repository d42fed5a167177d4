// Stand-in for the civil layer: a circular vertical curve of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ProfileCircular : ProfileCurve
    {
        public override ProfileEntityType EntityType => ProfileEntityType.Circular;
    }
}

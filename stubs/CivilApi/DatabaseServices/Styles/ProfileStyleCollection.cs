// Stand-in for the civil layer: the profile styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class ProfileStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(ProfileStyle);
    }
}

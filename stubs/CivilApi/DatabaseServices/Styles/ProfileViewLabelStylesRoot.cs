// Stand-in for the civil layer: the profile view label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class ProfileViewLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection StationElevationLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection DepthLabelStyles { get; } = new LabelStyleCollection();
    }
}

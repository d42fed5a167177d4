// Stand-in for the civil layer: the surface label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class SurfaceLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection SpotElevationLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection SlopeLabelStyles { get; } = new LabelStyleCollection();
    }
}

// Stand-in for the civil layer: the parcel label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class ParcelLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection AreaLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection LineLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection CurveLabelStyles { get; } = new LabelStyleCollection();
    }
}

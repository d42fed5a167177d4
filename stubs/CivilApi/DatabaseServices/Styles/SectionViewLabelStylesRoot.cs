// Stand-in for the civil layer: the section view label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class SectionViewLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection OffsetElevationLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection GradeLabelStyles { get; } = new LabelStyleCollection();
    }
}

// Stand-in for the civil layer: the label style collections of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed partial class LabelStylesRoot : TreeOidWrapper
    {
        public PointLabelStylesRoot PointLabelStyles { get; } = new PointLabelStylesRoot();

        public AlignmentLabelStylesRoot AlignmentLabelStyles { get; } = new AlignmentLabelStylesRoot();

        public SurfaceLabelStylesRoot SurfaceLabelStyles { get; } = new SurfaceLabelStylesRoot();

        public SectionViewLabelStylesRoot SectionViewLabelStyles { get; } = new SectionViewLabelStylesRoot();

        public ProfileViewLabelStylesRoot ProfileViewLabelStyles { get; } = new ProfileViewLabelStylesRoot();

        public LabelStyleCollection GeneralNoteLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection GeneralLineLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection GeneralCurveLabelStyles { get; } = new LabelStyleCollection();
    }
}

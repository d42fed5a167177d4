// Stand-in for the civil layer: the label set style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class LabelSetStylesRoot : TreeOidWrapper
    {
        public LabelSetStyleCollection ProfileLabelSetStyles { get; } = new LabelSetStyleCollection();

        public LabelSetStyleCollection AlignmentLabelSetStyles { get; } = new LabelSetStyleCollection();
    }
}

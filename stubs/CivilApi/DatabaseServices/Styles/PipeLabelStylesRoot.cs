// Stand-in for the civil layer: the pipe label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PipeLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection PlanProfileLabelStyles { get; } = new LabelStyleCollection();

        public LabelStyleCollection CrossSectionLabelStyles { get; } = new LabelStyleCollection();
    }
}

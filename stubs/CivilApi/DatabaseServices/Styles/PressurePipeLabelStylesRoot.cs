// Stand-in for the civil layer: the pressure pipe label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressurePipeLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection PlanProfileLabelStyles { get; } = new LabelStyleCollection();
    }
}

// Stand-in for the civil layer: the pressure fitting label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressureFittingLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection LabelStyles { get; } = new LabelStyleCollection();
    }
}

// Stand-in for the civil layer: the pressure appurtenance label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PressureAppurtenanceLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection LabelStyles { get; } = new LabelStyleCollection();
    }
}

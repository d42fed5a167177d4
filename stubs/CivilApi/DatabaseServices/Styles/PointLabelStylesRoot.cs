// Stand-in for the civil layer: the point label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PointLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection LabelStyles { get; } = new LabelStyleCollection();
    }
}

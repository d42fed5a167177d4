// Stand-in for the civil layer: the structure label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class StructureLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection LabelStyles { get; } = new LabelStyleCollection();
    }
}

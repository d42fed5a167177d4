// Stand-in for the civil layer: the alignment label style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class AlignmentLabelStylesRoot : TreeOidWrapper
    {
        public LabelStyleCollection StationOffsetLabelStyles { get; } = new LabelStyleCollection();
    }
}

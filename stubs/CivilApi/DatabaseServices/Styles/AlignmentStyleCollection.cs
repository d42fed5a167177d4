// Stand-in for the civil layer: the alignment styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class AlignmentStyleCollection : StyleCollectionBase
    {
        internal override System.Type StyleType => typeof(AlignmentStyle);
    }
}

// Stand-in for the civil layer: a collection of label set styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class LabelSetStyleCollection : StyleCollectionBase
    {
    }
}

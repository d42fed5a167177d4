// Stand-in for the civil layer: the alignment design check sets of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class AlignmentDesignCheckSetCollection : StyleCollectionBase
    {
    }
}

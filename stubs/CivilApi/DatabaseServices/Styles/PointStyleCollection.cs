// Stand-in for the civil layer: the point styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PointStyleCollection : StyleCollectionBase
    {
    }
}

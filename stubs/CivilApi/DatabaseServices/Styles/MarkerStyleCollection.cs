// Stand-in for the civil layer: the marker styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class MarkerStyleCollection : StyleCollectionBase
    {
    }
}

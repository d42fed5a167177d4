// Stand-in for the civil layer: the parts lists of a drawing.

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class PartsListCollection : StyleCollectionBase
    {
    }
}

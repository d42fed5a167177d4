// Stand-in for the civil layer: the root of a drawing's style collections.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed partial class StylesRoot : TreeOidWrapper
    {
    }
}

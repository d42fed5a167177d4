// Stand-in for the civil layer: the section view styles of a drawing.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class SectionViewStyleCollection : StyleCollectionBase
    {
    }
}

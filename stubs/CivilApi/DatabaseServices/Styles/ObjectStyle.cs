// Stand-in for the civil layer: a display style of civil objects (alignments, surfaces, pipes...).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class ObjectStyle : StyleBase
    {
    }
}

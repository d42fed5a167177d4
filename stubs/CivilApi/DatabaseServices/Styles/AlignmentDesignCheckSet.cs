// Stand-in for the civil layer: a set of design checks of an alignment.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public sealed class AlignmentDesignCheckSet : StyleBase
    {
    }
}

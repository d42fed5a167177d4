// Stand-in for the civil layer: the base of a node in a drawing's tree of style collections.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class TreeOidWrapper
    {
    }
}

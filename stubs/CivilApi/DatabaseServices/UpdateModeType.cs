// Stand-in for the civil layer: whether a derived object follows what it was made from.
namespace Autodesk.Civil.DatabaseServices
{
    public enum UpdateModeType
    {
        Static,
        Dynamic,
    }
}

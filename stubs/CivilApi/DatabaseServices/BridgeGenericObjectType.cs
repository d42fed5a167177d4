// Stand-in for the civil layer: the kinds of generic bridge object.

namespace Autodesk.Civil.DatabaseServices
{
    public enum BridgeGenericObjectType
    {
        Generic,
        Barrier,
        Railing,
        Bearing,
    }
}

// Stand-in for the civil layer: the kinds of a bridge part.

namespace Autodesk.Civil.DatabaseServices
{
    public enum BridgeStructureType
    {
        Deck,
        Girder,
        GirderGroup,
        Pier,
        Abutment,
        Foundation,
        GenericObject,
    }
}

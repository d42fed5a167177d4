// Stand-in for the civil layer: the domain of a pipe-network part.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PartType
    {
        Null = 0,
        Junction = 1,
        InletOutlet = 2,
        Inlet = 3,
        FreeStanding = 4,
        Structure3D = 5,
        PrecastFHWAHeadwall = 6,
        Assembly = 7,
        Channel,
        Conduit,
        DropStructure,
        EquipmentStructure,
        ForcedMain,
        GeneralStructure,
        InletOutletStructure,
        JunctionStructure,
        NullStructure,
        Pipe,
        StructJunction,
        StructNull,
        Structure,
        SumpManhole,
        Wire,
    }
}

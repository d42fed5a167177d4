// Stand-in for the civil layer: the kind of a pipe-network structure.
namespace Autodesk.Civil.DatabaseServices
{
    public enum PipeNetworkStructureType
    {
        None,
        Manhole,
        Junction,
        Inlet,
        GrateInlet,
        CurbInlet,
        CombinationInlet,
        Pipe,
        Outfall,
        OutfallStructure,
        Encasement,
    }
}

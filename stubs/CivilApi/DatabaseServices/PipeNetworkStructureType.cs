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
        /// <summary>The same kind as <see cref="Outfall"/>, under the name the outfall settings use.</summary>
        OutfallStructure = Outfall,
        Encasement = Outfall + 1,
    }
}

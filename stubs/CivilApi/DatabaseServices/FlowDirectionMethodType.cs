// Stand-in for the civil layer: how a pipe's flow direction is set.
namespace Autodesk.Civil.DatabaseServices
{
    public enum FlowDirectionMethodType
    {
        Bidirectional,
        BySlope,
        StartToEnd,
        EndToStart,
    }
}

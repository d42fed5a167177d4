// Stand-in for the civil layer: the flow direction of a pipe.
namespace Autodesk.Civil.DatabaseServices
{
    public enum FlowDirectionType
    {
        Undefined,
        StartToEnd,
        EndToStart,
        AutoDetect,
        Indeterminate,
        Start_To_End = StartToEnd,
        End_To_Start = EndToStart,
        Bidirectional,
    }
}

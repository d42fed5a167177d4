// Stand-in for the civil layer: which end of a pipe (its start or end connector).
namespace Autodesk.Civil.DatabaseServices
{
    public enum ConnectorPositionType
    {
        StartConnector = 0,
        EndConnector = 1,
        Start = StartConnector,
        End = EndConnector,
    }
}

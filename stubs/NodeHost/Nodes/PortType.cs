// Stand-in for the visual-programming host: which side of a node a port is on.
namespace Dynamo.Graph.Nodes
{
    public enum PortType
    {
        Input,
        Output
    }
}

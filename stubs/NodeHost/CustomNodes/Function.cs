// Stand-in for the visual-programming host: a node that calls a custom node (a graph used as a node).
using Dynamo.Graph.Nodes;

namespace Dynamo.Graph.Nodes.CustomNodes
{
    public class Function : NodeModel
    {
    }
}

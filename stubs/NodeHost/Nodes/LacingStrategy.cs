// Stand-in for the visual-programming host: how a node pairs up the items of list inputs.
namespace Dynamo.Graph.Nodes
{
    public enum LacingStrategy
    {
        Disabled,
        First,
        Shortest,
        Longest,
        CrossProduct,
        Auto
    }
}

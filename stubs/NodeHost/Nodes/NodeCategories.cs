// Stand-in for the visual-programming host: the standard groups of a class's nodes in the node library.
namespace Dynamo.Graph.Nodes
{
    public static class NodeCategories
    {
        public const string Create = "Create";
        public const string Action = "Actions";
        public const string Query = "Query";
        public const string BuiltIn = "BuiltIn";
    }
}

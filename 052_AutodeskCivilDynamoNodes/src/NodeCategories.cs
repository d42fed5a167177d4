namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>The groups the drainage nodes are listed under in the node library.</summary>
    internal static class NodeCategories
    {
        public const string CREATE = Dynamo.Graph.Nodes.NodeCategories.Create;
        public const string ACTION = Dynamo.Graph.Nodes.NodeCategories.Action;
        public const string QUERY = Dynamo.Graph.Nodes.NodeCategories.Query;
    }
}

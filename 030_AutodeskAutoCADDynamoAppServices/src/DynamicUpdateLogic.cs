using Dynamo.Graph.Nodes;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>
    /// Re-runs nodes that depend on drawing objects when those change: available while a graph is
    /// open to run automatically and is not running now.
    /// </summary>
    public sealed class DynamicUpdateLogic
    {
        private DynamicUpdateLogic()
        {
        }

        public static DynamicUpdateLogic Instance { get; } = new DynamicUpdateLogic();

        public bool Available { get; set; }

        /// <summary>Marks the node changed so the host runs the graph again.</summary>
        public void MarkNodeAsModified(NodeModel node)
        {
            if (!Available || node == null)
                return;
            node.OnNodeModified(true);
        }
    }
}

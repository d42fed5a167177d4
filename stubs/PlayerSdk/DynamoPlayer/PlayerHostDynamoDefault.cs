// Stand-in for the graph player's host SDK: the player host of a plain model (no host-side input nodes).
using Dynamo.Graph.Nodes;
using Dynamo.Models;

namespace DynamoPlayer
{
    public class PlayerHostDynamoDefault : PlayerHostDynamo
    {
        public PlayerHostDynamoDefault(DynamoModel dynamoModel, IDynamoPlayerLogger<PlayerHostDynamo> logger) : base(dynamoModel, logger)
        {
        }

        public override void ExecuteNode(NodeModel node)
        {
        }

        protected override void RaiseExecutionEvent()
        {
        }
    }
}

// Stand-in for the graph player's host SDK: turns the player's requests into actions of the player host.
using System.Collections.Generic;

namespace DynamoPlayer
{
    public class DynamoModelWorkflows
    {
        public DynamoModelWorkflows(PlayerHostDynamo host, IDynamoPlayerLogger<DynamoModelWorkflows> logger)
        {
            Host = host;
            Logger = logger;
        }

        public PlayerHostDynamo Host { get; }

        private IDynamoPlayerLogger<DynamoModelWorkflows> Logger { get; }

        public void Open(string graphPath, bool showUI) => Host.QueueAction(new PlayerAction(graphPath, false, showUI));

        public void Run(string graphPath, IDictionary<string, string> inputs, bool showUI)
        {
            var action = new PlayerAction(graphPath, true, showUI);
            if (inputs != null)
                foreach (var kv in inputs)
                    action.Inputs[kv.Key] = kv.Value;
            Host.QueueAction(action);
            Logger?.LogInfo("run " + graphPath);
        }
    }
}

// Stand-in for the graph player's host SDK: one request of the player (open a graph, set its inputs, run it).
using System.Collections.Generic;

namespace DynamoPlayer
{
    public class PlayerAction
    {
        public PlayerAction(string graphPath, bool run, bool showUI)
        {
            GraphPath = graphPath;
            Run = run;
            ShowUI = showUI;
        }

        public string GraphPath { get; }

        public bool Run { get; }

        public bool ShowUI { get; }

        /// <summary>Input values by node id.</summary>
        public IDictionary<string, string> Inputs { get; } = new Dictionary<string, string>();
    }
}

// Stand-in for the graph player's host SDK: handles one request line of the player ("OPEN path", "RUN path [id=value ...]").
using System;
using System.Collections.Generic;

namespace DynamoPlayer
{
    public class DynamoControllerImplementation
    {
        public DynamoControllerImplementation(PlayerHostDynamo host, DynamoModelWorkflows workflows, IDynamoPlayerLogger<DynamoControllerImplementation> logger)
        {
            Host = host;
            Workflows = workflows;
            Logger = logger;
        }

        public PlayerHostDynamo Host { get; }

        public DynamoModelWorkflows Workflows { get; }

        private IDynamoPlayerLogger<DynamoControllerImplementation> Logger { get; }

        /// <summary>Handles a request; returns the reply line.</summary>
        public string Handle(string request)
        {
            var parts = (request ?? string.Empty).Trim().Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return "ERROR empty request";
            switch (parts[0].ToUpperInvariant())
            {
                case "OPEN" when parts.Length > 1:
                    Workflows.Open(parts[1], false);
                    return "OK";
                case "RUN" when parts.Length > 1:
                    var inputs = new Dictionary<string, string>();
                    for (int i = 2; i < parts.Length; i++)
                    {
                        int eq = parts[i].IndexOf('=');
                        if (eq > 0)
                            inputs[parts[i].Substring(0, eq)] = parts[i].Substring(eq + 1);
                    }
                    Workflows.Run(parts[1], inputs, false);
                    return "OK";
                case "DOCUMENT":
                    return "OK " + Host.DocumentName;
                default:
                    Logger?.LogError("unknown request " + parts[0]);
                    return "ERROR unknown request";
            }
        }
    }
}

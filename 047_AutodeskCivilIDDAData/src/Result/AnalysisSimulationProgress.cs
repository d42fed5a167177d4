/*
 * Holds simulation run counts read from JSON: how many runs failed, are queued, running or
 * succeeded, and the total. Each JSON name matches its property name exactly.
 */
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Data.Result
{
    public class AnalysisSimulationProgress
    {
        [JsonProperty("failedCount")]
        public int failedCount { get; set; }

        [JsonProperty("queuedCount")]
        public int queuedCount { get; set; }

        [JsonProperty("runningCount")]
        public int runningCount { get; set; }

        [JsonProperty("succeededCount")]
        public int succeededCount { get; set; }

        [JsonProperty("totalCount")]
        public int totalCount { get; set; }
    }
}

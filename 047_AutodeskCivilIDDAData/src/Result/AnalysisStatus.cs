/*
 * Models the JSON status of one analysis. AnalysisStatus wraps an Analysis that holds string
 * timestamps, ids and status, simulation progress counts, and structured failure details.
 */
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Data.Result
{
    public class Analysis
    {
        /// <summary>
        /// This has no initializer, and neither does simulationProgress, so both stay null when the
        /// JSON omits them; the string fields start empty instead.
        /// </summary>
        [JsonProperty("failureReason")]
        public ValidationDetails failureReason { get; set; }

        [JsonProperty("simulationProgress")]
        public AnalysisSimulationProgress simulationProgress { get; set; }

        public string completeTime { get; set; } = string.Empty;

        public string failure { get; set; } = string.Empty;

        public string id { get; set; } = string.Empty;

        public string startTime { get; set; } = string.Empty ;

        public string expiresAt { get; set; } = string.Empty ;

        public string status { get; set; } = string.Empty;

        public string userId { get; set; } = string.Empty ;

        public string tenantId { get; set; } = string.Empty ;
    }

    public class AnalysisStatus
    {
        [JsonProperty("analysis")]
        public Analysis analysis { get; set; } = new();
    }
}

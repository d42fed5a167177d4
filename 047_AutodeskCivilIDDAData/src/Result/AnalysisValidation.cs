/*
 * Models the JSON status of an analysis validation run. ValidationRunStatus wraps one
 * AnalysisValidation, which carries an id, a status, a failure reason with only a message, and a
 * detail holding a path.
 */
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Data.Result
{
    public class AnalysisValidationDetail
    {
        [JsonProperty("path")]
        public string path { get; set; } = string.Empty;
    }

    public class AnalysisValidationFailureReasonWithMessage
    {
        [JsonProperty("message")]
        public string message { get; set; } = string.Empty;
    }

    public class AnalysisValidation
    {
        /// <summary>
        /// This has no initializer, so it stays null when the JSON omits it, while detail and the
        /// string fields start non-null.
        /// </summary>
        [JsonProperty("failureReason")]
        public AnalysisValidationFailureReasonWithMessage failureReason { get; set; }

        public string id { get; set; } = string.Empty ;

        public string status { get; set; } = string.Empty;

        [JsonProperty("detail")]
        public AnalysisValidationDetail detail { get; set; } = new AnalysisValidationDetail();
    }

    public class ValidationRunStatus
    {
        [JsonProperty("analysisValidation")]
        public AnalysisValidation analysisValidation { get; set; } = new AnalysisValidation();
    }
}

namespace Autodesk.Civil.IDDA.Service
{
    /// <summary>
    /// Static class to help with tracking validation and analysis results.
    /// </summary>
    public static class AdpTrackValidationAnalysis
    {
        /// <summary>
        /// How long in seconds that it took to validate or run an analysis.
        /// </summary>
        public static int ValidationTime { get; set; }

        /// <summary>
        /// The result of the validation.
        /// </summary>
        public static string ValidationResult { get; set; } = string.Empty;

        /// <summary>
        /// The result of the analysis.
        /// </summary>
        public static string AnalysisResult { get; set; } = string.Empty;

        /// <summary>
        /// Validation Succeeded.
        /// </summary>
        public static readonly string VALIDATION_SUCCEEDED = "Validation Succeeded";

        /// <summary>
        /// Validation Failed.
        /// </summary>
        public static readonly string VALIDATION_FAILED = "Validation Failed";

        /// <summary>
        /// Analysis Cancelled.
        /// </summary>
        public static readonly string ANALYSIS_CANCELLED = "Analysis Cancelled";

        /// <summary>
        /// Analysis Failed.
        /// </summary>
        public static readonly string ANALYSIS_FAILED = "Analysis Failed";

        /// <summary>
        /// Analysis Succeeded.
        /// </summary>
        public static readonly string ANALYSIS_SUCCEEDED = "Analysis Succeeded";

        /// <summary>
        /// Analysis was not run.
        /// </summary>
        public static readonly int ANALYSIS_NOT_RUN = -1;
    }
}

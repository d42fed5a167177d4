namespace Autodesk.Civil.IDDA.Data
{
    /// <summary>
    /// A client class that represents the response from the creation of an analysis
    /// </summary>
    public class CreateAnalysisResponse
    {
        /// <summary>
        /// Lowercase name so it binds to the service's JSON field by name.
        /// </summary>
        public string analysisId { get; set; } = string.Empty;
    }
}

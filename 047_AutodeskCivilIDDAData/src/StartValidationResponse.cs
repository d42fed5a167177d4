namespace Autodesk.Civil.IDDA.Data
{
    /// <summary>
    /// A client class that represents the response from starting a validation run
    /// </summary>
    public class StartValidationResponse
    {
        /// <summary>
        /// Lowercase name so it binds to the service's JSON field by name.
        /// </summary>
        public string validationRunId { get; set; } = string.Empty;
    }
}

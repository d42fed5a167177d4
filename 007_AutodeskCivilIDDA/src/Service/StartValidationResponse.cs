namespace Autodesk.Civil.IDDA.Service;

/// <summary>The service's reply to a started validation: the run to poll.</summary>
internal class StartValidationResponse
{
    public string? validationRunId { get; set; }
}

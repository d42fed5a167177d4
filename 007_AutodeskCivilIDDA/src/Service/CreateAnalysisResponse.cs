namespace Autodesk.Civil.IDDA.Service;

/// <summary>The service's reply to a started analysis: the analysis to poll.</summary>
internal class CreateAnalysisResponse
{
    public string? analysisId { get; set; }
}

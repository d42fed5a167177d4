namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>
    /// Mill-and-level figures of a region's assembly; RehabReportRegion.AssemblyMlInfo hands it
    /// out, and nothing fills or reads it yet.
    /// </summary>
    public class AssemblyMillAndLevelInfo
    {
    }
}

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// The superelevation the running subassembly reads: the preview values in the editor, the
    /// corridor's values in the civil runtime.
    /// </summary>
    public static class Superelevation
    {
        public static ISuperelevationData Data { get; set; }
    }
}

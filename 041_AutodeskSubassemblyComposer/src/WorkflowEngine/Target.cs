namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Something outside the subassembly that it can reach: a surface, an elevation or an offset.
    /// A target that is not valid (not set, or switched off) is left alone by the activities.
    /// </summary>
    public abstract class Target
    {
        public string Name { get; set; }

        public bool IsValid { get; set; }

        public abstract double Value { get; }
    }
}

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// An offset the subassembly can reach (an alignment or line beside the baseline); Value is the
    /// absolute offset.
    /// </summary>
    public abstract class OffsetTarget : Target
    {
        /// <summary>
        /// The target's offset, as the script API reads it; the same as Value.
        /// </summary>
        public virtual double Offset
        {
            get { return Value; }
        }
    }
}

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum SASide
    {
        /// <summary>
        /// None is -1, so default(SASide) is Right.
        /// </summary>
        None = -1,
        Right = 0,
        Left = 1,
    }
}

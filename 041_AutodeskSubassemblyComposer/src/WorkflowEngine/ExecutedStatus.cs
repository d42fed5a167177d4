/*
 * Reports whether an execution succeeded or failed, with Succeed as zero.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum ExecutedStatus
    {
        Succeed,
        Failed
    }
}

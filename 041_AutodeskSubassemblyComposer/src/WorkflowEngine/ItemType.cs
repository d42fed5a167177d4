/*
 * Tells code, parameter and variable items apart, with None as zero.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum ItemType
    {
        None,
        Code,
        Parameter,
        Variable
    }
}

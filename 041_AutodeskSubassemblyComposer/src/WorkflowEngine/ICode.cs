/*
 * Requires a code object to expose one settable Name property.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public interface ICode
    {
        string Name { get; set; }
    }
}

/*
 * Requires an enum-like object to expose one settable Name property.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public interface IEnum
    {
        string Name { get; set; }
    }
}

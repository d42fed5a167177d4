/*
 * Lists ways a designer property can be handled; None is the default value.
 */
namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    using System.Activities;

    internal enum PropertyOption
    {
        None,
        InOutModelProperty,
        InOutModelPropertyList,
        VisualBasicProperty,
    }
}

/*
 * Marker attribute with no data, so code can only check whether it is applied.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class SetVariableValueDependAttribute : Attribute
    {
        public SetVariableValueDependAttribute()
        {
        }
    }
}

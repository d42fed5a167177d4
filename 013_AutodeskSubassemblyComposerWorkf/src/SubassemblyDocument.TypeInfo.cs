using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    partial class SubassemblyDocument
    {
        /// <summary>
        /// The unit a parameter's value has in the civil layer's catalog: a grade or a slope by
        /// its type name; plain numbers, text and enumeration items have none.
        /// </summary>
        static string GetTypeInfoInCivil(object parameterValue)
        {
            return parameterValue is ITypeInfo ? parameterValue.GetType().Name : string.Empty;
        }
    }
}

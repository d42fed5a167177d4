/*
 * Keeps a SetOutputParameterValue activity's display name in step with its output parameter and
 * value. It passes both arguments to SetVariableValueDepend.SetAssignStatement, which writes a
 * "name = value" display name and keeps any comment.
 */
using System.Activities;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// SetOutputDependenceAttribute: synchronize modification to displayName
    /// </summary>
    internal class SetOutputDependenceAttribute : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            ModelItem parentModelItem = modelProperty.Parent;
            SetOutputParameterValue rootObj = parentModelItem.GetCurrentValue() as SetOutputParameterValue;
            OutArgument varArg = rootObj.OutputParammeter;
            InArgument valArg = rootObj.Value;
            SetVariableValueDepend.SetAssignStatement(parentModelItem, varArg, valArg);
        }
    }
}

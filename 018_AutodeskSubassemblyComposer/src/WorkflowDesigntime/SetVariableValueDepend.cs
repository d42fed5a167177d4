/*
 * Rebuilds the display name of an assignment activity as "name = value". Execute reads the
 * SetVariableValue arguments. SetAssignStatement, which SetOutputDependenceAttribute also uses,
 * pulls the expression text from each argument according to its type. It then writes the result,
 * keeping any comment held in the old display name.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// SetVariableValueDepend: Automatically fill the Display Name of SetVariableValue Activity
    /// </summary>
    internal class SetVariableValueDepend : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            ModelItem parentModelItem = modelProperty.Parent;
            SetVariableValue rootObj = parentModelItem.GetCurrentValue() as SetVariableValue;
            OutArgument varArg = rootObj.VariableName;
            InArgument valArg = rootObj.VariableValue;
            SetAssignStatement(parentModelItem, varArg, valArg);
        }

        internal static void SetAssignStatement(ModelItem modelItem, OutArgument outArg, InArgument inArg)
        {
            string varName = string.Empty;
            string valString = string.Empty;
            // Name text is read only for Int32, Double, String, Slope and Grade variables. Any
            // other type leaves varName empty, and the display name is then left untouched.
            if (null != outArg)
            {
                if (outArg.ArgumentType == typeof(Int32))
                {
                    varName = GetOutArgumentText<Int32>(outArg);
                }
                else if (outArg.ArgumentType == typeof(Double))
                {
                    varName = GetOutArgumentText<Double>(outArg);
                }
                else if (outArg.ArgumentType == typeof(String))
                {
                    varName = GetOutArgumentText<String>(outArg);
                }
                else if (outArg.ArgumentType == typeof(Autodesk.SubassemblyComposer.WorkflowEngine.Slope))
                {
                    varName = GetOutArgumentText<Autodesk.SubassemblyComposer.WorkflowEngine.Slope>(outArg);
                }
                else if (outArg.ArgumentType == typeof(Autodesk.SubassemblyComposer.WorkflowEngine.Grade))
                {
                    varName = GetOutArgumentText<Autodesk.SubassemblyComposer.WorkflowEngine.Grade>(outArg);
                }
            }

            // Values are read only for Int32, Double and String, so a Slope or Grade value shows
            // as an empty right-hand side.
            if (null != inArg)
            {
                if (inArg.ArgumentType == typeof(Int32))
                {
                    valString = GetInArgumentText<Int32>(inArg);
                }
                else if (inArg.ArgumentType == typeof(Double))
                {
                    valString = GetInArgumentText<Double>(inArg);
                }
                else if (inArg.ArgumentType == typeof(String))
                {
                    valString = GetInArgumentText<String>(inArg);
                }
            }
            // Example: variable Width with value 2.5 gives "Width = 2.5" plus the kept comment.
            // With no readable name, nothing changes.
            if (!string.IsNullOrEmpty(varName))
            {
                string displayName = varName + " = " + valString;
                ModelProperty displayNameModelProperty = modelItem.Properties["DisplayName"];
                string comment = CommentsConverter.ExtractComment(displayNameModelProperty.Value.GetCurrentValue() as string);
                displayName = CommentsConverter.InjectComment(displayName, comment);
                displayNameModelProperty.SetValue(displayName);
            }
        }

        private static string GetOutArgumentText<T>(OutArgument outArg)
        {
            string varName = string.Empty;
            // Only a Visual Basic reference of exactly type T yields text; any other expression
            // kind gives an empty name.
            Microsoft.VisualBasic.Activities.VisualBasicReference<T> argExpr = outArg.Expression as Microsoft.VisualBasic.Activities.VisualBasicReference<T>;
            if (null != argExpr)
            {
                varName = argExpr.ExpressionText;
            }
            return varName;
        }

        private static string GetInArgumentText<T>(InArgument inArg)
        {
            string valString = string.Empty;
            // Likewise, only a VisualBasicValue<T> yields text, so a Literal value shows as empty.
            Microsoft.VisualBasic.Activities.VisualBasicValue<T> argExpr = inArg.Expression as Microsoft.VisualBasic.Activities.VisualBasicValue<T>;
            if (null != argExpr)
            {
                valString = argExpr.ExpressionText;
            }
            return valString;
        }
    }
}

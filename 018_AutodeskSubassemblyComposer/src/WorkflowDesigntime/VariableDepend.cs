/*
 * Handles edits to an internal variable definition activity. A name change is checked against
 * existing variables, parameters and a word-character pattern. When it is accepted, references to
 * the old name are found and corrected, the old variable is removed, and the new one is defined.
 * The display name and Variable argument are then rebuilt. If the name is rejected, or either
 * reference helper declines to proceed, the old name is put back. A type change redefines the
 * variable and corrects references under the same name. A default value change only refreshes the
 * Variable argument.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Text.RegularExpressions;
using System.Windows;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// VariableDepend:
    /// modify VariableName: check variable name; correct variable reference
    /// modify VariableType: correct variable reference if existing
    /// 
    /// </summary>
    internal class VariableDepend : ArgumentDependenceAttribute
    {
        public override void Execute(ActivityDesigntime designTime, ModelProperty modelProperty)
        {
            ModelItem parentModelItem = modelProperty.Parent;
            InternalVariableDefine rootObj = parentModelItem.GetCurrentValue() as InternalVariableDefine;
            string oldVarName = rootObj.OldVariableName;
            string newVarName = rootObj.VariableName;
            string varType = rootObj.VariableType;
            if (modelProperty.Name.Equals("VariableName"))
            {
                // The compare is case-sensitive, so renaming width to Width is treated as a real
                // rename and goes on to validation.
                if (0 == string.Compare(newVarName, oldVarName))
                {
                    return;
                }
                // The new name has already been written into the activity, so a failed check must
                // restore the old one before returning.
                if (!VariableNameValidation(designTime, newVarName, oldVarName))
                {
                    //restore variable name in property grid when validation failed
                    RestoreOldName(rootObj, parentModelItem, oldVarName);
                    return;
                }
                // An empty old name means the variable is being defined for the first time, so
                // there are no references to search and nothing to delete.
                bool variableFindReferences = !string.IsNullOrEmpty(oldVarName);
                if (variableFindReferences)
                {
                    if (DynamicLinkHelper.BeginFindCurrent(ItemType.Variable, oldVarName))
                    {
                        CorrectVariableReferencesHelper.ExecuteFind(newVarName, oldVarName, varType);
                    }
                }
                // Because of the && order, the variable reference helper is asked only after the
                // dynamic link helper agrees to proceed; if either declines, the old name is
                // restored.
                if (DynamicLinkHelper.Proceed() && CorrectVariableReferencesHelper.Proceed())
                {
                    if (variableFindReferences)
                    {
                        // The old variable is removed first; OnVariableNameOrTypeChanged then
                        // defines the new one.
                        designTime.DeleteVariable(oldVarName);
                    }
                    // This returns false when the new name or the type is empty. In that case only
                    // the display name changes, and links and references are not updated.
                    if (OnVariableNameOrTypeChanged(parentModelItem))
                    {
                        OnVariableChanged(parentModelItem);
                        DynamicLinkHelper.EndAndUpdateForCurrent(oldVarName, newVarName);
                        CorrectVariableReferencesHelper.UpdateSetVarValue(newVarName, oldVarName, varType);
                    }
                }
                else
                {
                    //restore variable name in property grid when validation failed
                    RestoreOldName(rootObj, parentModelItem, oldVarName);
                }
            }
            else if (modelProperty.Name.Equals("VariableType"))
            {
                if (OnVariableNameOrTypeChanged(parentModelItem))
                {
                    OnVariableChanged(parentModelItem);
                    // The same name is passed as both old and new, so references keep their name
                    // and are corrected for the new type.
                    CorrectVariableReferencesHelper.Execute(newVarName, newVarName, varType);
                }
            }
            else if (modelProperty.Name.Equals("DefaultValue"))
            {
                // A default value edit does not touch the name, the display name or any
                // references.
                OnVariableChanged(parentModelItem);
            }
        }


        private void RestoreOldName(InternalVariableDefine activity, ModelItem modelItem, string oldName)
        {
            // Both fields get the old name, so a later run with this same value stops at the
            // equality check. The property write shows the old name again in the grid.
            activity.VariableName = oldName;
            activity.OldVariableName = oldName;
            modelItem.Properties["VariableName"].SetValue(oldName);
        }
        private bool VariableNameValidation(ActivityDesigntime designTime, string newName, string oldName)
        {
            // An empty name is accepted. The display name then falls back to the default resource
            // text, and no variable is defined.
            if (string.IsNullOrEmpty(newName))
            {
                return true;
            }

            // The case-insensitive compare lets a variable be renamed to a different casing of its
            // own name, such as width to Width, without the duplicate warning.
            if (designTime.IsVaribiableExisting(newName) && 0 != string.Compare(newName, oldName, true))
            {
                MessageBox.Show(string.Format(ActivityLibrary.Resources.Resource.Message_VariableName_Duplicate,
                    newName),
                    ActivityLibrary.Resources.Resource.Message_Caption_Warning,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return false;
            }

            if (designTime.IsDuplicatedWithParameter(newName))
            {
                MessageBox.Show(string.Format(ActivityLibrary.Resources.Resource.Message_VariableName_DuplicateWithParam,
                     newName),
                    ActivityLibrary.Resources.Resource.Message_Caption_Warning,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return false;
            }

            string variableNamePattern = @"^\w+$";
            // Checks run in order and each shows its own warning, so only the first failure is
            // reported. The pattern ^\w+$ accepts letters, digits and underscores, so total_2
            // passes and my-var fails.
            if (!(Regex.Match(newName, variableNamePattern)).Success)
            {
                MessageBox.Show(string.Format(ActivityLibrary.Resources.Resource.Message_VariableName_Invalid,
                     newName),
                     ActivityLibrary.Resources.Resource.Message_Caption_Warning,
                     MessageBoxButton.OK,
                     MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// actions when varialbe name or variable type changed
        /// 1.update designTime internal variable collection
        /// 2.change displayname
        /// </summary>
        /// <param name="modelItem"> activity model item, must be internalVairableDefine type</param>
        /// <returns>result </returns>
        private bool OnVariableNameOrTypeChanged(ModelItem modelItem)
        {
            InternalVariableDefine rootObj = modelItem.GetCurrentValue() as InternalVariableDefine;
            // The display name is updated even when the name or type is empty, so the node always
            // shows the current input.
            SetDisplayName(modelItem, rootObj.VariableName, rootObj.VariableType);
            if (!string.IsNullOrEmpty(rootObj.VariableName)
                    && !string.IsNullOrEmpty(rootObj.VariableType))
            {
                //define or modify variable in workbench and workflow's variables collection
                ActivityDesigntime.Instance.DefineOrModifyVariable(rootObj.VariableName,
                    rootObj.VariableType);

                return true;
            }
            return false;
        }

        /// <summary>
        /// actions when variable value updated
        /// 1. update variable in workflow's variables collection
        /// </summary>
        /// <param name="modelItem">activity model item, must be internalVariableDefine type</param>
        /// <returns></returns>
        private bool OnVariableChanged(ModelItem modelItem)
        {
            InternalVariableDefine variableDefine = modelItem.GetCurrentValue() as InternalVariableDefine;
            int activityId = ActivityHelpers.GetActivityId(modelItem);
            // The Variable argument is rebuilt only when the activity's own design-time validation
            // reports no issues.
            if (variableDefine.SubValidateInDesigntime(activityId).Count == 0)
            {
                SetVariable(modelItem, variableDefine.VariableName, variableDefine.VariableType);
                return true;
            }
            return false;
        }



        public static void SetDisplayName(ModelItem modelItem, string variableName, string variableType)
        {

            string newDisplayName = string.Empty;
            if (!string.IsNullOrEmpty(variableName))
            {
                if (!string.IsNullOrEmpty(variableType))
                {
                    // Example: Width and Double give "Width <Double>"; a name without a type gives
                    // just "Width".
                    newDisplayName = string.Format("{0} <{1}>", variableName, variableType);
                }
                else
                {
                    newDisplayName = variableName;
                }
            }
            else
            {
                newDisplayName = ActivityLibrary.Resources.Resource.DisplayName_InternalVariableDefine;
            }
            ModelProperty displayNameModelProperty = modelItem.Properties["DisplayName"];
            // The comment in the old display name is extracted and reattached to the new text.
            string comment = CommentsConverter.ExtractComment(displayNameModelProperty.Value.GetCurrentValue() as string);
            newDisplayName = CommentsConverter.InjectComment(newDisplayName, comment);
            displayNameModelProperty.SetValue(newDisplayName);
        }

        //when variableName or variable type changed, set the Variable argument built from name and type
        public static void SetVariable(ModelItem modelItem, string valueString, string typeString)
        {
            // The parameter name is a fixed placeholder. The variable name is passed as the value
            // and also set on ParamValue, and the type string selects the parameter kind.
            IParameter param = ParameterTypeRegister.CreateDefaultParameter("dummy", typeString, ParameterDirection.Output, valueString);
            param.ParamValue = valueString;
            OutArgument varArg = param.ArgumentValue as OutArgument;

            // If ArgumentValue is not an OutArgument, the cast yields null and null is written to
            // Variable.
            modelItem.Properties["Variable"].SetValue(varArg);
        }
    }
}

/*
 * Finds and rewrites references to a renamed workflow variable. The traversal collects
 * SetVariableValue activities that assign to the old name. For other items it either reports
 * references to DynamicLinkHelper.CheckForReference (find mode) or rewrites them through
 * ModifyModelPropertyHelper. Execute rewrites and retargets in one pass. The find path is split
 * instead: ExecuteFind stores the matching SetVariableValue items, Proceed may ask the user
 * through a dialog callback, and UpdateSetVarValue retargets the stored items. These share the
 * static flag and list, so ExecuteFind must come first.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Statements;
using System.Activities.Presentation.Model;
using System.Activities.Expressions;
using System.ComponentModel;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Helper class for correcting variable reference after a variable name modified
    /// </summary>
    class CorrectVariableReferencesHelper : TraverseWorkflow
    {

        /// <summary>
        /// True switches TraverseItem to reporting instead of rewriting; being static, it is shared
        /// by every instance and is set only while ExecuteFind runs.
        /// </summary>
        private static bool doFind;
        /// <summary>
        /// SetVariableValue items from the last ExecuteFind, read by Proceed and UpdateSetVarValue
        /// and replaced by each ExecuteFind.
        /// </summary>
        private static List<ModelItem> modelItems;
        /// <summary>
        /// Execute correcting variable references
        /// </summary>
        public static void Execute (string newName, string oldName, string typeName)
        {
            var helper = new CorrectVariableReferencesHelper(newName, oldName, typeName);
            helper.Run();
        }

        public static void ExecuteFind(string newName, string oldName, string typeName)
        {
            var helper = new CorrectVariableReferencesHelper(newName, oldName, typeName);
            // The flag is set before Find so that the traversal only reports references, and
            // cleared afterwards so a later Execute rewrites them.
            doFind = true;
            modelItems = helper.Find();
            doFind = false;
        }

        /// <summary>
        /// Acts only when ExecuteFind stored matches and DynamicLinkHelper.WillUpdate is set, which
        /// Proceed takes from the user's answer; each stored item is then retargeted as in Run.
        /// </summary>
        public static void UpdateSetVarValue(string NewVariableName, string OldVariableName, string VariableTypeName)
        {
            if (modelItems != null && DynamicLinkHelper.WillUpdate)
            {
                foreach (ModelItem item in modelItems)
                {
                    var property = item.Properties["VariableName"];
                    if (property != null)
                    {
                        // A new output argument bound to the new variable name is built from the
                        // variable's type through ParameterTypeRegister; only the ArgumentValue of
                        // the parameter named "dummy" is kept.
                        OutArgument computed = ParameterTypeRegister.CreateDefaultParameter("dummy", VariableTypeName, ParameterDirection.Output, NewVariableName).ArgumentValue as OutArgument;
                        property.SetValue(computed);
                    }
                    property = item.Properties["VariableValue"];
                    ModifyModelPropertyHelper.ModifyModelProperty(property, OldVariableName, NewVariableName, null);
                }

            }
        }

        private CorrectVariableReferencesHelper(string newName, string oldName,string typeName)
        {
            OldVariableName = oldName;
            NewVariableName = newName;
            VariableTypeName = typeName;
        }

        private string OldVariableName { get; set; }

        private string NewVariableName { get; set; }

        private string VariableTypeName { get; set; }

        private void Run()
        {
            // With the flag false, the traversal has already rewritten decision, switch and
            // attribute-marked references. It returns only the matching SetVariableValue items,
            // which are retargeted here; this local list is separate from the static one.
            var modelItems = Traverse();
            foreach (ModelItem item in modelItems)
            {
                var property = item.Properties["VariableName"];
                if (property != null)
                {
                    OutArgument computed = ParameterTypeRegister.CreateDefaultParameter("dummy",VariableTypeName, ParameterDirection.Output, NewVariableName).ArgumentValue  as OutArgument;
                    property.SetValue(computed);
                }
                property = item.Properties["VariableValue"];
                ModifyModelPropertyHelper.ModifyModelProperty(property, OldVariableName,NewVariableName,null);

            }
        }

        private List<ModelItem> Find()
        {
            return Traverse();
        }
        /// <summary>
        /// Returns false only when DynamicLinkHelper reports a cancel. If matches exist and no
        /// option is chosen yet, the dialog callback's answer becomes WillUpdate.
        /// </summary>
        public static bool Proceed()
        {
            if (modelItems != null && modelItems.Count > 0 && !DynamicLinkHelper.IsOptionSelected)
            {
                DynamicLinkHelper.WillUpdate = ActivityLibraryAppCallbacks.InvokeTaskDlgCallback(ItemType.Variable);
            }
            return !DynamicLinkHelper.IsCancelled;
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // A SetVariableValue assigning to the old variable is collected and returns at once,
            // leaving its value to Run or UpdateSetVarValue. One assigning to another variable
            // falls through to the attribute scan.
            if (modelItem.ItemType == typeof(SetVariableValue))
            {
                var activity = modelItem.GetCurrentValue() as SetVariableValue;
                if (activity != null)
                {
                    var name = VariableConverter.OutArgument2String(activity.VariableName);
                    if (OldVariableName.Equals(name))
                    {
                        modelItems.Add(modelItem);
                        return;
                    }
                }
            }

            if (modelItem.ItemType == typeof(FlowDecision))
            {
                var modelProperty = modelItem.Properties["Condition"];
                // Decision conditions and switch expressions are checked or rewritten as a whole
                // and then return, skipping the attribute scan.
                if(doFind)
                {
                    DynamicLinkHelper.CheckForReference(modelProperty, OldVariableName);
                }
                else
                {
                    ModifyModelPropertyHelper.ModifyModelProperty(modelProperty, OldVariableName, NewVariableName, null);
                }
                return;
            }
            if (modelItem.ItemType == typeof(FlowSwitch<string>))
            {
                var modelProperty = modelItem.Properties["Expression"];
                if (doFind)
                {
                    DynamicLinkHelper.CheckForReference(modelProperty, OldVariableName);
                }

                else
                {
                    ModifyModelPropertyHelper.ModifyModelProperty(modelProperty, OldVariableName, NewVariableName, null);
                }
                return;
            }

            // Remaining items are scanned for CanReferVariableNameAttribute properties; properties
            // without a value are skipped in both modes.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(modelItem.GetCurrentValue()))
            {
                var attribute = descriptor.Attributes[typeof(CanReferVariableNameAttribute)];
                if (attribute is CanReferVariableNameAttribute)
                {

                    var modelProperty = modelItem.Properties[descriptor.Name];
                    if (modelProperty != null && modelProperty.Value != null)
                    {
                        if (doFind)
                        {
                            DynamicLinkHelper.CheckForReference(modelProperty, OldVariableName);
                        }
                        else
                        {
                            ModifyModelPropertyHelper.ModifyModelProperty(modelProperty, OldVariableName, NewVariableName, null);
                        }

                    }
                }
            }
        }
    }
}

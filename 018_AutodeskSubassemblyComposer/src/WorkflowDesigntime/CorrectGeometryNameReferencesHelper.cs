/*
 * Renames a geometry name inside every designer property marked with
 * CanReferGeometryNameAttribute. Execute builds a helper holding the old and new names and runs
 * the base-class traversal, either over the whole workflow or from one given ModelItem. Each
 * visited item reaches TraverseItem, which finds the marked properties and passes them to
 * ModifyModelProperty. There the property's comma-separated name list is rebuilt with the old name
 * swapped.
 */
using System;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Activities.Expressions;
using System.ComponentModel;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Helper class for correcting geometry name references after a geometry name modified
    /// </summary>
    class CorrectGeometryNameReferencesHelper : TraverseWorkflow
    {
        /// <summary>
        /// Execute correcting geometry name references
        /// </summary>
        public static void Execute(string oldName, string newName)
        {
            var helper = new CorrectGeometryNameReferencesHelper(oldName, newName);
            helper.Run();
        }

        public static void Execute(string oldName, string newName, ModelItem modelItem)
        {
            var helper = new CorrectGeometryNameReferencesHelper(oldName, newName);
            helper.Run(modelItem);
        }

        private CorrectGeometryNameReferencesHelper(string oldValue, string newValue)
        {
            OldName = oldValue;
            NewName = newValue;
        }

        private string OldName { get; set; }

        private string NewName { get; set; }

        public void Run()
        {
            // Identical names or an empty old name leave the workflow untouched, with no
            // traversal.
            if (OldName.Equals(NewName) || string.IsNullOrEmpty(OldName))
                return;
            Traverse();
        }

        public void Run(ModelItem item)
        {
            // Unlike Run(), this overload does not reject an empty old name; it starts at the
            // given item with a new empty list.
            if (OldName.Equals(NewName))
                return;
            Traverse(item, new List<ModelItem>());
        }

        private void ModifyModelProperty(ModelProperty modelProperty)
        {
            if (modelProperty == null || modelProperty.Value == null)
                return;
            // Only InArgument<string> values that carry an expression are rewritten; any other
            // value is left alone.
            var value = modelProperty.Value.GetCurrentValue() as InArgument<string>;
            if (value?.Expression == null)
                return;

            // Example: the expression "A1,B2,,A1" with old name "A1" and new name "C3" becomes
            // "C3,B2,C3". Empty parts are dropped and only whole parts equal to the old name are
            // replaced, so "A10" or " A1" stay as they are.
            var newValue = new System.Text.StringBuilder();
            var parts = value.Expression.ToString().Split(',');
            foreach(var part in parts)
            {
                if (string.IsNullOrEmpty(part))
                    continue;
                else
                {
                    if (newValue.Length > 0)
                        newValue.Append(',');
                    if (part.Equals(OldName))
                        newValue.Append(NewName);
                    else
                        newValue.Append(part);
                }
            }

            // The property is replaced even when no part matched, so the normalised list is always
            // written back.
            modelProperty.SetValue(new InArgument<string>()
            { Expression = newValue.ToString() });
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // Attributes come from the runtime object's descriptors, but the ModelItem property of
            // the same name is the one edited, so the change goes through the designer model.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(modelItem.GetCurrentValue()))
            {
                var attribute = descriptor.Attributes[typeof(CanReferGeometryNameAttribute)];
                if (attribute is CanReferGeometryNameAttribute)
                {
                    var modelProperty = modelItem.Properties[descriptor.Name];
                    ModifyModelProperty(modelProperty);
                }
            }
        }
    }
}

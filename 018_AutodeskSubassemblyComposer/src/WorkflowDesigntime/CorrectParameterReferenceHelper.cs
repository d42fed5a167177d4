/*
 * After a parameter rename, walks the workflow and hands each place that may mention the old
 * parameter name to DynamicLinkHelper.CheckForReference; nothing is rewritten here. Execute builds
 * the helper and calls Run, which starts the base-class traversal. For each item, TraverseItem
 * picks a FlowDecision's Condition, a FlowSwitch<string>'s Expression, or the properties marked
 * with CanReferParameterNameAttribute.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities;
using System.Activities.Statements;
using System.Activities.Presentation.Model;
using System.ComponentModel;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Helper class for checking parameter references after a parameter name modified
    /// </summary>
    class CorrectParameterReferenceHelper : TraverseWorkflow
    {
        /// <summary>
        /// Execute checking parameter references
        /// </summary>
        public static void Execute(string oldValue, string newValue)
        {
            var helper = new CorrectParameterReferenceHelper(oldValue, newValue);
            helper.Run();
        }

        public CorrectParameterReferenceHelper(string oldValue, string newValue)
        {
            OldParameterName = oldValue;
            NewParameterName = newValue;
        }

        private string OldParameterName { get; set; }

        private string NewParameterName { get; set; }

        public void Run()
        {
            // Only an empty old name skips the check; equal old and new names still traverse.
            if (string.IsNullOrEmpty(OldParameterName))
                return;
            Traverse();
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // Decisions and string switches are checked through their single expression property
            // and then return, so their other properties are not scanned for the attribute.
            if (modelItem.ItemType == typeof(FlowDecision))
            {
                DynamicLinkHelper.CheckForReference(modelItem.Properties["Condition"], OldParameterName);
                return;
            }
            if (modelItem.ItemType == typeof(FlowSwitch<string>))
            {
                DynamicLinkHelper.CheckForReference(modelItem.Properties["Expression"], OldParameterName);
                return;
            }

            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(modelItem.GetCurrentValue()))
            {
                var attribute = descriptor.Attributes[typeof(CanReferParameterNameAttribute)];
                if (attribute is CanReferParameterNameAttribute)
                {
                    var modelProperty = modelItem.Properties[descriptor.Name];
                    // Marked properties without a model value are skipped, so CheckForReference
                    // sees only populated ones.
                    if (modelProperty != null && modelProperty.Value != null)
                    {
                        DynamicLinkHelper.CheckForReference(modelProperty, OldParameterName);
                    }
                }
            }
        }
    }
}

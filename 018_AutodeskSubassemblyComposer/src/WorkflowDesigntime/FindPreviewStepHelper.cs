/*
 * Finds the items whose parent FlowStep links directly to a given flow node, by reusing
 * FindActivityHelper with IsLast as its predicate.
 */
using System;
using System.Activities.Statements;
using System.Activities.Presentation.Model;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class FindPreviewStepHelper : FindActivityHelper
    {
        private FlowNode currentNode;

        public static List<ModelItem> Execute(FlowNode current)
        {
            var helper = new FindPreviewStepHelper(current);
            return helper.Traverse();
        }

        private FindPreviewStepHelper(FlowNode current)
        {
            currentNode = current;
            // Set here because this constructor leaves checker to the subclass.
            checker = IsLast;
        }

        private bool IsLast(ModelItem item)
        {
            // Only items owned directly by a FlowStep count; the step's Next is compared with
            // Equals against the target node.
            if (item.Parent != null && item.Parent.ItemType == typeof(FlowStep))
            {
                var step = item.Parent.GetCurrentValue() as FlowStep;
                if (step.Next != null && step.Next.Equals(currentNode))
                    return true;
            }
            return false;
        }
    }
}

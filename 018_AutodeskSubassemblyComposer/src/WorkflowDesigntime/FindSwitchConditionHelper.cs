/*
 * Finds the string condition activity that feeds a given flow switch. TraverseItem collects each
 * ConditionBase<string>-derived item whose parent's Next is that switch. Execute returns the
 * runtime value only when exactly one such item is found, and null otherwise.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Statements;
using System.Activities.Presentation.Model;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class FindSwitchConditionHelper : TraverseWorkflow
    {
        public static ConditionBase<string> Execute(ModelItem flowSwicth)
        {
            var helper = new FindSwitchConditionHelper(flowSwicth);
            var items=helper.Traverse();
            if (items.Count == 1)
                return items[0].GetCurrentValue() as ConditionBase<string>;
            return null;
        }

        private FindSwitchConditionHelper(ModelItem flowSwicth)
        {
            FlowSwitch = flowSwicth;
        }

        ModelItem FlowSwitch
        {
            get;
            set;
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            if (modelItem.ItemType.IsSubclassOf(typeof(ConditionBase<string>)))
            {
                // The condition's parent must exist and expose a Next property; the match is by
                // ModelItem reference.
                var next = modelItem.Parent.Properties["Next"].Value;
                if(next == FlowSwitch)
                {
                    modelItems.Add(modelItem);
                }
            }
        }
    }
}

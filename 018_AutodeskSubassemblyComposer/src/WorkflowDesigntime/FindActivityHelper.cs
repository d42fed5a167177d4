/*
 * Collects the workflow items that satisfy a caller-supplied predicate. Execute wraps the
 * predicate in a helper and returns the list built by the base-class traversal, to which
 * TraverseItem adds each accepted item. Subclasses can use the parameterless constructor and
 * assign checker themselves.
 */
using System;
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;
namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class FindActivityHelper : TraverseWorkflow
    {
        protected Predicate<ModelItem> checker;

        public static List<ModelItem> Execute(Predicate<ModelItem> pred)
        {
            var helper = new FindActivityHelper(pred);
            return helper.Traverse();
        }

        protected FindActivityHelper(Predicate<ModelItem> pred)
        {
            checker = pred;
        }

        protected FindActivityHelper()
        {
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // checker must be assigned before Traverse runs.
            if (checker(modelItem))
                modelItems.Add(modelItem);
        }
    }
}

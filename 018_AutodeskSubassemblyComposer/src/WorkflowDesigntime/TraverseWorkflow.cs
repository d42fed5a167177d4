/*
 * Collects the items derived from SubassemblyActivity in the workflow open in the designer.
 * Execute builds a traverser and starts at the Implementation property of the designer model root.
 * Traverse recurses through Flowchart nodes, FlowStep actions and Sequence activities without
 * reporting those containers. It passes every other item to TraverseItem, which decides what goes
 * into the result list, in visiting order.
 */
using System;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class TraverseWorkflow
    {
        /// <summary>
        /// Execute TraverseWorkflow to collect all ModelItems
        /// </summary>
        /// <returns>ModelItem collection for SubassemblyActivity</returns>
        public static List<ModelItem> Execute()
        {
            // Always uses the base class, so overrides of TraverseItem only take effect when a
            // derived instance calls Traverse itself.
            TraverseWorkflow traverseWorkflow = new TraverseWorkflow();
            return traverseWorkflow.Traverse();
        }

        /// <summary>
        /// Execute traverse workflow
        /// </summary>
        /// <returns>ModelItem collection for SubassemblyActivity</returns>
        protected List<ModelItem> Traverse()
        {
            List<ModelItem> modelItems = new List<ModelItem>();

            // With no designer instance, no context or no Implementation property, the result is
            // an empty list.
            if (ActivityDesigntime.Instance != null && ActivityDesigntime.Instance.Context != null)
            {
                var modelService = ActivityDesigntime.Instance.Context.Services.GetService<System.Activities.Presentation.Services.ModelService>();
                ModelProperty modelProperty = modelService.Root.Properties["Implementation"];
                if (modelProperty != null)
                {
                    Traverse(modelProperty.Value, modelItems);
                }
            }
            return modelItems;
        }

        /// <summary>
        /// Traverse model item, to find model items that meats TraverseItem's logic
        /// Derived classes should override this method to gather their desired ModelItems
        /// </summary>
        /// <param name="modelItem">model item which will be traversed</param>
        /// <param name="modelItems">model items which store target model items</param>
        protected virtual void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // IsSubclassOf is false for SubassemblyActivity itself, so only derived types are
            // collected.
            if (modelItem.ItemType.IsSubclassOf(typeof(SubassemblyActivity)))
            {
                modelItems.Add(modelItem);
            }
        }

        protected void Traverse(ModelItem modelItem, List<ModelItem> modelItems)
        {
            if (modelItem.ItemType == typeof(Flowchart))
            {
                TraverseFlowchart(modelItem, modelItems);
                return;
            }
            else if (modelItem.ItemType == typeof(FlowStep))
            {
                ModelProperty actionProperty = modelItem.Properties["Action"];
                Traverse(actionProperty.Value, modelItems);
                return;
            }
            else if (modelItem.ItemType == typeof(Sequence))
            {
                TraverseSequence(modelItem, modelItems);
                return;
            }

            // Reached only for items that are not Flowchart, FlowStep or Sequence, since those are
            // descended into instead of being reported.
            TraverseItem(modelItem, modelItems);

            // When a CreateOffset is not in create mode, its own Activities are also handed to
            // TraverseItem, but only one level deep: they are not recursed into, so containers
            // among them are not opened.
            if (modelItem.ItemType == typeof(CreateOffset))
            {
                var createOffsetActivity = modelItem.GetCurrentValue() as CreateOffset;
                if (!createOffsetActivity.InCreate)
                {
                    ModelProperty activities = modelItem.Properties["Activities"];
                    if (activities.IsCollection)
                    {
                        foreach (var item in activities.Collection)
                        {
                            TraverseItem(item, modelItems);
                        }
                    }
                }
            }
        }

        private void TraverseFlowchart(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // Nodes are visited in collection order, which sets the order of the result.
            foreach (var node in modelItem.Properties["Nodes"].Collection)
            {
                Traverse(node, modelItems);
            }
        }

        private void TraverseSequence(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // A non-collection Activities property is skipped without error.
            ModelProperty activities = modelItem.Properties["Activities"];
            if (activities.IsCollection)
            {
                foreach (var item in activities.Collection)
                {
                    Traverse(item, modelItems);
                }
            }
        }
    }
}

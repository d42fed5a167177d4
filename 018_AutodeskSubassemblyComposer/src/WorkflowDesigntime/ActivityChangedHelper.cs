/*
 * Walks a workflow designer model tree recursively, passing through Flowchart nodes, FlowStep
 * actions and Sequence activities, and handing each other item to an overridable hook. A subclass
 * supplies the starting item through the constructor, calls Run, and overrides TraverseItem to act
 * on the items it cares about. Container items of those three kinds never reach the hook
 * themselves. A CreateOffset whose InCreate flag is false is first passed to the hook and then
 * descended into through its own Activities collection, so its nested activities are visited too.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class ActivityChangedHelper
    {
        public ActivityChangedHelper(ModelItem modelItem)
        {
            TargetModelItem = modelItem;
        }

        protected ModelItem TargetModelItem { get; set; }

        /// <summary>
        /// Starts the walk at the item given to the constructor; a null start item makes this a
        /// no-op.
        /// </summary>
        public virtual void Run()
        {
            Traverse(TargetModelItem);
        }

        /// <summary>
        /// Depth-first and recursive. Each branch matches the exact ItemType, so subclasses of
        /// Flowchart, FlowStep or Sequence fall into the final branch and go to TraverseItem
        /// instead of being descended.
        /// </summary>
        protected void Traverse(ModelItem modelItem)
        {
            if (modelItem == null)
            {
                return;
            }

            if (modelItem.ItemType == typeof(Flowchart))
            {
                ModelItemCollection nodes = modelItem.Properties["Nodes"].Collection;
                foreach (var node in nodes)
                {
                    Traverse(node);
                }
            }
            else if (modelItem.ItemType == typeof(FlowStep))
            {
                ModelProperty actionProperty = modelItem.Properties["Action"];
                if (actionProperty != null)
                {
                    Traverse(actionProperty.Value);
                }
            }
            else if (modelItem.ItemType == typeof(Sequence))
            {
                ModelProperty activitiesProperty = modelItem.Properties["Activities"];

                // Only a collection-valued Activities property is walked; otherwise the sequence
                // contributes nothing.
                if (activitiesProperty.IsCollection)
                {
                    foreach (ModelItem item in activitiesProperty.Collection)
                    {
                        Traverse(item);
                    }
                }
            }
            else
            {
                // The hook runs before any descent, so a CreateOffset is handled before its
                // children.
                TraverseItem(modelItem);
                // The as-cast is evaluated only after the exact type check succeeds, so here it
                // reads the designer's current CreateOffset instance.
                if (modelItem.ItemType == typeof(CreateOffset)
                    && !(modelItem.GetCurrentValue() as CreateOffset).InCreate)
                {
                    ModelProperty activitiesProperty = modelItem.Properties["Activities"];

                    if (activitiesProperty.IsCollection)
                    {
                        foreach (ModelItem item in activitiesProperty.Collection)
                        {
                            Traverse(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing by default; derived helpers override it to act on each non-container item.
        /// </summary>
        protected virtual void TraverseItem(ModelItem modelItem)
        {
        }
    }
}

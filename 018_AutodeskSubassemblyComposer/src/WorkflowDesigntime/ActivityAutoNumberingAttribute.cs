using System;
using System.Activities;
using System.Activities.Presentation.Model;
using Microsoft.VisualBasic.Activities;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Base User defined attriute for automatic numbering of activities.
    /// Automatic values are set for:
    /// Activity ID, Name of geometry, Error Info Center, Run Mode
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    abstract class ActivityAutoNumberingAttribute : Attribute
    {
        /// <summary>
        /// Called when an activity is dropped into the designer, to fill in its ID and standard
        /// bindings.
        /// </summary>
        public abstract void SetActivityProperties(ModelItem modelItem);

        /// <summary>
        /// Corrects the activity ID for pasted activity.
        /// </summary>
        protected bool CorrectActivityId(ModelItem modelItem)
        {
            int oldActivityId = modelItem.GetActivityId();
            // Zero or negative IDs count as unset and are left alone; only IDs recognised as
            // pasted are renumbered.
            if ((oldActivityId > 0) && (FindActivityOnIdHelper.IsPastedActivity(oldActivityId)))
            {
                //Correct Activity ID
                var expression = (Activity<int>)AutoNumberEngine.NextActivityId;
                var nextId = new InArgument<int>
                {
                    Expression = expression
                };
                modelItem.SetProperty("ActivityId", nextId);

                // True tells callers the item was pasted, so dependent names should be renumbered
                // too.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called on paste with the container, so references elsewhere can be rewritten.
        /// </summary>
        public abstract void CorrectActivityProperties(ModelItem modelItem, ModelItem compositeModelItem);

        /// <summary>
        /// Sets the activity ID argument.
        /// </summary>
        protected void SetActivityId(ModelItem modelItem, int activityId)
        {
            var expression = (Activity<int>)activityId;
            var nextId = new InArgument<int>
            {
                Expression = expression
            };
            modelItem.SetProperty("ActivityId", nextId);
        }

        /// <summary>
        /// Sets the display name of the modelItem.
        /// </summary>
        protected void SetDisplayName(ModelItem modelItem, string displayName)
        {
            modelItem.SetProperty("DisplayName", displayName);
        }

        /// <summary>
        /// Sets the Subassembly property.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        protected void SetSubassembly(ModelItem modelItem)
        {
            // Binds to a workflow variable by name; the activity then shares the enclosing
            // Geometry instead of owning one.
            var argument = new InOutArgument<Geometry>(new VisualBasicReference<Geometry>() { ExpressionText = "Geometry" });
            modelItem.SetProperty("Geometry", argument);
        }

        /// <summary>
        /// Sets the Side property.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        protected void SetSideProperty(ModelItem modelItem)
        {
            // Read-only value binding to the workflow's Side, unlike the in-out reference
            // bindings.
            var argument = new InArgument<int>(new VisualBasicValue<int>() { ExpressionText = "Side" });
            modelItem.SetProperty("Side", argument);
        }

        /// <summary>
        /// Sets the SubassemblyErrorCenter property.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        protected void SetErrorInfoCenter(ModelItem modelItem)
        {
            // In-out reference so errors reported by the activity land in the shared error center.
            var argument = new InOutArgument<SubassemblyErrorCenter>(new VisualBasicReference<SubassemblyErrorCenter>() { ExpressionText = "SubassemblyErrorCenter" });
            modelItem.SetProperty("SubassemblyErrorCenter", argument);
        }

        /// <summary>
        /// Sets the RunMode property.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        protected void SetRunMode(ModelItem modelItem)
        {
            var argument = new InOutArgument<SubassemblyRunMode>(new VisualBasicReference<SubassemblyRunMode>() { ExpressionText = "SubassemblyRunMode" });
            modelItem.SetProperty("SubassemblyRunMode", argument);
        }
    }
}

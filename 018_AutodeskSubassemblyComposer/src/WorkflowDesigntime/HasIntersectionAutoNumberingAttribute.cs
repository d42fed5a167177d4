/*
 * Numbers intersection condition activities: the condition base assigns id, error center and run
 * mode, then a resource display name and a Geometry argument are added.
 */
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of Is Intersection activities.
    /// </summary>
    sealed class HasIntersectionAutoNumberingAttribute : ConditionActivityAutoNumberingAttribute
    {
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_HasIntersection);
            // Binds the in/out Geometry argument to the workflow's Geometry.
            SetSubassembly(modelItem);
        }
    }
}

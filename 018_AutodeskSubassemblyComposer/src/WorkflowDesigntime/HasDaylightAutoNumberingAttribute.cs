using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of has daylight activities.
    /// Automatic values are set for:
    /// Activity ID, Error Info Center, Run Mode, Side, DisplayName and Subassembly.
    /// </summary>
    sealed class HasDaylightAutoNumberingAttribute : ConditionActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Adds Geometry and Side bindings on top of the base condition setup.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_HasDaylight);
            SetSubassembly(modelItem);
            SetSideProperty(modelItem);
        }
    }
}

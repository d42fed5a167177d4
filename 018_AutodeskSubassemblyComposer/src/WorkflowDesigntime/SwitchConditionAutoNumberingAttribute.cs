using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of switch condition activity.
    /// </summary>
    class SwitchConditionAutoNumberingAttribute : ConditionActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Only the display name is added to the base condition setup.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_SwitchCondition);
        }
    }
}

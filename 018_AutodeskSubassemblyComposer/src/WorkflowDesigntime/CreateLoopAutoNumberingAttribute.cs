using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of create loop activity.
    /// Automatic values are set for:
    /// Activity ID, Name of geometry, Error Info Center, Run Mode, Subassembly property
    /// and DisplayName addition.
    /// </summary>
    class CreateLoopAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            // A set loop number means the loop already has its names.
            var currentValue = modelItem.GetCurrentValue() as CreateLoop;
            if (currentValue != null && currentValue.LoopNumber != null)
            {
                return false;
            }
            return true;
        }

        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            SetDisplayName(modelItem, displayName);
        }
    }
}

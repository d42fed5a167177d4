using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of create offset points activity
    /// </summary>
    class CreateOffsetAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Determines whether this is a new activity or a paste.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            // A set offset number marks an existing activity whose names must not be reassigned.
            var currentValue = modelItem.GetCurrentValue() as CreateOffset;
            if (currentValue != null && currentValue.OffsetNumber != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Offsets get no Side binding, unlike points and links.
        /// </summary>
        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            SetDisplayName(modelItem, displayName);
        }
    }
}

/*
 * Marks link-creating activities for automatic numbering in the designer, using the shared
 * subassembly path that assigns an id, geometry names and a display name, and skips all of it once
 * the activity already carries a link number.
 */
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of create link activities.
    /// </summary>
    class CreateLinkAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        /// <summary>
        /// A non-null LinkNumber means numbering was already applied, so the activity is left as it
        /// is; an item that is not a CreateLink counts as new.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var currentValue = modelItem.GetCurrentValue() as CreateLink;
            if (currentValue != null && currentValue.LinkNumber != null)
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

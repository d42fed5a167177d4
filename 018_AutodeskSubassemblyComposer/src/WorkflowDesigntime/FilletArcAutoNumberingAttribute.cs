/*
 * Numbers fillet arc activities through the shared subassembly path, with a display name built
 * from the generated geometry names.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of Fillet arc activities
    /// </summary>
    class FilletArcAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        /// <summary>
        /// A non-null LinkNumber marks an already numbered arc, so numbering is skipped; any other
        /// item, including one of another type, counts as new.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var activity = modelItem.GetCurrentValue() as FilletArcActivity;
            if (activity != null && activity.LinkNumber != null)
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

/*
 * Numbers mark point lookups through the shared subassembly path and binds their Side argument to
 * the workflow's Side.
 */
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of get mark point activities
    /// </summary>
    class GetMarkPointAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        /// <summary>
        /// A non-null PointNumber marks an already numbered activity, so numbering is skipped.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var activity = modelItem.GetCurrentValue() as GetMarkPointActivity;
            if (activity != null && activity.PointNumber != null)
            {
                return false;
            }
            return true;
        }

        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            SetDisplayName(modelItem, displayName);

            // Runs after the display name, so a later SetSideProperty override still sees the name
            // already set.
            SetSideProperty(modelItem);
        }
    }
}

/*
 * Numbers round daylight activities through the shared subassembly path and binds their Side
 * argument to the workflow's Side.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of round daylight activity.
    /// </summary>
    class RoundDayLightAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            // A non-null LinkNumber marks an already numbered activity, so numbering is skipped;
            // any other item counts as new.
            var activity = modelItem.GetCurrentValue() as RoundDayLightActivity;
            if (activity != null && activity.LinkNumber != null)
            {
                return false;
            }
            return true;
        }

        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            SetDisplayName(modelItem, displayName);
            // Set after the display name, which comes from the generated geometry names.
            SetSideProperty(modelItem);
        }
    }
}

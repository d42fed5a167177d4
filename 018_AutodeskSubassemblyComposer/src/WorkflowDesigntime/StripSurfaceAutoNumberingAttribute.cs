using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of strip surface activities.
    /// Automatic values are set for:
    /// Activity ID, Name of geometry, Error Info Center, Run Mode, DisplayName addition,
    /// Subassembly property and Side property.
    /// </summary>
    class StripSurfaceAutoNumberingAttribute : CreateLinkAutoNumberingAttribute
    {
        /// <summary>
        /// Checks its own link number instead of the CreateLink one, since the activity is a
        /// different type.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var activity = modelItem.GetCurrentValue() as StripSurfaceActivity;
            if (activity != null && activity.LinkNumber != null)
            {
                return false;
            }
            return true;
        }

        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            // The base sets the display name; this adds the Side binding.
            base.SubSetActivityProperties(modelItem, displayName);
            SetSideProperty(modelItem);
        }
    }
}

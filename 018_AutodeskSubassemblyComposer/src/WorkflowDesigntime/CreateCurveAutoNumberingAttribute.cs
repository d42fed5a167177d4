using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of create curve activity
    /// </summary>
    class CreateCurveAutoNumberingAttribute : CreateLinkAutoNumberingAttribute
    {
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            // An existing link number means the activity is not new, so numbering is skipped.
            var currentValue = modelItem.GetCurrentValue() as CreateCurve;
            if (currentValue != null && currentValue.LinkNumber != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the activity properties.
        /// </summary>
        /// <param name="modelItem">The model item.</param>
        /// <param name="displayName">Display name of the activity.</param>
        protected override void SubSetActivityProperties(ModelItem modelItem, string displayName)
        {
            // Display name from the base, then the Side binding.
            base.SubSetActivityProperties(modelItem, displayName);

            SetSideProperty(modelItem);
        }
    }
}

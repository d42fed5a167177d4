/*
 * Numbers shape-creating activities through the shared subassembly path, with a display name built
 * from the generated geometry names.
 */
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of create shape activities
    /// </summary>
    class CreateShapeAutoNumberingAttribute : SubassemblyActivityAutoNumberingAttribute
    {
        /// <summary>
        /// A non-null ShapeNumber marks an already numbered shape; only items without one are
        /// numbered. An item that is not a CreateShape counts as new.
        /// </summary>
        protected override bool IsNewActivity(ModelItem modelItem)
        {
            var currentValue = modelItem.GetCurrentValue() as CreateShape;
            if (currentValue != null && currentValue.ShapeNumber != null)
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

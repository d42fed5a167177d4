using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of define slope activity
    /// </summary>
    class DefineSlopeAutoNumberingAttribute : CustomActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Only the display name is added to the base setup.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_DefineSlope);
        }
    }
}

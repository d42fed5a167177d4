using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of custom error report activity.
    /// Automatic values are set for:
    /// Activity ID, Error Info Center, Run Mode, DisplayName.
    /// </summary>
    class CustomErrorReportActivityAutoNumberingAttribute : CustomActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Drop only; paste uses the base ID renumbering alone.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_CustomErrorReport);
        }
    }
}

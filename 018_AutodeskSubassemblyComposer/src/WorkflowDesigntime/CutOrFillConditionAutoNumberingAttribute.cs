using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of cut or fill condition activity.
    /// </summary>
    sealed class CutOrFillConditionAutoNumberingAttribute : ConditionActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Adds the Geometry binding on top of the base condition setup.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_CutOrFillCondition);
            SetSubassembly(modelItem);
        }
    }
}

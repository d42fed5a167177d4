using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    using Autodesk.SubassemblyComposer.ActivityLibrary;

    /// <summary>
    /// User defined attriute for automatic numbering of set output parameter value activities.
    /// Automatic values are set for:
    /// Activity ID, Error Info Center, Run Mode, DisplayName
    /// </summary>
    class SetOutputParameterValueAutoNumberingAttribute : CustomActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Display name is set after the base so it overrides nothing set there.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);

            SetDisplayName(modelItem, Resource.DisplayName_SetOutputParameterValue);
        }
    }
}

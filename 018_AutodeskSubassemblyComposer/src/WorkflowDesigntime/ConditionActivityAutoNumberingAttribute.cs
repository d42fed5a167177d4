using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Base User defined attriute for automatic numbering of condition activities.
    /// Automatic values are set for:
    /// Activity ID, Error Info Center, Run Mode
    /// </summary>
    abstract class ConditionActivityAutoNumberingAttribute : ActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Condition activities get an ID and shared bindings but no geometry names.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            SetActivityId(modelItem, AutoNumberEngine.NextActivityId);
            SetErrorInfoCenter(modelItem);
            SetRunMode(modelItem);
        }

        public override void CorrectActivityProperties(ModelItem modelItem, ModelItem compositeModelItem)
        {
            // The bool result is ignored because condition activities have no names to renumber.
            CorrectActivityId(modelItem);
        }
    }
}

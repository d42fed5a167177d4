using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Base User defined attriute for automatic numbering of custom activities.
    /// Automatic values are set for:
    /// Activity ID, Error Info Center, Run Mode
    /// </summary>
    abstract class CustomActivityAutoNumberingAttribute : ActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Always runs on drop, with no new-activity check, so every call takes a fresh ID.
        /// </summary>
        public override void SetActivityProperties(ModelItem modelItem)
        {
            SetActivityId(modelItem, AutoNumberEngine.NextActivityId);
            SetErrorInfoCenter(modelItem);
            SetRunMode(modelItem);
        }

        /// <summary>
        /// Only the ID is renumbered on paste; subclasses add any name handling.
        /// </summary>
        public override void CorrectActivityProperties(ModelItem modelItem, ModelItem compositeModelItem)
        {
            CorrectActivityId(modelItem);
        }
    }
}

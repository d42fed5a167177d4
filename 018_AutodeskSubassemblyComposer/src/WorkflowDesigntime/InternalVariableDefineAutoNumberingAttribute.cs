/*
 * Numbers internal variable definitions and, on paste, gives the copied variable a unique name,
 * registers it in the variable collection and updates the name and variable links that depend on
 * it.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// User defined attriute for automatic numbering of internal variable activities.
    /// </summary>
    class InternalVariableDefineAutoNumberingAttribute : CustomActivityAutoNumberingAttribute
    {
        public override void SetActivityProperties(ModelItem modelItem)
        {
            base.SetActivityProperties(modelItem);
            SetDisplayName(modelItem, Resource.DisplayName_InternalVariableDefine);
        }


        /// <summary>
        /// The base corrects the activity id first; the renaming below runs whenever correction is
        /// requested, whether or not the id changed.
        /// </summary>
        public override void CorrectActivityProperties(ModelItem modelItem, ModelItem compositeModelItem)
        {
            base.CorrectActivityProperties(modelItem, compositeModelItem);

            var activity = modelItem.GetCurrentValue() as InternalVariableDefine;
            // A variable with no name is left untouched, since there is nothing to copy.
            if (!string.IsNullOrEmpty(activity.VariableName))
            {
                var srcName = activity.VariableName;
                var dstName = srcName + "_copy";

                var oriVariableNames = ActivityDesigntime.Instance.GetAllUserDefinedVariableNames();
                int idx = 1;
                var tmpName = dstName;
                // Tries the plain suffix first, then numbers from 2: for "Width" with "Width_copy"
                // taken the next try is "Width_copy2", then "Width_copy3", until a free name is
                // found.
                while (oriVariableNames.Contains(dstName))
                {
                    idx = idx + 1;
                    dstName = tmpName + idx.ToString();
                }

                // The activity keeps its variable type; only the name changes before the
                // collection and dependents are updated.
                modelItem.Properties["VariableName"].SetValue(dstName);
                var dstType = activity.VariableType;

                //Also correct VariableCollection
                ActivityDesigntime.Instance.DefineOrModifyVariable(dstName, dstType);

                //Correct PropertyDependOn variable
                VariableDepend.SetDisplayName(modelItem, dstName, dstType);
                VariableDepend.SetVariable(modelItem, dstName, dstType);
            }
        }
    }
}

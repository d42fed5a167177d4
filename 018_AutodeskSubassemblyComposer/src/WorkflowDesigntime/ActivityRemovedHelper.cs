/*
 * Handles the removal of designer items by walking the removed subtree with the inherited
 * traversal and, for each InternalVariableDefine activity found, asking the designer manager to
 * delete the variable it declared. Execute is the entry point, because the constructor is
 * protected.
 */
using System.Activities;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class ActivityRemovedHelper : ActivityChangedHelper
    {
        public static void Execute(ActivityDesigntime manager, ModelItem targetModelItem)
        {
            new ActivityRemovedHelper(manager, targetModelItem).Run();
        }

        protected ActivityRemovedHelper(ActivityDesigntime manager, ModelItem targetModelItem)
            : base(targetModelItem)
        {
            Manager = manager;
        }

        protected ActivityDesigntime Manager { get; set; }

        protected override void TraverseItem(ModelItem modelItem)
        {
            if (modelItem.ItemType.IsSubclassOf(typeof(SubassemblyActivity))
                && (Manager.CodePathTree != null))
            {
            }
            else if (modelItem.ItemType == typeof(InternalVariableDefine))
            {
                // Only items whose type is exactly InternalVariableDefine reach this point,
                // because the test compares types for equality and does not include subclasses.
                InternalVariableDefine variableDefine = modelItem.GetCurrentValue() as InternalVariableDefine;
                if (variableDefine != null)
                {
                    // Deletion is keyed by the declared variable name only.
                    Manager.DeleteVariable(variableDefine.VariableName);
                }
            }
        }
    }
}

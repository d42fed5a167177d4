/*
 * Looks up workflow activities by their numeric activity id. TraverseItem considers only items
 * derived from SubassemblyActivity, CustomCondition, ConditionBase<string> or CustomActivity, and
 * collects those whose id matches. IsPastedActivity reports a shared id; Execute returns the
 * single matching item, checking the current selection first.
 */
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;
namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class FindActivityOnIdHelper : TraverseWorkflow
    {

        public static bool IsPastedActivity(int id)
        {
            var helper = new FindActivityOnIdHelper(id);
            var result=helper.Traverse();
            // More than one match means another item carries the same id, which this method treats
            // as a pasted activity; zero or one match gives false.
            return result.Count > 1;

        }

        public static ModelItem Execute(int id)
        {
            // A selected item with this id is returned without traversing.
            var currentSelection = ActivityDesigntime.Instance.Selection.SelectedModelItem;
            if(id== ActivityHelpers.GetActivityId(currentSelection))
            {
                return currentSelection;
            }

            var helper = new FindActivityOnIdHelper(id);
            var result=helper.Traverse();
            // Zero matches and several matches both return null.
            if (result.Count != 1)
                return null;
            return result[0];
        }

        public FindActivityOnIdHelper(int id)
        {
            this.ActivityId = id;
        }

        private int ActivityId { get; set; }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // IsSubclassOf excludes the listed base types themselves, so only derived types are
            // compared.
            if (modelItem.ItemType.IsSubclassOf(typeof(SubassemblyActivity)) ||
                modelItem.ItemType.IsSubclassOf(typeof(CustomCondition)) ||
                modelItem.ItemType.IsSubclassOf(typeof(ConditionBase<string>)) ||
                modelItem.ItemType.IsSubclassOf(typeof(CustomActivity)))
            {
                if (ActivityId == ActivityHelpers.GetActivityId(modelItem))
                    modelItems.Add(modelItem);
            }
            return;
        }
    }
}

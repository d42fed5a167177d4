using System.Activities.Presentation;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Static facade over the CodeContainer singleton, so every caller shares one set of code items
    /// per designer session.
    /// </summary>
    public static class CodeManager
    {
        /// <summary>
        /// Get the codeitems list which meet the requirements of the parameters
        /// </summary>
        /// <param name="category">category types</param>
        public static ObservableCollection<CodeItem> GetCodesByCategory(string category)
        {
            // Returns a new collection, so adding to or removing from the result never changes the
            // container, but the items are the same objects, not copies.
            var result = new ObservableCollection<CodeItem>();
            foreach (CodeItem item in CodeContainer.Instance.AllItems)
            {
                // Category match is exact and case-sensitive; a null category matches only items
                // whose Category is null.
                if (item.Category == category)
                    result.Add(item);
            }
            return result;
        }

        public static ObservableCollection<CodeItem> GetCodes(CodeType type)
        {
            // For All, Point, Link and Shape the container's own live collections are returned, so
            // changes made by the caller reach the container directly.
            switch (type)
            {
                case CodeType.All:
                    return CodeContainer.Instance.AllItems;

                case CodeType.Point:
                    return CodeContainer.Instance.PointItems;

                case CodeType.Link:
                    return CodeContainer.Instance.LinkItems;

                case CodeType.Shape:
                    return CodeContainer.Instance.ShapeItems;

                // Any other CodeType gets a fresh empty collection rather than null, so callers
                // can bind or enumerate without a null check.
                default:
                    return new ObservableCollection<CodeItem>();
            }
        }

        /// <summary>
        /// It triggers the CollectionChanged event to update the UI and clear the changed list
        /// </summary>
        public static void MarkUpdatedCodes(ObservableCollection<CodeItem> updatedItems)
        {
            CodeContainer.Instance.MarkUpdatedCodes(updatedItems);
        }

        /// <summary>
        /// Update the updatedItems list with CodeContainer.Instance.AllItems, and it will trigger the CollectionChanged event to update the UI
        /// </summary>
        public static void UpdateCodeItems(ObservableCollection<CodeItem> updatedItems)
        {
            CodeContainer.Instance.UpdateCodeItems(updatedItems);
        }

        /// <summary>
        /// This returns the container's own set, not a copy; changing it changes the names the
        /// container treats as existing.
        /// </summary>
        public static HashSet<string> GetExistingCodeNames()
        {
            return CodeContainer.Instance.ExistingCodeNames;
        }

        public static CodeItem CreateCodeItem(string itemName)
        {
            return new CodeItem(itemName);
        }

        /// <summary>
        /// Get a readonly codeitem list which can show the errors and warnings
        /// </summary>
        public static ObservableCollection<CodeItem> GetAllCodeItems()
        {
            // Each item is cloned, so edits made through this list do not reach the container's
            // items.
            var result = new ObservableCollection<CodeItem>();
            foreach (CodeItem item in CodeContainer.Instance.AllItems)
                result.Add(item.Clone());
            return result;
        }

        /// <summary>
        ///  Clear the data which is changed/updated. For example, when new tab is created, need to remove the previous history data
        /// </summary>
        public static void ResetCodeData(WorkflowDesigner workflowDesigner)
        {
            // The designer must be set before clearing so the container works against the new
            // tab's workflow.
            CodeContainer.Instance.WorkflowDesigner = workflowDesigner;
            CodeContainer.Instance.clear();
        }

        /// <summary>
        /// If the code is code reference, delete the CodeItem from the reference, allItems and updatedItems.
        /// It will trigger the CollectionChanged event to update the UI and clear the changed list
        /// </summary>
        /// <param name="item">codeitems list</param>
        public static void DynamicLinkRemoveCode(CodeItem item)
        {
            CodeContainer.Instance.DynamicLinkRemoveCode(item);
        }

        /// <summary>
        /// After the workflow update, the variable name may be changed. It will delete all old variable name from the dynamicLinkCache which is the outdated data
        /// </summary>
        public static void ResetOutdatedDynamicLink()
        {
            CodeContainer.Instance.ResetOutdatedDynamicLink();
        }

        /// <summary>
        /// Get the varrible name and codenames dictionary from  the codes
        /// </summary>
        /// <param name="type">CodeType</param>
        public static Dictionary<string, string> GetUpdatedDynamicLink(CodeType type)
        {
            return CodeContainer.Instance.GetUpdatedDynamicLink(type);
        }

        /// <summary>
        /// Change the name from the existingCodeNames. If same with existing throw false
        /// </summary>
        /// <param name="oldName">old codeitem name</param>
        /// <param name="newName">new codeitem name</param>
        public static bool UpdateExistingCodeNames(string oldName, string newName)
        {
            return CodeContainer.Instance.UpdateExistingCodeNames(oldName, newName);
        }
    }
}

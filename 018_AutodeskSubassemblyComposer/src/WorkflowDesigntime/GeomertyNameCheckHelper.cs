/*
 * Decides whether an activity may take a proposed geometry name; Execute returns true when the
 * name is acceptable. If the code path tree is dirty or differs from the designer's current tree,
 * Run first scans the workflow for other SubassemblyActivity items already using the name; with
 * none, the name is accepted at once. Otherwise a depth-first walk of the code path tree rejects
 * the name only when a node carrying the activity id or the name has an ancestor carrying either.
 * The same name on separate branches is therefore allowed.
 */
using System;
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    class GeomertyNameCheckHelper : TraverseWorkflow
    {
        public static bool Execute(CodePathTreeNode codePathTree, string newGeomertyName, int activtiyId)
        {
            var checker = new GeomertyNameCheckHelper(newGeomertyName, activtiyId);
            return checker.Run(codePathTree);

        }

        public GeomertyNameCheckHelper(string geomertyName, int activtiyId)
        {
            this.TargetName = geomertyName;
            this.ActivityId = activtiyId;
        }

        private string TargetName { get; set; }

        private int ActivityId { get; set; }

        public bool Run(CodePathTreeNode codePathTree)
        {
            var workflow = ActivityDesigntime.Instance;
            // When other activities do use the name, the decision still comes from the tree walk
            // below.
            if (workflow.CodePathTreeDirty || codePathTree != workflow.CodePathTree)
            {
                var items = Traverse();
                if (items.Count == 0)
                {
                    return true;
                }
            }
            return TraverseCodePathNode(codePathTree);

        }

        private bool TraverseCodePathNode(CodePathTreeNode node)
        {
            // A missing tree accepts the name.
            if(node ==null)
            {
                return true;
            }
            //DFS
            var visitedSet = new HashSet<int>();

            // A node is popped only after all its children are visited, so the stack always holds
            // the path from the root to the current node; the ancestor check relies on this.
            var stack = new Stack<CodePathTreeNode>();
            stack.Push(node);
            while (stack.Count > 0)
            {
                var current = stack.Peek();
                // A node is tested only on its first visit, not when it is reached again after a
                // child finishes.
                if (!visitedSet.Contains(current.GetHashCode()))
                {
                    if (current.ActivityId == ActivityId
                        || current.GeometryNames.Contains(TargetName))
                    {
                        // ToArray lists the stack from top to bottom, so index 0 is the current
                        // node and the loop covers only its ancestors. Example: on path root→A→B,
                        // where A has the activity id and B uses the name, the result is false.
                        var states = stack.ToArray();
                        for(int i=1;i<stack.Count;i++)
                        {
                            var s = states[i];
                            if (s.ActivityId == ActivityId
                                || s.GeometryNames.Contains(TargetName))
                            {
                                return false;
                            }
                        }
                    }
                }
                visitedSet.Add(current.GetHashCode());
                // Only the first unvisited child is pushed each round; a node with no unvisited
                // child left is popped.
                bool nochildList = true;
                foreach (var n in current.ChildNodes)
                {
                    if (n != null)
                    {
                        if (!visitedSet.Contains(n.GetHashCode()))
                        {
                            stack.Push(n);
                            nochildList = false;
                            break;
                        }
                    }
                }
                if (nochildList)
                {
                    stack.Pop();
                }

            }
            return true;
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            // Only SubassemblyActivity-derived items count, and the activity being renamed is
            // skipped by its id.
            if (modelItem.ItemType.IsSubclassOf(typeof(SubassemblyActivity)))
            {
                var id = ActivityHelpers.GetActivityId(modelItem);
                if (id  != ActivityId)
                {
                    var descriptors = System.ComponentModel.TypeDescriptor.GetProperties(modelItem.GetCurrentValue());
                    foreach (System.ComponentModel.PropertyDescriptor descriptor in descriptors)
                    {
                        var attribute = descriptor.Attributes[typeof(GeometryAutoNumberingAttribute)];
                        if (attribute is GeometryAutoNumberingAttribute)
                        {

                            GeometryAutoNumberingAttribute geometryAutoNumbering = attribute as GeometryAutoNumberingAttribute;
                            bool checkFlag = true;
                            // The attribute may name a boolean property on the same item; when
                            // that property reads false, this geometry name is not compared.
                            if (!string.IsNullOrEmpty(geometryAutoNumbering.CheckPropertyName))
                            {
                                checkFlag=ActivityHelpers.GetBooleanPropertyValue(modelItem, geometryAutoNumbering.CheckPropertyName);
                            }
                            if (checkFlag)
                            {

                                string geometryName = ActivityHelpers.GetStringPropertyValue(modelItem, descriptor.Name);
                                if (!string.IsNullOrEmpty(geometryName) &&
                                    TargetName.Equals(geometryName))
                                {
                                    modelItems.Add(modelItem);
                                    // One matching property is enough, so each item is added at
                                    // most once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

        }

    }
}

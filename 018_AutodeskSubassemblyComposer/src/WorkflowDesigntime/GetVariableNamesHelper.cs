/*
 * Finds the variable names declared on every code path that leads to a given activity and syncs
 * them into a list the caller owns. Run walks the code path tree depth first. For each node whose
 * ActivityId matches, it counts the names declared on that node's ancestors, then keeps only the
 * names whose count equals the number of matching nodes. CopyCollection then edits the caller's
 * list in place, and Refresh sorts it with GeometryNameComparer.
 */
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class GetVariableNamesHelper
    {
        /// <summary>
        /// Returns true only when a name was added or removed; the sort runs either way, so the
        /// order can change even when false is returned.
        /// </summary>
        public static bool Refresh(List<string> variableNames, CodePathTreeNode codePathTree, int activityId)
        {
            GetVariableNamesHelper helper = new GetVariableNamesHelper();
            List<string> names = helper.Run(codePathTree, activityId);
            bool res = helper.CopyCollection(names, variableNames);
            variableNames.Sort(new GeometryNameComparer());
            return res;
        }

        private List<string> Run(CodePathTreeNode codePathTree, int activityId)
        {
            List<string> result = new List<string>();
            // A null tree or a non-positive id yields an empty list.
            if (codePathTree != null && activityId > 0)
            {
                // With two matching nodes, a name declared above both reaches 2 and is kept, while
                // one seen above only one of them reaches 1 and is dropped; a name repeated within
                // one path counts once per occurrence.
                Dictionary<string, int> names = new Dictionary<string, int>();
                int pathCount = traverseSubnode(codePathTree, activityId, names);
                foreach (var item in names)
                {
                    // Only include common variable names.
                    if (item.Value == pathCount)
                    {
                        result.Add(item.Key);
                    }
                }
            }
            return result;
        }

        private int traverseSubnode(CodePathTreeNode node, int activityId, Dictionary<string, int> result)
        {
            if (node == null || activityId == 0)
            {
                return 0;
            }
            int pathCounter = 0;
            List<int> visited = new List<int>();
            // The stack always holds the path from the start node to the current node, which lets
            // a match read all its ancestors at once; nodes are tracked by hash code.
            Stack<CodePathTreeNode> pathStack = new Stack<CodePathTreeNode>();
            pathStack.Push(node);
            while (pathStack.Count > 0)
            {
                var currentNode = pathStack.Peek();
                if (!visited.Contains(currentNode.GetHashCode()) &&
                    currentNode.ActivityId > 0 &&
                    currentNode.ActivityId == activityId)
                {
                    pathCounter++;
                    // ToArray lists the top of the stack first, so items[0] is the matching node
                    // itself and the last item is the start node.
                    var items = pathStack.ToArray();
                    // Start from 1: skip first child node, first child node is the head node for current path.
                    for (int i = 1; i < pathStack.Count; ++i)
                    {
                        foreach (var name in items[i].VariableNames)
                        {
                            if (result.ContainsKey(name))
                            {
                                result[name]++;
                            }
                            else
                            {
                                result.Add(name, 1);
                            }
                        }
                    }
                }
                visited.Add(currentNode.GetHashCode());
                bool allChildChecked = true;
                // Pushes only the first unvisited child and stops; a node is popped once no
                // unvisited child remains, giving a depth-first walk without recursion.
                foreach (var childNode in currentNode.ChildNodes)
                {
                    if (childNode != null && !visited.Contains(childNode.GetHashCode()))
                    {
                        pathStack.Push(childNode);
                        allChildChecked = false;
                        break;
                    }
                }
                if (allChildChecked)
                {
                    pathStack.Pop();
                }
            }
            return pathCounter;
        }

        /// <summary>
        /// Makes to hold the same members as from without replacing the list: stale items are
        /// removed, retained items keep their order, and missing ones are appended once each even
        /// if from repeats them.
        /// </summary>
        private bool CopyCollection(List<string> from, List<string> to)
        {
            bool res = false;
            List<string> removed = new List<string>();
            foreach (var item in to)
            {
                if (!from.Contains(item))
                    removed.Add(item);
            }
            foreach (var item in removed)
            {
                to.Remove(item);
                res = true;
            }

            foreach (var item in from)
            {
                if (!to.Contains(item))
                {
                    to.Add(item);
                    res = true;
                }
            }
            return res;
        }
    }
}

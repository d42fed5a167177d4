/*
 * Holds one node of a code path graph: an activity id with the geometry and variable names that
 * the activity contributes. Links run both ways, and AppendChildNode and ClearChildNodes keep each
 * node's child set and its children's parent sets in step while invalidating the cached read-only
 * views. A node can have several parents, so the searches use explicit stacks with visited sets.
 * FindChildNode finds a node by predicate, GetAllParentNodes collects every ancestor, and the
 * Paths methods list every child-ward route between two nodes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class CodePathTreeNode
    {
        /// <summary>
        /// The id defaults to 0 when omitted.
        /// </summary>
        public CodePathTreeNode(string name, int id = 0)
        {
            Name = name;
            ActivityId = id;
            GeometryNames = new List<string>();
            VariableNames = new List<string>();
            _ChildNodes = new HashSet<CodePathTreeNode>();
            _ParentNodes = new HashSet<CodePathTreeNode>();
        }

        /// <summary>
        /// Activity Id.
        /// </summary>
        public int ActivityId { get; set; }

        /// <summary>
        /// Activity name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Hash sets make appending the same node twice a no-op, with no duplicate link.
        /// </summary>
        private HashSet<CodePathTreeNode> _ChildNodes;
        private HashSet<CodePathTreeNode> _ParentNodes;

        /// <summary>
        /// Snapshots are built lazily. Any change to a link set must null the matching cache, or
        /// readers keep seeing the old snapshot.
        /// </summary>
        private ReadOnlyCollection<CodePathTreeNode> _childNodesCache;
        private ReadOnlyCollection<CodePathTreeNode> _parentNodesCache;

        /// <summary>
        /// Geometry names
        /// </summary>
        public List<string> GeometryNames { get; set; }

        /// <summary>
        /// Variable names.
        /// </summary>
        public List<string> VariableNames { get; set; }

        /// <summary>
        /// Child nodes of the path.
        /// </summary>
        public ReadOnlyCollection<CodePathTreeNode> ChildNodes
        {
            get
            {
                if (_childNodesCache == null)
                {
                    // Copies the set into a list, so the order follows the hash set's enumeration
                    // and is not the append order.
                    _childNodesCache = new List<CodePathTreeNode>(_ChildNodes).AsReadOnly();
                }

                return _childNodesCache;
            }
        }

        /// <summary>
        /// Parent nodes of the path.
        /// </summary>
        public ReadOnlyCollection<CodePathTreeNode> ParentNodes
        {
            get
            {
                if (_parentNodesCache == null)
                {
                    _parentNodesCache = new List<CodePathTreeNode>(_ParentNodes).AsReadOnly();
                }

                return _parentNodesCache;
            }
        }

        /// <summary>
        /// Removes this node from each child's parent set before clearing its own child set, so no
        /// child keeps a dangling back-link.
        /// </summary>
        public void ClearChildNodes()
        {
            foreach (var childNode in _ChildNodes)
            {
                if (childNode._ParentNodes.Remove(this))
                {
                    childNode._parentNodesCache = null;
                }
            }

            _ChildNodes.Clear();
            _childNodesCache = null;
        }

        /// <summary>
        /// Add node as a child of this.
        /// </summary>
        /// <param name="childNode">The child node.</param>
        public void AppendChildNode(CodePathTreeNode childNode)
        {
            if (childNode != null)
            {
                // Both directions are updated, and a cache is dropped only when its set really
                // changed.
                if (childNode._ParentNodes.Add(this))
                {
                    childNode._parentNodesCache = null;
                }

                if (_ChildNodes.Add(childNode))
                {
                    _childNodesCache = null;
                }
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public CodePathTreeNode clone()
        {
            CodePathTreeNode result = new CodePathTreeNode(Name, ActivityId);
            result.GeometryNames.AddRange(GeometryNames);
            result.VariableNames.AddRange(VariableNames);

            foreach (var childNode in _ChildNodes)
            {
                if (childNode != null)
                {
                    result.AppendChildNode(childNode.clone());
                }
            }

            return result;
        }

        /// <summary>
        /// Use a stack to decent child nodes depth-first.
        /// </summary>
        /// <param name="pred">Delegate that returns true for matched node.</param>
        /// <returns>The first node that matches the predicate. Null if no node matches.</returns>
        private CodePathTreeNode FindChildNode(System.Func<CodePathTreeNode, bool> pred)
        {
            // Runs an iterative depth-first search starting with this node. Peek rather than Pop
            // keeps a node on the stack until all its children are done, and visited nodes are
            // tracked by hash code.
            Stack<CodePathTreeNode> pending = new Stack<CodePathTreeNode>();
            pending.Push(this);

            HashSet<int> visited = new HashSet<int>();
            while (pending.Count > 0)
            {
                CodePathTreeNode current = pending.Peek();

                // Found
                if (pred(current))
                {
                    return current;
                }

                // Continue search
                visited.Add(current.GetHashCode());

                bool needPop = true;
                // Pushes only the first unvisited child, going one level deeper per loop pass. For
                // A with children B and C, the order checked is A, B, A again, then C.
                foreach (CodePathTreeNode node in current.ChildNodes)
                {
                    if (node != null && !visited.Contains(node.GetHashCode()))
                    {
                        pending.Push(node);
                        needPop = false;

                        break;
                    }
                }

                // If all child nodes are processed, pop this one
                if (needPop)
                {
                    pending.Pop();
                }
            }

            return null;
        }

        /// <summary>
        /// Searches this node and all of its descendants, not just direct children.
        /// </summary>
        public bool FindByName(string targetName)
        {
            return FindChildNode(node => node.GeometryNames.Contains(targetName)) != null;
        }

        /// <summary>
        /// Returns null when no node in this subtree has the id.
        /// </summary>
        public CodePathTreeNode FindChildNodeById(int id)
        {
            return FindChildNode(node => node.ActivityId == id);
        }

        /// <summary>
        /// All parent nodes of this node.
        /// </summary>
        /// <returns>All parent nodes.</returns>
        public List<CodePathTreeNode> GetAllParentNodes()
        {
            var parents = new List<CodePathTreeNode>();
            Stack<CodePathTreeNode> pending = new Stack<CodePathTreeNode>();

            foreach (var parent in _ParentNodes)
            {
                if (parent != null)
                {
                    pending.Push(parent);
                }
            }

            var visited = new HashSet<int>();

            while (pending.Count > 0)
            {
                var current = pending.Peek();
                if (!visited.Contains(current.GetHashCode()))
                {
                    parents.Add(current);
                    visited.Add(current.GetHashCode());
                }

                bool needPop = true;
                foreach (var grandParent in current.ParentNodes)
                {
                    if (grandParent != null && !visited.Contains(grandParent.GetHashCode()))
                    {
                        pending.Push(grandParent);
                        needPop = false;
                        break;
                    }
                }

                if (needPop)
                {
                    pending.Pop();
                }
            }

            return parents;
        }

        /// <summary>
        /// Depth-first traverse all the paths from startPtNumber to endPtNumber.
        /// </summary>
        /// <param name="path">A list, each element is a node</param>
        /// <param name="startPtNumber">The start geometry name</param>
        /// <param name="endPtNumber">The end geometry name</param>
        public IEnumerable<List<CodePathTreeNode>> Paths(List<CodePathTreeNode> path, string startPtNumber, string endPtNumber)
        {
            // Both endpoints are searched from this node. Nothing is yielded if either name is
            // missing or both names resolve to the same node.
            var startNode = FindChildNode(node => node.GeometryNames.Contains(startPtNumber));
            var endNode = FindChildNode(node => node.GeometryNames.Contains(endPtNumber));

            if (startNode != null && endNode != null && startNode != endNode)
            {
                foreach (var pathByGeometryName in startNode.Paths(path, endNode))
                {
                    yield return pathByGeometryName;
                }
            }
        }

        /// <summary>
        /// Traverse all the paths from this node to the endNode node
        /// </summary>
        /// <param name="path">A list, in which each element is a node</param>
        /// <param name="endNode">The end node</param>
        public IEnumerable<List<CodePathTreeNode>> Paths(List<CodePathTreeNode> path, CodePathTreeNode endNode)
        {
            // Reference comparison; the target is matched by identity, not by name or id.
            if (this == endNode)
            {
                path.Add(this);
                yield return path;
                path.Remove(this);
            }
            else
            {
                foreach (var childNode in _ChildNodes)
                {
                    if (childNode != null)
                    {
                        foreach (var subPath in childNode.Paths(path, endNode))
                        {
                            subPath.Add(this);
                            yield return subPath;
                            subPath.Remove(this);
                        }
                    }
                }
            }
        }
    }
}

using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Equality and hash code follow Obj, so two nodes wrapping equal objects count as the same
    /// node; Obj must not be null.
    /// </summary>
    internal class TreeNode
    {
        public TreeNode(object obj)
        {
            Obj = obj;
            SubNodes = new List<TreeNode>();
        }

        public object Obj { get; set; }
        
        public List<TreeNode> SubNodes { get; set; }

        public Tree ExpandedTree { get; set; }

        public override bool Equals(object obj)
        {
            var node = obj as TreeNode;
            if (node == null)
            {
                return false;
            }

            return Obj.Equals(node.Obj);
        }

        public override int GetHashCode()
        {
            return Obj.GetHashCode();
        }
    }

    /// <summary>
    /// Tree, where each node traces back to a single root node.
    /// </summary>
    internal class Tree
    {
        public Tree(TreeNode root)
        {
            Root = root;
            Leafs = new List<TreeNode>();
        }

        /// <summary>
        /// The single entry point to the tree.
        /// </summary>
        public TreeNode Root { get; set; }

        /// <summary>
        /// List of leafs.
        /// </summary>
        public List<TreeNode> Leafs { get; set; }

        /// <summary>
        /// Is this a basic tree without any expanded nodes.
        /// </summary>
        /// <returns>Return true if it is a basic tree without expanded nodes; otherwise false.</returns>
        public bool IsBasic()
        {
            bool isBasic = true;

            if (Root != null)
            {
                // Traverse the whole tree to check whether there is an expanded node.
                Queue<TreeNode> pending = new Queue<TreeNode>();
                HashSet<int> visited = new HashSet<int>();
                // Visited is keyed by hash code, so nodes with equal Obj, or distinct objects with
                // colliding hashes, are visited once only.
                visited.Add(Root.GetHashCode());
                pending.Enqueue(Root);

                while (pending.Count > 0)
                {
                    TreeNode mine = pending.Dequeue();

                    // Any node in the tree with an ExpandedTree makes the tree non-basic; a null
                    // Root counts as basic.
                    if (mine.ExpandedTree != null)
                    {
                        isBasic = false;
                        break;
                    }

                    foreach (TreeNode child in mine.SubNodes)
                    {
                        if (child != null && visited.Add(child.GetHashCode()))
                        {
                            pending.Enqueue(child);
                        }
                    }
                }
            }

            return isBasic;
        }
    }
}

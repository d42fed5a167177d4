/*
 * A tree view whose nodes carry a three-way check mark kept in StateImageIndex, where image 0
 * marks a checked node. A mouse click on the square two item-heights left of a node's label, or
 * Space on the selected node, flips that node. The new state is pushed down to its tagged
 * descendants and then summarized upward through each ancestor, which becomes checked, unchecked
 * or TriState from its whole subtree. Nodes whose Tag is null cannot be flipped directly and are
 * skipped, with everything below them, when a state is copied down.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Civil.CivilView
{
    public class CivilTreeView : TreeView
    {
        private bool _busy;

        /// <summary>
        /// Only a hit inside the state-image square counts. A hit on a node with a null Tag ends
        /// here without calling the base handler, while clicks elsewhere fall through to it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode node = FindNode(e.X, e.Y);
            if (node != null)
            {
                if (node.Tag == null)
                {
                    return;
                }

                // Any image other than 0 becomes checked and 0 becomes unchecked, so a mixed node
                // turns checked on its first flip.
                ToggleNode(node, node.StateImageIndex != 0);
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            TreeNode node = base.SelectedNode;
            if ((node != null) && (e.KeyCode == Keys.Space))
            {
                if (node.Tag == null)
                {
                    return;
                }

                ToggleNode(node, node.StateImageIndex != 0);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Left empty with no base call, so a double-click does not raise NodeMouseDoubleClick for
        /// this tree.
        /// </summary>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Returns the node only when the point lies in a square of side ItemHeight placed two
        /// item-heights left of the label. With Bounds.Left 60, Top 20 and ItemHeight 16, the
        /// square spans x 28 to 43 and y 20 to 35; a click at x 50 on the same row returns null.
        /// </summary>
        private TreeNode FindNode(int x, int y)
        {
            TreeNode node = GetNodeAt(x, y);
            if (node != null)
            {
                Rectangle r = new Rectangle(node.Bounds.Left - (ItemHeight * 2), node.Bounds.Top, ItemHeight, ItemHeight);
                if (r.Contains(x, y))
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// The node's image is set from value, then the subtree and then the ancestors are brought
        /// in line. This order matters because the ancestors' summary reads the children's images
        /// just written.
        /// </summary>
        private void ToggleNode(TreeNode node, bool value)
        {
            if (node.Tag == null)
            {
                return;
            }

            if (value)
            {
                node.StateImageIndex = 0;
            }
            else
            {
                node.StateImageIndex = 1;
            }
            if (!_busy)
            {
                // While the copy runs, the flag makes any nested ToggleNode skip its own copy to
                // children.
                _busy = true;
                CopyCheckedToChildren(node.Nodes, value);
                _busy = false;
            }
            if (node.Parent != null)
            {
                FixupParentState(node.Parent);
            }
        }

        /// <summary>
        /// Sets both Checked and the image for each tagged descendant. A child with a null Tag is
        /// skipped together with everything below it.
        /// </summary>
        private static void CopyCheckedToChildren(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode child in nodes)
            {
                if (child.Tag != null)
                {
                    child.Checked = value;
                    if (child.Checked)
                    {
                        child.StateImageIndex = 0;
                    }
                    else
                    {
                        child.StateImageIndex = 1;
                    }
                    if (child.Nodes.Count > 0)
                    {
                        CopyCheckedToChildren(child.Nodes, value);
                    }
                }
            }
        }

        /// <summary>
        /// Reads Nodes[0], so the node must have at least one child, which holds when it is reached
        /// as a parent. The walk continues up to the root, and each ancestor is recomputed from its
        /// full subtree.
        /// </summary>
        private static void FixupParentState(TreeNode node)
        {
            ProspectorNodeState firstState = (ProspectorNodeState)node.Nodes[0].StateImageIndex;
            node.StateImageIndex = (int)GetChildState(node.Nodes, firstState);
            if (node.Parent != null)
            {
                FixupParentState(node.Parent);
            }
        }

        /// <summary>
        /// Folds every descendant's image into state. A child with image 0 turns any state but
        /// Checked into TriState, and any other image turns any state but UnChecked into TriState.
        /// Starting from Checked, children with images 0 and 0 keep Checked, while images 0 and 1
        /// give TriState. Nodes with a null Tag count here too.
        /// </summary>
        private static ProspectorNodeState GetChildState(TreeNodeCollection nodes, ProspectorNodeState state)
        {
            foreach (TreeNode child in nodes)
            {
                if (child.StateImageIndex == 0)
                {
                    if (state != ProspectorNodeState.Checked)
                    {
                        state = ProspectorNodeState.TriState;
                    }
                }
                else if (state != ProspectorNodeState.UnChecked)
                {
                    state = ProspectorNodeState.TriState;
                }
                if (child.Nodes.Count > 0)
                {
                    state = GetChildState(child.Nodes, state);
                }
            }

            return state;
        }


    }
}

/*
 * Shows a model's nodes as a check-box tree. Setting Model clears the items and builds the whole
 * tree at once, asking the model for each node's children recursively, so later changes to the
 * model's structure appear only when Model is set again. Each item's check box binds to the node's
 * IsChecked, and its text binds to DisplayName.
 */
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.Civil.AeccExportToDwgDgn.Controls.Tree
{
    /// <summary>
    /// A tree of the model's nodes: each level's items come from ITreeModel.GetChildren, with the
    /// node's text and check box bound to DisplayName and IsChecked.
    /// </summary>
    public class TreeList : TreeView
    {
        private ITreeModel _model;

        public ITreeModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                Items.Clear();
                // A null model leaves the tree empty, and a null root list is treated as no
                // children.
                if (_model == null) return;
                foreach (var node in _model.GetChildren(null) ?? new object[0])
                    Items.Add(CreateItem(node));
            }
        }

        private TreeViewItem CreateItem(object node)
        {
            var check = new CheckBox { IsThreeState = false };
            // The binding is two-way, so a click writes back into the node; where the node raises
            // change notifications, changes made in code also show in the box.
            check.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding("IsChecked") { Source = node, Mode = System.Windows.Data.BindingMode.TwoWay });
            check.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("DisplayName") { Source = node });
            var item = new TreeViewItem { Header = check, DataContext = node };
            if (_model.HasChildren(node))
            {
                foreach (var child in _model.GetChildren(node))
                    item.Items.Add(CreateItem(child));
            }
            return item;
        }

        public void ExpandOrCollapseAll(bool expanding)
        {
            foreach (var item in Items)
                SetExpanded(item as TreeViewItem, expanding);
        }

        private static void SetExpanded(TreeViewItem item, bool expanding)
        {
            // Items that are not TreeViewItems arrive as null and are skipped along with their
            // children.
            if (item == null) return;
            item.IsExpanded = expanding;
            foreach (var child in item.Items)
                SetExpanded(child as TreeViewItem, expanding);
        }
    }
}

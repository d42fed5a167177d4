/*
 * Serves a tree control a hierarchy of ExportTreeViewItem nodes, using ExportLayouts as the root
 * set and each node's Children list below it.
 */
using Autodesk.Civil.AeccExportToDwgDgn.Controls.Tree;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
public class ExportLayoutsViewModel: ITreeModel
{
    public List<ExportTreeViewItem>? ExportLayouts { get; set; }

    public IEnumerable GetChildren(object parent)
    {
        // Any parent that is not an ExportTreeViewItem, including null, counts as the root and
        // gets the top-level list, which may itself be null.
        if (parent is not ExportTreeViewItem expNode) return ExportLayouts;
        return expNode.Children;
    }

    public bool HasChildren(object parent)
    {
        // A root or non-item parent reports false here even when ExportLayouts has entries.
        if (parent is ExportTreeViewItem expNode && expNode.Children != null)
            return expNode.Children.Count > 0;
        return false;
    }
}

using System.Collections;

namespace Autodesk.Civil.AeccExportToDwgDgn.Controls.Tree
{
    /// <summary>What a tree list shows: the children of a node (of the root when parent is null).</summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(object parent);

        bool HasChildren(object parent);
    }
}

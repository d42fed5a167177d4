/*
 * Removes a part family node from the tree as an undoable command, marking every part under it as
 * deleted and remembering each part's earlier status. Parts already marked deleted are not
 * recorded, so Undo leaves them deleted.
 */
using System.Collections.Generic;

using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    public class DeletePartFamilyNodeCommand : ICommandBase
    {
        #region Private Field
        private TreeNodeViewModel partFamilyNode;
        private Dictionary<PartViewModel, EditStatus> deletedParts;
        #endregion

        #region Constructor
        public DeletePartFamilyNodeCommand(TreeNodeViewModel selectedNode)
        {
            this.partFamilyNode = selectedNode;
            this.deletedParts = new Dictionary<PartViewModel, EditStatus>();
        }

        #endregion

        #region ICommmand Implemention
        public bool Execute()
        {
            // Only part family nodes can be deleted; any other node type makes Execute change
            // nothing and return false.
            if (this.partFamilyNode.NodeType != TreeNodeType.PartFamilyNode)
            {
                return false;
            }

            foreach (var part in partFamilyNode.AllParts)
            {
                if (part.Status != EditStatus.Delete)
                {
                    deletedParts.Add(part, part.Status);
                }
            }

            // Statuses are changed in a second pass, after all the old statuses have been
            // captured.
            foreach (var part in deletedParts.Keys)
            {
                part.Status = EditStatus.Delete;
            }

            // Selection moves to the parent before the node is detached from it.
            partFamilyNode.Parent.IsSelected = true;
            partFamilyNode.Parent.Children.Remove(partFamilyNode);
            // Children is raised by hand so that bindings on the parent see the removal.
            partFamilyNode.Parent.OnPropertyChanged("Children");

            return true;
        }


        public void Undo()
        {
            foreach (var delPart in deletedParts)
            {
                delPart.Key.Status = delPart.Value;
            }
            // The node is put back into its parent's Children and reselected after the part
            // statuses are restored.
            partFamilyNode.Parent.Children.Add(partFamilyNode);
            partFamilyNode.Parent.OnPropertyChanged("Children");

            partFamilyNode.IsSelected = true;
        }

        /// <summary>
        /// Redo reuses the statuses captured by the first Execute instead of calling it again.
        /// After Undo those parts are no longer deleted, so Execute would add them to deletedParts
        /// again and throw on duplicate keys.
        /// </summary>
        public void Redo()
        {
            foreach (var part in deletedParts.Keys)
            {
                part.Status = EditStatus.Delete;
            }
            partFamilyNode.Parent.Children.Remove(partFamilyNode);
            partFamilyNode.Parent.OnPropertyChanged("Children");
            partFamilyNode.Parent.IsSelected = true;
        }
        #endregion
    }
}

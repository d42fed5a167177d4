/*
 * Deletes the parts selected in the current tree node as one undoable command. The constructor
 * snapshots the selection and each part's edit status, so later selection changes do not affect
 * the command. Execute records the family node each part was removed from, and Undo hands the
 * status and node back to RevertDeletePart.
 */
using System.Collections.Generic;

using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    public class DeletePartCommand : ICommandBase
    {
        #region Private Fields
        /// <summary>
        /// Per-part data needed to undo: the status before deletion and the family node DeletePart
        /// reported.
        /// </summary>
        private class PartStatus
        {
            public PartStatus(EditStatus status, TreeNodeViewModel partFamily = null)
            {
                OriginalStatus = status;
                OriginalPartFamilyNode = partFamily;
            }
            public EditStatus OriginalStatus { get; set; }
            public TreeNodeViewModel OriginalPartFamilyNode { get; set; }
        }

        private CatalogViewModel catalogViewModel;
        private Dictionary<PartViewModel, PartStatus> selectedParts = new Dictionary<PartViewModel, PartStatus>();
        #endregion

        #region Constructor
        public DeletePartCommand(CatalogViewModel catalogViewModel)
        {
            this.catalogViewModel = catalogViewModel;

            foreach (var part in this.catalogViewModel.SelectedNode.SelectedParts)
            {
                // Dictionary.Add throws ArgumentException if the same part appears twice in the
                // selection.
                this.selectedParts.Add(part, new PartStatus(part.Status));
            }
        }

        #endregion

        #region ICommmand Implemention
        public bool Execute()
        {
            foreach (var part in this.selectedParts.Keys)
            {
                TreeNodeViewModel originalPartFamilyNode = null;
                catalogViewModel.DeletePart(part, ref originalPartFamilyNode);
                // Overwritten on every Execute, so a Redo records the node the part is removed
                // from at that time.
                this.selectedParts[part].OriginalPartFamilyNode = originalPartFamilyNode;
            }
            return true;
        }

        public void Undo()
        {
            foreach (var part in selectedParts.Keys)
            {
                catalogViewModel.RevertDeletePart(part,
                    selectedParts[part].OriginalStatus, selectedParts[part].OriginalPartFamilyNode);
            }
        }

        public void Redo()
        {
            Execute();
        }
        #endregion
    }
}

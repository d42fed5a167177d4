/*
 * Moves a part to another part family as an undoable command. It removes the part from its current
 * family node, rewrites its family-name property and adds it again, with notifications off
 * throughout. The two ref fields remember the old and new family nodes so Undo can reverse the
 * move.
 */
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    class ChangePartFamilyByPartCommand:ICommandBase
    {
        private string oldValue;
        private string newValue;
        private CatalogViewModel catalogViewModel;
        private PartViewModel part;
        private TreeNodeViewModel oldPartFamilyNodeViewModel;
        private TreeNodeViewModel newPartFamilyNodeViewModel;

        public ChangePartFamilyByPartCommand(string oldValue, string newValue, CatalogViewModel catalogViewModel, PartViewModel part)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
            this.catalogViewModel = catalogViewModel;
            this.part = part;
        }
        public bool Execute()
        {
            part.IsDisablePropertyChanged = true;

            // RevertAddPart fills oldPartFamilyNodeViewModel, which Undo later passes to AddPart
            // to put the part back.
            catalogViewModel.RevertAddPart(part, ref oldPartFamilyNodeViewModel);

            part.Properties[ConstStringDefinition.PARTFAMILYNAME_COL] = newValue;
            catalogViewModel.AddPart(part, ref newPartFamilyNodeViewModel);
            part.IsDisablePropertyChanged = false;
            return true;
        }

        public void Undo()
        {
            part.IsDisablePropertyChanged = true;

            catalogViewModel.RevertAddPart(part, ref newPartFamilyNodeViewModel);

            part.Properties[ConstStringDefinition.PARTFAMILYNAME_COL] = oldValue;
            catalogViewModel.AddPart(part, ref oldPartFamilyNodeViewModel);
            part.IsDisablePropertyChanged = false;
        }

        /// <summary>
        /// Redo repeats the whole move, reusing the same ref fields.
        /// </summary>
        public void Redo()
        {
            Execute();
        }
    }
}

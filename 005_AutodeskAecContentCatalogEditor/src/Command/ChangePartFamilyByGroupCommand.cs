using System.Collections.Generic;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    /// <summary>
    /// Renames a part family by writing the new name into every part's Part Family Name and into
    /// the node's DisplayName. When a sibling already carries the new name, the node is also taken
    /// out of its parent's children.
    /// </summary>
    public class ChangePartFamilyByGroupCommand : ICommandBase
    {
        #region private member

        // old and new value of the part family
        private string oldValue;
        private string newValue;

        // selected part family node in Catalog Tree
        private TreeNodeViewModel partFamily;

        // list of parts of selected part family node in Catalog Tree before changed
        private List<PartViewModel> parts;

        // bool value for the status  if part family with the new value is existing or not
        private bool isNewValueExisting = false;

        #endregion

        #region constructor

        public ChangePartFamilyByGroupCommand(string oldValue, string newValue, TreeNodeViewModel selectedNode)
        {
            // initialize command od the one for changing part family name by changing the name of its group
            this.oldValue = oldValue;
            this.newValue = newValue;
            this.partFamily = selectedNode;
            // The parts are copied at construction, so Execute, Undo and Redo act on the same
            // parts even if the node's list changes later.
            this.parts = new List<PartViewModel>(selectedNode.AllParts);

            // set isNewValueExisting for bool value for the status  
            // if part family with the new value is existing or not
            foreach (TreeNodeViewModel pfamilyNode in partFamily.Parent.Children)
            {
                // The comparison is ordinal and case-sensitive. The node itself is among the
                // siblings, so a new name equal to its own Name also counts as existing.
                if (string.Equals(pfamilyNode.Name, this.newValue))
                {
                    isNewValueExisting = true;
                }
            }
        }
        #endregion

        #region Command member Methods
        public bool Execute()
        {
            // change property value of "Part Family Name" with the new one for parts in the selected part family
            foreach (PartViewModel part in parts)
            {
                part.IsDisablePropertyChanged = true;
                part.Properties[CaMgdSchemaConstants.PartFamilyName] = newValue;
                part.IsDisablePropertyChanged = false;
            }

            // change Node DisplayName with the new value of part family
            partFamily.DisplayName = newValue;

            // if part family with the new value is existing, remove current node and
            // select its parent node
            if (isNewValueExisting)
            {
                // isNewValueExisting was fixed at construction and is not rechecked here, so Redo
                // repeats the same removal decision.
                partFamily.Parent.Children.Remove(partFamily);
                partFamily.Parent.OnPropertyChanged("Children");
                partFamily.IsSelected = true;
            }
            // if there is no part family node with the new value
            else
            {
                partFamily.Parent.OnPropertyChanged("Children");
                partFamily.IsSelected = true;
            }
            return true;
        }

        /// <summary>
        /// Undo Command
        /// </summary>
        public void Undo()
        {
           
            // change property value of "Part Family Name" with the ols one for parts in the selected part family
            foreach (PartViewModel part in parts)
            {
                part.IsDisablePropertyChanged = true;
                part.Properties[CaMgdSchemaConstants.PartFamilyName] = oldValue;
                part.IsDisablePropertyChanged = false;
            }

            // change Node DisplayName with the old value of part family
            partFamily.DisplayName = oldValue;

            // if part family with the new value is existing, revert current node and
            // select itself
            if (isNewValueExisting)
            {
                // The node is appended at the end of Children, not put back at its former
                // position.
                partFamily.Parent.Children.Add(partFamily);
                partFamily.Parent.OnPropertyChanged("Children");
                partFamily.IsSelected = true;
            }
            // if there is no part family node with the old value
            else
            {
                partFamily.Parent.OnPropertyChanged("Children");
                partFamily.IsSelected = true;
            }
        }

        /// <summary>
        /// Redo Command
        /// </summary>
        public void Redo()
        {
            // Redo is as same as Execute Command, execute the command again.
            this.Execute();
        }
        #endregion
    }
}

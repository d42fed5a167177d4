/*
 * Fills one column of several grid rows with a single value as one undoable command, keeping each
 * row's previous value for Undo. Validity is decided once in the constructor. Undo and Redo also
 * reselect the tree node passed in.
 */
using System.Collections.Generic;

using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    public class DragFilledInDataGridCommand:ICommandBase
    {
        private Dictionary<DataGridRowViewModelBase,string> oldValues;
        private string columnName;
        private bool isIvalidCommand;
        private string newValue;
        private TreeNodeViewModel treeNode;

        public DragFilledInDataGridCommand(IList<DataGridRowViewModelBase> rows, string columnName, string newValue, TreeNodeViewModel treeNode)
        {
            this.columnName = columnName;
            this.newValue = newValue;
            this.isIvalidCommand = false;
            this.treeNode = treeNode;

            oldValues = new Dictionary<DataGridRowViewModelBase,string>();
            foreach (var row in rows)
            {
                // If any row lacks a definition for the column, the whole command is marked
                // invalid and collection stops; Execute then changes no row and returns false.
                if (row.Properties.GetPropertyDefinition(this.columnName) == null)
                {
                    isIvalidCommand = true;
                    break;
                }

                // A row listed twice makes Dictionary.Add throw ArgumentException.
                oldValues.Add(row, row.Properties[this.columnName]);
            }           
        }

        public bool Execute()
        {
            if (isIvalidCommand)
            {
                return false;
            }
           
            foreach (var property in oldValues)
            {
                // Notifications are turned off around each single write and back on right after
                // it.
                property.Key.IsDisablePropertyChanged = true;
                property.Key.Properties[columnName] = newValue;
                property.Key.IsDisablePropertyChanged = false;
            }
            return true;
        }

        public void Undo()
        {
            foreach (var property in oldValues)
            {
                property.Key.IsDisablePropertyChanged = true;
                // Each row gets back exactly the value captured when the command was built.
                property.Key.Properties[columnName] = property.Value;
                property.Key.IsDisablePropertyChanged = false;
            }
            treeNode.IsSelected = true;
        }

        public void Redo()
        {
            Execute();
            treeNode.IsSelected = true;
        }
    }
}

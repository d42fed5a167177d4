/*
 * Records one property edit so it can be undone and redone. Execute changes nothing and returns
 * true, so the command only replays values. Undo and Redo write the old or new value back by
 * property name with change notifications turned off.
 */
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.Command
{
    class ModifyCellCommand : ICommandBase
    {
        #region Private Field
        private string oldValue;
        private string newValue;
        private string propertyName;

        private PropertiesViewModel properties;
        #endregion

        #region Constructor
        public ModifyCellCommand(string propertyName, string oldValue, string newValue, PropertiesViewModel properties)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
            this.properties = properties;
            this.propertyName = propertyName;
        }
        #endregion

        #region ICommand Implemention
        public bool Execute()
        {
            return true;
        }

        public void Undo()
        {   
            // Notifications stay off only for the write itself and are turned back on right after.
            properties.IsDisablePropertyChanged = true;
            properties[propertyName] = oldValue;
            properties.IsDisablePropertyChanged = false;
        }

        public void Redo()
        {
            properties.IsDisablePropertyChanged = true;
            properties[propertyName] = newValue;
            properties.IsDisablePropertyChanged = false;
        }
        #endregion


    }
}

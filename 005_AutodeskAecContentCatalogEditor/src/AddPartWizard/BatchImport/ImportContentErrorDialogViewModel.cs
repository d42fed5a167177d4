/*
 * Backs the error dialog with the list of rejected package paths and a command that copies them to
 * the clipboard, one per line.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Input;

using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.WizardFramework.Command;
using Autodesk.Aec.Content.WizardFramework.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.BatchImport
{
    public class ImportContentErrorDialogViewModel : ViewModelBase
    {
        #region Fields

        private List<string> invalidContentPackages;

        private ICommand copyCommand;
        #endregion

        #region Construction

        public ImportContentErrorDialogViewModel(List<string> contentPackages)
        {
            // Keeps the caller's list itself; the batch dialog passes its live
            // InvalidContentFiles.
            this.invalidContentPackages = contentPackages;
        }
        #endregion

        #region Properties

        public List<string> InvalidContentPackages
        {
            get
            {
                return invalidContentPackages;
            }
        }

        public ICommand CopyCommand
        {
            get
            {
                if(copyCommand == null)
                {
                    copyCommand = new RelayCommand(()=> 
                   {
                       StringBuilder builder = new StringBuilder();
                       foreach(string s in invalidContentPackages)
                       {
                           builder.AppendLine(s);
                       }

                       // Each path ends with a line break, so paths a and b give "a\r\nb\r\n".
                       Clipboard.SetText(builder.ToString());
                   },()=> 
                   {
                       // The command is enabled only when the list exists and has at least one
                       // entry.
                       return invalidContentPackages != null && invalidContentPackages.Count > 0;
                   });
                }

                return copyCommand;
            }
        }
        #endregion
    }
}

/*
 * Shows the rejected packages. The window's whole content is bound to the
 * ImportContentErrorDialogViewModel it is given.
 */
using System.Windows;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.BatchImport
{
    /// <summary>
    /// Interaction logic for ImportContentErrorDialog.xaml
    /// </summary>
    public partial class ImportContentErrorDialog : Window
    {
        #region Construction

        public ImportContentErrorDialog(ImportContentErrorDialogViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
        #endregion
    }
}

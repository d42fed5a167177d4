/*
 * Hosts the batch import window. It builds a BatchImportDialogViewModel over the given catalog,
 * binds it to the element named main, and handles that view model's CloseEvent. When the import
 * reports completion, Close lists any rejected packages in an ImportContentErrorDialog, sets a
 * true DialogResult and asks the catalog to flush the batch results. The window refuses to close
 * while an import is running.
 */
using System;
using System.ComponentModel;
using System.Windows;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.BatchImport
{
    /// <summary>
    /// Interaction logic for BatchImportDialog.xaml
    /// </summary>
    public partial class BatchImportDialog : Window
    {
        #region Fields

        private BatchImportDialogViewModel viewModel;

        private CatalogViewModel catalogViewModel;
        #endregion

        public BatchImportDialog(CatalogViewModel catalogViewModel, Window owner)
        {
            InitializeComponent();

            viewModel = new BatchImportDialogViewModel(catalogViewModel);
            viewModel.CloseEvent += Close;
            main.DataContext = viewModel;
            this.catalogViewModel = catalogViewModel;
            this.Owner = owner;
        }

        private void Close(object sender, EventArgs e)
        {
            // CloseEvent is raised on the import's thread-pool thread, so the work is moved onto
            // this window's dispatcher. Invoke blocks the worker until this work has finished.
            this.Dispatcher.Invoke(() =>
            {
                if(viewModel.InvalidContentFiles.Count > 0)
                {
                    ImportContentErrorDialog errorDialog = new ImportContentErrorDialog(new ImportContentErrorDialogViewModel(viewModel.InvalidContentFiles));
                    errorDialog.Owner = this.Owner;
                    errorDialog.ShowDialog();
                }
                // IsComplete is already true when this runs, so Window_Closing lets the window
                // close.
                this.DialogResult = true;
                this.catalogViewModel.FlushBatchImportResults();
            });   
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The close is cancelled only while an import is running, that is, while controls are
            // disabled and work is not complete. Before Import starts, closing goes through as
            // normal.
            if(!viewModel.IsComplete && !viewModel.EnableControls)
            {
                e.Cancel = true;
            }
        }
    }
}

/*
 * Runs a window for editing a catalog's reference data tables in a grid, backed by an
 * EditReferenceViewModel built from the catalog view model and the dialog id. The button handlers
 * add and delete rows through that view model. Apply, OK and the save prompt shown on closing all
 * go through SaveReferenceData, which sends the inserted, updated and deleted data sets to the
 * catalog mediator. The lastSaveFailed flag set there decides whether OK and closing proceed, and
 * dialogResult records whether any save ran. Static validation events from the row and table view
 * models are hooked while the window lives and unhooked when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Model;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.EditReference.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.EditReference
{
    /// <summary>
    /// Interaction logic for EditReferenceDataDialog.xaml
    /// </summary>
    public partial class EditReferenceDataDialog : Window
    {
        #region Fields

        /// <summary>
        /// Becomes true once any save reaches the mediator, including a save from Apply, and is
        /// copied to DialogResult when the window closes, so answering No after an earlier Apply
        /// still reports true.
        /// </summary>
        bool dialogResult = false;
        EditReferenceViewModel referenceDialogViewModel;
        string referenceDataDialogId;
        /// <summary>
        /// Set by SaveReferenceData; OK and the closing prompt read it right after calling that
        /// method to decide whether the window stays open.
        /// </summary>
        bool lastSaveFailed = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of ReferenceData
        /// </summary>
        /// <param name="catalogViewModel"></param>
        /// <param name="referenceDataDialogId"></param>
        public EditReferenceDataDialog(CatalogViewModel catalogViewModel, string referenceDataDialogId)
        {
            InitializeComponent();

            this.referenceDataDialogId = referenceDataDialogId;
            referenceDialogViewModel = new EditReferenceViewModel(catalogViewModel, referenceDataDialogId);

            // Bindings in the window resolve against this view model.
            this.DataContext = referenceDialogViewModel;

            // These events are static, so each subscription keeps this window reachable from them;
            // Window_Closed removes both so a closed dialog stops receiving them.
            RowViewModel.DataValidationedEvent += DataValidationedEvent;
            TableViewModel.DataValidationedEvent += DataValidationedEvent;
            // Tag records whether any grid cells are selected, and starts false because nothing is
            // selected yet.
            DeleteRowBtn.Tag = false;
        }

        private void SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            DeleteRowBtn.Tag = e.AddedCells.Count > 0;
        }

        private void DataValidationedEvent(object sender, DataValidationArgs e)
        {
            // The option dialog appears only while the shared validation view model allows it;
            // otherwise the warning is dropped here.
            if (referenceDialogViewModel.CatalogViewModel.DataValidationViewModel.IsDialogShownAgain == true)
            {
                // The warning is stored on the shared view model before the dialog is shown,
                // because the dialog takes that view model as its DataContext.
                referenceDialogViewModel.CatalogViewModel.DataValidationViewModel.WarningMsg = e.WaringMsg;
                DataValidationOptionDialog dataValidationDialog = new DataValidationOptionDialog();
                dataValidationDialog.Owner = this;
                dataValidationDialog.DataContext = referenceDialogViewModel.CatalogViewModel.DataValidationViewModel;

                dataValidationDialog.ShowDialog();
            }
        }

        #endregion

        #region EventHanlders
        private void AddRowbutton_Click(object sender, RoutedEventArgs e)
        {
            TableViewModel tableViewModel = referenceDialogViewModel.CurrentTableViewModel;
            if (tableViewModel != null)
            {
                RowViewModel rowViewModel = referenceDialogViewModel.InsertRowInfo(tableViewModel);
                // Selects and focuses column 0 of the grid's last item so the user can type into
                // it straight away.
                DataGridCell cell = EditorHelper.GetCell(ReferenceDataBox, ReferenceDataBox.Items.Count - 1, 0);
                ReferenceDataBox.SelectedCells.Add(new DataGridCellInfo(cell));
                cell.Focus();
            }
        }

        private void DeleteRowbutton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is removed unless the user confirms with OK.
            MessageBoxResult result = MessageBox.Show(this, Properties.Resources.MsgConfirmDeleteReferenceData, Title, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.OK)
            {
                return;
            }

            TableViewModel tableViewModel = referenceDialogViewModel.CurrentTableViewModel;
            if (tableViewModel != null && ReferenceDataBox.SelectedCells.Count > 0)
            {
                RowViewModel rowViewModel = ReferenceDataBox.SelectedCells[0].Item as RowViewModel;
                if (rowViewModel != null)
                {
                    string referenceMsg = String.Empty;
                    // A row still used by a part is not removed; the message filled in by
                    // IsReferencedByPart is shown instead.
                    if (referenceDialogViewModel.CatalogViewModel.IsReferencedByPart(ref referenceMsg, tableViewModel.TableName, rowViewModel.ID) == false)
                    {
                        int rowIndex = ReferenceDataBox.SelectedIndex;
                        // Keeps a selection after deletion: with 5 rows and index 4 selected,
                        // rowIndex becomes 3, the new last row. Index 0 is never decremented, and
                        // if the only row is removed, HasItems is false and no selection is set.
                        if (rowIndex != 0 && rowIndex == referenceDialogViewModel.CurrentTableViewModel.Rows.Count - 1)
                        {
                            rowIndex--;
                        }

                        referenceDialogViewModel.RemoveRowInfo(tableViewModel, rowViewModel);

                        if (ReferenceDataBox.HasItems)
                        {
                            ReferenceDataBox.SelectedIndex = rowIndex;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, referenceMsg, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }                      
                }
            }

            // Focus returns to the grid on every path, including a cancelled prompt or an empty
            // selection.
            ReferenceDataBox.Focus();
        }

        private void buttonApply_Click(object sender, RoutedEventArgs e)
        {
            SaveReferenceData();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            SaveReferenceData();
            // A failed save keeps the window open so the edits can be retried.
            if (!lastSaveFailed)
            {
                this.Close();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            bool isClose = true;

            EditReferenceViewModel viewModel = this.DataContext as EditReferenceViewModel;
            if (viewModel.IsModified == true)
            {
                MessageBoxResult result = MessageBox.Show(this, Properties.Resources.MsgConfirmSaveChanges, Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        SaveReferenceData();
                        // A failed save leaves isClose false, which cancels the close below.
                        isClose = !lastSaveFailed;
                        break;
                    case MessageBoxResult.No:
                        isClose = true;
                        break;
                    case MessageBoxResult.Cancel:
                        isClose = false;
                        break;
                }
            }

            if (isClose)
            {
                // DialogResult is assigned only when the close goes ahead.
                DialogResult = dialogResult;
            }

            e.Cancel = !isClose;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            RowViewModel.DataValidationedEvent -= DataValidationedEvent;
            TableViewModel.DataValidationedEvent -= DataValidationedEvent;
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is shared in EditorHelper and works on the current table view model.
            EditorHelper.DataGrid_PreviewKeyDown(sender, e, referenceDialogViewModel.CurrentTableViewModel);
        }

        #endregion

        private void SaveReferenceData()
        {
            List<CaMgdReferenceDataSet> insertedDataSet = new List<CaMgdReferenceDataSet>();
            List<CaMgdReferenceDataSet> updatedDataSet = new List<CaMgdReferenceDataSet>();
            List<CaMgdReferenceDataSet> deletedDataSet = new List<CaMgdReferenceDataSet>();

            referenceDialogViewModel.GetModifiedDataSets(ref insertedDataSet, ref updatedDataSet, ref deletedDataSet);
            // Reset before each attempt so an earlier failure does not block a later successful OK
            // or close.
            lastSaveFailed = false;

            try
            {
                if (insertedDataSet != null || updatedDataSet != null || deletedDataSet != null)
                {
                    referenceDialogViewModel.CatalogViewModel.CatalogMediator.SaveReferenceData(insertedDataSet, updatedDataSet, deletedDataSet);
                    dialogResult = true;
                }

                // Refresh runs only after a save call that did not throw; on failure the catch
                // block skips it.
                referenceDialogViewModel.Refresh();
            }
            catch (Exception ex)
            {
                // Failures are reported and logged but not rethrown; callers such as OK and
                // Window_Closing check lastSaveFailed and keep the window open.
                lastSaveFailed = true;
                MessageBoxResult result = MessageBox.Show(this, Properties.Resources.MsgSaveReferenceDataFailed, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                EditorHelper.LogErrorTrace(ex.Message);
            }
        }
    }
}

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.EditReference.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Content.CatalogEditor.EditReference
{
    /// <summary>
    /// View model behind the reference table dialog. It owns the single TableViewModel picked by
    /// the dialog id and turns that table's row changes into IsModified change notifications.
    /// </summary>
    public class EditReferenceViewModel : UIContextBase
    {
        #region Private fields #############################################
        private CatalogViewModel catalogViewModel;
        private string referenceDataDialogId;
        private string dialogTitle;
        private TableViewModel currentTableViewModel;
        #endregion
        /// <summary>
        ///  Constructor of class
        /// </summary>
        /// <param name="catalogViewModel">the catalog view model</param>
        /// <param name="referenceDataDialogId">the reference dialog Id</param>
        public EditReferenceViewModel(CatalogViewModel catalogViewModel, String referenceDataDialogId)
        {
            this.catalogViewModel = catalogViewModel;
            this.referenceDataDialogId = referenceDataDialogId;
            Initialize();
        }

        /// <summary>
        ///  Get Name of the edit reference dialog.
        /// </summary>
        /// <return>The name of edit reference dialog.</return>
        public string DialogTitle
        {
            get
            {
                return dialogTitle;
            }
            set
            {
                if (dialogTitle != value)
                {
                    dialogTitle = value;
                    OnPropertyChanged("DialogTitle");
                }
            }
        }

        /// <summary>
        /// CatalogViewModel
        /// </summary>
        public CatalogViewModel CatalogViewModel
        {
            get
            {
                return catalogViewModel;
            }
        }

        /// <summary>
        /// Check wheter have modified data
        /// </summary>
        public bool IsModified
        {
            get
            {
                // This throws when Initialize found no table key matching the dialog id, because
                // currentTableViewModel then stays null.
                return currentTableViewModel.IsModified;
            }
        }

        /// <summary>
        ///  Get current Table
        /// </summary>
        ///<returns>The current table</returns>
        public TableViewModel CurrentTableViewModel
        {
            get
            {
                return currentTableViewModel;
            }
        }

        /// <summary>
        ///  Get modified datasets
        /// </summary>
        /// <param name= "updatedDataSets"> updatedDataSets</param>
        /// <param name= "insertedDataSets"> insertedDataSets</param>
        /// <param name= "removedDataSets"> removedDataSets</param>
        public void GetModifiedDataSets(ref List<global::CaMgdReferenceDataSet> updatedDataSets,
                                             ref List<global::CaMgdReferenceDataSet> insertedDataSets, ref List<global::CaMgdReferenceDataSet> removedDataSets)
        {
            // All three datasets share the current table's definition, so each collected row lines
            // up column by column with it.
            global::CaMgdReferenceDataSet update = new global::CaMgdReferenceDataSet(currentTableViewModel.ReferenceDataSet.Definition);
            global::CaMgdReferenceDataSet insert = new global::CaMgdReferenceDataSet(currentTableViewModel.ReferenceDataSet.Definition);
            global::CaMgdReferenceDataSet remove = new global::CaMgdReferenceDataSet(currentTableViewModel.ReferenceDataSet.Definition);
            currentTableViewModel.GetModifiedDataSet(ref update, ref insert, ref remove);
            // Empty datasets are skipped, so a caller's list only gains an entry when there really
            // is something to update, insert or remove.
            if (update.ReferenceData.Count > 0)
            {
                updatedDataSets.Add(update);
            }
            if (insert.ReferenceData.Count > 0)
            {
                insertedDataSets.Add(insert);
            }
            if (remove.ReferenceData.Count > 0)
            {
                removedDataSets.Add(remove);
            }
        }

        /// <summary>
        ///  Refresh the data
        /// </summary>
        public void Refresh()
        {
            currentTableViewModel.Refresh();
            // IsModified is recomputed from row states on every read, so raising the notification
            // is enough for bindings to pick up the reloaded state.
            OnPropertyChanged("IsModified");
        }

        /// <summary>
        ///  Insert row info from table
        /// </summary>
        /// <param name="tableInfo">Tale view model</param>
        /// <returns>The row info</returns>
        public RowViewModel InsertRowInfo(TableViewModel tableInfo)
        {
            if (tableInfo != null)
            {
                RowViewModel row = tableInfo.InsertRowInfo();
                // A new row always has Insert status, so the table now counts as modified.
                OnPropertyChanged("IsModified");
                return row;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        ///  Remove row information from the table
        /// </summary>
        /// <param name="tableInfo">The Table view model</param>
        /// <param name="rowInfo">The row info view model</param>
        public void RemoveRowInfo(TableViewModel tableInfo, RowViewModel rowInfo)
        {
            tableInfo.RemoveRowInfo(rowInfo);
            // Removal either drops an inserted row or marks a saved row Delete, and either can
            // change IsModified.
            OnPropertyChanged("IsModified");
        }

        /// <summary>
        ///  Initialize the reference data
        /// </summary>
        private void Initialize()
        {
            // Keys are table ids compared ordinally with the dialog id and the first match wins.
            // With no match, the title and table are never set.
            Dictionary<String, String> caption = catalogViewModel.CatalogMediator.GetReferenceTableInfo();
            foreach (KeyValuePair<String, String> pair in caption)
            {
                if (String.Equals(pair.Key, referenceDataDialogId, StringComparison.Ordinal))
                {
                    DialogTitle = String.Format(Resources.TitleReferenceDialog, pair.Value);
                    currentTableViewModel
                        = new TableViewModel(pair.Key, pair.Value, ChangeDataNotify, catalogViewModel);
                    // This ensures the new table starts with no GetRowEvent subscribers, so
                    // reading Rows raises nothing to outside handlers.
                    currentTableViewModel.ClearGetRowEvent();
                    break;
                }
            }
        }
        /// <summary>
        ///  notify the modifyed equals
        /// </summary>
        private void ChangeDataNotify(object sender, EventArgs eventArgs)
        {
            // The table attaches this to every row's ModifyCellEvent, so any cell edit
            // re-evaluates IsModified.
            OnPropertyChanged("IsModified");
        }
    }
}

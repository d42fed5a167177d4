/*
 * Holds one reference table for editing in a WPF DataGrid. It loads the table's column definitions
 * and rows from the catalog mediator when first needed, exposes the visible rows and generated
 * grid columns for binding, tracks each row's edit status, and turns those statuses back into
 * update, insert and remove datasets. Loading is lazy: Rows and DataGridColumns call GetTabledata
 * while _columnDefinitions is null, and Refresh nulls it so the next Rows read reloads. Every
 * row's ModifyCellEvent is wired to a handler that re-raises Rows and to the optional table-level
 * handler. Copy and paste work on CurrentCell and translate between stored IDs and display text
 * for list and boolean columns.
 */
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;

namespace Autodesk.Aec.Content.CatalogEditor.EditReference.ViewModel
{
    /// <summary>
    /// Data bindable class for representing a column header in a table;
    /// </summary>
    public class TableViewModel : UIContextBase, ICopyPasteCellValue
    {
        /// <summary>
        /// Loads no data. modifyEvent may be null; when set, it is attached to every row that is
        /// later loaded or inserted.
        /// </summary>
        public TableViewModel(String tableName, String caption, EventHandler modifyEvent,
            CatalogViewModel catalogViewModel)
        {
            _catalogViewModel = catalogViewModel;
            _caption = caption;
            TableName = tableName;
            _modifyTableEvent = modifyEvent;
        }

        /// <summary>
        /// Gets the referenced dataset
        /// </summary>
        public CaMgdReferenceDataSet ReferenceDataSet
        {
            get
            {
                // Null until Rows or DataGridColumns has triggered a load.
                return _referenceDataSet;
            }
        }

        /// <summary>
        /// Get or set the the title
        /// </summary>
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                // Raises the change notification only when the text actually changes.
                if (value != _caption)
                {
                    _caption = value;
                    OnPropertyChanged("Caption");
                }
            }
        }

        /// <summary>
        /// Event that is raised when get the rows
        /// </summary>
        public event EventHandler GetRowEvent;

        /// <summary>
        /// Gets the data from table.
        /// </summary>
        public string TableName
        {
            // Used as the key for GetReferenceTableData, so it must be set before the first load.
            get; set;
        }

        /// <summary>
        /// Gets the collection of data objects from the specified table
        /// </summary>
        public ObservableCollection<RowViewModel> Rows
        {
            get
            {
                // The first read, or the first read after Refresh, loads the table from the
                // mediator.
                if (_columnDefinitions == null)
                {
                    GetTabledata();
                }
                // GetRowEvent is skipped while isOnlyRefreshCell is true, which is the case only
                // when this getter is re-read because a cell was edited.
                if (!isOnlyRefreshCell)
                {
                    if (GetRowEvent != null)
                    {
                        GetRowEvent(this, new EventArgs());
                    }
                }
                // A new collection is built on each read. Rows marked Delete are hidden here but
                // stay in _rowInfos so GetModifiedDataSet can still report them.
                ObservableCollection<RowViewModel> rows = new ObservableCollection<RowViewModel>();
                foreach (RowViewModel item in _rowInfos)
                {
                    if (item.EditStatus == EditStatus.Delete)
                    {
                        continue;
                    }
                    rows.Add(item);
                }
                return rows;
            }
        }

        /// <summary>
        /// Check wheter have modified data.;
        /// </summary>
        public bool IsModified
        {
            get
            {
                // Returns true as soon as any row is not NoneEdit, including Delete-marked rows
                // that no longer appear in Rows.
                foreach (RowViewModel tempInfo in _rowInfos)
                {
                    if (tempInfo.EditStatus != EditStatus.NoneEdit)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the data binding for columns that are displayed to the user.;
        /// </summary>
        public ObservableCollection<DataGridColumn> DataGridColumns
        {
            get
            {
                if (_columnDefinitions == null)
                {
                    GetTabledata();
                }

                // The columns are built once and cached; Refresh does not clear this cache.
                if (_dataGridColumns == null)
                {
                    _dataGridColumns = new ObservableCollection<DataGridColumn>();
                    foreach (PartColumnDefinitionViewModel col in _columnDefinitions)
                    {
                        // Only required columns get a grid column, so optional attributes are not
                        // shown.
                        if (!col.IsRequired)
                        {
                            continue;
                        }
                        string binding = col.DefID;
                        string header = col.DisplayName;
                        Boolean isReadOnly = false;
                        // Columns named FId or Id are skipped and never get a grid column.
                        if (String.Equals(col.Name, CaMgdSchemaConstants.FId, StringComparison.Ordinal)
                            || String.Equals(col.Name, CaMgdSchemaConstants.Id, StringComparison.Ordinal))
                        {
                            isReadOnly = true;
                            continue;
                        }
                        // The path "[DefID]" targets RowViewModel's string indexer. LostFocus
                        // means the value is written, and validated by the row, only when the cell
                        // loses focus.
                        Binding binder = new Binding(String.Format("[{0}]", binding));
                        binder.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                        // List columns show each option's ReferenceData and store its ID. The
                        // column definition is used as the header so the copy and paste code can
                        // recover it from CurrentCell.Column.Header.
                        if (col.DataType == UIDataType.DATA_LIST)
                        {
                            DataGridComboBoxColumn dataGridComboBoxColumn = new DataGridComboBoxColumn();
                            dataGridComboBoxColumn.Header = col;
                            dataGridComboBoxColumn.IsReadOnly = isReadOnly;
                            dataGridComboBoxColumn.ItemsSource = col.SelectOptions;
                            dataGridComboBoxColumn.DisplayMemberPath = "ReferenceData";
                            dataGridComboBoxColumn.SelectedValuePath = "ID";
                            dataGridComboBoxColumn.SelectedValueBinding = binder;
                            _dataGridColumns.Add(dataGridComboBoxColumn);
                        }
                        else
                        {
                            DataGridTextColumn dataGridTextColumn = new DataGridTextColumn();
                            dataGridTextColumn.IsReadOnly = isReadOnly;
                            dataGridTextColumn.Header = col;
                            dataGridTextColumn.Binding = binder;
                            _dataGridColumns.Add(dataGridTextColumn);
                        }
                    }
                }
                return _dataGridColumns;
            }
        }

        /// <summary>
        /// Remove row info from table
        /// </summary>
        /// <param name="rowInfo">row information</param>
        public void RemoveRowInfo(RowViewModel rowInfo)
        {
            // A newly inserted row was never stored, so it is dropped outright. Any other row is
            // marked Delete and kept so it is reported as removed; RowViewModel accepts Delete
            // from any status.
            if (rowInfo.EditStatus == EditStatus.Insert)
            {
                _rowInfos.Remove(rowInfo);
            }
            else
            {
                rowInfo.EditStatus = EditStatus.Delete;
            }
            OnPropertyChanged("Rows");
        }

        /// <summary>
        /// Insert a new row in table
        /// </summary>
        /// <returns>RowViewModel</returns>
        public RowViewModel InsertRowInfo()
        {
            // Returns null until the table has been loaded.
            if (_columnDefinitions == null)
            {
                return null;
            }
            RowViewModel row = new RowViewModel(_columnDefinitions, _catalogViewModel);
            foreach (PartColumnDefinitionViewModel col in _columnDefinitions)
            {
                // FId and Id cells get "*" here; GetModifiedDataSet sends "-1" for these columns
                // on insert regardless of the cell's content.
                if (String.Equals(col.Name, CaMgdSchemaConstants.FId, StringComparison.Ordinal)
                    || String.Equals(col.Name, CaMgdSchemaConstants.Id, StringComparison.Ordinal))
                {
                    //maintain by server code
                    row[col.Name] = "*";

                    continue;
                }
                // Required columns start non-empty: "0" for integer and double columns,
                // "<unknown>" for other types. Optional columns start null. Because the row is
                // new, each assignment adds the key through the indexer without running
                // validation.
                if (col.IsRequired)
                {
                    CaMgdContentAttributeType type = col.CaMgdPartAttributeDefinition.AttributeType;
                    switch (type)
                    {
                        case CaMgdContentAttributeType.kCaMgdInteger:
                        case CaMgdContentAttributeType.kCaMgdDouble:
                            row[col.Name] = "0";
                            break;
                        default:
                            row[col.Name] = "<unknown>";
                            break;
                    }
                }
                else
                {
                    row[col.Name] = null;
                }
            }

            // Insert is set after the cells are filled. RowViewModel's EditStatus setter keeps
            // Insert through later edits and lets only Delete override it, so an edited new row is
            // still sent as an insert.
            row.EditStatus = EditStatus.Insert;
            _rowInfos.Add(row);
            // Wired the same way as loaded rows in GetTabledata.
            row.ModifyCellEvent += new EventHandler(ModifyCellEvent);
            if (_modifyTableEvent != null)
            {
                row.ModifyCellEvent += _modifyTableEvent;
            }
            OnPropertyChanged("Rows");
            return row;
        }

        /// <summary>
        /// Get or set DataGrid Current Cell.;
        /// </summary>
        public DataGridCellInfo CurrentCell
        {
            get
            {
                return currentCell;
            }
            set
            {
                currentCell = value;
            }
        }

        /// <summary>
        /// Gets the command used to copy the cell value.
        /// </summary>
        public ICommand DataGridCellCopyCommand
        {
            get
            {
                if (dataGridCellCopyCommand == null)
                {
                    // Created on first read and cached; it wraps CopyCell_Executed and
                    // CopyCell_CanExecute.
                    dataGridCellCopyCommand = new Autodesk.Aec.Content.WizardFramework.Command.RelayCommand(() => { }, () => { CopyCell_Executed(); }, () => { return CopyCell_CanExecute(); });
                }

                return dataGridCellCopyCommand;
            }
        }

        /// <summary>
        /// Gets the command used to paste the cell value.
        /// </summary>
        public ICommand DataGridCellPasteCommand
        {
            get
            {
                if (dataGridCellPasteCommand == null)
                {
                    // Created on first read and cached; it wraps PasteCell_Executed and
                    // PasteCell_CanExecute.
                    dataGridCellPasteCommand = new Autodesk.Aec.Content.WizardFramework.Command.RelayCommand(() => { }, () => { PasteCell_Executed(); }, () => { return PasteCell_CanExecute(); });
                }

                return dataGridCellPasteCommand;
            }
        }

        /// <summary>
        /// Clear Event
        /// </summary>
        public void ClearGetRowEvent()
        {
            // Drops every GetRowEvent subscriber; EditReferenceViewModel calls this right after
            // constructing the table.
            GetRowEvent = null;
        }

        /// <summary>
        /// Refresh the TableViewModel
        /// </summary>
        public void Refresh()
        {
            // The next Rows read reloads from the mediator, and GetTabledata clears _rowInfos, so
            // unsaved edits are discarded.
            _columnDefinitions = null;
            OnPropertyChanged("Rows");
        }

        /// <summary>
        /// Get modified dataset from changed rows
        /// </summary>
        /// <param name= "updatedDataSet"> updatedDataSet</param>
        /// <param name= "insertedDataSet"> insertedDataSet</param>
        /// <param name= "removedDataSet"> removedDataSet</param>
        public void GetModifiedDataSet(ref CaMgdReferenceDataSet updatedDataSet,
         ref CaMgdReferenceDataSet insertedDataSet, ref CaMgdReferenceDataSet removedDataSet)
        {
            // If nothing has been loaded, nothing is reported and the caller's datasets are left
            // as they were.
            if (_referenceDataSet == null)
            {
                return;
            }
            foreach (RowViewModel info in _rowInfos)
            {
                // Each edited row adds one value list in _columnDefinitions order, converted by
                // EditorHelper with that column's attribute definition; NoneEdit rows are skipped.
                switch (info.EditStatus)
                {
                    case EditStatus.Update:
                        List<CaMgdContentValue> updatevalues = new List<CaMgdContentValue>();
                        foreach (PartColumnDefinitionViewModel col in _columnDefinitions)
                        {
                            updatevalues.Add(EditorHelper.StringToCaMgdContentValue(info[col.DefID],
                                col.CaMgdPartAttributeDefinition));
                        }
                        updatedDataSet.AddReferenceData(updatevalues);
                        break;

                    case EditStatus.Insert:
                        List<CaMgdContentValue> insertvalues = new List<CaMgdContentValue>();
                        foreach (PartColumnDefinitionViewModel col in _columnDefinitions)
                        {
                            if (String.Equals(col.DefID, CaMgdSchemaConstants.FId, StringComparison.Ordinal)
                                || String.Equals(col.DefID, CaMgdSchemaConstants.Id, StringComparison.Ordinal))
                            {
                                insertvalues.Add(EditorHelper.StringToCaMgdContentValue("-1",
                                    col.CaMgdPartAttributeDefinition));
                                continue;
                            }
                            insertvalues.Add(EditorHelper.StringToCaMgdContentValue(info[col.DefID],
                                col.CaMgdPartAttributeDefinition));
                        }
                        insertedDataSet.AddReferenceData(insertvalues);
                        break;

                    case EditStatus.Delete:
                        List<CaMgdContentValue> RemoveValues = new List<CaMgdContentValue>();
                        foreach (PartColumnDefinitionViewModel col in _columnDefinitions)
                        {
                           RemoveValues.Add(EditorHelper.StringToCaMgdContentValue(info[col.DefID],
                                col.CaMgdPartAttributeDefinition));
                        }
                        removedDataSet.AddReferenceData(RemoveValues);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// get the row from catalogMedia
        /// </summary>
        private void GetTabledata()
        {
            // Clearing first makes a reload replace the rows instead of appending to them.
            _rowInfos.Clear();
            _referenceDataSet = _catalogViewModel.CatalogMediator.GetReferenceTableData(TableName);
            _columnDefinitions = new ObservableCollection<PartColumnDefinitionViewModel>();
            // One column view model per attribute, in definition order. Each data row's values
            // follow the same order, which is why rows[i] below is read by index.
            for (int i = 0; i < _referenceDataSet.Definition.Size; i++)
            {
                CaMgdPartAttributeDefinition partAttribute = _referenceDataSet.Definition[i];
                PartColumnDefinitionViewModel partColumnDefinition = new PartColumnDefinitionViewModel(partAttribute, _catalogViewModel.CatalogMediator, "", "");
                _columnDefinitions.Add(partColumnDefinition);
            }

            foreach (List<CaMgdContentValue> rows in _referenceDataSet.ReferenceData)
            {
                RowViewModel informations = new RowViewModel(_columnDefinitions, _catalogViewModel);
                for (int i = 0; i < _columnDefinitions.Count; i++)
                {
                    PartColumnDefinitionViewModel columnDef = _columnDefinitions[i];
                    // On a new row the indexer adds keys without validation and without touching
                    // EditStatus, so loaded rows start as NoneEdit.
                    informations[columnDef.DefID] =
                        EditorHelper.CaMgdContentValueToString(rows[i],
                        columnDef.CaMgdPartAttributeDefinition.AttributeType);
                }
                _rowInfos.Add(informations);
                // Cell edits re-raise Rows and also reach the optional table-level handler.
                informations.ModifyCellEvent += new EventHandler(ModifyCellEvent);
                if (_modifyTableEvent != null)
                {
                    informations.ModifyCellEvent += _modifyTableEvent;
                }
            }
        }

        /// <summary>
        /// Event that is raised when modify cell
        /// </summary>
        private void ModifyCellEvent(object sender, EventArgs eventArgs)
        {
            // The flag is set only around this notification, so the resulting Rows read skips
            // GetRowEvent; it is reset afterwards.
            isOnlyRefreshCell = true;
            OnPropertyChanged("Rows");
            isOnlyRefreshCell = false;
        }

        /// <summary>
        ///  Whether can execute the coy cell command
        /// </summary>
        public bool CopyCell_CanExecute()
        {
            var copyCell = CurrentCell;
            // Copy needs a current column and a non-empty cell value.
            return copyCell.Column != null  && !string.IsNullOrEmpty(GetCurrentCellValue());
        }

        /// <summary>
        /// Execute the copy cell command
        /// </summary>
        public void CopyCell_Executed()
        {
            string currentValue = GetCurrentCellValue();
            if (!string.IsNullOrEmpty(GetCurrentCellValue()))
            {
                // Stored as UnicodeText, the same format PasteCell_Executed reads.
                System.Windows.Clipboard.SetData(System.Windows.DataFormats.UnicodeText, currentValue);
            }
        }

        /// <summary>
        /// get current cell value
        /// </summary>
        private string GetCurrentCellValue()
        {
            // Reads the raw cell by column Name. For list and boolean columns the stored ID is
            // swapped for the matching option's display text, and the raw value is kept when no
            // option matches. The result is null when the current item is not a RowViewModel.
            RowViewModel currentRow = CurrentCell.Item as RowViewModel;
            PartColumnDefinitionViewModel currentColumnMode = (CurrentCell.Column.Header as PartColumnDefinitionViewModel);
            string currentValue = null;
            if (currentRow != null)
            {
                currentValue = currentRow[currentColumnMode.Name];
                if (currentColumnMode.DataType == UIDataType.DATA_LIST || currentColumnMode.DataType == UIDataType.DATA_BOOLEAN)
                {
                    foreach (var item in currentColumnMode.SelectOptions)
                    {
                        if (string.Equals(item.ID, currentValue, StringComparison.Ordinal))
                        {
                            currentValue = item.ReferenceData;
                            break;
                        }
                    }
                }
            }
            return currentValue;
        }

        /// <summary>
        /// Execute the paste cell command
        /// </summary>
        public void PasteCell_Executed()
        {
            RowViewModel currentRow = CurrentCell.Item as RowViewModel;
            PartColumnDefinitionViewModel currentColumnMode = (CurrentCell.Column.Header as PartColumnDefinitionViewModel);
            if (currentRow != null && currentColumnMode != null)
            {
                // Null when the clipboard holds no string in UnicodeText format.
                string CellText = System.Windows.Clipboard.GetData(System.Windows.DataFormats.UnicodeText) as string;
                if (currentColumnMode.DataType == UIDataType.DATA_LIST || currentColumnMode.DataType == UIDataType.DATA_BOOLEAN)
                {
                    // Stays true while no option's display text equals the clipboard text.
                    bool isFindItem = true;
                    foreach (var item in currentColumnMode.SelectOptions)
                    {
                        if (string.Equals(item.ReferenceData, CellText, StringComparison.Ordinal))
                        {
                            CellText = item.ID;
                            isFindItem = false;
                            break;
                        }
                    }
                    // Text that matches no option raises the static warning event and leaves the
                    // cell unchanged.
                    if (isFindItem)
                    {
                        if (DataValidationedEvent != null)
                        {
                            DataValidationedEvent(this, new DataValidationArgs(Resources.MsgWarningNotReferenceData));
                        }
                        return;
                    }
                }
                // The assignment goes through RowViewModel's indexer, which checks the value
                // against the column type. On success it marks the row Update, on failure it
                // raises its own validation event, and in both cases it then fires
                // ModifyCellEvent.
                currentRow[currentColumnMode.Name] = CellText;
            }
        }

        /// <summary>
        /// wheter can execute paste cell command
        /// </summary>
        public bool PasteCell_CanExecute()
        {
            var pasteCell = CurrentCell;
            // Paste needs a current column that is not read-only and text on the clipboard.
            return (pasteCell.Column != null) && !pasteCell.Column.IsReadOnly && Clipboard.ContainsText(TextDataFormat.Text);
        }

        /// <summary>
        /// Event that is raised when data validation failed
        /// </summary>
        public static event DataValidationed DataValidationedEvent;
        private ICommand dataGridCellPasteCommand;
        private ICommand dataGridCellCopyCommand;
        private string _caption;
        /// <summary>
        /// Null means the table is not loaded yet; Refresh sets it back to null to force a reload.
        /// </summary>
        private ObservableCollection<PartColumnDefinitionViewModel> _columnDefinitions;
        private CaMgdReferenceDataSet _referenceDataSet;
        private CatalogViewModel _catalogViewModel;
        /// <summary>
        /// Optional handler from the constructor, attached to every row's ModifyCellEvent.
        /// </summary>
        private EventHandler _modifyTableEvent;
        private ObservableCollection<DataGridColumn> _dataGridColumns;
        /// <summary>
        /// Set through data binding from the grid, and read by the copy and paste commands.
        /// </summary>
        private DataGridCellInfo currentCell;
        /// <summary>
        /// Holds every row, including Delete-marked ones; Rows filters those out for display.
        /// </summary>
        private ObservableCollection<RowViewModel> _rowInfos = new ObservableCollection<RowViewModel>();
        /// <summary>
        ///  restrict the update rows
        /// </summary>
        private bool isOnlyRefreshCell = false;
    }
}

/*
 * Drives the connection points page of the add-part wizard: it builds DataGrid columns from the
 * connection point row definition for the chosen industry type, binds rows to the part's
 * connection points, checks required values before moving on, and copies or pastes cell text
 * through the clipboard. Columns are built lazily on the first read of Columns and thrown away by
 * OnActivate when the import-content mode changes. The same build fills requiredProperties, which
 * OnMoveNext checks, so if Columns was never read nothing counts as missing. All state comes from
 * the shared PageData the wizard passes in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.IO;
using System.Windows.Input;
using System.ComponentModel;

using Autodesk.Aec.Content.WizardFramework.ViewModel;
using Autodesk.Aec.Content.WizardFramework.Command;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.ViewModel
{
    /// <summary>
    /// ViewModel to support the ConnectionPointPage
    /// </summary>
    public class ConnectionPointPageViewModel : WizardPageViewModelBase, ICopyPasteCellValue
    {
        /// <summary>
        /// Created on first read of DataGridCellPasteCommand and then reused.
        /// </summary>
        private ICommand dataGridCellPasteCommand;
        private ICommand dataGridCellCopyCommand;
        /// <summary>
        /// Cell the copy and paste commands act on; its Column is null until a cell is set.
        /// </summary>
        private DataGridCellInfo currentCell;

        private PageData pageData = null;
        /// <summary>
        /// Import mode the cached columns were built for, compared in OnActivate to detect a mode
        /// switch.
        /// </summary>
        private bool isImportContent = false;

        /// <summary>
        /// Cached column set; null means the next read of Columns rebuilds it.
        /// </summary>
        private ObservableCollection<DataGridColumn> columns;

        /// <summary>
        /// DataValidationed Event
        /// </summary>
        public static event DataValidationed DataValidationedEvent;

        /// <summary>
        /// Initializes a new instance of the ConnectionPointPageViewModel.
        /// </summary>
        /// <param name="pageData">Data used to generate CatalogPart</param>
        public ConnectionPointPageViewModel(PageData pageData)
        {
            DisplayName = Resources.ConnectionPointsPageTitle;
            this.pageData = pageData;
        }

        /// <summary>
        /// Gets the file name of the content
        /// </summary>
        public string ContentFileName
        {
            get
            {
                // Strips folder and extension, so a path such as C:\parts\elbow.dwg gives elbow.
                return Path.GetFileNameWithoutExtension(pageData.ContentFilePath);
            }
        }

        /// <summary>
        /// ContentFileName textbox visibility
        /// </summary>
        public bool IsShowContentFileName
        {
            get { return pageData.IsImportContent; }
        }

        /// <summary>
        /// Maps the Name of each visible required column to its DisplayName; written while Columns
        /// is built and read by OnMoveNext to name missing values.
        /// </summary>
        private Dictionary<string, string> requiredProperties = new Dictionary<string, string>();

        /// <summary>
        /// Gets the DataGrid column definition
        /// </summary>
        public ObservableCollection<DataGridColumn> Columns
        {
            get
            {
                if (columns == null)
                {
                    // Cleared so a rebuild after a mode switch keeps no entries from the earlier
                    // column set.
                    requiredProperties.Clear();
                    columns = new ObservableCollection<DataGridColumn>();
                    
                    PartRowDefinition rowDefinition = pageData.CatalogViewModel.CatalogMediator.GetConnectionPointRowDefinition(pageData.IndustryType);

                    // The read-only Description column is added first, and only in import-content
                    // mode.
                    if (pageData.IsImportContent)
                    {
                        DataGridTextColumn displayNameColumn = new DataGridTextColumn();
                        displayNameColumn.Header = Resources.DescriptionColumnHeader;
                        // Binds to the Properties indexer with the key Description, giving the
                        // path Properties[Description].
                        displayNameColumn.Binding = new Binding(string.Format("Properties[{0}]", "Description"));
                        displayNameColumn.IsReadOnly = true;
                        columns.Add(displayNameColumn);
                    }

                    // Columns are copied into a separate list so sorting does not reorder the row
                    // definition's own collection.
                    List<PartColumnDefinitionViewModel> tempColumns = new List<PartColumnDefinitionViewModel>();
                    foreach (PartColumnDefinitionViewModel colDef in rowDefinition.Columns)
                    {
                        tempColumns.Add(colDef);
                    }

                    //sort column
                    tempColumns.Sort((first, second) =>
                    {
                        // Each column scores 2 if required or 1 if optional, plus 2 if editable:
                        // required editable 4, optional editable 3, required read-only 2, optional
                        // read-only 1.
                        int value1 = 0;
                        int value2 = 0;
                        if (first.IsRequired)
                        {
                            value1 += 2;
                        }
                        else
                        {
                            ++value1;
                        }
                        if (!first.IsReadOnly)
                        {
                            value1 += 2;
                        }

                        if (second.IsRequired)
                        {
                            value2 += 2;
                        }
                        else
                        {
                            ++value2;
                        }
                        if (!second.IsReadOnly)
                        {
                            value2 += 2;
                        }
                        // Subtracting first from second sorts by score, highest first; List.Sort
                        // is not stable, so columns with equal scores may not keep their original
                        // order.
                        return value2 - value1;
                    });

                    foreach (PartColumnDefinitionViewModel colDef in tempColumns)
                    {
                        // Hidden columns get no grid column and are never added to
                        // requiredProperties.
                        if (!invisibleColumns.Contains(colDef.Name))
                        {
                            Binding b = new Binding(string.Format("Properties[{0}]", colDef.Name));
                            // LostFocus writes an edited value back to Properties only when the
                            // cell loses focus.
                            b.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                            switch (colDef.DataType)
                            {
                                case UIDataType.DATA_LIST:
                                    {
                                        DataGridComboBoxColumn comboBoxColumn = new DataGridComboBoxColumn();
                                        // The header is the column definition object rather than
                                        // text; the copy and paste code casts it back to find the
                                        // property Name and its options.
                                        comboBoxColumn.Header = colDef;
                                        comboBoxColumn.HeaderStringFormat = "*";
                                        comboBoxColumn.ItemsSource = colDef.SelectOptions;
                                        comboBoxColumn.IsReadOnly = colDef.IsReadOnly;
                                        // The combo box shows each option's ReferenceData text but
                                        // stores its ID in the row's property.
                                        comboBoxColumn.DisplayMemberPath = "ReferenceData"; 
                                        comboBoxColumn.SelectedValuePath = "ID";
                                        comboBoxColumn.SelectedValueBinding = b;
                                        columns.Add(comboBoxColumn);
                                    }
                                    break;
                                case UIDataType.DATA_TEXTBOX:
                                // Any other data type, DATA_BOOLEAN included, gets a plain text
                                // column.
                                default:
                                    {
                                        DataGridTextColumn textColumn = new DataGridTextColumn();
                                        textColumn.Header = colDef;
                                        textColumn.HeaderStringFormat = "*";
                                        textColumn.Binding = b;
                                        textColumn.IsReadOnly = colDef.IsReadOnly;
                                        columns.Add(textColumn);
                                    }
                                    break;
                            }
                            if (colDef.IsRequired)
                            {
                                // The indexer is used, so a repeated column name overwrites its
                                // entry instead of throwing.
                                requiredProperties[colDef.Name] = colDef.DisplayName;
                            }
                        }
                    }
                }
                return columns;
            }
        }

        private readonly HashSet<string> invisibleColumns = new HashSet<string>
        {
            CaMgdSchemaConstants.PId
        };

        /// <summary>
        /// Gets the connection points definition list
        /// </summary>
        public ObservableCollection<ConnectionPointViewModel> ConnectionPoints
        {
            get
            {
                // The part's own collection is returned, so grid edits change pageData.Part
                // directly.
                return pageData.Part.ConnectionPoints;
            }
        }

        /// <summary>
        /// show the page
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();

            // A mode switch drops the cached columns so the Description column is added or left
            // out on the next build.
            if (pageData.IsImportContent != isImportContent)
            {
                columns = null;
                isImportContent = pageData.IsImportContent;
            }

            if (pageData.IsImportContent)
            {
                Description = Resources.ContentConnectionPointsPageDescription;
            }
            else
            {
                Description = Resources.NonContentConnectionPointsPageDescription;
            }
        }

        /// <summary>
        /// check the required properties
        /// </summary>
        public override bool OnMoveNext()
        {
            // A set is used so a required column missing in several rows is named once in the
            // message.
            HashSet<string> missedProperty = new HashSet<string>();
            foreach (ConnectionPointViewModel cp in ConnectionPoints)
            {
                foreach (KeyValuePair<string, string> item in requiredProperties)
                {
                    // Both a null and an empty string count as a missing value.
                    if (string.IsNullOrEmpty(cp.Properties[item.Key]))
                    {
                        if (!missedProperty.Contains(item.Value))
                        {
                            missedProperty.Add(item.Value);
                        }
                    }
                }
            }
            if (missedProperty.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                foreach (string s in missedProperty)
                {
                    // Each name goes on its own line in quotes, e.g. "Size" followed by a newline.
                    builder.AppendFormat("\"{0}\"\n", s);
                }
                string msg = string.Format(Resources.MsgColumnValueRequired, builder.ToString());
                // Raises PageData's error event, which AddPartWizardForm shows as an error message
                // box.
                pageData.OnPageDataError(this, new PageDataErrorArgs(msg));
                // Returns false without calling base.OnMoveNext.
                return false;
            }
            else
                return base.OnMoveNext();
        }

        #region implement Copy/Paste cell ICommand

        /// <summary>
        /// Current row and column
        /// </summary>
        public DataGridCellInfo CurrentCell
        {
            get { return currentCell; }
            set { currentCell = value; }
        }

        /// <summary>
        /// ICommand of copy cell
        /// </summary>
        public ICommand DataGridCellCopyCommand
        {
            get
            {
                if (dataGridCellCopyCommand == null)
                {
                    // Of the three delegates, the first is left empty, the second copies the cell
                    // and the third reports whether copying is allowed.
                    dataGridCellCopyCommand = new RelayCommand(() =>
                    {
                        //do nothing now
                    }, () =>
                    {
                        CopyCell_Executed();
                    }, () =>
                    {
                        return CopyCell_CanExecute();
                    });
                }
                return dataGridCellCopyCommand;
            }
        }

        /// <summary>
        /// ICommand of paste cell
        /// </summary>
        public ICommand DataGridCellPasteCommand
        {
            get
            {
                if (dataGridCellPasteCommand == null)
                {
                    dataGridCellPasteCommand = new RelayCommand(() =>
                    {
                        //do nothing now
                    }, () =>
                    {
                        PasteCell_Executed();
                    }, () =>
                    {
                        return PasteCell_CanExecute();
                    });
                }
                return dataGridCellPasteCommand;
            }
        }

        /// <summary>
        /// Return if the implementer can copy the cell value
        /// </summary>
        public bool CopyCell_CanExecute()
        {
            DataGridCellInfo selectedCell = CurrentCell;

            // The Column check runs first because GetCurrentCellValue reads
            // CurrentCell.Column.Header and would fail on a null column.
            if (CurrentCell.Column != null && !string.IsNullOrEmpty(GetCurrentCellValue()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copy the cell value
        /// </summary>
        public void CopyCell_Executed()
        {
            string value = GetCurrentCellValue();
            if (!string.IsNullOrEmpty(GetCurrentCellValue()))
            {
                // Stored as Unicode text so PasteCell_Executed can read it back in the same
                // format.
                Clipboard.SetData(DataFormats.UnicodeText, value);
            }
        }

        private string GetCurrentCellValue()
        {
            // The as cast gives null for items that are not connection points, and then the method
            // returns null.
            ConnectionPointViewModel row = CurrentCell.Item as ConnectionPointViewModel;
            PartColumnDefinitionViewModel colDef = CurrentCell.Column.Header as PartColumnDefinitionViewModel;

            string value = null;
            if (row != null)
            {
                if (colDef == null)
                {
                    // For the Description column the header is a resource string, so its text is
                    // used as the property key.
                    value = row.Properties[CurrentCell.Column.Header.ToString()];
                }
                else
                {
                    value = row.Properties[colDef.Name];
                    // List values are stored as IDs, so the matching option's ReferenceData is
                    // copied instead: an ID of 2 whose option reads Flanged copies Flanged. If no
                    // option matches, the raw value is kept.
                    if (colDef.DataType == UIDataType.DATA_LIST || colDef.DataType == UIDataType.DATA_BOOLEAN)
                    {
                        //Get the ReferenceData value from SelectOptions[CombineBox]
                        foreach (PropertyReferenceData data in colDef.SelectOptions)
                        {
                            if (string.Equals(data.ID, value, StringComparison.Ordinal))
                            {
                                value = data.ReferenceData;
                                break;
                            }
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Return if the implementer can paste value to the cell.
        /// </summary>
        public bool PasteCell_CanExecute()
        {
            DataGridCellInfo selectedCell = CurrentCell;

            // Pasting needs a set, editable column and text on the clipboard; the read-only
            // Description column is refused here.
            if (CurrentCell.Column != null && !CurrentCell.Column.IsReadOnly && Clipboard.ContainsText(TextDataFormat.Text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Paste the value to the cell.
        /// </summary>
        public void PasteCell_Executed()
        {
            ConnectionPointViewModel row = CurrentCell.Item as ConnectionPointViewModel;
            PartColumnDefinitionViewModel colDef = CurrentCell.Column.Header as PartColumnDefinitionViewModel;

            // Only columns whose header is a column definition are written, so a string-headed
            // column never receives a paste.
            if (row != null && colDef != null)
            {
                // The as cast gives null when the clipboard holds no Unicode text.
                string value = Clipboard.GetData(DataFormats.UnicodeText) as string;
                if (colDef.DataType == UIDataType.DATA_LIST || colDef.DataType == UIDataType.DATA_BOOLEAN)
                {
                    bool cannotFind = true;
                    //Get the ID from SelectOptions[CombineBox]
                    foreach (PropertyReferenceData data in colDef.SelectOptions)
                    {
                        // Reverse of the copy lookup: the pasted text must equal an option's
                        // ReferenceData exactly, case included, and that option's ID is stored.
                        if (string.Equals(data.ReferenceData, value, StringComparison.Ordinal))
                        {
                            value = data.ID;
                            cannotFind = false;
                            break;
                        }
                    }
                    //then don't paste this value
                    if (cannotFind)
                    {
                        // The static event is raised only when someone is subscribed;
                        // AddPartWizardForm subscribes while the wizard is open and shows the
                        // validation dialog.
                        if (ConnectionPointPageViewModel.DataValidationedEvent != null)
                        {
                            ConnectionPointPageViewModel.DataValidationedEvent(this, new DataValidationArgs(Resources.MsgWarningNotReferenceData));
                        }
                        return;
                    }
                }
                // Writes straight to Properties, not through the cell binding; text columns get
                // the clipboard text as it is.
                row.Properties[colDef.Name] = value;
            }
        }

        #endregion
    }
}

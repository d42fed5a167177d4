/*
 * Shows a modal dialog for editing the code items of a CodeViewModel that is taken from
 * DataContext. On load it selects the row whose name matches the item passed in. Grid edits are
 * bracketed by the isEditing flag, which sends the begin, cancel and commit steps to the view
 * model and blocks deletion and Escape-closing while an edit is open. OK marks the updated codes
 * and runs a dynamic link session over Shape, Link and Point changes. It copies the items back
 * only if that session was not cancelled, and isEdited reports to the caller whether anything
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.View;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    public partial class CodeWindow : Window
    {
        /// <summary>
        /// Casts DataContext on every access, so DataContext must hold a CodeViewModel before any
        /// handler that uses this runs.
        /// </summary>
        private CodeViewModel ViewModel => (CodeViewModel)DataContext;

        private bool isEditing = false;
        /// <summary>
        /// Set in PreviewKeyDown and read in Window_KeyUp, so one Escape press is judged by the
        /// state at its key-down.
        /// </summary>
        private bool escapeDownWhileEditing = false;
        private CodeItem selectedItem = null;

        /// <summary>
        /// Read by the caller after the dialog closes; OK, a successful import and any check box
        /// click set it, and nothing here clears it after construction.
        /// </summary>
        public bool isEdited { get; set; }

        public CodeWindow(CodeItem selectedItem)
        {
            InitializeComponent();

            searchBox.TextChanged += searchBox_TextChanged;
            searchBox.GotFocus += searchBox_GotFocus;
            searchBox.LostFocus += searchBox_LostFocus;
            CodeItemGrid.BeginningEdit += codeItemGrid_BeginningEdit;
            CodeItemGrid.CellEditEnding += codeItemGrid_CellEditEnding;
            CodeItemGrid.KeyUp += codeItemGrid_KeyUp;
            addItemButton.Click += addItemButton_Click;
            Button_OK.Click += Button_OK_Click;
            Button_Cancel.Click += Button_Cancel_Click;
            Button_Help.Click += OnHelp;
            Button_Import.Click += Button_Import_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Clear.Click += Button_Clear_Click;

            Loaded += CodeWindow_Loaded;
            PreviewKeyDown += CodeWindow_PreviewKeyDown;

            isEdited = false;

            // Matching is deferred to Loaded, so a DataContext assigned after construction is in
            // place when the search runs.
            this.selectedItem = selectedItem;
        }

        private void CodeWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (selectedItem != null)
            {
                // Assumes the grid rows are in CodeItems order. If the third item has the same
                // Name, i ends at 2 and row 2 is selected. Only the first match counts, and with
                // no match the selection is left as it is.
                int i = -1;
                foreach (var item in ViewModel.CodeItems)
                {
                    i++;
                    if (item.Name == selectedItem.Name)
                    {
                        CodeItemGrid.SelectedIndex = i;
                        return;
                    }
                }
            }
            else
            {
                CodeItemGrid.UnselectAll();
            }
        }

        private void searchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (searchBox.Text != "")
            {
                // Matches case-insensitively on the item's text or its Category. For example,
                // typing "lin" keeps an item whose Category is "Link".
                Predicate<object> itemFilter = item => item.ToString().ToLower().Contains(searchBox.Text.ToLower()) ||
                    (item as CodeItem).Category.ToLower().Contains(searchBox.Text.ToLower());
                ViewModel.CodeView.Filter = itemFilter;
            }
            else
            {
                // A null filter shows every item again.
                ViewModel.CodeView.Filter = null;
            }
        }

        private void searchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // While the search box has focus, Enter does not trigger OK.
            Button_OK.IsDefault = false;
        }

        private void searchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Button_OK.IsDefault = true;
        }

        private void codeItemGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            isEditing = true;
            ViewModel.codeTypeGrid_BeginningEdit(e.Row.Item);
        }

        private void codeItemGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Handles only an ending that follows a BeginningEdit and resets the flag, so the view
            // model sees one cancel or commit per edit.
            if (isEditing)
            {
                isEditing = false;
                if (e.EditAction == DataGridEditAction.Cancel || e.Cancel)
                {
                    ViewModel.codeTypeGrid_CancelCellEdit(e.Row.Item);
                }
                else
                {
                    // The column's SortMemberPath serves as the name of the edited property.
                    string columnName = e.Column.SortMemberPath;
                    ViewModel.codeTypeGrid_CellEditEnding(columnName, e.Row.Item);
                }
            }
        }

        private void codeItemGrid_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Clears only the selection; closing the window on Escape is decided in
                    // Window_KeyUp.
                    CodeItemGrid.SelectedItems.Clear();
                    break;
                case Key.Delete:
                    DeleteCodeItem();
                    break;
            }
        }

        private void DeleteCodeItem()
        {
            // A Delete key pressed inside an editing cell must not remove rows.
            if (isEditing)
            {
                return;
            }

            // Copies the selection first, since SelectedItems shrinks as rows are removed.
            List<object> ListToBeDeleted = new List<object>();
            foreach (var item in CodeItemGrid.SelectedItems)
            {
                ListToBeDeleted.Add(item);
            }

            // need to use count-- as for loop can not erase an item
            var count = ListToBeDeleted.Count;
            while(count > 0)
            {
                // Removes from last to first; with three selected items the indices used are 2, 1,
                // 0.
                ViewModel.RemoveCodeItem(ListToBeDeleted[--count]);
            }
        }

        private void addItemButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AddCodeItem();
            // Assumes AddCodeItem appends, so the last row is the new item; it is selected and
            // scrolled into view.
            CodeItemGrid.SelectedIndex = CodeItemGrid.Items.Count - 1;
            CodeItemGrid.ScrollIntoView(CodeItemGrid.Items[CodeItemGrid.Items.Count - 1]);
        }

        private void Button_OK_Click(object sender, RoutedEventArgs e)
        {
            // The dialog reports true even if the link session below is cancelled; only the
            // copy-back and isEdited depend on the session.
            DialogResult = true;

            //Only need to check if Point, Link or Shape in use
            ViewModel.MarkUpdatedCodes();

            // EndSession and ResetOutdatedDynamicLink run whether or not the session was
            // cancelled.
            DynamicLinkHelper.BeginSession();

            // Runs in the order Shape, Link, Point. After a cancel, each later call returns before
            // doing any work.
            UpdateDynamicLink(CodeType.Shape);
            UpdateDynamicLink(CodeType.Link);
            UpdateDynamicLink(CodeType.Point);

            if (!DynamicLinkHelper.IsCancelled)
            {
                ViewModel.CopyBackCodeItems();
                // Uses OR so that a true already set by an import or a check box click is kept.
                this.isEdited |= ViewModel.isEdited;
            }

            DynamicLinkHelper.EndSession();
            CodeManager.ResetOutdatedDynamicLink();
            Close();
        }

        private void UpdateDynamicLink(CodeType type)
        {
            // For each changed code, the old and new values go to CorrectCodeReferenceHelper, and
            // the result is applied only when Proceed returns true.
            foreach (var kvp in CodeManager.GetUpdatedDynamicLink(type))
            {
                if(DynamicLinkHelper.IsCancelled)
                {
                    return;
                }

                DynamicLinkHelper.BeginFindCurrent(ItemType.Code, "");
                CorrectCodeReferenceHelper.Execute(kvp.Key, kvp.Value, type);
                if (DynamicLinkHelper.Proceed())
                {
                    DynamicLinkHelper.EndAndUpdateForCurrent(kvp.Key, kvp.Value);
                }
            }
        }

        private void Button_Import_Click(object sender, RoutedEventArgs e)
        {
            // The import dialog works on CodeItems directly; if it returns true, the window counts
            // as edited.
            var ImportDlg = new ImportCodes()
            {
                Owner = this,
                DataContext = new ImportCodesViewModel(ViewModel.CodeItems)
            };
            if (ImportDlg.ShowDialog() == true)
                this.isEdited = true;
        }

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            using (var saveDlg = new System.Windows.Forms.SaveFileDialog())
            {
                saveDlg.Filter = "csv files (*.csv)|*.csv";
                if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Returns without exporting when fileInUse reports the file busy.
                    if (Utils.fileInUse(saveDlg.FileName, FileMode.Create, System.IO.FileAccess.Write))
                    {
                        return;
                    }

                    System.Collections.IList selectedItems;
                    // Exports the selected rows, or otherwise every row in Items, which follows
                    // the current search filter.
                    if (CodeItemGrid.SelectedItems.Count > 0)
                    {
                        selectedItems = CodeItemGrid.SelectedItems;
                    }
                    else
                    {
                        selectedItems = CodeItemGrid.Items;
                    }
                    List<CodeItem> codeitems = new List<CodeItem>();
                    foreach (var item in selectedItems)
                    {
                        codeitems.Add(item as CodeItem);
                    }
                    ViewModel.ExportCodes(saveDlg.FileName, codeitems);
                }
            }
        }
        private void Button_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Setting the text raises TextChanged, which removes the filter.
            searchBox.Text = "";
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }

        private void OnHelp(object sender, RoutedEventArgs e)
        {
            // Builds the help address with the release year inserted. UseShellExecute lets the
            // shell open it in the default browser.
            var procInfo = new ProcessStartInfo(string.Format("https://help.example/civil3d-subassembly-composer-{0}-enu?contextId=IDH_SAC_DEFINE_CODES ", Civil3DInfo.ReleaseYear))
            {
                UseShellExecute = true
            };
            Process.Start(procInfo);
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes the window only if no edit is open and none was open at key-down.
            // Pressing Escape to cancel a cell edit ends the edit before key-up, but
            // escapeDownWhileEditing is true, so the window stays open.
            if (e.Key == Key.Escape && !isEditing && !escapeDownWhileEditing)
            {
                this.DialogResult = false;
                Close();
            }
        }

        /// <summary>
        /// Notes whether Escape went down inside an edit, since the edit has ended by its key-up.
        /// </summary>
        private void CodeWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                escapeDownWhileEditing = isEditing;
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // Takes the property name from the check box's IsChecked binding path, so the same
            // handler serves any bound check box column.
            var bindingProperty = cb.GetBindingExpression(CheckBox.IsCheckedProperty).ParentBinding.Path.Path;
            foreach(var item in CodeItemGrid.SelectedItems)
            {
                var selectedItem = item as CodeItem;
                // Sets the same property by reflection on every selected row, so one click applies
                // to the whole selection; rows that lack the property are skipped.
                var nameProperty = selectedItem.GetType().GetProperty(bindingProperty);
                if (nameProperty != null)
                {
                    nameProperty.SetValue(selectedItem, cb.IsChecked);
                    // Raises the change event so the other selected rows refresh.
                    selectedItem.NotifyPropertyChanged(bindingProperty);
                }
            }
            // Marked as edited even when no selected row had the property.
            isEdited = true;
        }
    }
}

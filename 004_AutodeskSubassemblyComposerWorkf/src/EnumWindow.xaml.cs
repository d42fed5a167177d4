/*
 * Dialog for editing enumeration groups in one grid and the items of the selected group in a
 * second grid, backed by the EnumViewModel held in the DataContext. Grid edit, selection and
 * delete events are forwarded to the view model, and selecting a group points the item grid at
 * that group's Items. The shared isEditing flag pairs each BeginningEdit with one CellEditEnding,
 * and it blocks deletion and Escape-closing while a cell is being edited. OK copies the data back
 * and records isEdited for the caller; Cancel, or Escape outside an edit, closes with a false
 * DialogResult.
 */
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// Interaction logic for EnumWindow.xaml
    /// </summary>
    public partial class EnumWindow : Window
    {
        private EnumViewModel ViewModel => (EnumViewModel)this.DataContext;

        /// <summary>
        /// Shared by both grids; set by either BeginningEdit handler and cleared by the matching
        /// CellEditEnding.
        /// </summary>
        private bool isEditing;
        /// <summary>
        /// Set when Escape ended a cell edit, so the matching key-up does not close the dialog.
        /// </summary>
        private bool escapeEndedEdit;
        /// <summary>
        /// Copied from the view model only when OK is pressed; after Cancel or Escape it stays
        /// false.
        /// </summary>
        public bool isEdited { get; set; }

        /// <summary>
        /// Item to highlight when the dialog opens; it is matched by Name, not by reference.
        /// </summary>
        private EnumItem selectedItem;

        public EnumWindow(EnumItem selectedItem)
        {
            this.InitializeComponent();
            this.nameGrid.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(nameGrid_BeginningEdit);
            this.nameGrid.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(nameGrid_CellEditEnding);
            this.nameGrid.KeyUp += new KeyEventHandler(nameGrid_KeyUp);
            this.nameGrid.SelectedCellsChanged += new SelectedCellsChangedEventHandler(nameGrid_SelectedCellsChanged);
            this.enumTypeGrid.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(enumTypeGrid_BeginningEdit);
            this.enumTypeGrid.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(enumTypeGrid_CellEditEnding);
            this.enumTypeGrid.KeyUp += new KeyEventHandler(enumTypeGrid_KeyUp);
            this.nameGridPanelScroll.PreviewMouseWheel += new MouseWheelEventHandler(nameGridPanelScroll_PreviewMouseWheel);
            this.enumTypePanelScroll.PreviewMouseWheel += new MouseWheelEventHandler(enumTypePanelScroll_PreviewMouseWheel);
            this.addGroupButton.Click += new RoutedEventHandler(addGroupButton_Click);
            this.addItemButton.Click += new RoutedEventHandler(addItemButton_Click);
            this.Button_OK.Click += new RoutedEventHandler(Button_OK_Click);
            this.Button_Cancel.Click += new RoutedEventHandler(Button_Cancel_Click);
            this.Button_Help.Click += new RoutedEventHandler(OnHelp);

            Title = Resource.Define_Enumeration;
            addGroupButton.Content = Resource.CreateEnumGroup;
            addItemButton.Content = Resource.CreateEnumItem;
            Button_OK.Content = Resource.OK;
            Button_Cancel.Content = Resource.Cancel;

            // Preselection waits for Loaded, and the view model is read at that point rather than
            // during construction.
            this.Loaded += EnumWindow_Loaded;
            this.selectedItem = selectedItem;
        }

        private void EnumWindow_Loaded(Object sender, RoutedEventArgs e)
        {
            if (selectedItem != null)
            {
                // Both indices start at -1 and are incremented before use, so they are zero-based.
                // If the match is the third item of the second group, nameGrid gets index 1 and
                // enumTypeGrid gets index 2. The item index counts within that group's Items,
                // which is the list the item grid shows once the group is selected.
                int nameGridIndex = -1;
                foreach (EnumGroup enumGroup in ViewModel.EnumDatas)
                {
                    nameGridIndex++;
                    int itemIndex = -1;
                    foreach (EnumItem item in enumGroup.Items)
                    {
                        itemIndex++;
                        if (item.Name == selectedItem.Name)
                        {
                            this.nameGrid.SelectedIndex = nameGridIndex;
                            this.enumTypeGrid.SelectedIndex = itemIndex;
                            // Only the first group holding that name is selected; a duplicate name
                            // in a later group is ignored.
                            return; // select only one item
                        }
                    }
                }
            }
        }

        private void nameGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Marks the edit as started so the ending handler forwards it to the view model
            // exactly once.
            isEditing = true;
            ViewModel.nameGrid_BeginningEdit(e.Row.Item);
        }

        private void nameGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Ending events without a matching begin are ignored.
            if (isEditing)
            {
                isEditing = false;
                // Records whether Escape is held down at the moment the edit ends, so Window_KeyUp
                // can tell the Escape that ended the edit apart from one meant to close the
                // dialog.
                escapeEndedEdit = Keyboard.IsKeyDown(Key.Escape);
                // A cancelled edit, or one a handler marked Cancel, goes to the view model's
                // cancel path. Otherwise the column's SortMemberPath is passed as the name of the
                // edited property.
                if (e.EditAction == DataGridEditAction.Cancel || e.Cancel)
                {
                    ViewModel.nameGrid_CancelCellEdit(e.Row.Item);

                }
                else
                {
                    var columnName = e.Column.SortMemberPath;
                    ViewModel.nameGrid_CellEditEnding(columnName, e.Row.Item);
                }


            }
        }
        private void nameGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                DeleteEnumType();
            }
        }

        private void nameGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // The view model takes the new group selection first; UpdataEnumItems then reads its
            // SelectEnum.
            ViewModel.nameGrid_SelectedCellsChanged(this.nameGrid.SelectedItems);

            UpdataEnumItems();
        }

        private void enumTypeGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            isEditing = true;
            ViewModel.enumTypeGrid_BeginningEdit(e.Row.Item);
        }

        private void enumTypeGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (isEditing)
            {
                isEditing = false;
                escapeEndedEdit = Keyboard.IsKeyDown(Key.Escape);
                if (e.EditAction == DataGridEditAction.Cancel || e.Cancel)
                {
                    ViewModel.enumTypeGrid_CancelCellEdit(e.Row.Item);
                }
                else
                {
                    var columnName = e.Column.SortMemberPath;
                    ViewModel.enumTypeGrid_CellEditEnding(columnName, e.Row.Item);
                }
            }
        }
        private void enumTypeGrid_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Escape in the item grid only clears that grid's selection.
                case Key.Escape:
                    this.enumTypeGrid.SelectedItems.Clear();
                    break;
                case Key.Delete:
                    DeleteEnumItem();
                    break;
            }
        }

        // Scroll other grid in sync for usability.
        private void nameGridPanelScroll_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Copies the device, timestamp and delta into a new event and raises it as the
            // bubbling MouseWheel event on the panel's scroll viewer.
            var mewargs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            mewargs.RoutedEvent = UIElement.MouseWheelEvent;
            this.nameGridPanelScroll.RaiseEvent(mewargs);
        }

        // Scroll other grid in sync for usability.
        private void enumTypePanelScroll_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var mewargs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            mewargs.RoutedEvent = UIElement.MouseWheelEvent;
            this.enumTypePanelScroll.RaiseEvent(mewargs);
        }

        /// <summary>
        /// Refused during an edit. Every selected group is checked with IsTypeInUse, and if any is
        /// in use nothing is deleted. Instead, an error lists the names joined by commas, for
        /// example "Side,Lane".
        /// </summary>
        private void DeleteEnumType()
        {
            if (isEditing)
            {
                return;
            }

            List<string> namesInUse = new List<string>();
            foreach (var item in this.nameGrid.SelectedItems)
            {
                var group = item as EnumGroup;
                if (group != null && ParamViewModelBase.IsTypeInUse(group.Name))
                {
                    namesInUse.Add(group.Name);
                }
            }

            if (namesInUse.Count > 0)
            {
                var names = String.Empty;
                foreach (var name in namesInUse)
                {
                    if (names.Length > 0)
                    {
                        names += ",";
                    }
                    names += name;
                }
                names = String.Format(Resource.EnumGroup_InvalidOperation,names);
                System.Windows.MessageBox.Show(names, Resource.MessageBox_Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                // Each pass removes the first selected group, and the loop depends on
                // RemoveEnumGroup shrinking SelectedItems. Looping this way avoids enumerating a
                // collection that changes underneath it.
                while (nameGrid.SelectedItems.Count > 0)
                {
                    ViewModel.RemoveEnumGroup(nameGrid.SelectedItems[0]);
                }
            }
        }

        private void DeleteEnumItem()
        {
            if (isEditing)
            {
                return;
            }
            // Same pattern as group deletion: the first selected item is removed until the
            // selection is empty, which relies on RemoveEnumItem dropping it from SelectedItems.
            while (enumTypeGrid.SelectedItems.Count > 0)
            {
                ViewModel.RemoveEnumItem(enumTypeGrid.SelectedItems[0]);
            }
        }

        private void UpdataEnumItems()
        {
            // With no selected group, the item grid keeps whatever source it had before.
            if (ViewModel.SelectEnum == null)
            {
                return;
            }

            this.enumTypeGrid.ItemsSource = ViewModel.SelectEnum.Items;
        }

        private void addGroupButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AddEnumGroup();
        }

        private void addItemButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AddEnumItem();
        }

        private void Button_OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            // Writes the working enum data back, then snapshots the view model's edited flag for
            // the caller.
            ViewModel.CopyBackEnumTypeData();
            isEdited = ViewModel.isEdited;
            this.Close();
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void OnHelp(object sender, RoutedEventArgs e)
        {
            // Opens the help page through the shell with the release year inserted into its
            // address. UseShellExecute must be true so a URL string can be started as a process.
            var startInfo = new ProcessStartInfo(string.Format("https://help.example/civil3d-subassembly-composer-{0}-enu?contextId=IDH_DEFINE_ENUMERATION", Civil3DInfo.ReleaseYear)) { UseShellExecute = true };
            Process.Start(startInfo);
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // The first Escape key-up after an edit ended by Escape is swallowed and the flag is
            // cleared. A later Escape closes the dialog unless an edit is in progress.
            if (e.Key == Key.Escape && escapeEndedEdit)
            {
                escapeEndedEdit = false;
                return;
            }
            if (e.Key == Key.Escape && !isEditing)
            {
                DialogResult = false;
                this.Close();
            }
        }
    }
}

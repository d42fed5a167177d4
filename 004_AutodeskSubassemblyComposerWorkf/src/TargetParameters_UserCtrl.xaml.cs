/*
 * Handles the parameter sidebar grid and passes its edit, delete and add actions to the
 * TargetParamViewModel found in DataContext. A single isEditing flag is set when an edit begins
 * and cleared at the first CellEditEnding. That flag keeps repeated end events from committing
 * twice, and it blocks drag starts and deletes while a cell is being edited. When the current cell
 * is in a column that is not a text column, its editor opens on its own, and the Down key opens a
 * combo box. Drag, drop and re-sorting go to a ParameterDragDrop object, so InitializeDragDrop
 * must run before any mouse, drag or sort event reaches the grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor;
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Resource = Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources.Resource;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// Parameters sidebar panel UI
    /// </summary>
    partial class TargetParametersUserCtrl : UserControl
    {
        private bool isEditing;
        /// <summary>
        /// Index of the row that was just edited, used once by the next SelectedCellsChanged; -1
        /// means there is nothing to clean up.
        /// </summary>
        private int editedIndex = -1;
        private ParameterDragDrop parameterDragDrop;

        /// <summary>
        /// Returns null when DataContext is not a TargetParamViewModel; ReloadData and
        /// OnParameterChanged check for that, while the grid event handlers call it directly.
        /// </summary>
        private TargetParamViewModel ViewModel
        {
            get
            {
                if (DataContext is TargetParamViewModel)
                    return (TargetParamViewModel)DataContext;

                return null;
            }
        }

        public TargetParametersUserCtrl()
        {
            InitializeComponent();

            parametersDataGrid.AllowDrop = true;
            parametersDataGrid.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(parametersDataGrid_BeginningEdit);
            parametersDataGrid.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(parametersDataGrid_CellEditEnding);
            parametersDataGrid.KeyUp += new KeyEventHandler(parametersDataGrid_KeyUp);
            parametersDataGrid.SelectedCellsChanged += new SelectedCellsChangedEventHandler(parametersDataGrid_SelectedCellsChanged);
            parametersDataGrid.SizeChanged += new SizeChangedEventHandler(parametersDataGrid_SizeChanged);
            parametersDataGrid.CurrentCellChanged += new EventHandler<EventArgs>(parametersDataGrid_CurrentCellChanged);
            parametersDataGrid.PreparingCellForEdit += new EventHandler<DataGridPreparingCellForEditEventArgs>(parametersDataGrid_PreparingCellForEdit);
            parametersDataGrid.PreviewKeyDown += new KeyEventHandler(parametersDataGrid_PreviewKeyDown);
            parametersDataGrid.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(parametersDataGrid_PreviewMouseLeftButtonDown);
            parametersDataGrid.Drop += new DragEventHandler(parametersDataGrid_Drop);
            parametersDataGrid.DragOver += new DragEventHandler(parametersDataGrid_DragOver);
            parametersDataGrid.DragLeave += new DragEventHandler(parametersDataGrid_DragLeave);
            parametersDataGrid.Sorting += new DataGridSortingEventHandler(parametersDataGrid_Sorting);

            parametersDataGrid.Columns[0].Header = Resource.InputParameters_xaml_DataGridHeader_Name;
            parametersDataGrid.Columns[1].Header = Resource.InputParameters_xaml_DataGridHeader_Type;
            parametersDataGrid.Columns[2].Header = Resource.TargetParameters_xaml_DataGridHeader_PreviewValue;
            // Column 3 keeps the header given in XAML.
            parametersDataGrid.Columns[4].Header = Resource.TargetParameters_xaml_DataGridHeader_IsEnabled;

			this.button1.Content = Resource.CreateParameter;
			this.button1.Click += new RoutedEventHandler(this.button1_Click);
        }

        public void ReloadData()
        {
            // Setting NaN puts the grid back to automatic height, undoing any cap from the
            // SizeChanged handler so the reloaded rows can be measured again.
            parametersDataGrid.Height = double.NaN;

            if (ViewModel != null)
                ViewModel.ReloadData();
        }

        public void OnParameterChanged(object sender, ParameterEventArgs eventArg)
        {
            if (ViewModel != null)
                ViewModel.ParameterChanged(eventArg);
        }

        public void InitializeDragDrop()
        {
            // The view model is captured at the moment of this call, so the drag-drop helper does
            // not follow later DataContext changes.
            parameterDragDrop = new ParameterDragDrop(ViewModel, rowDragDrop);
        }

        #region Data grid events

        private void parametersDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            isEditing = true;
            ViewModel.BeginningEdit(e.Row.Item);
        }

        private void parametersDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            //The event handler can be called multiple times for the same cell. Only respond to the case where the cell is in the edit mode, and the user presses enter or shift-enter, to commit any pending changes.
            if (isEditing)
            {
                // The flag is cleared first, so any later CellEditEnding for the same cell does
                // nothing.
                isEditing = false;

                if (e.EditAction == DataGridEditAction.Cancel || e.Cancel)
                {
                    ViewModel.CancelCellEdit(e.Row.Item);
                }
                else
                {
                    // SortMemberPath tells the view model which property the edited column stands
                    // for.
                    string propertyName = e.Column.SortMemberPath;
                    // The view model commit runs between BeginSession and EndSession on
                    // DynamicLinkHelper; cancelled edits skip both calls.
                    DynamicLinkHelper.BeginSession();

                    ViewModel.CellEditEnding(propertyName, e.Row.Item);

                    DynamicLinkHelper.EndSession();
                }

                // The selected row is recorded so the next selection change can take it out of a
                // multi-row selection.
                editedIndex = parametersDataGrid.SelectedIndex;
            }
        }

        private void parametersDataGrid_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    parametersDataGrid.SelectedItems.Clear(); 
                    break;

                case Key.Delete:	                
                    DeleteParameterData();
                    break;
            }
        }

        private void parametersDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            //clear double selected rows
            if (editedIndex != -1)
            {
                // If an edit leaves more than one item selected, the first entry matching the
                // edited row is removed from the selection, leaving the newly chosen rows. The
                // index is reset even when nothing is removed.
                if (parametersDataGrid.SelectedItems.Count > 1)
                {
                    for (int i = 0; i < parametersDataGrid.SelectedItems.Count; i++)
                    {
                        if (parametersDataGrid.SelectedItems[i] == parametersDataGrid.Items[editedIndex])
                        {
                            parametersDataGrid.SelectedItems.RemoveAt(i);
                            break;
                        }
                    }
                }

                editedIndex = -1;
            }
        }

        private void parametersDataGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Space for the grid is the dock pane's desired height minus the button. For example,
            // a pane of 300 and a button of 25 give 275, so a grid wanting 400 is capped at 275. A
            // zero or negative result leaves the grid as it is.
            double height = dockPane.DesiredSize.Height - button1.Height;
            if (height > 0)
                if (parametersDataGrid.DesiredSize.Height > height)
                    parametersDataGrid.Height = height;
        }

        //Force open the editor when a non-text cell is selected
        private void parametersDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            var grid = sender as DataGrid;

            //not in text box column
            if (grid.CurrentColumn is DataGridTextColumn)
                return;

            // Either index is -1 when there is no current cell, for example while the selection is
            // being cleared, and then no edit is started.
            int irow = grid.Items.IndexOf(grid.CurrentCell.Item);
            int icol = grid.Columns.IndexOf(grid.CurrentCell.Column);
            if (irow != -1 && icol != -1)
            {
                DataGridCell cell = DataGridUtilities.GetCell(grid, irow, icol);
                cell.Focus();
                // BeginEdit raises BeginningEdit, which sets isEditing and tells the view model.
                grid.BeginEdit();
            }
        }

        private void parametersDataGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            var grid = sender as DataGrid;
            if (grid.CurrentColumn is DataGridTemplateColumn)
            {
                // A text box inside the editor is focused in preference to a combo box, so
                // keystrokes go straight into the editor.
                UIElement control = DataGridUtilities.GetVisualChild<TextBox>(e.EditingElement);
                if (control == null)
                {
                    control = DataGridUtilities.GetVisualChild<ComboBox>(e.EditingElement);
                }
                if (control != null)
                {
                    Keyboard.Focus(control);
                }
            }
        }

        //Open the combo box with the DOWN key
        private void parametersDataGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //only press DOWN will open combobox
            if (e.Key != System.Windows.Input.Key.Down)
                return;

            var grid = sender as DataGrid;
            //only in dropdown combo column
            int irow = grid.Items.IndexOf(grid.CurrentCell.Item);
            int icol = grid.Columns.IndexOf(grid.CurrentCell.Column);
            if (irow != -1 && icol != -1)
            {
                DataGridCell cell = DataGridUtilities.GetCell(grid, irow, icol);
                ComboBox cbox = DataGridUtilities.GetVisualChild<ComboBox>(cell);
                // The drop-down is opened only when a combo box is found and is closed; in cells
                // without one, the Down key keeps its usual grid behavior.
                if (cbox != null && cbox.IsDropDownOpen == false)
                    cbox.IsDropDownOpen = true;
            }
        }

        private void parametersDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // While a cell is being edited, clicks are left to the editor and no drag is started.
            if (isEditing)
                return;

            parameterDragDrop.PreviewMouseLeftButtonDown(sender, e);
        }

        private void parametersDataGrid_Drop(object sender, DragEventArgs e)
        {
            parameterDragDrop.Drop(sender, e);
        }

        private void parametersDataGrid_DragOver(object sender, DragEventArgs e)
        {
            parameterDragDrop.DragOver(sender, e);
        }

        private void parametersDataGrid_DragLeave(object sender, DragEventArgs e)
        {
            parameterDragDrop.DragLeave(sender, e);
        }
        
        private void parametersDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // The Sorting event fires before the grid sorts its items, so the drag-drop update is
            // queued on the dispatcher to run after the new order is in place.
            Dispatcher.BeginInvoke(new Action(() => parameterDragDrop.ParameterSorted(sender)), null);
        }

        #endregion

        private void DeleteParameterData()
        {
            // Deleting is refused while editing, so the Delete key inside a cell editor does not
            // remove rows.
            if (isEditing)
                return;

            // Removes the first selected item each time round. When RemoveParameter returns false,
            // that item is deselected so the loop moves on. When it returns true, the loop relies
            // on the removal shrinking SelectedItems.
            while (parametersDataGrid.SelectedItems.Count > 0)
            {
                if (!ViewModel.RemoveParameter(parametersDataGrid.SelectedItems[0]))
                    parametersDataGrid.SelectedItems.RemoveAt(0);
            }
        }

		private void button1_Click(object sender, RoutedEventArgs e)
		{
			// Passes -1 to AddParameter as the button's add request.
			this.ViewModel.AddParameter(-1);
		}
    }
}

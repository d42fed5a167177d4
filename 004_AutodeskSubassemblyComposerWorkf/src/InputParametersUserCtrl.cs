/*
 * Hosts the parameter DataGrid and passes its edit, key, selection, size and drag events to the
 * InputParamViewModel held in DataContext and to a ParameterDragDrop helper. When an edit begins,
 * the default-value column (index 4) gets one of two editing templates: a TextBox, or a ComboBox
 * listing the names of the matching enum group. CellEditEnding then commits the edit, or cancels
 * it, through the view model. isEditing is set by an approved BeginningEdit and cleared at
 * CellEditEnding, and while it is set, deletion and drag starts are blocked. editedIndex carries
 * the last edited row into the next selection change. InitializeDragDrop has to run after
 * DataContext is set and before any drag or sort event, because those handlers use
 * parameterDragDrop without a null check.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor;
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Resource = Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources.Resource;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// Interaction logic for InputParameters.xaml
    /// </summary>
    internal partial class InputParametersUserCtrl : UserControl
    {
        /// <summary>
        /// True only between a BeginningEdit that passed every check and the following
        /// CellEditEnding.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// Shared by every ComboBox built from comboTemplate through the binding Source, so
        /// refilling it changes the choices of the combo being edited.
        /// </summary>
        private ObservableCollection<string> _itemSource = new ObservableCollection<string>();
        private DataTemplate comboTemplate = null;
        private DataTemplate textTemplate = null;
        /// <summary>
        /// The enum group whose names are loaded in _itemSource, kept so that a repeated edit of
        /// the same group skips the refill.
        /// </summary>
        private EnumGroup _oldGroup = null;
        private ParameterDragDrop parameterDragDrop = null;

        /// <summary>
        /// Null when DataContext is not an InputParamViewModel; ReloadData and OnParameterChanged
        /// check for that, the edit handlers do not.
        /// </summary>
        private InputParamViewModel ViewModel
        {
            get { return DataContext as InputParamViewModel; }
        }
        // Use to record the edited index in the list
        // Because the right click will change SelectedItems which affect the editing cell to be canceled
        // Use this member to record the selectedItems when editing finished
        private int editedIndex = -1;

        public InputParametersUserCtrl()
        {
            this.InitializeComponent();

            // initialize DataTemplate for editing combobox
            comboTemplate = new DataTemplate();
            comboTemplate.DataType = typeof(ComboBox);
            FrameworkElementFactory factoryCombo = new FrameworkElementFactory(typeof(ComboBox));
            // A Source with no path binds ItemsSource to the collection object itself.
            var comboItemsBinding = new Binding()
            {
                Source = _itemSource
            };

            factoryCombo.SetBinding(ComboBox.ItemsSourceProperty, comboItemsBinding);
            // This one binding serves both the combo's SelectedItem and the TextBox's Text; the
            // PropertyChanged trigger writes ParamValue on each selection or keystroke instead of
            // on focus loss.
            var itemTempBinding = new Binding("ParamValue")
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
            factoryCombo.SetBinding(ComboBox.SelectedItemProperty, itemTempBinding);
            comboTemplate.VisualTree = factoryCombo;

            // initialize DataTemplate for editing textbox
            textTemplate = new DataTemplate();
            textTemplate.DataType = typeof(TextBox);
            FrameworkElementFactory factoryText = new FrameworkElementFactory(typeof(TextBox));
            factoryText.SetBinding(TextBox.TextProperty, itemTempBinding);
            textTemplate.VisualTree = factoryText;

            // to enable drap and drop
            parametersDataGrid.AllowDrop = true;
            parametersDataGrid.BeginningEdit += parametersDataGrid_BeginningEdit;
            parametersDataGrid.CellEditEnding += parametersDataGrid_CellEditEnding;
            parametersDataGrid.KeyUp += parametersDataGrid_KeyUp;
            // When right click, the selection will change
            // We should clean the last edited index
            parametersDataGrid.SelectedCellsChanged += parametersDataGrid_SelectedCellsChanged;
            // When the size of the panel changed (i.e. resizing), rest row height to fit the max height 
            parametersDataGrid.SizeChanged += parametersDataGrid_SizeChanged;
            //Only for combox editing, run after the template DataTemplate generated
            parametersDataGrid.CurrentCellChanged += parametersDataGrid_CurrentCellChanged;
            parametersDataGrid.PreparingCellForEdit += parametersDataGrid_PreparingCellForEdit;
            //for combox editing, open popup when key pressed down
            parametersDataGrid.PreviewKeyDown += parametersDataGrid_PreviewKeyDown;
            //for row drag drop
            parametersDataGrid.PreviewMouseLeftButtonDown += parametersDataGrid_PreviewMouseLeftButtonDown;
            parametersDataGrid.Drop += parametersDataGrid_Drop;
            parametersDataGrid.DragOver += parametersDataGrid_DragOver;
            parametersDataGrid.DragLeave += parametersDataGrid_DragLeave;
            parametersDataGrid.Sorting += parametersDataGrid_Sorting;
            // set the header for each column
            parametersDataGrid.Columns[0].Header = Resource.InputParameters_xaml_DataGridHeader_Name;
            parametersDataGrid.Columns[1].Header = Resource.InputParameters_xaml_DataGridHeader_Type;
            parametersDataGrid.Columns[2].Header = Resource.InputParameters_xaml_DataGridHeader_Direction;
            parametersDataGrid.Columns[3].Header = Resource.InputParameters_xaml_DataGridHeader_DefaultValue;
            parametersDataGrid.Columns[4].Header = Resource.InputParameters_xaml_DataGridHeader_DefaultValue;

            button1.Content = Resource.CreateParameter;

            button1.Click += button1_Click;
            // Raised when registered enum types change; the handler refreshes column 1's items and
            // reloads.
            ParameterTypeRegister.Instance.UpdataEnum += Instance_UpdataEnum;
        }

        public void ReloadData()
        {
            // NaN lets the grid size to its content again, undoing any fixed height set by the
            // SizeChanged handler.
            parametersDataGrid.Height = double.NaN;
            if (ViewModel != null)
            {
                ViewModel.ReloadData();
            }
        }

        public void OnParameterChanged(object sender, ParameterEventArgs eventArg)
        {
            if (ViewModel != null)
            {
                ViewModel.ParameterChanged(eventArg);
            }
        }

        public void InitializeDragDrop()
        {

            // The helper keeps this ViewModel instance, so a later DataContext change is not seen
            // by drag and sort handling.
            this.parameterDragDrop = new ParameterDragDrop(ViewModel, rowDragDrop);
        }

        private void parametersDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            isEditing = false;
            var param = e.Row.Item as IParameter;
            if (param == null)
            {
                return;
            }
            // for out variable the default value not be allowed to editable
            if (param.ArgumentType.IsSubclassOf(typeof(OutArgument)) && e.Column.Header.ToString() == Resource.InputParameters_xaml_DataGridHeader_DefaultValue)
            {
                e.Cancel = true;
                return;
            }
            // The view model is told here, before the Side check, so it is also called for Side
            // edits that are then cancelled.
            ViewModel.BeginningEdit(e.Row.Item);
            // For a parameter named Side, only the value column can be edited; a column with an
            // empty sort path counts as the value column.
            if (param.Name == "Side" && this.GetColumnSortMemberPath(e.Column) != "ParamValue")
            {
                e.Cancel = true;
                return;
            }
            string displayTypeName = param.DisplayTypeName;
            // A null group means the type is not an enum, so a plain text editor is used.
            var group = EnumContainer.Instance.FindEnumGroup(displayTypeName);
            // Column 4 is the template column whose editing template is swapped per row before the
            // editor is built.
            DataGridTemplateColumn defaultValueColumn = parametersDataGrid.Columns[4] as DataGridTemplateColumn;
            if (group == null)
            {
                defaultValueColumn.CellEditingTemplate = textTemplate;
            }
            else
            {
                // Reference comparison: two edits in a row on the same enum type reuse the list,
                // and an edit on a text-typed row in between leaves _oldGroup unchanged.
                if (group != this._oldGroup)
                {
                    this._oldGroup = group;
                    this._itemSource.Clear();

                    foreach (var item in group.Items)
                    {
                        // Keeps duplicate names out of the drop-down.
                        if (!this._itemSource.Contains(item.Name))
                        {
                            this._itemSource.Add(item.Name);
                        }
                    }
                }
                defaultValueColumn.CellEditingTemplate = comboTemplate;
            }
            isEditing = true;
        }

        private void parametersDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only edits that BeginningEdit approved reach the view model; cancelled or rejected
            // ones never set isEditing.
            if (isEditing)
            {
                isEditing = false;
                // Escape, or another handler's cancel, restores the value the view model saved at
                // BeginningEdit.
                if (e.EditAction == DataGridEditAction.Cancel || e.Cancel)
                {   //restore original value.
                    ViewModel.CancelCellEdit(e.Row.Item);
                }
                else
                {
                    // The sort member path serves as the column key; an empty path maps to
                    // ParamValue.
                    var columnHeader = GetColumnSortMemberPath(e.Column);
                    DynamicLinkHelper.BeginSession();
                    ViewModel.CellEditEnding(columnHeader, e.Row.Item);
                    DynamicLinkHelper.EndSession();
                }

                // Records the edited row so that the next selection change can drop it from a
                // multi-row selection.
                editedIndex = parametersDataGrid.SelectedIndex;
            }
        }

        /// <summary>
        /// Escape clears the selection; Delete removes every selected parameter unless a cell is
        /// being edited.
        /// </summary>
        private void parametersDataGrid_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    {
                        this.parametersDataGrid.SelectedItems.Clear();
                    }
                    break;
                case Key.Delete:
                    {
                        DeleteParameterData();
                    }
                    break;
            }
        }

        private void parametersDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Runs once after each edit: if the selection grew to several rows, the edited row is
            // taken out. For example, if row 2 was edited and then rows 2 and 5 are selected, only
            // row 5 stays selected; with one row selected nothing is removed. The index is reset
            // either way.
            if (this.editedIndex != -1)
            {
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
            // Caps the grid at the dock pane height minus the button: a pane of 300 with a button
            // of 25 gives 275, so a grid that wants 320 is fixed at 275 until ReloadData resets
            // it.
            var maxHeight = this.dockPane.DesiredSize.Height - this.button1.Height;
            if (maxHeight > 0)
            {
                if (this.parametersDataGrid.DesiredSize.Height > maxHeight)
                {
                    this.parametersDataGrid.Height = maxHeight;
                }
            }
        }

        private void parametersDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            var currentDataGrid = sender as DataGrid;
            // Text columns keep the default click-to-edit behaviour; every other column enters
            // edit as soon as its cell becomes current.
            if (currentDataGrid.CurrentColumn is DataGridTextColumn)
            {
                return;
            }
            var row = currentDataGrid.Items.IndexOf(currentDataGrid.CurrentCell.Item);
            var col = currentDataGrid.Columns.IndexOf(currentDataGrid.CurrentCell.Column);
            // Either index is -1 when the current cell is cleared or its item is gone.
            if (row != -1 && col != -1)
            {
                var cell = DataGridUtilities.GetCell(currentDataGrid, row, col);
                cell.Focus();
                // The Direction column is focused but not put into edit.
                if (currentDataGrid.CurrentCell.Column.Header.ToString() != Resource.InputParameters_xaml_DataGridHeader_Direction)
                {
                    currentDataGrid.BeginEdit();
                }
            }
        }

        private void parametersDataGrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            var currentDataGrid = sender as DataGrid;
            // For the default-value template column, the TextBox or ComboBox inside the editor
            // gets keyboard focus directly.
            if (currentDataGrid.CurrentColumn is DataGridTemplateColumn)
            {
                //find the textbox and set focus because the default way is not performing.
                UIElement textboxSetFocus = DataGridUtilities.GetVisualChild<TextBox>(e.EditingElement);
                if (textboxSetFocus == null)
                {
                    textboxSetFocus = DataGridUtilities.GetVisualChild<ComboBox>(e.EditingElement);
                }
                if (textboxSetFocus != null)
                {
                    Keyboard.Focus(textboxSetFocus);
                }
            }
        }

        private void parametersDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Down arrow is handled; the event is not marked handled, so the grid still
            // processes it.
            if (e.Key != Key.Down)
            {
                return;
            }

            var dataGrid = sender as DataGrid;
            var row = dataGrid.Items.IndexOf(dataGrid.CurrentCell.Item);
            var col = dataGrid.Columns.IndexOf(dataGrid.CurrentCell.Column);
            if (row != -1 && col != -1)
            {
                var cell = DataGridUtilities.GetCell(dataGrid, row, col);
                var comboBox = DataGridUtilities.GetVisualChild<ComboBox>(cell);
                // Opens the current cell's drop-down if it holds a ComboBox that is still closed.
                if (comboBox != null && !comboBox.IsDropDownOpen)
                {
                    comboBox.IsDropDownOpen = true;
                }
            }
        }

        private void parametersDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press during an edit must reach the editor rather than start a drag.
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
            // Deferred through the Dispatcher so the grid has applied the new sort before the
            // helper reads its item order.
            this.Dispatcher.BeginInvoke(new Action(() => { parameterDragDrop.ParameterSorted(sender); }));
        }

        private void DeleteParameterData()
        {
            if (isEditing)
                return;
            if (parametersDataGrid.SelectedItems.Count > 0)
            {
                // Removals go through a copy of SelectedItems, so the loop doesn't enumerate the
                // live selection while removals change it.
                foreach (var item in new ArrayList(parametersDataGrid.SelectedItems))
                {
                    ViewModel.RemoveParameter(item);
                }
                parametersDataGrid.UnselectAll();
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AddParameter(-1);
        }

        private void Instance_UpdataEnum(object sender, System.EventArgs e)
        {            // Update DataGridCombox, because input parameters must be DynamicValue.
            // Column 1 (headed Type) is a combo column; its choices are reloaded from the
            // registered display type names before the grid reloads.
            var directionColumn = parametersDataGrid.Columns[1] as DataGridComboBoxColumn;
            directionColumn.ItemsSource = ParameterTypeRegister.InoutDisplayTypeNames();
            this.ReloadData();
        }

        private string GetColumnSortMemberPath(DataGridColumn column)
        {
            // Example: a column with SortMemberPath "Name" yields "Name"; a template column with
            // no path yields "ParamValue".
            var header = column.SortMemberPath;
            if (string.IsNullOrEmpty(header))
            {
                header = "ParamValue";
            }
            return header;
        }
    }
}

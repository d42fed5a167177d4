/*
 * Hosts the catalog editor's main view: a navigation tree, a parts grid and a connection-points
 * grid, all bound to the CatalogViewModel passed to the constructor. Part and part-family actions
 * are built as lazily cached relay commands and registered with the view model by CommandKey, so
 * menus bound to the view model can run the dialogs that live here. Each change-making action
 * builds a command object, executes it, and passes it to the view model's AddCommand only when it
 * succeeds. The control also runs the column filter popups, drag-fill down one column using an
 * adorner rectangle and index fields that both grids share, clipboard copy and paste that maps
 * list values between IDs and display text, and syncing grid selection back to the tree node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using Autodesk.Aec.Content.WizardFramework.Command;
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Command;
using Autodesk.Aec.Content.CatalogEditor.Common.UI;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using TextChangedEventArgs = Autodesk.Aec.Content.CatalogEditor.Common.UI.TextChangedEventArgs<string>;
using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for CatalogEditorMainView.xaml
    /// </summary>
    public partial class CatalogEditorMainView : UserControl
    {
        /// <summary>
        /// View model given to the constructor and also set as DataContext; the commands and
        /// handlers read SelectedNode, CurrentPart and the availability flags from it.
        /// </summary>
        CatalogViewModel catalogViewModel;

        /// <summary>
        /// Backing fields for the lazily created commands. Each stays null until its property is
        /// first read, and InitializeBindingCommands reads every one of them from the constructor.
        /// </summary>
        ICommand removePartCommand;
        ICommand addPartCommand;
        ICommand changePartFamilyByPartCommand;
        ICommand deletePartFamilyCommand;
        ICommand beginRenamePartFamilyCommand;

        /// <summary>
        /// Popup opened by the most recent filter button click, shared by the filter key, check
        /// box, OK and Cancel handlers. Only FilterButton_Click assigns it, so it still refers to
        /// the last popup after that popup has closed.
        /// </summary>
        private Popup _currentFilterPopup;

        /// <summary>
        /// Order matters: InitializeComponent creates the named grids and tree, and the field must
        /// be set before InitializeBindingCommands passes commands to it.
        /// </summary>
        public CatalogEditorMainView(CatalogViewModel catalogViewModel)
        {
            this.InitializeComponent();
            this.catalogViewModel = catalogViewModel;

            this.DataContext = catalogViewModel;

            InitializeBindingCommands();
        }

        /// <summary>
        /// Commits the current row edit in both grids, leaving editing mode, so pending cell text
        /// reaches the view models before a command, tree selection or context menu changes the
        /// data under it.
        /// </summary>
        public void CommitDataGridEdit()
        {
            PartsDataGrid.CommitEdit(DataGridEditingUnit.Row, true);
            ConnectionPointsDataGrid.CommitEdit(DataGridEditingUnit.Row, true);
        }

        #region BindingCommands

        /// <summary>
        /// Deletes the current part after a confirmation prompt. It is available while the view
        /// model's CanDelete is true.
        /// </summary>
        public ICommand RemovePartCommand
        {
            get
            {
                // The ?? caches the first RelayCommand in the field, so the view model and any
                // bindings share one instance. The three delegates commit pending grid edits, run
                // the action under a wait cursor, and report availability.
                return this.removePartCommand ??
                       (this.removePartCommand = new RelayCommand(() =>
                       {
                           CommitDataGridEdit();
                       },
                       () =>
                       {
                           this.Cursor = Cursors.Wait;
                           this.RemovePart();
                           this.Cursor = Cursors.Arrow;
                       },
                       () => { return catalogViewModel.CanDelete; }
                       ));
            }
        }

        /// <summary>
        /// Opens the add-part wizard. It is available while the view model's CanImportPart is true.
        /// </summary>
        public ICommand AddPartCommand
        {
            get
            {
                return this.addPartCommand ??
                       (this.addPartCommand = new RelayCommand(() =>
                       {
                           CommitDataGridEdit();
                       },
                       () =>
                       {
                           this.Cursor = Cursors.Wait;
                           this.AddNewPart();
                           this.Cursor = Cursors.Arrow;
                       },
                       () => { return catalogViewModel.CanImportPart; }
                       ));
            }
        }

        /// <summary>
        /// Private, so this command reaches the UI only through the registration in
        /// InitializeBindingCommands. Its availability follows CanChangePartFamily.
        /// </summary>
        private ICommand ChangePartFamilyByPartCommand
        {
            get
            {
                return this.changePartFamilyByPartCommand ??
                       (this.changePartFamilyByPartCommand = new RelayCommand(() =>
                       {
                           CommitDataGridEdit();
                       },
                       () =>
                       {
                           this.Cursor = Cursors.Wait;
                           this.ChangePartFamilyByPart();
                           this.Cursor = Cursors.Arrow;
                       },
                       () => { return catalogViewModel.CanChangePartFamily; }
                       ));
            }
        }

        /// <summary>
        /// Deletes the selected part-family tree node. It uses the same availability flag as the
        /// rename command, CanChangePartFamilyFromNodeContextMenu.
        /// </summary>
        private ICommand DeletePartFamilyCommand
        {
            get
            {
                return this.deletePartFamilyCommand ??
                       (this.deletePartFamilyCommand = new RelayCommand(() =>
                       {
                           CommitDataGridEdit();
                       },
                       () =>
                       {
                           this.Cursor = Cursors.Wait;
                           this.DeleteSelectedPartFamilyNode();
                           this.Cursor = Cursors.Arrow;
                       },
                       () => { return catalogViewModel.CanChangePartFamilyFromNodeContextMenu; }
                       ));
            }
        }

        /// <summary>
        /// No wait cursor here because the action only switches the node into editing. The rename
        /// itself happens later in EndRenamePartFamily, when the node reports its changed text.
        /// </summary>
        private ICommand BeginRenamePartFamilyCommand
        {
            get
            {
                return this.beginRenamePartFamilyCommand ??
                       (this.beginRenamePartFamilyCommand = new RelayCommand(() =>
                       {
                           CommitDataGridEdit();
                       },

                       () =>
                       {
                           this.BeginRenamePartFamily();
                       },
                       () => { return catalogViewModel.CanChangePartFamilyFromNodeContextMenu; }
                       ));
            }
        }

        /// <summary>
        /// The string parameter is a grid name. CopyCell_CanExecute and GetCurrentCellValue compare
        /// it with PartsDataGrid.Name or ConnectionPointsDataGrid.Name to pick the grid.
        /// </summary>
        ICommand dataGridCellCopyCommand;
        private ICommand PartsDataGridCellCopyCommand
        {
            get
            {
                return this.dataGridCellCopyCommand ??
                       (this.dataGridCellCopyCommand = new RelayCommand<string>((string parameter) =>
                       {
                           CommitDataGridEdit();
                       },
                           (string parameter) =>
                           {
                               this.CopyCell_Executed(parameter);
                           },
                           (string parameter) => { return this.CopyCell_CanExecute(parameter); }
                       ));
            }
        }

        /// <summary>
        /// Same grid-name parameter scheme as the copy command, routed to PasteCell_CanExecute and
        /// PasteCell_Executed.
        /// </summary>
        ICommand dataGridCellPasteCommand;
        private ICommand PartsDataGridCellPasteCommand
        {
            get
            {
                return this.dataGridCellPasteCommand ??
                       (this.dataGridCellPasteCommand = new RelayCommand<string>((string parameter) =>
                       {
                           CommitDataGridEdit();
                       },
                           (string parameter) =>
                           {
                               this.PasteCell_Executed(parameter);
                           },
                           (string parameter) => { return this.PasteCell_CanExecute(parameter); }
                       ));
            }
        }

        #endregion

        #region Context Menu Commands

        /// <summary>
        /// Asks the mediator for industry types with true and with false. If both lists are empty
        /// the method returns without showing the wizard. Otherwise the wizard receives both flags
        /// and the catalog name without its extension, so a CatalogName of "Fittings.xml" becomes
        /// "Fittings".
        /// </summary>
        private void AddNewPart()
        {
            bool hasArchitectureIndustry = this.catalogViewModel.CatalogMediator.GetIndustryTypes(true).Count > 0;
            bool hasMechanicalIndustry = this.catalogViewModel.CatalogMediator.GetIndustryTypes(false).Count > 0;

            if (!hasArchitectureIndustry && !hasMechanicalIndustry)
                return;

            AddPartWizardForm addPartWizardForm = new AddPartWizardForm(Window.GetWindow(this),
                hasArchitectureIndustry, hasMechanicalIndustry, System.IO.Path.GetFileNameWithoutExtension(this.catalogViewModel.CatalogName), catalogViewModel);
            // Only an OK result leads on. The wizard's part is wrapped in an AddPartCommand, and
            // only when Execute succeeds is the part flagged IsNewAgainstCatalog and the command
            // handed to the view model.
            if (addPartWizardForm.ShowDialog() == true)
            {
                AddPartCommand command = new AddPartCommand(addPartWizardForm.PartWizardPageData.Part, this.catalogViewModel);

                if (command.Execute())
                {
                    addPartWizardForm.PartWizardPageData.Part.IsNewAgainstCatalog = true;
                    this.catalogViewModel.AddCommand(command);
                }
            }
        }

        /// <summary>
        /// Asks for OK/Cancel confirmation first, and any result other than OK does nothing.
        /// DeletePartCommand receives only the view model, so what gets deleted is decided there
        /// and not by this view.
        /// </summary>
        private void RemovePart()
        {
            Window window = Window.GetWindow(this);
            MessageBoxResult messageBoxResult = MessageBox.Show(window, Properties.Resources.MsgConfirmDeletePart, Properties.Resources.TitleDeletePart, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (messageBoxResult != MessageBoxResult.OK)
                return;

            DeletePartCommand command = new DeletePartCommand(this.catalogViewModel);

            if (command.Execute())
            {
                this.catalogViewModel.AddCommand(command);
            }
        }

        /// <summary>
        /// Public, unlike the other actions. After confirmation, the command captures the
        /// SelectedNode current at that moment and is handed to AddCommand only when Execute
        /// succeeds.
        /// </summary>
        public void DeleteSelectedPartFamilyNode()
        {
            Window window = Window.GetWindow(this);
            MessageBoxResult messageBoxResult = MessageBox.Show(window, Properties.Resources.MsgConfirmDeletePartFamily, Properties.Resources.TitleDeletePartFamily, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (messageBoxResult != MessageBoxResult.OK)
                return;

            DeletePartFamilyNodeCommand command = new DeletePartFamilyNodeCommand(this.catalogViewModel.SelectedNode);

            if (command.Execute())
            {
                this.catalogViewModel.AddCommand(command);
            }
        }

        /// <summary>
        /// Precondition: CurrentPart and SelectedNode are not null, because both are dereferenced.
        /// The old family name is read before the dialog opens, so it stays usable for the node
        /// search after the dialog has run.
        /// </summary>
        private void ChangePartFamilyByPart()
        {
            PartViewModel curPart = this.catalogViewModel.CurrentPart;

            string oldPartFamily = curPart.PartFamilyName;

            ChangePartFamilyDialogViewModel dialogDataContext = new ChangePartFamilyDialogViewModel();
            dialogDataContext.CurrentPartFamily = oldPartFamily;

            TreeNodeViewModel selectedNode = catalogViewModel.SelectedNode;

            bool ret = ShowChangePartFamilyDialog(selectedNode, dialogDataContext);

            if (ret)
            {
                // Finds the tree node of the part's old family. A selected family node is used
                // directly. For a part-type node, the children are searched for an exact,
                // case-sensitive name match: with children "Elbow" and "Tee" and old family "Tee",
                // the "Tee" child is chosen. With no match, or with any other node type, null is
                // passed on.
                TreeNodeViewModel partFamilyNode = null;
                if (selectedNode.NodeType == TreeNodeType.PartFamilyNode)
                {
                    partFamilyNode = selectedNode;
                }
                else if (selectedNode.NodeType == TreeNodeType.PartTypeNode)
                {
                    foreach (TreeNodeViewModel node in selectedNode.Children)
                    {
                        if (string.Equals(node.Name, oldPartFamily))
                        {
                            partFamilyNode = node;
                            break;
                        }
                    }
                }
                // The dialog's CurrentPartFamily starts as the old family name, and NewPartFamily
                // is whatever the dialog's view model holds once the dialog closes with OK.
                this.catalogViewModel.ChangePartFamilyByPart(dialogDataContext.CurrentPartFamily, dialogDataContext.NewPartFamily, partFamilyNode, curPart);
            }
        }

        /// <summary>
        /// Sets only the IsEditing flag; no name change happens here. EndRenamePartFamily completes
        /// the rename when TreeNode_TextChanged fires.
        /// </summary>
        private void BeginRenamePartFamily()
        {
            TreeNodeViewModel selectedNode = this.catalogViewModel.SelectedNode;

            selectedNode.IsEditing = true;
        }

        /// <summary>
        /// Returns whether the rename is accepted, and the caller stores that in the event's
        /// Result. The new text is trimmed, and empty or whitespace-only input shows an error. Text
        /// equal to the old name is rejected without a message, so old "Tee" and new " Tee " give
        /// false silently. Precondition: SelectedNode has a Parent.
        /// </summary>
        private bool EndRenamePartFamily(string oldValue, string newValue)
        {
            TreeNodeViewModel selectedNode = this.catalogViewModel.SelectedNode;

            string newName = string.Empty;
            if (!string.IsNullOrEmpty(newValue))
            {
                newName = newValue.Trim();
            }

            if (string.IsNullOrEmpty(newName))
            {
                Window window = Window.GetWindow(this);
                MessageBox.Show(window, Properties.Resources.MsgErrorRenamePartFamilybyEmpty, Properties.Resources.TitleMsgErrorRenamePartFamily, MessageBoxButton.OK);
                return false;
            }
            else if (!string.Equals(oldValue, newName))
            {
                // Duplicate check against the siblings' DisplayName, skipping the node itself.
                // Renaming "Tee" to " Elbow " is refused when a sibling shows "Elbow", and the
                // message names both "Elbow" and the parent's DisplayName.
                foreach (var item in selectedNode.Parent.Children)
                {
                    if (item == selectedNode) continue;

                    if (string.Equals(item.DisplayName, newName))
                    {
                        Window window = Window.GetWindow(this);
                        string errorMessage = string.Format(Properties.Resources.MsgErrorRenamePartFamily, newName, selectedNode.Parent.DisplayName);
                        MessageBox.Show(window, errorMessage, Properties.Resources.TitleMsgErrorRenamePartFamily, MessageBoxButton.OK);
                        return false;
                    }
                }

                // The rename is applied only after every check has passed. It goes through
                // ChangePartFamilyByGroup with the untrimmed old value and the trimmed new name.
                this.catalogViewModel.ChangePartFamilyByGroup(oldValue, newName, selectedNode);
                return true;
            }
            else
                return false;
        }
        #endregion

        #region TreeNode events
        /// <summary>
        /// Expects the arguments to be the aliased TextChangedEventArgs&lt;string&gt;. Writing
        /// Result back tells the raising node whether its new text was accepted.
        /// </summary>
        private void TreeNode_TextChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            TextChangedEventArgs ev = e as TextChangedEventArgs;
            ev.Result = this.EndRenamePartFamily(e.OldValue, e.NewValue);
        }
        #endregion

        #region SearchTextBox
        /// <summary>
        /// Return runs the view model's SearchTreeNodeCommand with a null parameter, but only when
        /// the DataContext is a CatalogViewModel. The key is not marked handled.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (this.DataContext is CatalogViewModel vm)
                    vm.SearchTreeNodeCommand.Execute(null);
            }
        }
        #endregion

        #region Filter management for DataGrid
        /// <summary>
        /// Return runs the open filter popup's search command. The key is marked handled so Return
        /// goes no further, except when the popup's DataContext is not a ColumnFilterViewModel,
        /// where the method returns before marking it.
        /// </summary>
        private void FilterSearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (_currentFilterPopup != null)
                {
                    var viewmodel = _currentFilterPopup.DataContext as ColumnFilterViewModel;
                    if (viewmodel == null)
                        return;

                    viewmodel.SearchFilterItemCommand.Execute(null);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Filter buttons sit inside column headers, so the header is found by walking up from the
        /// button and the popup by searching down from the header. Clicks with no header ancestor
        /// are ignored.
        /// </summary>
        private void FilterButton_Click(object sender, RoutedEventArgs e)
        {
            Button btn = e.OriginalSource as Button;
            DataGridColumnHeader parentDataGridColumnHeader = EditorHelper.GetParentObject<DataGridColumnHeader>(btn);
            if (parentDataGridColumnHeader != null)
            {
                // Commits the parts grid row edit first, so the filter values built next include
                // any edit still in progress.
                PartsDataGrid.CommitEdit(DataGridEditingUnit.Row, true);

                _currentFilterPopup = EditorHelper.GetChildObject<Popup>(parentDataGridColumnHeader);

                if (_currentFilterPopup != null)
                {
                    // The filter view model comes from the selected node, keyed by the string form
                    // of the header's Content. SetColumnFilters runs before the view model becomes
                    // the popup's DataContext and the popup opens, so the popup shows the prepared
                    // items.
                    var viewmodel = this.catalogViewModel.SelectedNode.GetSpecificColumnFilter(parentDataGridColumnHeader.Content.ToString());
                    viewmodel.SetColumnFilters();
                    _currentFilterPopup.DataContext = viewmodel;
                    _currentFilterPopup.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Each filter check box carries its ColumnFilterItemViewModel in Tag. Clicks arriving when
        /// no popup has been opened, or when its DataContext is not a filter view model, do
        /// nothing.
        /// </summary>
        private void FilterItemCheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (_currentFilterPopup != null)
            {
                var viewmodel = _currentFilterPopup.DataContext as ColumnFilterViewModel;
                if (viewmodel == null)
                    return;

                CheckBox chkBoxFilter = e.OriginalSource as CheckBox;
                ColumnFilterItemViewModel currentFilterItemVM = chkBoxFilter.Tag as ColumnFilterItemViewModel;
                // The Select All item toggles every check first; the check box itself drives
                // IsChecked, and the clicked item is then marked as the selected row.
                if (string.Equals(currentFilterItemVM.UniqueName, ColumnFilterItemViewModel.SelectAllUniqueName))
                {
                    viewmodel.SelectAll();
                }
                currentFilterItemVM.IsSelected = true;
                // Update runs after every click, whether or not the clicked item was Select All.
                viewmodel.Update();
            }
        }

        /// <summary>
        /// Closes the popup, then commits its filter. For part-type nodes, every other column's
        /// filter is reset so that only this column stays filtered. RegenParts runs last, after the
        /// commit and reset, so the parts are rebuilt with the final filter state.
        /// </summary>
        private void FilterOKButton_Click(object sender, RoutedEventArgs e)
        {
            if (_currentFilterPopup != null)
            {
                TreeNodeViewModel treeNodeVM = catalogViewModel.SelectedNode;

                _currentFilterPopup.IsOpen = false;
                var viewmodel = _currentFilterPopup.DataContext as ColumnFilterViewModel;
                viewmodel.Commit();

                if (treeNodeVM.NodeType == TreeNodeType.PartTypeNode)
                {
                    treeNodeVM.ResetAllFiltersExcept(viewmodel.ColumnName);
                }
                treeNodeVM.RegenParts();
            }
        }

        /// <summary>
        /// Closes the popup without calling Commit. Tag is set to true just before closing, for
        /// whatever reads the popup's Tag.
        /// </summary>
        private void FilterCancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (_currentFilterPopup != null)
            {
                _currentFilterPopup.Tag = true;
                _currentFilterPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Focuses the element named CancelBtn in the popup's name scope, so keyboard focus starts
        /// on the Cancel button when the popup opens.
        /// </summary>
        private void FilterPopup_Opened(object sender, EventArgs e)
        {
            Popup filterPopup = sender as Popup;
            if (filterPopup != null)
            {
                Button cancelButton = filterPopup.FindName("CancelBtn") as Button;
                cancelButton.Focus();
            }
        }
        #endregion

        #region Column Reordered
        /// <summary>
        /// ColumnReordered is raised after the grid has moved the column, so the dragged column
        /// passed to the selected node already carries its new DisplayIndex.
        /// </summary>
        private void PartsDataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            DataGridColumn dragColumn = e.Column;
            TreeNodeViewModel treeNodeVM = catalogViewModel.SelectedNode;

            treeNodeVM.ReorderPropertyColumn(dragColumn);
        }

        /// <summary>
        /// Connection-point counterpart, forwarded to ReorderConnectionPointPropertyColumn on the
        /// same selected node.
        /// </summary>
        private void ConnectionPointsDataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            DataGridColumn dragColumn = e.Column;
            TreeNodeViewModel treeNodeVM = catalogViewModel.SelectedNode;

            treeNodeVM.ReorderConnectionPointPropertyColumn(dragColumn);
        }
        #endregion

        #region For Context menu in NavigationalPanel

        /// <summary>
        /// Commits grid edits, then selects the item under the mouse so context menu commands act
        /// on it. Marking the event handled stops it bubbling to ancestor TreeViewItems, which
        /// would otherwise select themselves instead.
        /// </summary>
        private void TreeViewItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            CommitDataGridEdit();

            TreeViewItem treeItem = sender as TreeViewItem;
            if (treeItem != null)
            {
                treeItem.IsSelected = true;

                e.Handled = true;
            }
        }

        /// <summary>
        /// Since the loaded context menu binds with the main view model, but not this view. Some updating of context menu
        /// is not perform correctly, so we force the datagrid header to command with the context menu binding.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartsDataGrid_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject src = e.OriginalSource as DependencyObject;
            if (src != null)
            {
                DataGridColumnHeader header = EditorHelper.GetParentObject<DataGridColumnHeader>(src);
                if (header != null)
                {
                    // Only right-button-up events whose source lies inside a column header are
                    // swallowed in this preview phase. Right clicks on cells pass through
                    // unchanged.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Reading each property creates its command, and the view model stores it under the
        /// matching CommandKey. Seven commands are registered here, once, from the constructor.
        /// </summary>
        private void InitializeBindingCommands()
        {
            catalogViewModel.AddBindingCommand(CommandKey.RemovePartCommand, this.RemovePartCommand);
            catalogViewModel.AddBindingCommand(CommandKey.AddPartCommand, this.AddPartCommand);
            catalogViewModel.AddBindingCommand(CommandKey.ChangePartFamilyByPartCommand, this.ChangePartFamilyByPartCommand);
            catalogViewModel.AddBindingCommand(CommandKey.DeletePartFamilyCommand, this.DeletePartFamilyCommand);
            catalogViewModel.AddBindingCommand(CommandKey.BeginRenamePartFamilyCommand, this.BeginRenamePartFamilyCommand);
            catalogViewModel.AddBindingCommand(CommandKey.DataGridCellCopyCommand, this.PartsDataGridCellCopyCommand);
            catalogViewModel.AddBindingCommand(CommandKey.DataGridCellPasteCommand, this.PartsDataGridCellPasteCommand);
        }

        /// <summary>
        /// Chooses the part-type node for the dialog: the parent of a family node, or the selected
        /// type node itself. Other node types leave PartTypeNode unset. The dialog is modal and
        /// owned by this control's window, and a null or false dialog result both give false.
        /// </summary>
        private bool ShowChangePartFamilyDialog(TreeNodeViewModel selectedNode, ChangePartFamilyDialogViewModel changePartFamilyDialogDataContext)
        {
            if (selectedNode.NodeType == TreeNodeType.PartFamilyNode)
            {
                changePartFamilyDialogDataContext.PartTypeNode = selectedNode.Parent;
            }
            else if (selectedNode.NodeType == TreeNodeType.PartTypeNode)
            {
                changePartFamilyDialogDataContext.PartTypeNode = selectedNode;
            }
            var changePartFamilyDialog = new ChangePartFamilyDialog();
            Window window = Window.GetWindow(this);
            changePartFamilyDialog.Owner = window;
            changePartFamilyDialog.DataContext = changePartFamilyDialogDataContext;
            bool ret = changePartFamilyDialog.ShowDialog() == true;

            return ret;
        }

        #endregion

        #region Main and Sub Window Size Changed
        /// <summary>
        /// Keeps at least 250 units of the main grid for the rest of the view. Math.Max stops the
        /// limit going negative: a grid 200 wide gives -50, which is clamped to 0.
        /// </summary>
        private void MainViewGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            NavigationViewPanel.MaxWidth = Math.Max(0, MainViewGrid.ActualWidth - 250);
        }

        /// <summary>
        /// Same idea vertically: the detail grid keeps 120 units for the other panel, and a grid
        /// 100 high gives a MaxHeight of 0.
        /// </summary>
        private void DetailViewGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ConnectionPointViewPanel.MaxHeight = Math.Max(0, DetailViewGrid.ActualHeight - 120);
        }
        #endregion

        #region Cell Drag Filled Processing

        /// <summary>
        /// Drag-fill state shared by both grids. The first index and cell are the source of the
        /// fill, the last index is the row most recently entered while dragging, and the column
        /// stays fixed for the whole drag.
        /// </summary>
        private int firstCellRowIndex;
        private int lastCellRowIndex;
        private DataGridCell firstCell;
        private DataGridColumn draggingColumn;
        /// <summary>
        /// Layer and rectangle currently shown. Only one adorner exists at a time, and it is
        /// replaced on every row entered.
        /// </summary>
        private AdornerLayer adornerLayer;
        private Adorner adorner;

        /// <summary>
        /// Ready means the mouse is over the fill handle of the current cell. Dragging means the
        /// left button went down while ready. Each grid has its own pair.
        /// </summary>
        private bool isPartsViewReadyToDragFill = false;
        private bool isPartsViewDraggingFill = false;
        private bool isCPViewReadyToDragFill = false;
        private bool isCPViewDraggingFill = false;

        /// <summary>
        /// in order to enable drag filling the data cell, we need to create a rectangle adorner at the grid to display a temporary rectangle on dragging the fill cell. 
        /// Normaly, the rectangle has the size of the data cell and display on mouse down, It will disappear on mouse up.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        /// <param name="readyToDragFill"></param>
        private void OnDataGridCell_MouseMove(DataGridCell cell, MouseEventArgs e, ref bool readyToDragFill)
        {
            Point pnt = e.GetPosition(cell);
            double cellWidth = cell.ActualWidth;
            double cellHeight = cell.ActualHeight;

            if (!cell.Column.IsReadOnly)
            {
                const double checkValue = 3d;
                if (cellWidth > pnt.X && cellHeight > pnt.Y && cellWidth - pnt.X <= checkValue && cellHeight - pnt.Y <= checkValue)
                {
                    this.Cursor = Cursors.SizeAll;
                    readyToDragFill = true;
                    // The source cell is recorded while hovering, so that a mouse-down while ready
                    // knows which cell to fill from.
                    firstCell = cell;
                    return;
                }
            }

            this.Cursor = Cursors.Arrow;
            readyToDragFill = false;
        }

        /// <summary>
        /// Uses the cell of the dragging column in the entered row rather than the entered cell, so
        /// a diagonal drag stays in the original column. Precondition: the mouse-down helper has
        /// already set draggingColumn and adornerLayer.
        /// </summary>
        private void OnDataGridCell_MouseEnter(DataGridCell cell, MouseEventArgs e)
        {
            DataGridRow row = EditorHelper.GetParentObject<DataGridRow>(cell);
            lastCellRowIndex = row.GetIndex();

            FrameworkElement fCell = draggingColumn.GetCellContent(row);

            DataGridCell movingCell = EditorHelper.GetParentObject<DataGridCell>(fCell);

            // Subtracting the two relative Y positions gives the vertical distance between the
            // cells' tops. With the first cell's top at 100, the moving cell's at 160 and the
            // mouse at 170, this is 70 - 10 = 60, positive when dragging down.
            Point pntMovingCell = e.GetPosition(movingCell);
            Point pntFirstCell = e.GetPosition(firstCell);

            adornerLayer.Remove(adorner);
            adorner = new DataGridCellRectangleAdorner(firstCell, pntFirstCell.Y - pntMovingCell.Y);
            adornerLayer.Add(adorner);
        }

        /// <summary>
        /// Preview mouse left button down enables drag filling and changes status of DataGrid, and process the initial displaying rectangle, and also the related cells
        /// step by step in order to DragFilledInDataGrid function of catalogViewModel. 
        /// </summary>
        private void OnDataGridCell_PreviewMouseLeftButtonDown()
        {
            adornerLayer = AdornerLayer.GetAdornerLayer(firstCell);
            // Turning off hit testing keeps the rectangle from taking mouse events away from the
            // cells beneath it, so their MouseEnter handlers keep firing.
            adornerLayer.IsHitTestVisible = false;
            draggingColumn = firstCell.Column;

            DataGridRow row = EditorHelper.GetParentObject<DataGridRow>(firstCell);
            firstCellRowIndex = row.GetIndex();
            // Starting the last index at the first means that releasing without entering another
            // row gives an empty range, and no fill happens.
            lastCellRowIndex = firstCellRowIndex;
            if (adorner != null)
            {
                adornerLayer.Remove(adorner);
                adorner = null;
            }
            // The initial rectangle gets offset 0, covering just the source cell.
            adorner = new DataGridCellRectangleAdorner(firstCell, 0);
            adornerLayer.Add(adorner);
        }

        /// <summary>
        /// Restores the cursor and removes the rectangle. The row indices are left unchanged,
        /// because the caller reads them after this returns.
        /// </summary>
        private void OnDataGrid_PreviewMouseUp()
        {
            this.Cursor = Cursors.Arrow;
            if (adorner != null)
            {
                adornerLayer.Remove(adorner);
                adorner = null;
            }
        }

        /// <summary>
        /// _isReadyToDragFill indicates the readiness of drag filling: true means it is ready. where we check if current selected cell ( SelectedCells.Count == 1) is valid regin to drag fill
        /// and also if the mouse move is outside the cell regin (0 < X < Width && 0 < Y < Height), exactlly, we specficate the max value 3
        /// _isDraggingFill indicates if the drag filling is in processing, actually we need to finish the drag filling when mouse up. so the _isReadyToDragFill will be set to false
        /// when mouse up. it means the drag filling will end.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartsDataGridCell_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridCell cell = sender as DataGridCell;
            // Because firstCell and the index fields are shared, checking the other grid's
            // dragging flag keeps this grid from arming while the other grid is filling. Any other
            // state resets the cursor and disarms.
            if (!isPartsViewDraggingFill && !isCPViewDraggingFill && !cell.IsEditing && PartsDataGrid.SelectedCells.Count == 1 && PartsDataGrid.CurrentItem == cell.DataContext && PartsDataGrid.CurrentColumn == cell.Column)
            {
                OnDataGridCell_MouseMove(cell, e, ref isPartsViewReadyToDragFill);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                isPartsViewReadyToDragFill = false;
            }
        }

        /// <summary>
        /// Row entries matter only while a fill drag is in progress.
        /// </summary>
        private void PartsDataGridCell_MouseEnter(object sender, MouseEventArgs e)
        {
            if (isPartsViewDraggingFill)
            {
                DataGridCell cell = sender as DataGridCell;
                OnDataGridCell_MouseEnter(cell, e);
            }
        }

        /// <summary>
        /// Starts the drag only when the handle was armed and the left button is down. Clearing the
        /// selection lets the release handler select exactly the filled range.
        /// </summary>
        private void PartsDataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (isPartsViewReadyToDragFill && e.LeftButton == MouseButtonState.Pressed)
            {
                OnDataGridCell_PreviewMouseLeftButtonDown();
                isPartsViewDraggingFill = true;
                PartsDataGrid.UnselectAllCells();
            }
        }

        private void PartsDataGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isPartsViewDraggingFill)
            {
                isPartsViewDraggingFill = false;
                isPartsViewReadyToDragFill = false;
                OnDataGrid_PreviewMouseUp();

                // The walk runs from the row after the source up to the last row, in either
                // direction, and leaves out the source row. With first 2 and last 5: d = 3, sign =
                // 1, i = 1, 2, 3, rows 3 to 5. With first 5 and last 2: i = -1, -2, -3, rows 4, 3,
                // 2.
                if (lastCellRowIndex != firstCellRowIndex)
                {
                    List<DataGridRowViewModelBase> rows = new List<DataGridRowViewModelBase>();
                    int d = lastCellRowIndex - firstCellRowIndex;
                    int sign = (d > 0 ? 1 : -1);
                    for (int i = sign; i != (d + sign); i = i + sign)
                    {
                        // Cells are found by row index and the column's DisplayIndex. Rows without
                        // a cell are skipped, so they are neither selected nor filled.
                        DataGridCell cell = EditorHelper.GetCell(PartsDataGrid, firstCellRowIndex + i, draggingColumn.DisplayIndex);
                        if (cell != null)
                        {
                            rows.Add(cell.DataContext as PartViewModel);
                            PartsDataGrid.SelectedCells.Add(new DataGridCellInfo(cell));
                        }
                    }
                    if (rows.Count > 0)
                    {
                        // In the parts grid the column header is a ColumnFilterViewModel, whose
                        // ColumnName keys the properties. The source part's value under that key
                        // is passed to DragFilledInDataGrid for every collected row.
                        ColumnFilterViewModel propertyViewModel = draggingColumn.Header as ColumnFilterViewModel;
                        PartViewModel firstPart = firstCell.DataContext as PartViewModel;
                        if (propertyViewModel != null && firstPart != null)
                        {
                            catalogViewModel.DragFilledInDataGrid(rows, propertyViewModel.ColumnName, firstPart.Properties[propertyViewModel.ColumnName]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marking the tunnelling move handled during a fill keeps the grid and its cells from
        /// reacting to mouse movement, which includes the cell MouseMove handlers. MouseEnter is a
        /// separate event and still arrives.
        /// </summary>
        private void PartsDataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (isPartsViewDraggingFill)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Connection-point copy of the parts logic, and it checks the parts grid's dragging flag
        /// for the same shared-state reason.
        /// </summary>
        private void ConnectionPointsDataGridCell_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridCell cell = sender as DataGridCell;
            if (!isCPViewDraggingFill && !isPartsViewDraggingFill && !cell.IsEditing && ConnectionPointsDataGrid.SelectedCells.Count == 1 && ConnectionPointsDataGrid.CurrentItem == cell.DataContext && ConnectionPointsDataGrid.CurrentColumn == cell.Column)
            {
                OnDataGridCell_MouseMove(cell, e, ref isCPViewReadyToDragFill);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                isCPViewReadyToDragFill = false;
            }
        }

        private void ConnectionPointsDataGridCell_MouseEnter(object sender, MouseEventArgs e)
        {
            if (isCPViewDraggingFill)
            {
                DataGridCell cell = sender as DataGridCell;
                OnDataGridCell_MouseEnter(cell, e);
            }
        }

        private void ConnectionPointsDataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (isCPViewReadyToDragFill && e.LeftButton == MouseButtonState.Pressed)
            {
                OnDataGridCell_PreviewMouseLeftButtonDown();
                isCPViewDraggingFill = true;
                ConnectionPointsDataGrid.UnselectAllCells();
            }
        }

        /// <summary>
        /// Same range walk as the parts grid. Here the header is a PartColumnDefinitionViewModel,
        /// and its Name keys the connection point's properties.
        /// </summary>
        private void ConnectionPointsDataGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isCPViewDraggingFill)
            {
                isCPViewDraggingFill = false;
                isCPViewReadyToDragFill = false;
                OnDataGrid_PreviewMouseUp();

                if (lastCellRowIndex != firstCellRowIndex)
                {
                    List<DataGridRowViewModelBase> rows = new List<DataGridRowViewModelBase>();
                    int d = lastCellRowIndex - firstCellRowIndex;
                    int sign = (d > 0 ? 1 : -1);
                    for (int i = sign; i != (d + sign); i = i + sign)
                    {
                        DataGridCell cell = EditorHelper.GetCell(ConnectionPointsDataGrid, firstCellRowIndex + i, draggingColumn.DisplayIndex);
                        if (cell != null)
                        {
                            rows.Add(cell.DataContext as ConnectionPointViewModel);
                            ConnectionPointsDataGrid.SelectedCells.Add(new DataGridCellInfo(cell));
                        }
                    }
                    if (rows.Count > 0)
                    {
                        PartColumnDefinitionViewModel propertyViewModel = draggingColumn.Header as PartColumnDefinitionViewModel;
                        ConnectionPointViewModel firstCP = firstCell.DataContext as ConnectionPointViewModel;
                        if (propertyViewModel != null && firstCP != null)
                        {
                            catalogViewModel.DragFilledInDataGrid(rows, propertyViewModel.Name, firstCP.Properties[propertyViewModel.Name]);
                        }
                    }
                }
            }
        }

        private void ConnectionPointsDataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (isCPViewDraggingFill)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region GestureMoreView

        /// <summary>
        /// A press whose original source is the ScrollViewer itself, meaning empty grid area rather
        /// than a cell, clears the selection. Edits in both grids are committed first, and the node
        /// then gets null for its selected parts.
        /// </summary>
        private void PartsDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject src = (DependencyObject)e.OriginalSource;
            if (src is ScrollViewer)
            {
                TreeNodeViewModel selectedNode = catalogViewModel.SelectedNode;

                if (selectedNode != null)
                {
                    PartsDataGrid.CommitEdit();
                    ConnectionPointsDataGrid.CommitEdit(DataGridEditingUnit.Row, true);

                    PartsDataGrid.UnselectAllCells();

                    selectedNode.RegenSelectedParts(null);
                }
            }
        }

        /// <summary>
        /// Collects the distinct parts behind the selected cells, in order of first appearance.
        /// Cells (A, col1), (A, col2), (B, col1) give [A, B]. An empty selection passes an empty
        /// list, unlike the null passed for a click on empty grid area.
        /// </summary>
        private void PartsDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            TreeNodeViewModel selectedNode = NavigationTreeView.SelectedValue as TreeNodeViewModel;
            if (selectedNode == null)
                return;

            List<PartViewModel> selectedParts = new List<PartViewModel>();
            if (PartsDataGrid.SelectedCells != null)
            {
                foreach (DataGridCellInfo cell in PartsDataGrid.SelectedCells)
                {
                    PartViewModel part = cell.Item as PartViewModel;
                    if (!selectedParts.Contains(part))
                    {
                        selectedParts.Add(part);
                    }
                }
            }

            selectedNode.RegenSelectedParts(selectedParts);
        }

        /// <summary>
        /// Here the view model is told first, with null for the selected connection points, and the
        /// grid's edit is committed and its selection cleared after that.
        /// </summary>
        private void ConnectionPointsDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject src = (DependencyObject)e.OriginalSource;
            if (src is ScrollViewer)
            {
                PartViewModel selectedPart = catalogViewModel.CurrentPart;
                if (selectedPart != null)
                {
                    selectedPart.RegenSelectedConnectionPoints(null);

                    ConnectionPointsDataGrid.CommitEdit();
                    ConnectionPointsDataGrid.UnselectAllCells();
                }
            }
        }

        /// <summary>
        /// Same de-duplication as the parts grid, applied only when the tree has a selected node
        /// that has a current part.
        /// </summary>
        private void ConnectionPointsDataGrid_SelectedCellsChangedEvent(object sender, SelectedCellsChangedEventArgs e)
        {
            TreeNodeViewModel selectedNode = NavigationTreeView.SelectedValue as TreeNodeViewModel;

            if (selectedNode != null && selectedNode.CurrentPart != null)
            {
                List<ConnectionPointViewModel> selectedCPs = new List<ConnectionPointViewModel>();
                foreach (DataGridCellInfo cell in ConnectionPointsDataGrid.SelectedCells)
                {
                    ConnectionPointViewModel cp = cell.Item as ConnectionPointViewModel;
                    if (!selectedCPs.Contains(cp))
                    {
                        selectedCPs.Add(cp);
                    }
                }

                selectedNode.CurrentPart.RegenSelectedConnectionPoints(selectedCPs);
            }
        }

        #endregion

        #region CopyPaste and Gain/Lost keyboard focus

        /// <summary>
        /// These flags are set on CatalogViewModel.Instance rather than on the field. GotFocus and
        /// LostFocus bubble, so focus moving between cells inside a grid also raises them.
        /// </summary>
        private void PartsDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            CatalogViewModel.Instance.IsPartViewFocused = true;
        }

        private void ConnectionPointsDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            CatalogViewModel.Instance.IsCPViewFocused = true;
        }

        private void PartsDataGrid_LostFocus(object sender, RoutedEventArgs e)
        {
            CatalogViewModel.Instance.IsPartViewFocused = false;
        }

        private void ConnectionPointsDataGrid_LostFocus(object sender, RoutedEventArgs e)
        {
            CatalogViewModel.Instance.IsCPViewFocused = false;
        }

        /// <summary>
        /// Copy is allowed only when the current cell resolves to a non-empty value. The
        /// connection-point grid also needs a selected connection point and exactly one selected
        /// cell. A parameter naming neither grid, or no selected tree node, gives false.
        /// </summary>
        private bool CopyCell_CanExecute(string parameter)
        {
            TreeNodeViewModel selectedNode = NavigationTreeView.SelectedValue as TreeNodeViewModel;

            if (selectedNode != null)
            {
                if (string.Equals(parameter, PartsDataGrid.Name))
                {
                    if (PartsDataGrid.CurrentCell != null &&
                        PartsDataGrid.CurrentCell.Column != null &&
                        selectedNode.CurrentPart != null &&
                        !string.IsNullOrEmpty(this.GetCurrentCellValue(parameter)))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else if (string.Equals(parameter, ConnectionPointsDataGrid.Name))
                {
                    if (selectedNode.CurrentPart != null &&
                        selectedNode.CurrentPart.HasSelectedConnectionPoint() &&
                        ConnectionPointsDataGrid.SelectedCells.Count == 1 &&
                        ConnectionPointsDataGrid.CurrentCell != null &&
                        ConnectionPointsDataGrid.CurrentCell.Column != null &&
                        !string.IsNullOrEmpty(this.GetCurrentCellValue(parameter))
                        )
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the display value as Unicode text, the same format PasteValueToDataGridCell reads
        /// back. A null or empty value leaves the clipboard untouched.
        /// </summary>
        private void CopyCell_Executed(string parameter)
        {
            string value = this.GetCurrentCellValue(parameter);

            if (!string.IsNullOrEmpty(value))
            {
                Clipboard.SetData(DataFormats.UnicodeText, value);
            }
        }

        /// <summary>
        /// Returns null unless the current cell's item and column header have the types expected
        /// for the named grid. List and boolean columns store an option ID and copy the matching
        /// option's display text, so a stored "2" with options (1, Steel) and (2, Copper) yields
        /// "Copper". No matching ID yields null.
        /// </summary>
        private string GetCurrentCellValue(string parameter)
        {
            TreeNodeViewModel selectedNode = NavigationTreeView.SelectedValue as TreeNodeViewModel;

            string value = null;
            if (selectedNode != null)
            {
                PropertiesViewModel properties = null;
                PartColumnDefinitionViewModel colDef = null;
                if (string.Equals(parameter, PartsDataGrid.Name))
                {
                    PartViewModel part = PartsDataGrid.CurrentCell.Item as PartViewModel;
                    ColumnFilterViewModel columnFilter = PartsDataGrid.CurrentCell.Column.Header as ColumnFilterViewModel;
                    if (part != null && columnFilter != null)
                    {
                        colDef = columnFilter.ColumnDef;
                        if (colDef != null)
                        {
                            properties = part.Properties;
                        }
                    }
                }
                else if (string.Equals(parameter, ConnectionPointsDataGrid.Name))
                {
                    ConnectionPointViewModel connectionPoint = ConnectionPointsDataGrid.CurrentCell.Item as ConnectionPointViewModel;
                    colDef = ConnectionPointsDataGrid.CurrentCell.Column.Header as PartColumnDefinitionViewModel;
                    if (connectionPoint != null && colDef != null)
                    {
                        properties = connectionPoint.Properties;
                    }
                }

                if (properties != null && colDef != null)
                {
                    if (colDef.DataType == UIDataType.DATA_LIST || colDef.DataType == UIDataType.DATA_BOOLEAN)
                    {
                        foreach (PropertyReferenceData propertyReferenceData in colDef.SelectOptions)
                        {
                            if (string.Equals(propertyReferenceData.ID, properties[colDef.Name]))
                            {
                                value = propertyReferenceData.ReferenceData;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Other data types return the stored string as it is.
                        value = properties[colDef.Name];
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Mirrors CopyCell_CanExecute, but it also needs a column that is not read-only and text
        /// on the clipboard. The cell's current value is not checked.
        /// </summary>
        private bool PasteCell_CanExecute(string parameter)
        {
            TreeNodeViewModel selectedNode = NavigationTreeView.SelectedValue as TreeNodeViewModel;

            if (selectedNode != null)
            {
                if (string.Equals(parameter, PartsDataGrid.Name))
                {
                    if (PartsDataGrid.CurrentCell != null &&
                        PartsDataGrid.CurrentCell.Column != null &&
                        !PartsDataGrid.CurrentCell.Column.IsReadOnly &&
                        selectedNode.CurrentPart != null &&
                        Clipboard.ContainsText(TextDataFormat.Text))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else if (string.Equals(parameter, ConnectionPointsDataGrid.Name))
                {
                    if (selectedNode.CurrentPart != null &&
                        selectedNode.CurrentPart.HasSelectedConnectionPoint() &&
                        ConnectionPointsDataGrid.SelectedCells.Count == 1 &&
                        ConnectionPointsDataGrid.CurrentCell != null &&
                        ConnectionPointsDataGrid.CurrentCell.Column != null &&
                        !ConnectionPointsDataGrid.CurrentCell.Column.IsReadOnly &&
                        Clipboard.ContainsText(TextDataFormat.Text))
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the target properties and column definition the same way GetCurrentCellValue does,
        /// and does nothing when the cell item or header has an unexpected type.
        /// </summary>
        private void PasteCell_Executed(string parameter)
        {
            if (string.Equals(parameter, PartsDataGrid.Name))
            {
                PartViewModel part = PartsDataGrid.CurrentCell.Item as PartViewModel;
                ColumnFilterViewModel columnFilter = PartsDataGrid.CurrentCell.Column.Header as ColumnFilterViewModel;
                if (part != null && columnFilter != null)
                {
                    PartColumnDefinitionViewModel colDef = columnFilter.ColumnDef;
                    if (colDef != null)
                    {
                        PropertiesViewModel properties = part.Properties;
                        this.PasteValueToDataGridCell(properties, colDef);
                    }
                }
            }
            else if (string.Equals(parameter, ConnectionPointsDataGrid.Name))
            {
                ConnectionPointViewModel connectionPoint = ConnectionPointsDataGrid.CurrentCell.Item as ConnectionPointViewModel;
                PartColumnDefinitionViewModel colDef = ConnectionPointsDataGrid.CurrentCell.Column.Header as PartColumnDefinitionViewModel;
                if (connectionPoint != null && colDef != null)
                {
                    PropertiesViewModel properties = connectionPoint.Properties;
                    this.PasteValueToDataGridCell(properties, colDef);
                }
            }
        }

        /// <summary>
        /// The reverse of the copy mapping: for list and boolean columns, pasted display text must
        /// exactly match an option's ReferenceData, and the option's ID is stored, so "Copper"
        /// stores "2". No match shows the warning dialog and writes nothing. Other types store the
        /// clipboard text unchanged.
        /// </summary>
        private void PasteValueToDataGridCell(PropertiesViewModel properties, PartColumnDefinitionViewModel colDef)
        {
            string value = Clipboard.GetData(DataFormats.UnicodeText) as string;
            if (colDef.DataType == UIDataType.DATA_LIST || colDef.DataType == UIDataType.DATA_BOOLEAN)
            {
                bool notInList = true;
                foreach (PropertyReferenceData propertyReferenceData in colDef.SelectOptions)
                {
                    if (string.Equals(propertyReferenceData.ReferenceData, value))
                    {
                        value = propertyReferenceData.ID;
                        notInList = false;
                        break;
                    }
                }

                if (notInList)
                {
                    this.catalogViewModel.DataValidationViewModel.WarningMsg = Properties.Resources.MsgWarningNotReferenceData;
                    var dialog = new DataValidationOptionDialog();
                    dialog.Owner = Window.GetWindow(this);
                    dialog.DataContext = this.catalogViewModel.DataValidationViewModel;
                    dialog.ShowDialog();
                    return;
                }
            }

            properties[colDef.Name] = value;
        }

        /// <summary>
        /// Catches Ctrl+C and Ctrl+V in the tunnelling phase, before the grid's own handling. The
        /// modifier test is a mask, so Ctrl+Shift+C also counts. It acts only when the current row
        /// has a container and is not being edited, so an open cell editor keeps its normal text
        /// copy and paste.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.C && ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                 || (e.Key == Key.V && ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)))
            {
                DataGrid grid = sender as DataGrid;
                if (grid.CurrentItem != null)
                {
                    DataGridRow row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromItem(grid.CurrentItem); // might be null on virtalized rows
                    if (row != null && row.IsEditing == false)
                    {
                        // Copy
                        if ((e.Key == Key.C) && ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                        {
                            bool canExecute = this.CopyCell_CanExecute(grid.Name);
                            if (canExecute)
                            {
                                CopyCell_Executed(grid.Name);
                            }
                            // Marked handled even when copy is not allowed, so the grid's built-in
                            // copy never runs for a row that is not being edited.
                            e.Handled = true;
                        }
                        else if ((e.Key == Key.V) && ((e.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
                        {
                            bool canExecute = this.PasteCell_CanExecute(grid.Name);
                            if (canExecute)
                            {
                                PasteCell_Executed(grid.Name);
                            }
                            // Likewise marked handled whether or not the paste was allowed.
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region ConnectionPointsView menu button

        /// <summary>
        /// Opens the connection-point attribute preference popup and focuses its list box so it can
        /// be used from the keyboard at once.
        /// </summary>
        private void ConnectionPointsViewMenuButton_Click(object sender, RoutedEventArgs e)
        {
            CPAttribPreferencePopup.IsOpen = true;
            CPAttribPreferencePopupListBox.Focus();
        }

        #endregion

        #region PartView Menu button

        /// <summary>
        /// Same for the parts view's attribute preference popup.
        /// </summary>
        private void PartsViewMenuButton_Click(object sender, RoutedEventArgs e)
        {
            AttribPreferencePopup.IsOpen = true;
            AttribPreferencePopupListBox.Focus();
        }

        #endregion
    }
}

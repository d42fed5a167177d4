/*
 * Implements a find-and-replace dialog for the workflow editor. SearchControl holds the search
 * options: type, case, whole word, replace text and the find text are stored statically, so every
 * instance reads the same values, while the result count belongs to each instance.
 * FindAndReplaceWindow is one shared window that hides instead of closing until EndSession runs.
 * Every find or replace button goes through SearchWithActions, which reruns the view model's
 * FindAll only when the search is stale and otherwise runs the supplied next or last action.
 * Replacements run inside a DynamicLinkHelper session, plus a ModelEditingScope for property
 * searches, and then refresh the affected result rows.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// Options behind the search tabs; its static members are shared by all instances and read
    /// directly by FindAndReplaceWindow.
    /// </summary>
    class SearchControl : PropertyChangedBase
    {
        /// <summary>
        /// The order of this list decides what TypeSelectedIndex means: the selected string is
        /// mapped back to a FindType through _findTypeMap.
        /// </summary>
        private static ObservableCollection<string> _typeList = new ObservableCollection<string>() { Resource.Type_Property_Loc,
            Resource.Type_Parameter, Resource.Type_Code, Resource.Type_Enum};
        public static ObservableCollection<string> TypeList
        {
            get { return _typeList; }
        }
        /// <summary>
        /// Defaults to 0, the first list entry, which maps to FindType.Property; an index outside
        /// the list makes the FindType getter throw.
        /// </summary>
        public static int TypeSelectedIndex { get; set; }
        /// <summary>
        /// The keys must be the same strings as in _typeList; if two resource strings were equal,
        /// the collection initializer's Add would throw on the duplicate key when the class is
        /// first used.
        /// </summary>
        private static Dictionary<string, FindType> _findTypeMap = new Dictionary<string, FindType>()
        {
            {Resource.Type_Property_Loc, FindType.Property },
            {Resource.Type_Parameter, FindType.Parameter },
            {Resource.Type_Code, FindType.Code },
            {Resource.Type_Enum, FindType.Enum }
        };
        /// <summary>
        /// Goes from index to display string to enum, so an index of 2 gives Resource.Type_Code and
        /// then FindType.Code.
        /// </summary>
        public static FindType FindType
        {
            get { return _findTypeMap[_typeList[TypeSelectedIndex]]; }
        }
        public Visibility ReplaceVisibility { get; set; }
        /// <summary>
        /// Write-only switch: 0 shows the replace controls and any other value hides them; Hidden
        /// rather than Collapsed keeps their layout space.
        /// </summary>
        public int VisibilitySetter
        {
            set
            {
                if (value == 0)
                    ReplaceVisibility = Visibility.Visible;
                else
                    ReplaceVisibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Static, so text typed through one instance is what every other instance returns, but the
        /// change notification is raised only on the instance whose setter ran.
        /// </summary>
        private static string _findWhatText;
        public string FindWhatText
        {
            get { return _findWhatText; }
            set
            {
                _findWhatText = value; this.NotifyPropertyChanged(p => p.FindWhatText);
            }
        }
        public static string ReplaceWithText { get; set; }
        public static bool MatchCase { get; set; }
        public static bool MatchWholeWord { get; set; }

        /// <summary>
        /// Per instance, unlike the search text, so the window sets the count on both tabs
        /// separately.
        /// </summary>
        private string _resultcount;
        public string ResultCount
        {
            get { return _resultcount; }
            set
            {
                _resultcount = value; this.NotifyPropertyChanged(p => p.ResultCount);
            }
        }
    }
    public partial class FindAndReplaceWindow : Window
    {
        /// <summary>
        /// Last searched text and options; SearchWithActions compares against them to decide
        /// whether FindAll must run again.
        /// </summary>
        private string previousFindText;
        private FindOptions previousFindOption;
        /// <summary>
        /// Open only between BeginEdit and EndEdit of a property search; null otherwise.
        /// </summary>
        private ModelEditingScope editingScope;
        /// <summary>
        /// Captured by the Loaded handler; focusing the find box depends on it being set.
        /// </summary>
        private TextBox findWhatTextBox;
        /// <summary>
        /// Set only by EndSession; OnClosing lets a real close through only when it is true.
        /// </summary>
        private bool sessionEnding = false;

        private static FindAndReplaceWindow _instance;
        /// <summary>
        /// Created lazily on first access through the private constructor, and then reused for the
        /// life of the process.
        /// </summary>
        internal static FindAndReplaceWindow Instance  // singleton
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FindAndReplaceWindow();
                }

                return _instance;
            }
        }
        /// <summary>
        /// Direct cast of DataContext, so a DataContext of any other type throws
        /// InvalidCastException here.
        /// </summary>
        private FindAndReplaceViewModel ViewModel
        {
            get { return (FindAndReplaceViewModel)this.DataContext; }
        }
        /// <summary>
        /// Counts the times the window went from hidden to shown; calls made while it is already
        /// visible are not counted.
        /// </summary>
        internal int ShowCount { get; set; }

        /// <summary>
        /// Switches to the Find tab even when the window is already visible; only a hidden window
        /// is shown, focused and counted.
        /// </summary>
        internal void ShowFind()
        {
            Tab_Control.SelectedIndex = 0;
            if (!this.IsVisible)
            {
                Show();
                FocusFindWhatTextBox();
                ShowCount++;
            }
        }
        internal void ShowReplace()
        {
            Tab_Control.SelectedIndex = 1;
            if (!this.IsVisible)
            {
                Show();
                FocusFindWhatTextBox();
                ShowCount++;
            }
        }
       
        /// <summary>
        /// Private so that Instance is the only way to create it; MoveNext starts disabled until a
        /// search returns more than one result.
        /// </summary>
        private FindAndReplaceWindow()
        {
            InitializeComponent();
            Tab_Control.SelectionChanged += new SelectionChangedEventHandler(Tab_Control_SelectionChanged);
            CheckBox_ListResults.Checked += new RoutedEventHandler(ListResults_Checked);
            CheckBox_ListResults.Unchecked += new RoutedEventHandler(ListResults_Unchecked);

            Button_FindAll.Click += new RoutedEventHandler(Button_FindAll_Click);
            Button_Close.Click += new RoutedEventHandler(Button_Close_Click);
            Button_Replace.Click += new RoutedEventHandler(Button_Replace_Click);
            Button_ReplaceAll.Click += new RoutedEventHandler(Button_ReplaceAll_Click);
            Button_MoveNext.Click += new RoutedEventHandler(Button_MoveNext_Click);
            Button_MoveNext.IsEnabled = false;

            this.DataContextChanged += FindAndReplaceWindow_DataContextChanged;
        }

        /// <summary>
        /// Subscribes to the newly assigned view model so that its CodeReplaced event is forwarded.
        /// </summary>
        private void FindAndReplaceWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ViewModel.CodeReplaced += ViewModel_CodeReplaced;
        }

        /// <summary>
        /// Re-raises the view model's event with a null sender.
        /// </summary>
        private void ViewModel_CodeReplaced(object sender, EventArgs e)
        {
            this.CodeReplaced.Invoke(null, new EventArgs());
        }

        public event EventHandler CodeReplaced;

        private void FindWhatTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            findWhatTextBox = sender as TextBox;
        }
        /// <summary>
        /// Requires FindWhatTextBox_Loaded to have run; selecting all lets new typing replace the
        /// previous search text.
        /// </summary>
        private void FocusFindWhatTextBox()
        {
            findWhatTextBox.Focus();
            findWhatTextBox.SelectAll();
        }

        /// <summary>
        /// Emptying ResultList also forces the next SearchWithActions call to run a fresh FindAll.
        /// </summary>
        private void ClearResults()
        {
            this.TabFind_Control.ResultCount = null;
            this.TabReplace_Control.ResultCount = null;
            ViewModel.ResultList.Clear();
        }
        /// <summary>
        /// Hides rather than closes so the single instance can be shown again.
        /// </summary>
        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Button_MoveNext.IsEnabled = false;
            this.Hide();
            ClearResults();
        }
        /// <summary>
        /// A user close is turned into a hide by cancelling it, so the window object stays valid;
        /// only EndSession gets past this.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!sessionEnding)
            {
                Button_MoveNext.IsEnabled = false;
                e.Cancel = true;
                this.Hide();
                ClearResults();
            }
        }
        /// <summary>
        /// The flag must be set before Close, or OnClosing would cancel it.
        /// </summary>
        public void EndSession()
        {
            sessionEnding = true;
            Close();
        }
        /// <summary>
        /// The replace buttons belong only to the Replace tab, so they are hidden while Find is
        /// selected.
        /// </summary>
        private void Tab_Control_SelectionChanged(object sender, RoutedEventArgs args)
        {
            if (Tab_Find.IsSelected)
            {
                Button_Replace.Visibility = Visibility.Hidden;
                Button_ReplaceAll.Visibility = Visibility.Hidden;
            }
            else
            {
                Button_Replace.Visibility = Visibility.Visible;
                Button_ReplaceAll.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Makes room for the result list: with MinHeight 300 and Height 350, the height grows to
        /// 500; a window already that tall is left alone.
        /// </summary>
        private void ListResults_Checked(object sender, RoutedEventArgs args)
        {
            if (this.Height < this.MinHeight + 200)
            {
                this.Height = this.MinHeight + 200;
            }
            Grid_ResultList.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Collapses back to MinHeight whatever height the user had set.
        /// </summary>
        private void ListResults_Unchecked(object sender, RoutedEventArgs args)
        {
            this.Height = this.MinHeight;
            Grid_ResultList.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Central dispatcher: when the search is stale it runs FindAll and then afterFind;
        /// otherwise it calls findNext, or findLast when the last row is selected. With 5 results,
        /// SelectedIndex 2 or -1 leads to findNext and SelectedIndex 4 leads to findLast.
        /// </summary>
        private void SearchWithActions(Action afterFind, Action findNext, Action findLast)
        {
            string text = TabFind_Control.FindWhatText;
            FindOptions option = new FindOptions(SearchControl.FindType, SearchControl.MatchCase, SearchControl.MatchWholeWord);
            // Because && binds tighter than ||, an empty result list forces FindAll even when the
            // text is empty or unchanged.
            if (!string.IsNullOrEmpty(text) && (text != this.previousFindText || this.previousFindOption != option)
                || ViewModel.ResultList.Count == 0)
            {
                previousFindText = text;
                previousFindOption = option;
                ViewModel.FindAll(text, option);
                // Both tabs show the same count, such as "3 " followed by the localized Result
                // word.
                string result = this.ViewModel.ResultList.Count.ToString() + " " + Resource.Result;
                TabFind_Control.ResultCount = result;
                TabReplace_Control.ResultCount = result;
                if (this.ViewModel.ResultList.Count > 0)
                {
                    // Forces row containers to be generated; without it ContainerFromIndex can
                    // return null for the newly filled grid.
                    this.resultListDataGrid.UpdateLayout();
                    DataGridRow row = resultListDataGrid.ItemContainerGenerator.ContainerFromIndex(0) as DataGridRow;
                    if (row != null && row.Item != null)
                        SetAnchorCell(row);
                    this.resultListDataGrid.SelectedIndex = 0;
                    // Checking the box fires ListResults_Checked, which makes the window tall
                    // enough to show the list.
                    if (CheckBox_ListResults.IsChecked != true)
                        CheckBox_ListResults.IsChecked = true;
                }
                // Moving on only makes sense with at least two results.
                if (this.ViewModel.ResultList.Count > 1)
                {
                    Button_MoveNext.IsEnabled = true;
                }
                else
                {
                    Button_MoveNext.IsEnabled = false;
                }
                if (afterFind != null)
                    afterFind();
            }
            else if (resultListDataGrid.SelectedIndex < (this.ViewModel.ResultList.Count - 1))
            {
                if (findNext != null)
                    findNext();
            }
            else
            {
                if (findLast != null)
                    findLast();
            }
        }
        /// <summary>
        /// Picks the first unselected row after the lowest selected row, wrapping to 0. With 6
        /// rows: selection {2,3} moves to 4, {1,3} moves to 2, and {5} moves past the end and wraps
        /// to 0.
        /// </summary>
        private void MoveToNext()
        {
            int index = this.resultListDataGrid.SelectedIndex;
            HashSet<int> indexSet = new HashSet<int>();
            foreach (var add in this.resultListDataGrid.SelectedItems)
            {
                var i = this.resultListDataGrid.Items.IndexOf(add);
                index = Math.Min(i, index);
                indexSet.Add(i);
            }
            // Empty-bodied loop; it only advances index past consecutive selected rows and stops
            // at Items.Count.
            for (; indexSet.Contains(index) && index < resultListDataGrid.Items.Count; index++) ;
            if (index > resultListDataGrid.Items.Count - 1)
            {
                index = 0;
            }
            // The container can be null for a row that is not realized; then only SelectedIndex is
            // changed, without scrolling or anchoring.
            DataGridRow row = resultListDataGrid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
            if (row != null && row.Item != null)
            {
                resultListDataGrid.ScrollIntoView(row.Item);
                SetAnchorCell(row);
            }
            resultListDataGrid.SelectedIndex = index;
        }
        /// <summary>
        /// Calls DataGrid's non-public MakeCellSelection through reflection on the row's first cell
        /// with both flags false, making that cell the selection point. GetMethod returns null if
        /// the runtime has no such method, and Invoke would then throw.
        /// </summary>
        private void SetAnchorCell(DataGridRow row)
        {

            DataGridCell cell = GetCell(resultListDataGrid, row, 0);
            MethodInfo anchorCell = typeof(DataGrid).Assembly.GetType("System.Windows.Controls.DataGrid").GetMethod("MakeCellSelection", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridCellInfo), typeof(bool), typeof(bool) }, null);
            DataGridCellInfo c = new DataGridCellInfo(cell);
            anchorCell.Invoke(resultListDataGrid, new object[] { c, false, false });
        }
        /// <summary>
        /// Finds the cell at the given column: it applies the row template if the cells presenter
        /// has not been built yet, and scrolls the column into view if the cell is not generated.
        /// It returns null for a null row or a missing presenter.
        /// </summary>
        private DataGridCell GetCell(DataGrid dataGrid, DataGridRow rowContainer, int column)
        {
            if (rowContainer != null)
            {
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                if (presenter == null)
                {
                    rowContainer.ApplyTemplate();
                    presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                }
                if (presenter != null)
                {
                    DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                    if (cell == null)
                    {
                        dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
                        cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                    }
                    return cell;
                }
            }
            return null;
        }

        /// <summary>
        /// Clearing first makes SearchWithActions treat the search as stale, so Find All always
        /// searches again even with the same text and options.
        /// </summary>
        private void Button_FindAll_Click(object sender, RoutedEventArgs args)
        {
            this.ViewModel.ResultList.Clear();
            SearchWithActions(null, null, null);
        }
        private void Button_MoveNext_Click(object sender, RoutedEventArgs e)
        {
            MoveToNext();
        }
        /// <summary>
        /// On a stale search, FindAll runs and then replaceAction works on the first row. After
        /// that, each press replaces the selected rows; on the last row replaceAllAction replaces
        /// only that row and does not move on.
        /// </summary>
        private void Button_Replace_Click(object sender, RoutedEventArgs e)
        {
            string findText = TabFind_Control.FindWhatText;
            string replaceText = SearchControl.ReplaceWithText;
            FindOptions option = new FindOptions(SearchControl.FindType, SearchControl.MatchCase, SearchControl.MatchWholeWord);
            Action replaceAction = () =>
            {
                // Runs in one editing scope and link session for all selected rows; replaced holds
                // only the outcome of the last row, and that decides whether the selection
                // advances.
                if (resultListDataGrid.SelectedIndex >= 0 && resultListDataGrid.SelectedIndex <= this.ViewModel.ResultList.Count - 1)
                {
                    bool replaced = false;
                    BeginEdit();
                    DynamicLinkHelper.BeginSession();
                    foreach (var item in resultListDataGrid.SelectedItems)
                    {
                        // Maps a grid item to ResultList by position, which relies on the grid
                        // showing ResultList in the same order.
                        var add = this.ViewModel.ResultList[resultListDataGrid.Items.IndexOf(item)];
                        replaced = ViewModel.Replace(add, findText, replaceText, option);
                    }
                    DynamicLinkHelper.EndSession();
                    EndEdit();
                    // Rows are refreshed after EndEdit so that the bindings read the committed
                    // values.
                    foreach (var item in resultListDataGrid.SelectedItems)
                    {
                        var add = this.ViewModel.ResultList[resultListDataGrid.Items.IndexOf(item)];
                        updateParameterUI(add);
                    }
                    if (replaced)
                        MoveToNext();
                }
            };
            Action replaceAllAction = () =>
            {
                if (resultListDataGrid.SelectedIndex >= 0 && resultListDataGrid.SelectedIndex <= this.ViewModel.ResultList.Count - 1)
                {
                    var result = this.ViewModel.ResultList[resultListDataGrid.SelectedIndex];
                    BeginEdit();
                    DynamicLinkHelper.BeginSession();
                    ViewModel.Replace(result, findText, replaceText, option);
                    DynamicLinkHelper.EndSession();
                    EndEdit();
                    updateParameterUI(result);
                }
            };

            // The lambdas capture the replaceText variable, not its value, so this normalization
            // is still seen when they run later.
            if (string.IsNullOrEmpty(replaceText))
            {
                replaceText = string.Empty;
            }
            SearchWithActions(replaceAction, replaceAction, replaceAllAction);
        }
        
        /// <summary>
        /// The same action serves all three SearchWithActions cases, so Replace All first runs
        /// FindAll if the search is stale and otherwise replaces across the existing results.
        /// </summary>
        private void Button_ReplaceAll_Click(object sender, RoutedEventArgs e)
        {
            string findText = TabFind_Control.FindWhatText;
            string replaceText = SearchControl.ReplaceWithText;
            FindOptions option = new FindOptions(SearchControl.FindType, SearchControl.MatchCase, SearchControl.MatchWholeWord);
            Action replaceAll = () =>
            {
                // The view model does the replacement for the whole search; every result row is
                // refreshed afterwards, whether or not it changed.
                if (this.ViewModel.ResultList.Count > 0)
                {
                    BeginEdit();
                    DynamicLinkHelper.BeginSession();
                    ViewModel.ReplaceAll(findText, replaceText, option);
                    DynamicLinkHelper.EndSession();
                    EndEdit();
                    foreach (var item in this.ViewModel.ResultList)
                    {
                        updateParameterUI(item);
                    }
                }
            };
            if (string.IsNullOrEmpty(replaceText))
            {
                replaceText = string.Empty;
            }
            SearchWithActions(replaceAll, replaceAll, replaceAll);
        }

        /// <summary>
        /// Re-reads the source of the TextBlock binding in column 3 of the item's row; a row with
        /// no generated container is skipped.
        /// </summary>
        private void updateParameterUI(object item)
        {
            DataGridRow row = resultListDataGrid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            if (row != null)
            {
                DataGridCell cell = getCell(row, 3);
                if (cell != null)
                {
                    var visual = GetVisualChild<TextBlock>(cell);
                    visual.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                }

            }
            // Local helper like GetCell, except that it scrolls the row into view to build a
            // missing presenter instead of applying the template.
            DataGridCell getCell(DataGridRow rowContainer, int column)
            {
                if (rowContainer != null)
                {
                    DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                    if (presenter == null)
                    {
                        resultListDataGrid.ScrollIntoView(rowContainer, resultListDataGrid.Columns[column]);
                        presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                    }
                    return presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                }
                return null;
            }
        }
        /// <summary>
        /// Depth-first search of the visual tree that returns the first T found, checking each
        /// child's descendants before the next sibling, or null when there is no match.
        /// </summary>
        private T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }


        /// <summary>
        /// Selecting a result navigates to its source: a ModelProperty goes through the model
        /// search wrapper to its parent item, and an ObjectWithProperty goes through the owning
        /// MainWindow by the kind of parent it has.
        /// </summary>
        private void resultListDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (resultListDataGrid.SelectedIndex != -1)
            {
                var result = this.ViewModel.ResultList[resultListDataGrid.SelectedIndex];
                if (result is ModelProperty)
                {
                    ModelSearchSerivceWrapper.NavigateTo((result as ModelProperty).Parent);
                }
                else if (result is ObjectWithProperty)
                {
                    object parent = (result as ObjectWithProperty).Parent;
                    // TargetParameter is tested before IParameter, so a parent that matched both
                    // would get the target-specific navigation.
                    if (parent is TargetParameter)
                    {
                        TargetParameter temp = parent as TargetParameter;
                        (Owner as MainWindow).NavigateToTargetParameter(temp);
                    }
                    else if (parent is IParameter)
                    {
                        IParameter para = parent as IParameter;
                        (Owner as MainWindow).NavigateToParameter(para);
                    }
                }
            }
        }
        /// <summary>
        /// Clicking the popup image opens the code or enumeration definition for the result's
        /// parent; other parent types are ignored.
        /// </summary>
        private void Popup_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Image sr = sender as Image;
            if (sr.DataContext is ObjectWithProperty)
            {
                ObjectWithProperty insight = sr.DataContext as ObjectWithProperty;
                if (insight.Parent is CodeItem)
                {
                    (Owner as MainWindow).OnDefineCode(insight, null);
                }
                else if (insight.Parent is EnumItem)
                {
                    (Owner as MainWindow).OnDefineEnumeration(insight, null);
                }
            }
        }

        /// <summary>
        /// Opens a scope on the designer's root model item only for property searches, and only if
        /// none is open, so repeated calls never nest scopes.
        /// </summary>
        private void BeginEdit()
        {
            if (editingScope == null)
            {
                if (SearchControl.FindType == FindType.Property)
                {
                    var _modelItem = ActivityDesigntime.Instance.Context.Services.GetService<ModelService>().Root;
                    editingScope = _modelItem.BeginEdit();
                }
            }
        }
        /// <summary>
        /// Completes and clears the scope only while the find type is still Property.
        /// </summary>
        private void EndEdit()
        {
            if (editingScope != null)
            {
                if (SearchControl.FindType == FindType.Property)
                {
                    editingScope.Complete();
                    editingScope = null;
                }
            }
        }

        /// <summary>
        /// Must be paired with UnhookModelChangedEvent on the same designer context, or
        /// OnModelChanged stays subscribed.
        /// </summary>
        internal void HookModelChangedEvent()
        {
            var modelService = ActivityDesigntime.Instance.Context.Services.GetService<ModelService>();
            modelService.ModelChanged += OnModelChanged;
        }
        internal void UnhookModelChangedEvent()
        {
            var modelService = ActivityDesigntime.Instance.Context.Services.GetService<ModelService>();
            modelService.ModelChanged -= OnModelChanged;
        }
        /// <summary>
        /// Refreshes the displayed value of results whose parent and property name both match the
        /// changed property; other change kinds and changes without change info are ignored.
        /// </summary>
        private void OnModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (e.ModelChangeInfo == null)
            {
                return;
            }
            if (e.ModelChangeInfo.ModelChangeType == ModelChangeType.PropertyChanged)
            {
                foreach (var item in this.ViewModel.ResultList)
                {
                    if (item is ModelProperty)
                    {
                        ModelProperty itemView = item as ModelProperty;
                        if (itemView.Parent == e.ModelChangeInfo.Subject && itemView.Name == e.ModelChangeInfo.PropertyName)
                        {
                            updateParameterUI(item);
                        }
                    }
                }
            }
        }
    }
}

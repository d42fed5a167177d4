/*
 * Implements an editable combo box where the user types or ticks a comma-separated list of
 * entries: double-quoted codes from the bound code list, plus bare input-parameter and variable
 * names read from ActivityDesigntime.Instance. The editing text is kept in Text. An incoming
 * SelectedItemsString overwrites Text, and Text is written back to SelectedItemsString only when
 * keyboard focus leaves the text box. Typing re-filters the list by the unfinished last entry and
 * re-ticks the matching items. Ticking or unticking an item inserts or removes that entry in the
 * text around the caret. The DisableListBoxSelectionChanged flag keeps these two directions from
 * feeding back into each other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// Interaction logic for MultiComboBox.xaml
    /// </summary>
    public partial class MultiComboBox : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Binds two-way by default. Its change callback moves the collection-changed subscription
        /// to the new collection, so later additions or removals rebuild ItemsList.
        /// </summary>
        public static readonly DependencyProperty CodeItemsProperty =
            DependencyProperty.Register(nameof(CodeItems),
            typeof(object),
            typeof(MultiComboBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, CodeItemsPropertyChangedCallback));

        /// <summary>
        /// Value exchanged with the outside. Changes are only copied into Text, and Text is copied
        /// back only in EditableTextBox_LostKeyboardFocus.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsStringProperty =
            DependencyProperty.Register(nameof(SelectedItemsString),
            typeof(string), typeof(MultiComboBox),
            new FrameworkPropertyMetadata(null, SelectedItemsStringPropertyChangedCallback));

        public static readonly DependencyProperty PromptProperty =
            DependencyProperty.Register(nameof(Prompt), typeof(string), typeof(MultiComboBox), new FrameworkPropertyMetadata());

        /// <summary>
        /// While the text box has focus, the list view is grouped by this value.
        /// </summary>
        public enum ListBoxItemType
        {
            Codes = 0,
            Variables = 1,
            Parameters = 2
        }

        public class ListBoxItem : INotifyPropertyChanged
        {
            public ListBoxItem(string name, ListBoxItemType itemType)
            {
                Name = name;
                Type = itemType;
            }

            public Guid Id { get; set; }

            public string Name { get; set; }

            public ListBoxItemType Type { get; set; }

            protected void OnPropertyChanged([CallerMemberName] string name = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }

            #region INotifyPropertyChanged relatives.

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion INotifyPropertyChanged relatives.
        }

        /// <summary>
        /// Ways of placing a picked entry, chosen by isableToInsertCode: put a comma before it, put
        /// one after it, wrap it in commas, replace the unfinished last entry, or append at the end
        /// of the text when the caret sits inside an entry.
        /// </summary>
        private enum CodeInsertMode
        {
            AppendDelimiterBefore = 0,
            AppendDelimiterAfter = 1,
            AppendDelimiterBothEnd = 2,
            ReplaceLastCode = 3,
            End = 4
        }

        /// <summary>
        /// Codes are written wrapped in double quotes, which is how they are told apart from
        /// parameter and variable names in the text.
        /// </summary>
        private const char LiteralStartSymbol = '"';
        private const char LiteralEndSymbol = '"';
        private const char DelimiterSymbol = ',';
        private const char SpaceChar = ' ';

        /// <summary>
        /// Kept in a field so the same delegate can be removed in LostKeyboardFocus after being
        /// added in GotKeyboardFocus.
        /// </summary>
        private readonly RoutedEventHandler EditableTextBox_HandledMouseDownEventHandler;

        private ObservableCollection<ListBoxItem> _itemsList = new ObservableCollection<ListBoxItem>();
        private string _text = string.Empty;

        public MultiComboBox()
        {
            InitializeComponent();
            DisableListBoxSelectionChanged = false;
            EditableTextBox_HandledMouseDownEventHandler = new RoutedEventHandler(EditableTextBox_HandledMouseDown);
        }

        /// <summary>
        /// Set while code changes Text or the list's selection itself. CodeListBox_SelectionChanged
        /// then ignores the selection events those changes raise instead of editing Text again.
        /// </summary>
        private bool DisableListBoxSelectionChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Entries shown in the list. updateItemsList clears and refills this collection in place
        /// rather than replacing it.
        /// </summary>
        public ObservableCollection<ListBoxItem> ItemsList
        {
            get
            {
                return _itemsList;
            }
            set
            {
                _itemsList = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<CodeItem> CodeItems
        {
            get { return (ObservableCollection<CodeItem>)GetValue(CodeItemsProperty); }
            set { SetValue(CodeItemsProperty, value); }
        }

        /// <summary>
        /// Unhooks the previous collection before hooking the new one, so an old list no longer
        /// rebuilds the entries.
        /// </summary>
        private static void CodeItemsPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var multiComboBox = dependencyObject as MultiComboBox;
            if (e.OldValue is System.Collections.Specialized.INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= multiComboBox.OnCodeItemsCollectionChanged;
            }
            if (e.NewValue is System.Collections.Specialized.INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += multiComboBox.OnCodeItemsCollectionChanged;
            }
        }

        private void OnCodeItemsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            updateItemsList();
        }

        public string SelectedItemsString
        {
            get { return (string)GetValue(SelectedItemsStringProperty); }
            set { SetValue(SelectedItemsStringProperty, value); }
        }

        /// <summary>
        /// Only pushes the new value into the editing text. List ticks are resynced from Text
        /// later, on focus or on typing.
        /// </summary>
        private static void SelectedItemsStringPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (!(dependencyObject is MultiComboBox multiComboBox))
            {
                return;
            }
            multiComboBox.Text = multiComboBox.SelectedItemsString;
        }

        /// <summary>
        /// Editing buffer. Assigning it raises PropertyChanged but does not touch
        /// SelectedItemsString.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged();
            }
        }

        public string Prompt
        {
            get { return (string)GetValue(PromptProperty); }
            set { SetValue(PromptProperty, value); }
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #region Event Handlers

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each text change narrows the list to entries matching the unfinished last entry and
        /// re-ticks the entries present in the text. The flag stops those ticks from rewriting the
        /// text.
        /// </summary>
        private void EditableTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            DisableListBoxSelectionChanged = true;
            filterItemsList();
            updateSelectedItems();
            DisableListBoxSelectionChanged = false;
        }

        /// <summary>
        /// Runs on mouse presses even when the TextBox has already handled them. Clicking at the
        /// end of text longer than one character that lacks a trailing comma appends one, so the
        /// next pick starts a new entry; for example "A" becomes "A",. Clicking away from the end
        /// when the text ends in commas trims them and restores the caret.
        /// </summary>
        private void EditableTextBox_HandledMouseDown(object sender, RoutedEventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }
            var editableTextBox = sender as TextBox;
            if (editableTextBox.Text.Length > 1 && editableTextBox.Text.Last<char>() != DelimiterSymbol &&
                editableTextBox.CaretIndex == editableTextBox.Text.Length)
            {
                var anchoredCaret = editableTextBox.CaretIndex == editableTextBox.Text.Length ?
                    editableTextBox.Text.Length + 1 :
                    editableTextBox.CaretIndex;
                editableTextBox.Text += DelimiterSymbol;
                editableTextBox.CaretIndex = anchoredCaret;
            }
            else if (editableTextBox.Text.Length > 1 && editableTextBox.Text.Last<char>() == DelimiterSymbol &&
                editableTextBox.CaretIndex != editableTextBox.Text.Length)
            {
                var temp_index = editableTextBox.CaretIndex;
                editableTextBox.Text = editableTextBox.Text.TrimEnd(DelimiterSymbol);
                editableTextBox.CaretIndex = temp_index;
            }
        }

        /// <summary>
        /// Commits the edit: it collapses repeated commas, trims commas at both ends, clears the
        /// grouping, and copies Text into SelectedItemsString. It then drops focus and undoes the
        /// subscriptions made in GotKeyboardFocus. For example ,"A",,"B", is committed as "A","B".
        /// </summary>
        private void EditableTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var editableTextBox = sender as TextBox;
            var scrollViewer = FindAncestor<ScrollViewer>(this);
            var mainWindow = FindAncestor<Window>(this);

            if (editableTextBox == null)
            {
                return;
            }

            DisableListBoxSelectionChanged = true;
            Text = Text.DeleteRepeatCommas();
            Text = Text.Trim(DelimiterSymbol);
            DisableListBoxSelectionChanged = false;
            var codeListBox = CheckableCombo.Template.FindName("CodeListBox", CheckableCombo) as ListBox;
            var codeListBoxItemSource = CollectionViewSource.GetDefaultView(codeListBox.ItemsSource) as CollectionView;
            codeListBoxItemSource.GroupDescriptions.Clear();
            SelectedItemsString = Text;
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(editableTextBox), null);
            editableTextBox.RemoveHandler(MouseDownEvent, EditableTextBox_HandledMouseDownEventHandler);
            if (scrollViewer != null)
            {
                scrollViewer.ScrollChanged -= OnParentScrollViewerScrollChanged;
            }
            if (mainWindow != null)
            {
                mainWindow.LocationChanged -= OnMainWindowPositionChanged;
                mainWindow.SizeChanged -= OnMainWindowPositionChanged;
            }
        }

        /// <summary>
        /// Rebuilds the entries before resyncing ticks, because the code list, parameters and
        /// variables can change between edits. The grouping and handlers added here are removed
        /// again on focus loss.
        /// </summary>
        private void EditableTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var editableTextBox = sender as TextBox;
            if (editableTextBox == null)
            {
                return;
            }
            updateItemsList();
            DisableListBoxSelectionChanged = true;
            updateSelectedItems();
            DisableListBoxSelectionChanged = false;

            var codeListBox = CheckableCombo.Template.FindName("CodeListBox", CheckableCombo) as ListBox;
            var codeListBoxItemSource = CollectionViewSource.GetDefaultView(codeListBox.ItemsSource) as CollectionView;
            var grouping = new PropertyGroupDescription("Type");
            codeListBoxItemSource.GroupDescriptions.Add(grouping);
            // handledEventsToo is true, so the handler also runs for presses the TextBox has
            // already marked handled.
            editableTextBox.AddHandler(MouseDownEvent, EditableTextBox_HandledMouseDownEventHandler, true);
            //To fix pop reposition while scrolling issue
            var scrollViewer = FindAncestor<ScrollViewer>(this);
            if (scrollViewer != null)
            {
                scrollViewer.ScrollChanged += OnParentScrollViewerScrollChanged;
            }
            var mainWindow = FindAncestor<Window>(this);
            if (mainWindow != null)
            {
                mainWindow.LocationChanged += OnMainWindowPositionChanged;
                mainWindow.SizeChanged += OnMainWindowPositionChanged;
            }
        }

        /// <summary>
        /// Drops keyboard focus, which commits the text through LostKeyboardFocus, when a visible
        /// vertical scrollbar scrolls or the viewport resizes while the mouse is outside this
        /// control. Scrolls while the pointer is over the control are ignored. The handler
        /// unsubscribes itself after firing.
        /// </summary>
        private void OnParentScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (!(sender is ScrollViewer scrollViewer))
            {
                return;
            }
            if (scrollViewer.ComputedVerticalScrollBarVisibility != Visibility.Visible)
            {
                return;
            }
            if (IsMouseOver)
            {
                return;
            }
            if (e.VerticalChange != 0 || e.ViewportHeightChange != 0 || e.ViewportWidthChange != 0)
            {
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), null);
                Keyboard.ClearFocus();
                scrollViewer.ScrollChanged -= OnParentScrollViewerScrollChanged;
            }
        }

        /// <summary>
        /// Moving or resizing the window also drops focus and commits, then unhooks both window
        /// events.
        /// </summary>
        private void OnMainWindowPositionChanged(object sender, EventArgs e)
        {
            if (!(sender is Window mainWindow))
            {
                return;
            }
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), null);
            Keyboard.ClearFocus();
            mainWindow.LocationChanged -= OnMainWindowPositionChanged;
            mainWindow.SizeChanged -= OnMainWindowPositionChanged;
        }

        /// <summary>
        /// Compares the ticks with the entries in Text and applies one change per event. The first
        /// item in list order that is ticked but absent from the text is inserted at the caret, or
        /// else the first that is in the text but unticked is removed. For example, with Text "A"
        /// and both "A" and "B" ticked, "B" is inserted.
        /// </summary>
        private void CodeListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DisableListBoxSelectionChanged)
            {
                return;
            }

            DisableListBoxSelectionChanged = true;
            var listBox = sender as ListBox;

            //previous text
            HashSet<string> setPreviousCodes = new HashSet<string>(Text.Split(DelimiterSymbol).Select(code => code.Trim()).ToList<string>());

            //selected item
            HashSet<string> setSelectedCode = new HashSet<string>(listBox.SelectedItems.Cast<ListBoxItem>()
                .ToList<ListBoxItem>().Select(item => convertFullCodeName(item)));

            foreach (ListBoxItem item in listBox.Items)
            {
                string temp = convertFullCodeName(item);
                if ((setSelectedCode.Contains(temp)) && (!setPreviousCodes.Contains(temp)))
                {
                    insertCodeAtCaret(item);
                    break;
                }

                if ((!setSelectedCode.Contains(temp)) && (setPreviousCodes.Contains(temp)))
                {
                    removeCodeFromText(item);
                    break;
                }
            }

            DisableListBoxSelectionChanged = false;
        }

        #endregion Event Handlers

        /// <summary>
        /// Decides in priority order. An unfinished last entry is replaced. Empty text or a caret
        /// at 0 gets the entry followed by a comma. At the end of the text, a preceding comma means
        /// append with a comma after, otherwise wrap the entry in commas. Inside the text, a comma
        /// before or after the caret decides the side, and a caret inside an entry falls back to
        /// End. For example "A" with the caret at 3 gives AppendDelimiterBothEnd, producing
        /// "A","B",.
        /// </summary>
        private CodeInsertMode isableToInsertCode()
        {
            var currentCaretIndex = getTextboxCaretIndex();

            // Append to the end of editbox if there is sub-string which has no delimiter and not belong to any predefined code.
            if (!string.IsNullOrEmpty(getLastTypingCode(Text)))
            {
                return CodeInsertMode.ReplaceLastCode;
            }

            if (Text.Length == 0 || currentCaretIndex == 0)
            {
                return CodeInsertMode.AppendDelimiterAfter;
            }

            if (currentCaretIndex == Text.Length)
            {
                if (Text[currentCaretIndex - 1] == DelimiterSymbol)
                {
                    return CodeInsertMode.AppendDelimiterAfter;
                }
                else
                {
                    return CodeInsertMode.AppendDelimiterBothEnd;
                }
            }
            else
            {
                if (Text[currentCaretIndex - 1] == DelimiterSymbol)
                {
                    return CodeInsertMode.AppendDelimiterAfter;
                }
                else if (Text[currentCaretIndex] == DelimiterSymbol)
                {
                    return CodeInsertMode.AppendDelimiterBefore;
                }
                else
                {
                    return CodeInsertMode.End;
                }
            }
        }

        /// <summary>
        /// Builds the new text and the caret position just after the inserted entry for the chosen
        /// mode, then assigns Text and moves the caret.
        /// </summary>
        private void insertCodeAtCaret(ListBoxItem item)
        {
            var itemName = convertFullCodeName(item);
            var currentCaretIndex = getTextboxCaretIndex();

            string text;
            string insertString = string.Empty;
            var caretIndex = -1;
            switch (isableToInsertCode())
            {
                case CodeInsertMode.AppendDelimiterBefore:
                    {
                        insertString = DelimiterSymbol + itemName;
                        text = Text.Insert(currentCaretIndex, insertString);
                        caretIndex = currentCaretIndex + insertString.Length;
                        break;
                    }
                case CodeInsertMode.AppendDelimiterAfter:
                    {
                        insertString = itemName + DelimiterSymbol;
                        text = Text.Insert(currentCaretIndex, insertString);
                        caretIndex = currentCaretIndex + insertString.Length;
                        break;
                    }
                case CodeInsertMode.AppendDelimiterBothEnd:
                    {
                        insertString = DelimiterSymbol + itemName + DelimiterSymbol;
                        text = Text.Insert(currentCaretIndex, insertString);
                        caretIndex = currentCaretIndex + insertString.Length;
                        break;
                    }
                // Cuts the raw last segment, including any leading quote, and puts the full entry
                // plus a comma in its place. For example "A","Ro with code Road becomes
                // "A","Road",.
                case CodeInsertMode.ReplaceLastCode:
                    {
                        insertString = itemName + DelimiterSymbol;
                        var lastCode = Text.Split(DelimiterSymbol).Last();
                        text = Text.Remove(Text.Length - lastCode.Length) + insertString;
                        caretIndex = Text.Length - lastCode.Length + insertString.Length;
                        break;
                    }
                // Appends at the end of the text rather than at the caret, adding a comma first if
                // the text does not already end in one.
                case CodeInsertMode.End:
                    {
                        if (Text.Last<char>() != DelimiterSymbol)
                        {
                            insertString += DelimiterSymbol;
                        }
                        insertString = insertString + itemName + DelimiterSymbol;
                        text = Text.Insert(Text.Length, insertString);
                        caretIndex = Text.Length + insertString.Length;
                        break;
                    }
                default:
                    //should not happen
                    text = Text;
                    break;
            }
            Text = text;
            setTextboxCaretIndex(caretIndex);
        }

        /// <summary>
        /// Clamps the index into 0 to the text box's length, so the -1 left by the default insert
        /// case becomes 0.
        /// </summary>
        private void setTextboxCaretIndex(int index)
        {
            var editableTextBox = CheckableCombo.Template.FindName("EditableTextBox", CheckableCombo) as TextBox;
            if (editableTextBox == null)
            {
                return;
            }
            if (index > editableTextBox.Text.Length)
            {
                editableTextBox.CaretIndex = editableTextBox.Text.Length;
                return;
            }
            if (index < 0)
            {
                editableTextBox.CaretIndex = 0;
                return;
            }
            editableTextBox.CaretIndex = index;
        }

        /// <summary>
        /// Returns -1 when the template has no text box named EditableTextBox.
        /// </summary>
        private int getTextboxCaretIndex()
        {
            var editableTextBox = CheckableCombo.Template.FindName("EditableTextBox", CheckableCombo) as TextBox;
            if (editableTextBox == null)
            {
                return -1;
            }
            return editableTextBox.CaretIndex;
        }

        /// <summary>
        /// Removes one entry from Text while keeping the caret at the same place in what remains.
        /// The regex matches the escaped entry preceded by the start or a comma and followed by a
        /// comma or the end, with optional spaces, so a longer entry that merely contains it does
        /// not match. Only the first match is removed.
        /// </summary>
        private void removeCodeFromText(ListBoxItem item)
        {
            var itemName = convertFullCodeName(item);
            //revise special chars
            itemName = System.Text.RegularExpressions.Regex.Escape(itemName);
            //find out complete item to be removed

            var regex = new System.Text.RegularExpressions.Regex(@"((^\s*)|(,\s*))" + itemName + @"((\s*,)|(\s*$))");
            var match = regex.Match(Text);

            if (match.Success)
            {
                var text = Text;
                var removedString = match.Value.Trim(',');
                // Only the entry and its spaces are cut, starting after a leading comma if one
                // matched. For example, removing "B" from "A","B","C" cuts 3 characters at index
                // 4, leaving "A",,"C", which is collapsed later.
                var removeStartedAt = Text[match.Index] == DelimiterSymbol ?
                    match.Index + 1 :
                    match.Index;
                var caretIndex = getTextboxCaretIndex();

                //remove string from current text
                text = Text.Remove(removeStartedAt, removedString.Length);
                // A caret strictly inside the cut text moves to its start, a caret after it moves
                // left by the cut length, and a caret at or before the start stays.
                if (removeStartedAt <= caretIndex)
                {
                    if (caretIndex > removeStartedAt && caretIndex <= removeStartedAt + removedString.Length - 1)
                    {
                        caretIndex = removeStartedAt;
                    }
                    else if (caretIndex > removeStartedAt + removedString.Length - 1)
                    {
                        caretIndex -= removedString.Length;
                    }
                }
                //remove last typing code
                var lastCode = getLastTypingCode(text);
                // An unfinished last entry is dropped too, and the caret moves back by its length.
                if (!string.IsNullOrEmpty(lastCode))
                {
                    text = text.Remove(text.Length - lastCode.Length);
                    caretIndex -= lastCode.Length;
                }
                // Shifts the caret left by the commas collapsed before it, then by the leading
                // commas trimmed. For example, a caret at 8 after "B", in "A","B","C" becomes 5
                // after the cut and 4 once ,, collapses.
                var temp = text.Substring(0, caretIndex);
                caretIndex -= temp.Length - temp.DeleteRepeatCommas().Length;

                text = text.DeleteRepeatCommas();
                caretIndex -= text.Length - text.TrimStart(DelimiterSymbol).Length;
                text = text.TrimStart(DelimiterSymbol);
                Text = text;
                setTextboxCaretIndex(caretIndex);
            }
        }

        /// <summary>
        /// Codes are wrapped in double quotes and parameters and variables are used bare, so the
        /// code Crown becomes "Crown". This is the form compared with entries in Text throughout.
        /// </summary>
        private string convertFullCodeName(ListBoxItem item)
        {
            if (item.Type == ListBoxItemType.Codes)
            {
                return LiteralStartSymbol + item.Name + LiteralEndSymbol;
            }
            return item.Name;
        }

        /// <summary>
        /// Refills ItemsList in the order codes, parameters, variables. Parameter and variable
        /// names are re-read from ActivityDesigntime.Instance on each call.
        /// </summary>
        private void updateItemsList()
        {
            void addToItemsList(List<string> targetList, ListBoxItemType type)
            {
                foreach (var item in targetList)
                {
                    ItemsList.Add(new ListBoxItem(item, type));
                }
            }

            ItemsList.Clear();

            addToItemsList(
                CodeItems.Select(codeitem => { return codeitem.Name; }).ToList<string>(),
                ListBoxItemType.Codes);
            addToItemsList(getInputParameter(), ListBoxItemType.Parameters);
            addToItemsList(getVariables(), ListBoxItemType.Variables);
        }

        /// <summary>
        /// Re-ticks each list entry whose full name appears in Text. Pieces are trimmed, and blanks
        /// and a lone quote are skipped: a piece is kept when it is a quoted literal of two or more
        /// characters or is not wrapped in quotes at all. Changing the selection raises selection
        /// events, so both callers set DisableListBoxSelectionChanged around this call.
        /// </summary>
        private void updateSelectedItems()
        {
            if (Text == null)
            {
                return;
            }
            //This split method will make empty string.
            HashSet<string> setOfComboBoxItems = new HashSet<string>();

            foreach (string item in Text.Split(DelimiterSymbol))
            {
                var temp = item.Trim();
                if (!string.IsNullOrEmpty(temp) && (temp.Length > 1 && temp.StartsWith(LiteralStartSymbol.ToString()) && temp.EndsWith(LiteralEndSymbol.ToString()) ||
                    (temp.Length > 0 && !(temp.StartsWith(LiteralStartSymbol.ToString()) && temp.EndsWith(LiteralEndSymbol.ToString())))))
                {
                    setOfComboBoxItems.Add(temp);
                }
            }

            var codeListBox = CheckableCombo.Template.FindName("CodeListBox", CheckableCombo) as ListBox;
            codeListBox.SelectedItems.Clear();

            foreach (ListBoxItem item in ItemsList)
            {
                if (setOfComboBoxItems.Contains(convertFullCodeName(item)))
                {
                    codeListBox.SelectedItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Filters the list view by a case-insensitive substring match against the unfinished last
        /// entry, and shows every entry when there is none. For example, typing "A",cr shows only
        /// entries whose name contains cr.
        /// </summary>
        private void filterItemsList()
        {
            var codeListBox = CheckableCombo.Template.FindName("CodeListBox", CheckableCombo) as ListBox;
            var codeListBoxItemSource = CollectionViewSource.GetDefaultView(codeListBox.ItemsSource) as CollectionView;
            if (codeListBoxItemSource == null)
            {
                return;
            }
            var filterText = getLastTypingCode(Text);
            codeListBoxItemSource.Filter = item =>
            {
                return !string.IsNullOrEmpty(filterText) ? ((ListBoxItem)item).Name.ToLower().Contains(filterText.ToLower()) : true;
            };
            codeListBoxItemSource.Refresh();
        }

        /// <summary>
        /// Returns the unfinished last comma-separated piece, trimmed and without a leading quote.
        /// It returns null when the text is empty or the last piece is a complete quoted literal or
        /// a known parameter or variable name. For example "A","Cro yields Cro and "A","Crown"
        /// yields null. Text ending in a comma yields an empty string, which callers treat like
        /// null.
        /// </summary>
        private string getLastTypingCode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            var lastCode = text.Split(DelimiterSymbol).Last().Trim();
            var lastCodeLiteralMatched = lastCode.Length > 1 &&
                lastCode.StartsWith(LiteralStartSymbol.ToString()) &&
                lastCode.EndsWith(LiteralEndSymbol.ToString());
            var lastCodeFullMatched = lastCode.Length > 0 &&
                (getInputParameter().Contains(lastCode) || getVariables().Contains(lastCode));
            if (lastCodeLiteralMatched || lastCodeFullMatched)
            {
                return null;
            }
            return lastCode.TrimStart(LiteralStartSymbol);
        }

        private List<string> getInputParameter()
        {
            return ActivityDesigntime.Instance.GetInputParameterNames<string>().ToList<string>();
        }

        private List<string> getVariables()
        {
            return ActivityDesigntime.Instance.GetAllUserDefinedVariableNames(typeof(string)).ToList<string>();
        }

        /// <summary>
        /// Walks up from obj without testing obj itself, and returns the first ancestor of type T,
        /// or null when the top is reached.
        /// </summary>
        private static T FindAncestor<T>(DependencyObject obj) where T : DependencyObject
        {
            if (obj != null)
            {
                DependencyObject parent = obj;
                do
                {
                    parent = GetParent(parent);
                    if (parent is T final)
                    {
                        return final as T;
                    }
                } while (parent != null);
            }
            return default(T);
        }

        /// <summary>
        /// Content elements are not visuals, so their parent comes from ContentOperations or,
        /// failing that, the logical parent. Other objects use the visual tree.
        /// </summary>
        private static DependencyObject GetParent(DependencyObject obj)
        {
            if (obj == null)
            {
                return null;
            }
            if (obj is ContentElement ce)
            {
                DependencyObject parent = ContentOperations.GetParent(ce);
                if (parent != null)
                {
                    return parent;
                }
                return ce is FrameworkContentElement fce ? fce.Parent : null;
            }
            return VisualTreeHelper.GetParent(obj);
        }
    }
}

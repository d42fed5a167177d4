/*
 * Builds and tracks the check-box list used to filter one column of a tree node's parts.
 * SetColumnFilters collects the distinct values from the parts that pass every other filter. It
 * puts a Select All entry first, adds a Blanks entry when any value is empty, and re-applies the
 * unchecked keys kept in result. Update keeps Select All and the OK button in line with the other
 * entries. Commit writes the unchecked keys back into result, which Result exposes. Each run of
 * SearchFilterItemCommand selects the next entry that matches the search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.WizardFramework.Command;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class ColumnFilterViewModel : UIContextBase
    {
        private PartColumnDefinitionViewModel columnDef;
        private TreeNodeViewModel treeNodeViewModel;
        /// <summary>
        /// Setting this to true raises an AvailableItems notification. Setting it to false raises
        /// nothing.
        /// </summary>
        private bool isDirty = false;
        /// <summary>
        /// True when Select All is indeterminate, meaning some entries are checked and some are
        /// not.
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// Holds the UniqueName of each entry that was unchecked at the last Commit. It survives
        /// the rebuild done by SetColumnFilters, which drops keys whose entries no longer exist.
        /// </summary>
        private HashSet<string> result;

        private ICommand searchFilterItemCommand;

        /// <summary>
        /// Keeps the position within the current search, so repeated runs of the command move to
        /// the next match.
        /// </summary>
        private IEnumerator<ColumnFilterItemViewModel> matchingFilterItemeEnumerator;
        private string filterSearchText;

        public ColumnFilterViewModel(TreeNodeViewModel treeNodeViewModel, PartColumnDefinitionViewModel column)
        {
            this.treeNodeViewModel = treeNodeViewModel;
            this.columnDef = column;
            this.result = new HashSet<string>();
        }


        public override string ToString()
        {
            return this.columnDef.DisplayName;
        }

        public PartColumnDefinitionViewModel ColumnDef { get { return this.columnDef; } }
        public string ColumnName { get { return this.columnDef.Name; } }

        public string Tooltip { get { return this.columnDef.Tooltip; } }

        public IEnumerable<string> Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// Looks up an entry by UniqueName and returns null when no entry has that key. The
        /// dictionary is created by SetColumnFilters, so that method must run first.
        /// </summary>
        public ColumnFilterItemViewModel this[string key]
        {
            get
            {
                if (items.ContainsKey(key))
                {
                    return items[key];
                }

                return null;
            }
        }
        private Dictionary<string, ColumnFilterItemViewModel> items;
        /// <summary>
        /// Starts as an empty list, so IsButtonOKEnabled and AvailableItems can be read before
        /// SetColumnFilters has run.
        /// </summary>
        private List<ColumnFilterItemViewModel> availableItems = new List<ColumnFilterItemViewModel>();

        public void SetColumnFilters()
        {
            bool hasBLank = false;

            items = new Dictionary<string, ColumnFilterItemViewModel>();

            // Select All is added to the dictionary first. The rest of the class reads
            // availableItems[0] as this entry.
            var item = new ColumnFilterItemViewModel(Resources.FilterItemSelectAll, Resources.FilterItemSelectAll, true, true);
            items.Add(item.UniqueName, item);


            // Uses parts filtered by the other columns but not by this one, so the list offers
            // every value still reachable under the other filters.
            var parts = this.treeNodeViewModel.GetFilteredPartsExcept(this);

            foreach (PartViewModel part in parts)
            {
                // Parts marked for deletion contribute no value.
                if (part.Status == EditStatus.Delete) continue;

                string value = part.Properties[columnDef.Name];

                string displayValue;
                // A DATA_LIST column stores a reference key. The text shown for it comes from
                // GetReferenceData.
                if(columnDef.DataType == UIDataType.DATA_LIST)
                {
                    displayValue = columnDef.GetReferenceData(value);
                }
                else
                {
                    displayValue = value;
                }
                
                // An empty raw value or an empty display value counts as blank. A single Blanks
                // entry stands for all of them.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(displayValue))
                {
                    hasBLank = true;
                }
                else if (!items.ContainsKey(string.Format(ColumnFilterItemViewModel.KeyFormat, value, false)))
                {
                    var subitem = new ColumnFilterItemViewModel(value, displayValue, true, false);
                    items.Add(subitem.UniqueName, subitem);
                }
            }


            // Blanks is added after the scan, so it follows the value entries.
            if (hasBLank && !items.ContainsKey(string.Format(ColumnFilterItemViewModel.KeyFormat, Resources.FilterItemBlanks, true)))
            {
                var itemBlanks = new ColumnFilterItemViewModel(Resources.FilterItemBlanks, Resources.FilterItemBlanks, true, true);
                items.Add(itemBlanks.UniqueName, itemBlanks);
            }


            this.availableItems = items.Values.ToList<ColumnFilterItemViewModel>();

            // Stale keys are collected first and removed afterwards, because a HashSet cannot be
            // changed while it is being enumerated.
            List<string> uncheckedItems = new List<string>();
            foreach (string uncheckedItem in result)
            {
                if (!this.availableItems.Exists(obj => string.Equals(obj.UniqueName, uncheckedItem, StringComparison.Ordinal)))
                {
                    uncheckedItems.Add(uncheckedItem);
                }
            }
            foreach (string uncheckedName in uncheckedItems)
            {
                result.Remove(uncheckedName);
            }

            foreach (ColumnFilterItemViewModel filterItem in this.availableItems)
            {

                // Entries unchecked at the last Commit are unchecked again. Every other entry
                // stays checked, as it was created.
                if (result.Contains(filterItem.UniqueName))
                {
                    filterItem.IsChecked = false;
                }

            }

            this.Update();
            // For example, with entries A, B and Blanks and result {"B_False"}, B is unchecked,
            // Update sets Select All to null, and IsChanged becomes true.
            this.IsChanged = !this.availableItems[0].IsChecked.HasValue;
            OnPropertyChanged("AvailableItems");
        }

        public string FilterSearchText
        {
            get
            {
                return this.filterSearchText;
            }
            set
            {
                if (!string.Equals(this.filterSearchText, value, StringComparison.Ordinal))
                {
                    this.filterSearchText = value;
                    this.OnPropertyChanged("FilterSearchText");
                }
            }
        }

        /// <summary>
        /// Matches case-insensitively against Name, which is the raw value rather than the display
        /// text. The search is lazy, so it reads availableItems and FilterSearchText as it is
        /// enumerated.
        /// </summary>
        private IEnumerable<ColumnFilterItemViewModel> Search()
        {
            foreach (var item in this.availableItems)
            {
                if (item.Name.ToUpper().Contains(this.FilterSearchText.ToUpper()))
                {
                    yield return item;
                }
            }
        }

        public ICommand SearchFilterItemCommand
        {
            get
            {
                if (this.searchFilterItemCommand == null)
                {
                    this.searchFilterItemCommand = new RelayCommand(() =>
                    {
                        // Empty search text does nothing.
                        if (string.IsNullOrEmpty(this.FilterSearchText))
                        {
                            return;
                        }

                        // When no search is running or the last match has been passed, the search
                        // starts again from the first match, so repeated runs wrap around.
                        if ((this.matchingFilterItemeEnumerator == null) || (!this.matchingFilterItemeEnumerator.MoveNext()))
                        {
                            this.matchingFilterItemeEnumerator = this.Search().GetEnumerator();
                            this.matchingFilterItemeEnumerator.MoveNext();
                        }

                        var target = this.matchingFilterItemeEnumerator.Current;
                        // The null check skips selection when Current holds no entry.
                        if (target != null)
                        {
                            target.IsSelected = true;
                        }
                    });
                }

                return this.searchFilterItemCommand;
            }
        }

        /// <summary>
        /// Decides whether SelectAll checks or unchecks every entry. Update sets it when all
        /// entries end up checked or all end up unchecked.
        /// </summary>
        private bool isCurrentSelectAll = true;

        /// <summary>
        /// Disabled when the list is empty or when Select All is exactly false, meaning every value
        /// is unchecked. A null or true Select All enables the button.
        /// </summary>
        public bool IsButtonOKEnabled
        {
            get
            {
                bool ret = false;
                if (availableItems != null && availableItems.Count > 0)
                {
                    bool? currentSelectAllStatus = availableItems[0].IsChecked;
                    bool value = false;
                    ret = !(currentSelectAllStatus == value);
                }

                return ret;
            }
            // The assigned value is ignored. The getter always recomputes from availableItems[0].
            set
            {
                // OnPropertyChanged() will call all bindings of this property and make ui change. 
                // just call IsButtonOKEnabled to make UI enable.
                OnPropertyChanged("IsButtonOKEnabled");
            }
        }

        public bool IsDirty
        {
            get { return this.isDirty; }
            set
            {
                if (this.isDirty != value)
                {
                    this.isDirty = value;
                    if(value)
                    {
                        OnPropertyChanged("AvailableItems");
                    }
                }
            }
        }

        public bool IsChanged
        {
            get { return this.isChanged; }
            set
            {
                if (this.isChanged != value)
                {
                    this.isChanged = value;
                    this.OnPropertyChanged("IsChanged");
                }
            }
        }

        public void Update()
        {
            // selectCount counts the entries other than Select All that are unchecked.
            // unselectCount counts those that are checked.
            int selectCount = availableItems.Count(obj => !string.Equals(obj.UniqueName, ColumnFilterItemViewModel.SelectAllUniqueName, StringComparison.Ordinal) && obj.IsChecked == false);
            int unselectCount = availableItems.Count(obj => !string.Equals(obj.UniqueName, ColumnFilterItemViewModel.SelectAllUniqueName, StringComparison.Ordinal) && obj.IsChecked.GetValueOrDefault());

            // These assignments only raise the notification. The button state comes from the
            // getter.
            IsButtonOKEnabled = true;
            // With none unchecked, Select All becomes true, and this also covers a list holding
            // only Select All. With none checked, it becomes false. A mix gives null.
            // availableItems must not be empty.
            if ((selectCount == 0))
            {
                availableItems[0].IsChecked = true;
                isCurrentSelectAll = true;
            }
            else if (unselectCount == 0)
            {
                availableItems[0].IsChecked = false;
                IsButtonOKEnabled = false;
                isCurrentSelectAll = false;
            }
            else
            {
                availableItems[0].IsChecked = null;
            }

            this.OnPropertyChanged("IsButtonOKEnabled");
        }

        /// <summary>
        /// Example: with A unchecked and B checked, Select All is null, so IsChanged becomes true
        /// and result becomes {"A_False"}. When every entry is unchecked, the Select All key is
        /// also added.
        /// </summary>
        public void Commit()
        {
            bool? currentSelectAllStatus = this.availableItems[0].IsChecked;
            this.IsChanged = !currentSelectAllStatus.HasValue;

            this.result.Clear();

            foreach (var item in this.availableItems)
            {
                currentSelectAllStatus = item.IsChecked;

                bool value = false;
                if (currentSelectAllStatus == value)
                {
                    this.result.Add(item.UniqueName);
                }
            }
        }


        /// <summary>
        /// Toggles the flag and applies it to every entry, Select All included, without calling
        /// Update.
        /// </summary>
        public void SelectAll()
        {
            isCurrentSelectAll = !isCurrentSelectAll;
            foreach (var item in this.availableItems)
            {
                item.IsChecked = isCurrentSelectAll;
            }
        }

        public List<ColumnFilterItemViewModel> AvailableItems
        {
            get
            {
                return this.availableItems;
            }
        }

    }
}

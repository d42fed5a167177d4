/*
 * Models one entry in a column filter list. Name holds the raw column value, Value the text shown
 * for it, IsChecked a check state that can be indeterminate (null), and IsSelected a highlight
 * flag. Both setters raise change notifications only when the value actually changes. UniqueName
 * adds the special flag to the name, so the special Select All and Blanks entries get keys that no
 * ordinary value can produce.
 */
using System;
using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class ColumnFilterItemViewModel : Autodesk.Aec.Content.CatalogEditor.Common.UIContextBase
    {
        /// <summary>
        /// Joins a name with the special flag. For example, "Steel" with false gives "Steel_False",
        /// since bool.ToString yields "False". The two keys below are those of the special entries,
        /// built with true.
        /// </summary>
        public static string KeyFormat = "{0}_{1}";
        public static string SelectAllUniqueName = string.Format(KeyFormat, Resources.FilterItemSelectAll, true);
        public static string BlanksUniqueName = string.Format(KeyFormat, Resources.FilterItemBlanks, true);

        private bool? isChecked;
        private string name;
        private string value;
        private bool isSpecial;
        private bool isSelected = false;

        public ColumnFilterItemViewModel(string name, string value, bool isSelected, bool isSpecial = false)
        {
            // The check state starts equal to isSelected, so a new entry is checked or unchecked,
            // never indeterminate.
            this.isChecked = isSelected;
            this.isSelected = isSelected;

            this.name = name;
            this.value = value;
            this.isSpecial = isSpecial;
        }

        /// <summary>
        /// Copies all five fields without raising any notification.
        /// </summary>
        public ColumnFilterItemViewModel(ColumnFilterItemViewModel item)
        {
            this.isChecked = item.isChecked;
            this.isSelected = item.isSelected;
            this.name = item.name;
            this.value = item.value;
            this.isSpecial = item.isSpecial;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string UniqueName
        {
            get
            {
                return string.Format(ColumnFilterItemViewModel.KeyFormat, this.Name, this.IsSpecial);
            }
        }

        public bool IsSpecial
        {
            get
            {
                return this.isSpecial;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Only the special Select All entry is three-state. ColumnFilterViewModel.Update sets it
        /// to null when some of the other entries are checked and some are not.
        /// </summary>
        public bool IsThreeState { get { return string.Equals(this.name, Resources.FilterItemSelectAll) && this.isSpecial; } }

        public bool? IsChecked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    this.OnPropertyChanged("IsChecked");
                }
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }
    }
}

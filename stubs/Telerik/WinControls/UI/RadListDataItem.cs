// Stand-in for Telerik's WinForms controls: one item of a drop-down list, with its text, image and tag.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        private bool enabled = true;

        public string Text { get; set; } = string.Empty;

        public object Tag { get; set; }

        public Image Image { get; set; }

        /// <summary>The list the item is in, or null.</summary>
        internal RadDropDownList Owner { get; set; }

        /// <summary>Whether the item can be chosen; a disabled item is drawn grey and cannot be selected.</summary>
        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                Owner?.RefreshList();
            }
        }

        /// <summary>Whether the item is the list's selected item; setting it selects or clears it.</summary>
        public bool Selected
        {
            get => Owner != null && ReferenceEquals(Owner.SelectedItem, this);
            set
            {
                if (Owner == null) return;
                if (value) Owner.SelectedItem = this;
                else if (ReferenceEquals(Owner.SelectedItem, this)) Owner.SelectedIndex = -1;
            }
        }

        public override string ToString() => Text;
    }
}

// Stand-in for Telerik's WinForms controls: a drop-down list over a ComboBox, holding items and selection and raising the list's events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDropDownList : RadControl
    {
        private RadDropDownStyle dropDownStyle = RadDropDownStyle.DropDown;
        private string text = string.Empty;
        private int lastIndex = -1;
        private bool rebuilding;

        public RadDropDownList()
        {
            ComboBox = new ComboBox
            {
                Dock = DockStyle.Fill,
                BackColor = SystemColors.Window,
                DrawMode = DrawMode.OwnerDrawFixed,
                DropDownStyle = ComboBoxStyle.DropDown
            };
            DropDownListElement = new RadDropDownListElement(this);
            ComboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            ComboBox.DropDown += ComboBox_DropDown;
            ComboBox.DropDownClosed += ComboBox_DropDownClosed;
            ComboBox.DrawItem += ComboBox_DrawItem;
            ComboBox.TextChanged += (s, e) => { if (!rebuilding) text = ComboBox.Text; };
            Controls.Add(ComboBox);
            Size = new Size(125, ComboBox.PreferredHeight);
        }

        /// <summary>Raised when the selected item changes.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>Raised before the popup opens; cancelling it keeps the popup closed.</summary>
        public event CancelEventHandler PopupOpening;

        /// <summary>Raised once the popup is open.</summary>
        public event EventHandler PopupOpened;

        /// <summary>Raised as the popup closes.</summary>
        public event RadPopupClosingEventHandler PopupClosing;

        /// <summary>Raised as each list item is drawn, so its look can be set.</summary>
        public event VisualListItemFormattingEventHandler VisualListItemFormatting;

        internal ComboBox ComboBox { get; }

        public RadDropDownListElement DropDownListElement { get; }

        public RadListDataItemCollection Items => DropDownListElement.Items;

        public RadDropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set
            {
                dropDownStyle = value;
                ComboBox.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>How many items the open list shows before it scrolls.</summary>
        public int DefaultItemsCountInDropDown
        {
            get => ComboBox.MaxDropDownItems;
            set => ComboBox.MaxDropDownItems = Math.Max(1, Math.Min(100, value));
        }

        public bool EnableKineticScrolling { get; set; }

        public bool DropDownAnimationEnabled { get; set; } = true;

        public int SelectedIndex
        {
            get => ComboBox.SelectedIndex;
            set => ComboBox.SelectedIndex = value < 0 || value >= Items.Count ? -1 : value;
        }

        public RadListDataItem SelectedItem
        {
            get => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        /// <summary>The text shown on the list's face; in a drop-down-list style it need not be one of the items.</summary>
        public override string Text
        {
            get => text;
            set
            {
                text = value ?? string.Empty;
                if (ComboBox.DropDownStyle == ComboBoxStyle.DropDown) ComboBox.Text = text;
                ComboBox.Invalidate();
            }
        }

        /// <summary>Shows the items again after they changed.</summary>
        internal void ItemsChanged()
        {
            int index;
            rebuilding = true;
            try
            {
                RadListDataItem selected = lastIndex >= 0 && lastIndex < ComboBox.Items.Count ? (RadListDataItem)ComboBox.Items[lastIndex] : null;
                ComboBox.BeginUpdate();
                ComboBox.Items.Clear();
                foreach (RadListDataItem item in Items) ComboBox.Items.Add(item);
                ComboBox.EndUpdate();
                index = selected == null ? -1 : Items.IndexOf(selected);
                if (ComboBox.SelectedIndex != index) ComboBox.SelectedIndex = index;
                if (ComboBox.DropDownStyle == ComboBoxStyle.DropDown) ComboBox.Text = text;
            }
            finally
            {
                rebuilding = false;
            }
            // Removing the selected item clears the selection, which is a change of selection.
            if (index != lastIndex)
            {
                lastIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void RefreshList() => ComboBox.Invalidate();

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = ComboBox.SelectedIndex;
            if (rebuilding) return;
            // A disabled item cannot be chosen: the earlier choice stays.
            if (index >= 0 && !Items[index].Enabled)
            {
                ComboBox.SelectedIndex = lastIndex;
                return;
            }
            if (index == lastIndex) return;
            lastIndex = index;
            if (index >= 0) text = Items[index].Text;
            SelectedIndexChanged?.Invoke(this, e);
        }

        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            var opening = new CancelEventArgs();
            PopupOpening?.Invoke(this, opening);
            if (opening.Cancel)
            {
                BeginInvoke(new Action(() => ComboBox.DroppedDown = false));
                return;
            }
            PopupOpened?.Invoke(this, EventArgs.Empty);
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            PopupClosing?.Invoke(this, new RadPopupClosingEventArgs());
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            RadListDataItem item = e.Index >= 0 && e.Index < Items.Count ? Items[e.Index] : null;
            bool isFace = (e.State & DrawItemState.ComboBoxEdit) != 0 || e.Index < 0;
            string shownText = item != null ? item.Text : text;
            Image image = item?.Image;
            ImageLayout layout = DropDownListElement.EditableElement.ImageLayout;
            if (isFace && image == null) image = DropDownListElement.EditableElement.Image;
            if (item != null && !isFace)
            {
                var visualItem = new RadListVisualItem(item);
                VisualListItemFormatting?.Invoke(this, new VisualItemFormattingEventArgs(visualItem));
                layout = visualItem.ImageLayout;
            }

            Rectangle bounds = e.Bounds;
            if (image != null)
            {
                Rectangle imageBounds = layout == ImageLayout.Zoom || layout == ImageLayout.Stretch
                    ? new Rectangle(bounds.Left + 1, bounds.Top + 1, bounds.Height - 2, bounds.Height - 2)
                    : new Rectangle(bounds.Left + 1, bounds.Top + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                e.Graphics.DrawImage(image, imageBounds);
                bounds = new Rectangle(imageBounds.Right + 2, bounds.Top, Math.Max(0, bounds.Right - imageBounds.Right - 2), bounds.Height);
            }
            Color color = item != null && !item.Enabled ? SystemColors.GrayText : e.ForeColor;
            TextRenderer.DrawText(e.Graphics, shownText, e.Font, bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }
    }
}

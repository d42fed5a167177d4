// Stand-in for Telerik's WinForms controls: the parts of a drop-down list (items, face, list and popup).
namespace Telerik.WinControls.UI
{
    public class RadDropDownListElement
    {
        private readonly RadDropDownList owner;

        internal RadDropDownListElement(RadDropDownList owner)
        {
            this.owner = owner;
            Items = new RadListDataItemCollection(owner);
            EditableElement = new RadDropDownListEditableAreaElement(owner);
            Popup = new DropDownPopupForm(owner);
        }

        public RadListDataItemCollection Items { get; }

        public RadDropDownListEditableAreaElement EditableElement { get; }

        public RadListElement ListElement { get; } = new RadListElement();

        public DropDownPopupForm Popup { get; }

        public int ItemHeight
        {
            get => owner.ComboBox.ItemHeight;
            set => owner.ComboBox.ItemHeight = value;
        }

        public int DropDownHeight
        {
            get => owner.ComboBox.DropDownHeight;
            set => owner.ComboBox.DropDownHeight = value;
        }
    }
}

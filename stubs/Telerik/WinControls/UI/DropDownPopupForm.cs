// Stand-in for Telerik's WinForms controls: a drop-down's popup; its width is the open list's width.
namespace Telerik.WinControls.UI
{
    public class DropDownPopupForm
    {
        private readonly RadDropDownList owner;

        internal DropDownPopupForm(RadDropDownList owner)
        {
            this.owner = owner;
        }

        public int Width
        {
            get => owner.ComboBox.DropDownWidth;
            set => owner.ComboBox.DropDownWidth = value > 0 ? value : 1;
        }
    }
}

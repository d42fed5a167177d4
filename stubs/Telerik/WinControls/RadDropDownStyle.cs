// Stand-in for Telerik's WinForms controls: how a drop-down list takes its text.
namespace Telerik.WinControls
{
    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }
}

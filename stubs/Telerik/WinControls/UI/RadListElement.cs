// Stand-in for Telerik's WinForms controls: the list shown in a drop-down's popup.
namespace Telerik.WinControls.UI
{
    public class RadListElement
    {
        public bool UseCompatibleTextRendering { get; set; }

        public RadScrollBarElement VScrollBar { get; } = new RadScrollBarElement();
    }
}

// Stand-in for Telerik's WinForms controls: handler of the event raised before a drop-down's popup closes.
namespace Telerik.WinControls.UI
{
    public delegate void RadPopupClosingEventHandler(object sender, RadPopupClosingEventArgs args);
}

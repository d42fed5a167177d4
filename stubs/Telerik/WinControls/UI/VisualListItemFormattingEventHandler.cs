// Stand-in for Telerik's WinForms controls: handler of the event raised as each list item is drawn.
namespace Telerik.WinControls.UI
{
    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);
}

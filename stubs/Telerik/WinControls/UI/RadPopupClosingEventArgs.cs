// Stand-in for Telerik's WinForms controls: data of the event raised before a drop-down's popup closes.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class RadPopupClosingEventArgs : CancelEventArgs
    {
    }
}

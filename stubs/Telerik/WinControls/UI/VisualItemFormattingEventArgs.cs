// Stand-in for Telerik's WinForms controls: data of the event raised as each list item is drawn.
using System;

namespace Telerik.WinControls.UI
{
    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem visualItem)
        {
            VisualItem = visualItem;
        }

        public RadListVisualItem VisualItem { get; }
    }
}

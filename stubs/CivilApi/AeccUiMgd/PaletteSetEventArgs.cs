// Stand-in for the civil layer's UI: a palette shown or hidden.
using System;

namespace Autodesk.Civil.AeccUiMgd
{
    public class PaletteSetEventArgs : EventArgs
    {
        public PaletteSetEventArgs(bool show)
        {
            Show = show;
        }

        public bool Show { get; }
    }
}

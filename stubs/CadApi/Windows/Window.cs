// Stand-in for the host CAD program's API: a host window (the main frame); this host has no screen of its own.
using System;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public class Window : IWin32Window
    {
        /// <summary>No native frame: dialogs shown over it have no owner.</summary>
        public IntPtr Handle => IntPtr.Zero;

        public string Text { get; set; } = "CivilHost";

        public bool Visible { get; set; } = true;

        public void Focus() { }
    }
}

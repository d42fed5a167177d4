// Stand-in for the host CAD program's API: help asked for on a palette set.
using System;

namespace Autodesk.AutoCAD.Windows
{
    public class PaletteSetHelpEventArgs : EventArgs
    {
    }
}

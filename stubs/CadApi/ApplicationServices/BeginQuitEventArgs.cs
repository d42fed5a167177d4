// Stand-in for the host CAD program's API: event data of the host about to quit.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class BeginQuitEventArgs : EventArgs
    {
        public bool Vetoed { get; private set; }

        public void Veto() => Vetoed = true;
    }
}

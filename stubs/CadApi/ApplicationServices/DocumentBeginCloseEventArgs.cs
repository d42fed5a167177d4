// Stand-in for the host CAD program's API: event data of a document about to close.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentBeginCloseEventArgs : EventArgs
    {
        public bool Vetoed { get; private set; }

        public void Veto() => Vetoed = true;
    }
}

// Stand-in for the host CAD program's API: event data of a system variable about to change.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class SystemVariableChangingEventArgs : EventArgs
    {
        public SystemVariableChangingEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

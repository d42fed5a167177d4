// Stand-in for the host CAD program's API: event data of the cursor over the drawing (this host has no cursor).
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PointMonitorEventArgs : EventArgs
    {
        public PointMonitorEventArgs() { }

        public PointMonitorEventArgs(InputPointContext context) { Context = context; }

        /// <summary>The cursor's point and what lies under it.</summary>
        public InputPointContext Context { get; }

        public void AppendToolTipText(string value) => ToolTipText += value;

        public string ToolTipText { get; private set; } = string.Empty;
    }
}

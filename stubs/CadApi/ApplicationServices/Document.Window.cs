// Stand-in for the host CAD program's API: a document's window and the event raised when its pick-first selection changes.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed partial class Document
    {
        private readonly Autodesk.AutoCAD.Windows.Window window = new Autodesk.AutoCAD.Windows.Window();

        public Autodesk.AutoCAD.Windows.Window Window => window;

        public event EventHandler ImpliedSelectionChanged;

        /// <summary>Raises ImpliedSelectionChanged (the editor calls it when the pick-first selection is set or cleared).</summary>
        internal void OnImpliedSelectionChanged() => ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty);
    }
}

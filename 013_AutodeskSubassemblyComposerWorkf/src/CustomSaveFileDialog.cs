using System;
using System.IO;
using System.Windows.Forms;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    /// <summary>
    /// The save dialog for packages. It tells whether the name chosen carries the subassembly's
    /// version at its end (e.g. "Lane 1.2.pkt" for version 1.2).
    /// </summary>
    class CustomSaveFileDialog
    {
        /// <summary>The dialog shown last.</summary>
        public static CustomSaveFileDialog customDialog;

        private readonly string _version;

        public CustomSaveFileDialog(string version)
        {
            _version = version;
            Dlg = new SaveFileDialog();
            Dlg.FileOk += (sender, e) =>
            {
                var name = Path.GetFileNameWithoutExtension(Dlg.FileName);
                VersionAppended = !string.IsNullOrEmpty(_version) && name.EndsWith(_version, StringComparison.OrdinalIgnoreCase);
            };
        }

        public SaveFileDialog Dlg { get; private set; }

        public bool VersionAppended { get; private set; }
    }
}

// Stand-in for the host CAD program's API: the host's file-save dialog, asked on the command line.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// The console host asks for the file on the command line: the typed path is the chosen file;
    /// an empty line cancels. A path without the default extension gets it.
    /// </summary>
    public class SaveFileDialog
    {
        [Flags]
        public enum SaveFileDialogFlags
        {
            None = 0,
            DefaultIsFolder = 0x1,
            ForceDefaultFolder = 0x2,
            DoNotWarnIfFileExist = 0x4,
            OverwritePrompt = 0x8,
            AllowAnyExtension = 0x10,
            NoUrls = 0x40,
        }

        private readonly string title;
        private readonly string extension;

        public SaveFileDialog(string title, string defaultName, string extension, string dialogName, SaveFileDialogFlags flags)
        {
            this.title = title;
            this.extension = extension;
            Filename = defaultName ?? string.Empty;
        }

        public string Filename { get; private set; }

        public DialogResult ShowDialog()
        {
            string line = HostCommandLine.ReadLine((string.IsNullOrEmpty(title) ? "Save file" : title) + " (" + extension + "): ");
            if (string.IsNullOrWhiteSpace(line))
                return DialogResult.Cancel;
            Filename = FileDialogPath.WithExtension(line.Trim().Trim('"'), extension);
            return DialogResult.OK;
        }
    }
}

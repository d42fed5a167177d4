// Stand-in for the host CAD program's API: the host's file-open dialog, asked on the command line.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// The console host asks for the file on the command line: the typed path is the chosen file;
    /// an empty line cancels. A path without the default extension gets it.
    /// </summary>
    public class OpenFileDialog
    {
        [Flags]
        public enum OpenFileDialogFlags
        {
            None = 0,
            DefaultIsFolder = 0x1,
            ForceDefaultFolder = 0x2,
            DoNotTransferRemoteFiles = 0x4,
            SearchPath = 0x8,
            AllowMultiple = 0x20,
            NoUrls = 0x40,
        }

        private readonly string title;
        private readonly string extension;

        public OpenFileDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialogFlags flags)
        {
            this.title = title;
            this.extension = extension;
            Filename = defaultName ?? string.Empty;
        }

        public string Filename { get; private set; }

        public string[] GetFilenames() => new[] { Filename };

        public DialogResult ShowDialog()
        {
            string line = HostCommandLine.ReadLine((string.IsNullOrEmpty(title) ? "Open file" : title) + " (" + extension + "): ");
            if (string.IsNullOrWhiteSpace(line))
                return DialogResult.Cancel;
            Filename = FileDialogPath.WithExtension(line.Trim().Trim('"'), extension);
            return DialogResult.OK;
        }
    }
}

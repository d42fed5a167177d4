// Stand-in for the host CAD program's API: the file name rule its file dialogs share.
using System;
using System.IO;

namespace Autodesk.AutoCAD.Windows
{
    internal static class FileDialogPath
    {
        /// <summary>The path with the dialog's extension added when it has none.</summary>
        public static string WithExtension(string path, string extension)
        {
            if (string.IsNullOrEmpty(extension) || Path.HasExtension(path))
                return path;
            return path + "." + extension.TrimStart('.').Split(';')[0];
        }
    }
}

// Stand-in for what the served polyfill packages lack for net48: the folder dialog properties of later Windows Forms.
using System.Windows.Forms;

namespace System.Windows.Forms
{
    internal static class FolderBrowserDialogPolyfill
    {
        extension(FolderBrowserDialog dialog)
        {
            /// <summary>The folder the dialog opens at (net48 opens at the selected path).</summary>
            public string InitialDirectory
            {
                get => dialog.SelectedPath;
                set => dialog.SelectedPath = value;
            }

            /// <summary>The net48 dialog shows its description inside the dialog; it has no title of its own to set.</summary>
            public bool UseDescriptionForTitle
            {
                get => false;
                set { }
            }
        }
    }
}

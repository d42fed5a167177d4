/*
 * Shows a task dialog owned by the main window, with its content text formatted from the given
 * folder names, and turns the button result into a FolderReadonlyOption.
 */
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Windows;
using System.Windows;
using System.Windows.Interop;

namespace Autodesk.Civil.AeccExportToDwgDgn.View
{
    public partial class SourceFolderReadOnlyTaskDialog : TaskDialog
    {
        public SourceFolderReadOnlyTaskDialog()
        {
            InitializeComponent();
        }

        public SourceFolderReadOnlyTaskDialog(string folderNames)
        {
            this.InitializeComponent();
            this.ContentText = string.Format(Resources.TaskDialogSourceFolderContentText, folderNames);
        }

        public SourceFolderReadOnlyTaskDialog.FolderReadonlyOption ShowDialog()
        {
            WindowInteropHelper helper = new WindowInteropHelper(ExtensionApplication.mainWind);
            int num = Show(helper.Handle);

            // Only button id 1001 continues with IgnoreAffectedFiles; every other result becomes
            // CancelExport.
            switch (num)
            {
                case 1001:
                    return FolderReadonlyOption.IgnoreAffectedFiles;
                default:
                    return FolderReadonlyOption.CancelExport;
            }
        }

        public enum FolderReadonlyOption
        {
            IgnoreAffectedFiles,
            CancelExport
        }
    }

}

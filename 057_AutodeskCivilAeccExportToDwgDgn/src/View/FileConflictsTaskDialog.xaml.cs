/*
 * Asks what to do with an export target file that already exists, and turns the clicked button id
 * into a FileConflictsOption. The constructor fills the content text from the file name, size and
 * modified date, may drop the first button the markup defines, and appends a keep-both button with
 * id 1003. ShowDialog maps ids 1001 to 1003 to options and treats any other value as CancelExport.
 */
using Autodesk.Civil.AeccExportToDwgDgn.Properties;
using Autodesk.Windows;
using System.Windows;
using System.Windows.Interop;

namespace Autodesk.Civil.AeccExportToDwgDgn.View
{
    public partial class FileConflictsTaskDialog : TaskDialog
    {
        public FileConflictsTaskDialog()
        {
            InitializeComponent();
        }

        public FileConflictsTaskDialog(string fileName, string fileSize, string modifiedDate, string renamedFileName, bool canReplaceTargetFile)
        {
            this.InitializeComponent();
            // The button at index 0 is removed before the keep-both button is appended, so the
            // appended button is never the one removed.
            if (!canReplaceTargetFile)
                this.Buttons.RemoveAt(0);
            this.ContentText = string.Format(Resources.TaskDialogFCContentText, fileName, fileSize, modifiedDate);
            // Id 1003 matches the ExportKeepBoth case in ShowDialog.
            TaskDialogButton taskDialogButton = new TaskDialogButton(1003, string.Format(Resources.TaskDialogFCButton3Text, renamedFileName));
            this.Buttons.Add(taskDialogButton);
        }

        public FileConflictsTaskDialog.FileConflictsOption ShowDialog(out bool doThisForAllLeft)
        {
            int strResult;
            WindowInteropHelper helper = new WindowInteropHelper(ExtensionApplication.mainWind);
            // doThisForAllLeft is passed straight through from Show to the caller.
            int errorCode = Show(helper.Handle, out doThisForAllLeft, out strResult);

            switch (errorCode)
            {
                case 1001:
                    return FileConflictsTaskDialog.FileConflictsOption.ExportAndReplace;
                case 1002:
                    return FileConflictsTaskDialog.FileConflictsOption.DonotExport;
                case 1003:
                    return FileConflictsTaskDialog.FileConflictsOption.ExportKeepBoth;
                // Any value other than 1001, 1002 or 1003 falls back to CancelExport.
                default:
                    return FileConflictsTaskDialog.FileConflictsOption.CancelExport;
            }
        }

        public enum FileConflictsOption
        {
            ExportAndReplace,
            DonotExport,
            ExportKeepBoth,
            CancelExport
        }
    }

}

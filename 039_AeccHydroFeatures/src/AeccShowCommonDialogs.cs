using System;
using System.Runtime.InteropServices;

using Microsoft.VisualBasic.CompilerServices;
using AeccHydroFeaturesLib;
namespace AeccHydroFeatures
{
    // * ***************************************************************
    // * This module is used to show
    // * standard Windows dialogs such as Open, Save, Color, and Print.
    // * ***************************************************************

    public static class AeccShowCommonDialogs
    {
        // **
        // ** There is an issue with the dialogs that are shown inside AutoCAD where all
        // ** windows become unresponsive until the dialog is closed. The "EnableFloatingWindowsHook"
        // ** function fixes this issue by telling AutoCAD to not prevent windows' messages from being
        // ** receiving by Windows when one of the common dialogs is displaied inside AutoCAD.
        // ** NOTE: "EnableFloatingWindowsHook" function only works in AutoCAD 2009 or later.
        // **
        // ** For more information, please refer to this newsgroup thread:
        // ** http://groups.google.com/group/autodesk.autocad.customization.net/browse_thread/thread/d28ce561d01a30d1
        // **
        [DllImport("accore.dll", EntryPoint = "EnableFloatingWindowsHook")]
        public static extern void EnableFloatingWindow(bool enabled);

        /// <summary>
        /// Open or save a file </summary>
        /// <param name="Owner"> Parent form </param>
        /// <param name="bOpen"> True to show Open dialog; False to show save dialog </param>
        /// <param name="Filter"> filter to apply </param>
        /// <param name="InitialDir"> Initial directory </param>
        /// <param name="DialogTitle"> Title of the dialog </param>
        /// <returns> Selected file name </returns>
        public static string ShowFileDlg(System.Windows.Forms.Form Owner, bool bOpen, string Filter,
            string InitialDir, string DialogTitle)
        {
            string ShowFileDlgRet = "";
            try
            {
                // Both dialog types derive from FileDialog, so the setup below is shared between
                // Open and Save.
                System.Windows.Forms.FileDialog objDlg = null;
                if (bOpen)
                {
                    objDlg = new System.Windows.Forms.OpenFileDialog();
                }
                else
                {
                    objDlg = new System.Windows.Forms.SaveFileDialog();
                }

                if (objDlg is object)
                {
                    objDlg.Title = DialogTitle;
                    objDlg.Filter = Filter;
                    // A null or empty InitialDir is passed straight through, and the dialog then
                    // chooses its own starting folder.
                    objDlg.InitialDirectory = InitialDir;
                    // Shows the dialog as modal to Owner. Only OK sets a result; any other result
                    // leaves the empty string.
                    if (objDlg.ShowDialog(Owner) == System.Windows.Forms.DialogResult.OK)
                    {
                        ShowFileDlgRet = objDlg.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Records the error in the VB runtime state so that Err reflects it while the
                // message box is shown. It is cleared again afterwards.
                ProjectData.SetProjectError(ex);
                var exc = ex;
                // The warning box is titled with the host application's name. After it is closed,
                // execution falls through and the empty result is returned.
                Microsoft.VisualBasic.Interaction.MsgBox(exc.Message, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, C3DFuncs.GetCivilAppName());
                ProjectData.ClearProjectError();
            }

            // Returns an empty string when the dialog is cancelled or when any step above throws,
            // so callers cannot tell a cancel from an error.
            return ShowFileDlgRet;
        }

        /// <summary>
        /// Select folder </summary>
        /// <param name="Owner"> Parent form </param>
        /// <param name="title"> Dialog title </param>
        /// <param name="start"> Start browsing from </param>
        /// <returns> Selected folder </returns>
        public static string GetFolder(System.Windows.Forms.Form Owner, string title, string start)
        {
            string GetFolderRet = "";
            var objDlg = new System.Windows.Forms.FolderBrowserDialog();
            if (objDlg is object)
            {
                // The start path is used as both the starting point and the preselected folder.
                // There is no try/catch here, so unlike ShowFileDlg any exception reaches the
                // caller.
                objDlg.SelectedPath = start;
                if (objDlg.ShowDialog(Owner) == System.Windows.Forms.DialogResult.OK)
                {
                    GetFolderRet = objDlg.SelectedPath;
                }
            }

            return GetFolderRet;
        }
    }
}

/*
 * Starts the WPF editor on an STA thread with the thread's culture and UI culture fixed to en-US,
 * after first trying to delete the previous working folder. It then initializes ADPManager,
 * reports a launch waypoint and runs MainWindow, passing the first command-line argument when
 * there is one. After the window first renders, an ADPDesktopSDKAPI dialog owned by it is shown.
 * UnInitialize runs after Run returns. Any exception in this sequence ends in a fatal-error
 * message box, and UnInitialize is skipped in that case.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using Autodesk.SubassemblyComposer.ADP;
using Autodesk.SubassemblyComposer.FileAccess;
using System.Threading;
using System.Globalization;
using Autodesk.ADPDesktopSDK;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //Set Current Culture to English to let the UI keep English
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            try
            {
                //Remove last working folder first then can ensure last lock have been released
                if (Directory.Exists(PktFileAccess.WorkingFolder))
                {
                    // A recursive delete; a failure such as a locked file is swallowed and startup
                    // goes on.
                    Directory.Delete(PktFileAccess.WorkingFolder, true);
                }
            }
            catch
            {
                //ignore if it's locked, continue
            }

            try
            {
                ADPManager.Instance.Initialize(Civil3DInfo.ReleaseYear);
                var srcWaypoint = new ADPWaypoint(null);
                srcWaypoint.AddAttribute("Launch", true);
                srcWaypoint.Reached();

                System.Windows.Application app = new System.Windows.Application();
                MainWindow window;
                // Only the first argument is used; any further arguments are ignored.
                if (args.Length != 0)
                {
                    window = new MainWindow(Convert.ToString(args[0]));
                }
                else
                {
                    window = new MainWindow();
                }
                window.ContentRendered += OnMainWindowContentRendered;
                // Blocks until the main window closes.
                app.Run(window);

                ADPManager.Instance.UnInitialize();
            }
            catch (Exception)
            {
                MessageBox.Show(Resource.Message_FatalError, Resource.Message_FatalError_Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private static void OnMainWindowContentRendered(object sender, EventArgs e)
        {
            var window = sender as MainWindow;
            // The window handle exists once content has rendered, so the dialog can be given its
            // owner.
            var interOp = new WindowInteropHelper(window);
            ADPDesktopSDKAPI.DisplayDADialog("en", true, interOp.Handle);
        }

        private static int GetRemainingDaysBeforeLicenseExpired()
        {
            DateTime expiration = new DateTime(2011, 7, 29);
            DateTime test = System.DateTime.Today;
            return (expiration - test).Days;
        }
    }
}

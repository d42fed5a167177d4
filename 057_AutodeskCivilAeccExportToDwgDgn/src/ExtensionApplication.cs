/*
 * Registers the plug-in with AutoCAD. On load it makes sure the companion AeccExportCivilDrawing
 * CRX module is loaded, and it defines the EXPORTC3DDRAWING command. The command keeps at most one
 * export window in the static mainWind, alongside a DisableSurfaceProgressStatusBar that lives as
 * long as that window. The window's Closed handler resets and clears both, so the next run of the
 * command starts fresh. While the window is open, running the command again only performs a
 * single-layout export, and only when Utils.ExportingOneLayoutToDwg is set.
 */
using System.Diagnostics.CodeAnalysis;

using System.Windows;
using System.Windows.Interop;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD;

using AcApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Autodesk.Civil.AeccExportToDwgDgn.Source;

namespace Autodesk.Civil.AeccExportToDwgDgn
{
    public class ExtensionApplication : IExtensionApplication
    {
        internal static MainWindow? mainWind;
        internal static DisableSurfaceProgressStatusBar? disableSurfaceProgressStatusBar;
        internal const string ExportC3DCmdName = "EXPORTC3DDRAWING";

        /// <summary>
        /// Called when this module is loaded. This will load the AeccExportCivilDrawing CRX.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Loading is skipped when the module is already present. Any exception while
                // loading is swallowed, and the module then stays unloaded.
                var dynLinker = SystemObjects.DynamicLinker;
                if (dynLinker.IsModuleLoaded("AeccExportCivilDrawing.crx") == false)
                    dynLinker.LoadModule("AeccExportCivilDrawing.crx", false, true);
            }
            catch(System.Exception)
            {

            }
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// The EXPORTC3DDRAWING AutoCAD command.
        /// </summary>
        [CommandMethod("EXPORTC3DDRAWING")]
        public void C3D_ExportCivil3dDwg_Command()
        {
            // The QA flags are read on every run, before either branch is chosen.
            Utils.ReadQAFlagsValue();
            if (mainWind == null)
            {
                Internal.AdpWaypoint waypoint = new Internal.AdpWaypoint("CIV3D.ExportC3DDrawingCmd");
                waypoint.reached();

                mainWind = new MainWindow();
                disableSurfaceProgressStatusBar = new DisableSurfaceProgressStatusBar();
                mainWind.Closed += (sender, args) =>
                {
                    // The status bar object is reset and dropped with the window, so a new one is
                    // created with the next window.
                    disableSurfaceProgressStatusBar!.Reset();
                    disableSurfaceProgressStatusBar = null;
                    if (mainWind != null)
                        mainWind.CloseProgressWindow();
                    mainWind = null;
                };

                // Making AutoCAD's main window the owner keeps the export window above it.
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(mainWind);
                helper.Owner = AcApplication.MainWindow.Handle;

                ExportViewModel exportViewModel = Utils.GetExportViewModel();
                if (exportViewModel.UseDrawingsInFolder == false)
                {
                    // When exporting the current drawing instead of a folder, that drawing must
                    // pass the readiness check. Otherwise the window is closed before it is ever
                    // shown, and the command ends.
                    if (Utils.IsCurrentDwgReadyForExport(true) == false)
                    {
                        mainWind.Close();
                        return;
                    }
                }

                // The view model is attached before the window is shown. Layouts are built only
                // after the window is visible.
                mainWind.DataContext = exportViewModel;
                AcApplication.ShowModelessWindow(mainWind);
                exportViewModel.BuildLayouts();
            }
            else if (Utils.ExportingOneLayoutToDwg)
            {
                Utils.ExportingOneLayoutToDwg = false;
                ExportCommand.ExportOneLayoutToDwg();
            }
        }
    }
}

/*
 * Opens the curve manager web dialog and keeps at most one instance by ending the previous one
 * first. The optional curveId becomes the third argument of the web UI address; it is null when no
 * curve is given. The dialog is requested at 1090 by 760, then its saved size and position are
 * restored, and its docking state is recorded.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.IDDA.Client.DrainageWaypoints;

namespace Autodesk.Civil.IDDA.UI
{
    class CurveDialog
    {
        const string _dialogName = "CurveManager";
        const int _width = 1090;
        const int _height = 760;
        static Mgd.HtmlDialog gCurveDialog = null;

        public static void Open(string curveId = null)
        {
            // Ends any earlier dialog so only one stays live.
            if (gCurveDialog != null)
                Destroy();

            var webUIContent = Utils.GetWebUIUri(Utils.ApplicationType.CurveManager,
                null, curveId).ToString();
            gCurveDialog = new Mgd.HtmlDialog { DialogId = "ID_CurveManager" };
            gCurveDialog.ShowDialog(webUIContent, _width, _height, false);
            gCurveDialog.RestoreSizeAndPosition();
            // Records the dialog as not docked; the last argument is false when opening and true
            // in Destroy.
            WindowedDialogs.SetInstanceDockingMode(_dialogName, false, false);
        }
        /// <summary>
        /// Does not clear gCurveDialog, so the next Open sees a non-null field and calls Destroy
        /// again before creating a new dialog.
        /// </summary>
        public static void Destroy()
        {
            WindowedDialogs.SetInstanceDockingMode(_dialogName, false, true);
            gCurveDialog?.EndDialog(true);
        }
    }
}

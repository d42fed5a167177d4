/*
 * Opens the rainfall manager web dialog, keeping at most one instance by ending the previous one
 * first. The rainfall id goes in as the second argument of the web UI address, and the
 * parameterless Open passes null. The dialog is requested at 1090 by 760, then its saved size and
 * position are restored, and its docking state is recorded under "RainfallManager".
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.IDDA.Client.DrainageWaypoints;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Civil.IDDA.Data;

namespace Autodesk.Civil.IDDA.UI
{
    public static class RainfallDialog
    {
        static Mgd.HtmlDialog gRainfallDialog = null;
        const int _width = 1090;
        const int _height = 760;

        public static void Open(string rainfallId) 
        {
            // Ends any earlier dialog before replacing the field, so only one stays live.
            if (gRainfallDialog != null)
                Destroy();

            var webUIContent = Utils.GetWebUIUri(Utils.ApplicationType.RainfallManager,
                rainfallId).ToString();
            gRainfallDialog = new Mgd.HtmlDialog { DialogId = "ID_RainfallManager" };
            gRainfallDialog.ShowDialog(webUIContent, _width, _height, false);
            gRainfallDialog.RestoreSizeAndPosition();
            WindowedDialogs.SetInstanceDockingMode( "RainfallManager", false, false);
        }
        public static void Open()
        {
            Open(null);
        }
        /// <summary>
        /// Records the closing docking state even when no dialog exists. The field is not reset, so
        /// a later Open ends this same instance again.
        /// </summary>
        public static void Destroy()
        {
            WindowedDialogs.SetInstanceDockingMode("RainfallManager", false, true);
            if( gRainfallDialog != null ) 
                gRainfallDialog.EndDialog(true);
        }
    }
}

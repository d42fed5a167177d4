/*
 * Hosts one drainage-analysis HTML palette tied to the document that was current when it opened.
 * Open builds the palette, records that document, shows the palette, records the docking state and
 * subscribes to three document-manager events. The event handlers then show the palette only while
 * the linked document is current, destroy it when that document closes, and run the OnCleanState
 * callback when it is deactivated. Destroy undoes Open by hiding and disposing the palette,
 * removing the handlers, clearing the link and running the callback.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using System;
using System.Drawing;
using Autodesk.Civil.IDDA.Client.DrainageWaypoints;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.Civil.IDDA.UI
{
    public static class AnalysisWindow
    {
        /// <summary>
        /// The palette instance shared by Open, Destroy and Visible; null until Open runs.
        /// </summary>
        static Autodesk.Civil.IDDA.Mgd.HtmlPaletteSet gAnalysisPalette = null;
        /// <summary>
        /// Captured in Open; the handlers below compare event documents against it by reference.
        /// </summary>
        static Autodesk.AutoCAD.ApplicationServices.Document linkedDocument = null;

        /// <summary>
        /// Each Point holds an x/y pair. Size fields keep width in X and height in Y, so the
        /// default palette is 892 wide by 722 high, placed at 519,291.
        /// </summary>
        static Point windowDefaultPosition = new Point(519, 291);
        static Point windowDefaultSize = new Point(892, 722);
        static Point windowMinimumSize = new Point(674, 564);

        public static Document LinkedDocument
        {
            get => linkedDocument;
            set => linkedDocument = value;
        }
        /// <summary>
        /// Reads false while no palette exists, and the setter does nothing then, so handlers may
        /// set it before Open or after Destroy.
        /// </summary>
        public static bool Visible
        {
            get => gAnalysisPalette != null ? gAnalysisPalette.Visible : false;
            private set { if (gAnalysisPalette != null) gAnalysisPalette.Visible = value; }
        }

        public static void Open()
        {
            gAnalysisPalette = new Mgd.HtmlPaletteSet(
                Autodesk.Civil.IDDA.Resources.Resources.DRAINAGE_ANALYSIS,
                Utils.GetWebUIUri(Utils.ApplicationType.DrainageAnalysis, null, null),
                windowMinimumSize.X,
                windowMinimumSize.Y,
                windowDefaultPosition.X,
                windowDefaultPosition.Y,
                windowDefaultSize.X,
                windowDefaultSize.Y);

            // Must be set before the handlers are attached, since each handler filters on this
            // document.
            linkedDocument = Core.Application.DocumentManager.CurrentDocument;

            Visible = true;

            new Client.DrainageWaypoints.AnalysisWindow().Reached();
            // The docked flag is true only when a palette exists and is not floating. The last
            // argument is false here and true in Destroy.
            Client.DrainageWaypoints.WindowedDialogs.SetInstanceDockingMode("DrainageAnalysisWindow", gAnalysisPalette?.Floating == false, false);

            Core.Application.DocumentManager.DocumentBecameCurrent += OnDocumentBecameCurrent;
            Core.Application.DocumentManager.DocumentToBeDestroyed += OnDocumentToBeDestroyed;
            Core.Application.DocumentManager.DocumentToBeDeactivated += OnDocumentToBeDeactivated;
        }
        /// <summary>
        /// Works with a null palette: the palette steps are skipped, but the handlers are still
        /// removed, the link is cleared and the callback still runs.
        /// </summary>
        public static void Destroy()
        {
            Client.DrainageWaypoints.WindowedDialogs.SetInstanceDockingMode("DrainageAnalysisWindow", gAnalysisPalette?.Floating == false, true);

            if (gAnalysisPalette != null)
            {
                Visible = false;
                gAnalysisPalette.Dispose();
            }

            Core.Application.DocumentManager.DocumentBecameCurrent -= OnDocumentBecameCurrent;
            Core.Application.DocumentManager.DocumentToBeDestroyed -= OnDocumentToBeDestroyed;
            Core.Application.DocumentManager.DocumentToBeDeactivated -= OnDocumentToBeDeactivated;
            linkedDocument = null;

            OnCleanState?.Invoke();
        }

        private static void OnDocumentBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            // Switching to another document hides the palette instead of destroying it; switching
            // back shows it again.
            if (e.Document == linkedDocument)
                Visible = true;
            else
                Visible = false;
        }
        private static void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // Closing the linked document runs the full Destroy, which also removes this handler.
            if (e.Document == linkedDocument)
                Destroy();
        }
        private static void OnDocumentToBeDeactivated(object sender, DocumentCollectionEventArgs e)
        {
            // Deactivation runs only the callback; the palette and the link are kept.
            if (e.Document == linkedDocument)
                OnCleanState?.Invoke();
        }

        /// <summary>
        /// Optional hook run from Destroy and when the linked document is deactivated; null means
        /// nothing runs.
        /// </summary>
        public static Action OnCleanState { get; set; } = null;
    }
}

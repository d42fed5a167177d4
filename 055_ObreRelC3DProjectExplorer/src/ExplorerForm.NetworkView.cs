using System.Drawing;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        /// <summary>
        /// Draws the pipe run between the start and end structures of the selected pipe network
        /// in the network view, from the geometry cached by updateNetworkViewGeometryCache. With
        /// forExport the drawing is made on a bitmap that is left in the picture box for copying.
        /// </summary>
        private void redrawNetworkView(int[] pSpaceOrigin, bool forExport = false)
        {
            pBoxNetworkView.Refresh();
            // Nothing is drawn while the pipe networks tab is hidden or its layout has no view
            // pane.
            if (tCtrlExplorerForm.SelectedTab != tPagePipeNetworks) return;

            CvxUiLayouts.PipeNetworksPanesLayout uiLayout = preferencesStyle.UiPaneLayoutPipeNetworks;
            if (uiLayout == CvxUiLayouts.PipeNetworksPanesLayout.PipeNetworksAndPartsOnly ||
                uiLayout == CvxUiLayouts.PipeNetworksPanesLayout.PipeNetworksOnly) return;
            CvxViewerTools.InitializeViewerCanvas(pBoxNetworkView, out Graphics g, out Bitmap b, preferencesStyle.NetworkViewBackgroundColor.Color, forExport, views_SmoothingMode);

            Color textColor = preferencesStyle.NetworkViewTextColor.Color;
            if (lvPipeNetworks.SelectedItems.Count > 1)
            {
                displayInCanvasErrorAndDisposeGraphics(g, textColor, Localizer.GetString("EXUI_NetworkView_Multiple_networks_selected"));
                return;
            }
            else if (lvPipeNetworks.SelectedItems.Count == 1 && structures_forMainUI != null && structures_forMainUI.Count < 2)
            {
                displayInCanvasErrorAndDisposeGraphics(g, textColor, Localizer.GetString("EXUI_NetworkView_network_has_one_structure"));
                return;
            }
            else if (lvPipeNetworks.SelectedItems.Count == 1 && networkView_PartIds.Count < 3)
            {
                // A path holds at least a start structure, a pipe and an end structure.
                displayInCanvasErrorAndDisposeGraphics(g, textColor, Localizer.GetString("EXUI_NetworkView_invalid_path"));
                return;
            }
            else if (networkView_EndStation <= networkView_StartStation || networkView_Length <= 0)
            {
                displayInCanvasErrorAndDisposeGraphics(g, textColor, Localizer.GetString("EXUI_NetworkView_path_length_is_invalid"));
                return;
            }
            else if (networkView_MaxElevation <= networkView_MinElevation)
            {
                displayInCanvasErrorAndDisposeGraphics(g, textColor, Localizer.GetString("EXUI_NetworkView_Invalid_elevation_range"));
                return;
            }

            #region Setup

            double msStationMid = networkView_StartStation + (networkView_EndStation - networkView_StartStation) / 2;
            double msElevationMid = networkView_MinElevation + (networkView_MaxElevation - networkView_MinElevation) / 2;

            int psCenterStationOrigin = pSpaceOrigin[0];
            int psCenterElevationOrigin = pSpaceOrigin[1];

            // Pixels per model unit with the whole path across the canvas less a 100 pixel
            // margin, times the user's zoom; the vertical scale adds the exaggeration.
            double lengthToDisplay = (pBoxNetworkView.Width - 100) / networkView_Length;
            double psScaleFactorH = lengthToDisplay * networkView_HorizontalScale;
            double psScaleFactorV = lengthToDisplay * networkView_HorizontalScale * preferencesStyle.NetworkViewScaleExaggeration;
            if (!(psScaleFactorH > 0) || !(psScaleFactorV > 0))
            {
                g.Dispose();
                return;
            }

            double spacingHorizAxis = preferencesStyle.NetworkViewGridSpacingHorizAxis;
            double spacingVertAxis = preferencesStyle.NetworkViewGridSpacingVertAxis;

            // The grid spacing doubles until gridlines are at least 30 pixels apart, as in the
            // other profile-based views. Both scale factors are positive after the check above.
            while (spacingVertAxis * psScaleFactorV < 30 ||
                   spacingHorizAxis * psScaleFactorH < 30)
            {
                spacingHorizAxis *= 2;
                spacingVertAxis *= 2;
            }

            #endregion Setup

            #region Drawing

            // Grid and cover zone go first so that the surfaces and parts sit over them; symbols
            // and text go last.
            DrawNetworkViewGrid(pSpaceOrigin, g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, spacingHorizAxis, spacingVertAxis);
            DrawNetworkViewCoverZone(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawNetworkViewReferenceSurface(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawNetworkViewComparedObject(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawNetworkViewPartCenterlines(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawNetworkViewNetworkParts(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawNetworkViewSymbols(g, msStationMid, psCenterStationOrigin, psScaleFactorH);
            DrawNetworkViewText(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, spacingHorizAxis, spacingVertAxis);

            #endregion Drawing

            if (forExport) pBoxNetworkView.Image = b;
            g.Dispose();
        }
    }
}

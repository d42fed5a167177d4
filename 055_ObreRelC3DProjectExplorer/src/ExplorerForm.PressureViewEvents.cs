using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        #region PressureViewer

        /// <summary>
        /// Draws highlights for the view in the pressure pipe run tabpage
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with.</param>
        /// <param name="msStationMid">The station midpoint of the viewer's model space [meters].</param>
        /// <param name="msElevationMid">The elevation midpoint of the viewer's model space [meters].</param>
        /// <param name="psCenterStationOrigin">The station origin of the viewer's paper space.</param>
        /// <param name="psCenterElevationOrigin">The elevation origin of the viewer's paper space.</param>
        /// <param name="psScaleFactorH">The horizontal scale factor of the viewer's paper space [pixels/meter].</param>
        /// <param name="psScaleFactorV">The vertical scale factor of the viewer's paper space [pixels/meter]</param>
        private void DrawPressureViewHighlightedPoints(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
        {
            // Highlights are drawn only while the pipe run tab is showing, because the list view
            // they come from lives on that tab.
            if (tCtrlPressureNetworks.SelectedTab != tPagePressurePipeRun) return;
            float tickMarkSize = preferencesStyle.PressureViewTickSize;
            using Pen penSelectedPoint = new(preferencesStyle.PressureViewHighlightColor.Color, 1);
            // Each selected row index is used directly as an index into
            // pressurePipeRunSamples_forMainUI, so the list view rows must stay in the same order
            // and count as that list.
            foreach (int index in lvPressurePipeRunSamples.SelectedIndices)
            {
                int x = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pressurePipeRunSamples_forMainUI[index].Station, msStationMid, psScaleFactorH);
                // A full-height vertical line marks the sample's station, whether or not it has an
                // elevation.
                g.DrawLine(penSelectedPoint, x, 0, x, pBoxPressureView.Height);
                // A NaN crown elevation means the sample has no crown point, so only the station
                // line is drawn for it.
                if (!double.IsNaN(pressurePipeRunSamples_forMainUI[index].CrownElevation))
                {

                    int y = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, pressurePipeRunSamples_forMainUI[index].CrownElevation, msElevationMid, psScaleFactorV);
                    // A horizontal tick of tickMarkSize pixels on each side of the station line
                    // marks the crown elevation.
                    g.DrawLine(penSelectedPoint, x + tickMarkSize, y, x - tickMarkSize, y);
                }
            }
        }

        /// <summary>
        /// Draws the grid lines for the viewer.
        /// </summary>
        /// <param name="pSpaceOrigin">The paper space origin of the profile viewer.</param>
        /// <param name="g">The <see cref="Graphics"/> object to draw with.</param>
        /// <param name="msStationMid">The station midpoint of the viewer's model space [meters].</param>
        /// <param name="msElevationMid">The elevation midpoint of the viewer's model space [meters].</param>
        /// <param name="psCenterStationOrigin">The station origin of the viewer's paper space.</param>
        /// <param name="psCenterElevationOrigin">The elevation origin of the viewer's paper space.</param>
        /// <param name="psScaleFactorH">The horizontal scale factor of the viewer's paper space [pixels/meter].</param>
        /// <param name="psScaleFactorV">The vertical scale factor of the viewer's paper space [pixels/meter]</param>
        /// <param name="msGridSpacingH">Horizontal distance between grid lines in model space [meters].</param>
        /// <param name="msGridSpacingV">Vertical distance between grid lines in model space [meters].</param>
        private void DrawPressureViewGrid(int[] pSpaceOrigin, Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
        {
            if (!preferencesStyle.PressureViewShowGrid) return;
            using (Pen penGridLines = new(preferencesStyle.PressureViewGridLinesColor.Color, 1))
            {
                // The model space points under the canvas corners, top-left (0,0) and bottom-right
                // (Width,Height), give the visible station and elevation ranges.
                var tL = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(pressureView_HorizontalScale, preferencesStyle.PressureViewScaleExaggeration, 0, 0, msElevationMid, pSpaceOrigin, pressureView_Length, 100, msStationMid, pBoxPressureView.Width);
                var bR = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(pressureView_HorizontalScale, preferencesStyle.PressureViewScaleExaggeration, pBoxPressureView.Width, pBoxPressureView.Height, msElevationMid, pSpaceOrigin, pressureView_Length, 100, msStationMid, pBoxPressureView.Width);

                // The grid runs from one spacing before the first visible multiple to one spacing
                // after the last, so lines at the edges are still drawn while panning. For
                // example, tL.X = 12.3 and a spacing of 5 give Floor(2.46) * 5 - 5 = 5, and bR.X =
                // 47 gives Ceiling(9.4) * 5 + 5 = 55.
                double minGridStationM = Math.Floor(tL.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
                double maxGridStationM = Math.Ceiling(bR.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;

                // A spacing of zero or less would never advance the loop, so msGridSpacingH must
                // be positive.
                for (double gridStationM = minGridStationM; gridStationM <= maxGridStationM; gridStationM += msGridSpacingH)
                {
                    // draw vertical lines for each station
                    int gridLineX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, gridStationM, msStationMid, psScaleFactorH);
                    g.DrawLine(penGridLines, gridLineX, 0, gridLineX, pBoxPressureView.Height);
                }

                // Canvas Y grows downward, so the bottom-right corner holds the lowest visible
                // elevation and the top-left corner holds the highest.
                double minGridElevationM = Math.Floor(bR.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
                double maxGridElevationM = Math.Ceiling(tL.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;

                // As with stations, msGridSpacingV must be positive for this loop to end.
                for (double gridElevationM = minGridElevationM; gridElevationM <= maxGridElevationM; gridElevationM += msGridSpacingV)
                {
                    // draw horizontal lines for each elevation
                    int gridLineY = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, gridElevationM, msElevationMid, psScaleFactorV);
                    g.DrawLine(penGridLines, 0, gridLineY, pBoxPressureView.Width, gridLineY);
                }

            }
        }

        /// <summary>
        /// Draws the value readout text for the pressure views.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with.</param>
        /// <param name="msStationMid">The station midpoint of the viewer's model space [meters].</param>
        /// <param name="msElevationMid">The elevation midpoint of the viewer's model space [meters].</param>
        /// <param name="psCenterStationOrigin">The station origin of the viewer's paper space.</param>
        /// <param name="psCenterElevationOrigin">The elevation origin of the viewer's paper space.</param>
        /// <param name="psScaleFactorH">The horizontal scale factor of the viewer's paper space [pixels/meter].</param>
        /// <param name="psScaleFactorV">The vertical scale factor of the viewer's paper space [pixels/meter]</param>
        /// <param name="msGridSpacingH">Horizontal distance between grid lines in model space [meters].</param>
        /// <param name="msGridSpacingV">Vertical distance between grid lines in model space [meters].</param>
        private void DrawPressureViewText(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
        {
            if (!preferencesStyle.PressureViewShowText) return;

            double textXInterval = msGridSpacingH;
            // The label step doubles until labels are at least one font ascent apart on screen, so
            // they don't overlap. For example, a 5 m grid at 2 px/m is 10 px apart, and with a 14
            // px ascent the step becomes 10 m, or 20 px. Because the step is always a power-of-two
            // multiple of the grid spacing, labels always fall on grid lines.
            while (views_FontAscentPx > textXInterval * psScaleFactorH) { textXInterval *= 2; }

            double textYInterval = msGridSpacingV;
            while (views_FontAscentPx > textYInterval * psScaleFactorV) { textYInterval *= 2; }
            // Grid labels use one decimal. The start and end station labels use the world display
            // format instead.
            string textFormat = "F1";

            using (SolidBrush brushTextColor = new(preferencesStyle.PressureViewTextColor.Color))
            {
                // DirectionVertical draws the station text turned on its side, so each label takes
                // about one font height of horizontal room.
                using (StringFormat textH = new(StringFormatFlags.DirectionVertical))
                {
                    // station values at horizontal start and stop
                    int startX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pressureView_StartStation, msStationMid, psScaleFactorH);
                    string startingStation = pressureView_StartStation.ToString(layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    // The start label is moved left by a font height plus one pixel so it sits
                    // left of the start station line. The end label sits right of the end line.
                    g.DrawString(startingStation, fontProfileViews, brushTextColor, startX - fontProfileViews.Height - 1, 1, textH);

                    int endX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, pressureView_EndStation, msStationMid, psScaleFactorH);
                    string endingStation = pressureView_EndStation.ToString(layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    g.DrawString(endingStation, fontProfileViews, brushTextColor, endX + 1, 1, textH);

                    // Labels begin at the first grid multiple at or after the start station and
                    // stop before the end station. This keeps them from drawing over the start and
                    // end labels.
                    for (double textStationM = Math.Ceiling(pressureView_StartStation / msGridSpacingH) * msGridSpacingH; // station of first text drawn
                        textStationM < pressureView_EndStation; // last text must be drawn left of this station
                        textStationM += textXInterval)
                    {
                        int textX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, textStationM, msStationMid, psScaleFactorH);
                        string textStr = textStationM.ToString(textFormat, CultureInfo.InvariantCulture);
                        g.DrawString(textStr, fontProfileViews, brushTextColor, textX + 1, 1, textH);
                    }
                }

                using StringFormat textV = new();
                // The data's elevation range is snapped outward to grid multiples. For example, a
                // 3.7 to 18.2 range on a 5 m grid gives 0 to 20.
                double alignedMinElevation = Math.Floor(pressureView_MinElevation / msGridSpacingV) * msGridSpacingV;
                double alignedMaxElevation = Math.Ceiling(pressureView_MaxElevation / msGridSpacingV) * msGridSpacingV;

                // alignedMinElevation is already a grid multiple, so this Ceiling leaves it
                // unchanged.
                for (double textElevationM = Math.Ceiling(alignedMinElevation / msGridSpacingV) * msGridSpacingV; // first elevation
                    textElevationM <= alignedMaxElevation; // last elevation
                    textElevationM += textYInterval)
                {
                    int textY = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, textElevationM, msElevationMid, psScaleFactorV);
                    string textElevationString = textElevationM.ToString(textFormat, CultureInfo.InvariantCulture);
                    // Elevation labels are placed 6 px from the left edge and 14 px above their
                    // grid line's Y.
                    g.DrawString(textElevationString, fontProfileViews, brushTextColor, 6, textY - 14, textV);
                }
            }
        }

        private void pBoxPressureView_Resize(object sender, EventArgs e)
        {
            // A resize keeps the current pan offset and only redraws.
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void pBoxPressureView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                // The middle button starts a pan. The press point is stored so later moves can be
                // measured from it.
                pressureView_DragStart[0] = e.X;
                pressureView_DragStart[1] = e.Y;
            }
        }

        private void pBoxPressureView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                // The pan offset is committed only on release. Until then, moves redraw from a
                // temporary center.
                pressureView_DragCoords[0] += e.X - pressureView_DragStart[0];
                pressureView_DragCoords[1] += e.Y - pressureView_DragStart[1];
            }
        }

        private void pBoxPressureView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                int dX = e.X - pressureView_DragStart[0];
                int dY = e.Y - pressureView_DragStart[1];
                // This center is a preview only. pressureView_DragCoords stays unchanged until the
                // button is released.
                int[] newCenter = new int[] { pressureView_DragCoords[0] + dX, pressureView_DragCoords[1] + dY };
                redrawPressureView(newCenter, false);
            }

            // The cursor readout maps the pixel back to model space around the middle of the
            // cached station and elevation extents.
            double midStation = pressureView_StartStation + (pressureView_EndStation - pressureView_StartStation) / 2.0;
            double midElevation = pressureView_MinElevation + (pressureView_MaxElevation - pressureView_MinElevation) / 2.0;

            var location = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(
                pressureView_HorizontalScale,
                preferencesStyle.PressureViewScaleExaggeration,
                e.X,
                e.Y,
                midElevation,
                pressureView_DragCoords,
                pressureView_Length,
                100,
                midStation,
                pBoxPressureView.Width);

            lblPressureCursorCoords.Text = string.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"), location.X.ToString("F3", CultureInfo.InvariantCulture), location.Y.ToString("F3", CultureInfo.InvariantCulture));
        }

        private void pBoxPressureView_MouseEnter(object sender, EventArgs e)
        {
            // Focus is taken on hover so wheel and key events reach the picture box. MouseLeave
            // clears ActiveControl to give focus back.
            pBoxPressureView.Focus();
        }

        private void pBoxPressureView_MouseLeave(object sender, EventArgs e)
        {
            ActiveControl = null;
        }

        private void pBoxPressureView_MouseWheel(object sender, MouseEventArgs e)
        {
            // The call updates both scales by ref, depending on which axes the zoom mode allows,
            // and returns the new exaggeration, which is stored in the preferences.
            preferencesStyle.PressureViewScaleExaggeration = CvxViewerTools.SetViewerZoomFactorFromMouseWheel(
                e.Delta,
                pressureView_ZoomAffectsHorizAxis,
                pressureView_ZoomAffectsVertAxis,
                preferencesStyle.PressureViewScaleExaggeration,
                ref pressureView_HorizontalScale,
                ref pressureView_VerticalScale);

            ddRvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.PressureViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            redrawPressureView(pressureView_DragCoords, false);
        }

        private void pBoxPressureView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Z)
            {
                // Z passes 1 and P passes 0 to the zoom-or-pan call for the run's parts.
                // SuppressKeyPress stops the key from going on as a character.
                CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(pressureView_PartIds, 1);
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.P)
            {
                CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(pressureView_PartIds, 0);
                e.SuppressKeyPress = true;
            }
            // Any key press highlights the run's parts and KeyUp removes the highlight, so the
            // highlight lasts only while a key is held.
            CvxListViewTools.HighlightByObjectIdList(pressureView_PartIds, true);
        }

        private void pBoxPressureView_KeyUp(object sender, KeyEventArgs e)
        {
            CvxListViewTools.HighlightByObjectIdList(pressureView_PartIds, false);
        }

        private void pressureViewScaleFactor_Click(object sender, EventArgs e)
        {
            // set new aspect ratio via tag
            preferencesStyle.PressureViewScaleExaggeration = (int)((ToolStripMenuItem)sender).Tag;

            // set new vertical scale
            pressureView_VerticalScale = pressureView_HorizontalScale * preferencesStyle.PressureViewScaleExaggeration;

            // update button text
            ddRvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.PressureViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            // refresh the viewport
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void btnRvGrid_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.PressureViewShowGrid = btnRvShowGrid.Checked;
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void btnRvAxis_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.PressureViewShowAxis = btnRvShowAxis.Checked;
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void btnRvText_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.PressureViewShowText = btnRvShowText.Checked;
            redrawPressureView(pressureView_DragCoords, false);
        }
        private void btnRvShowReferenceProfile_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.PressureViewShowReferenceProfile = btnRvShowReferenceProfile.Checked;
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void btnRvShowPipeRunProfile_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.PressureViewShowPipeRunProfile = btnRvShowPipeRunProfile.Checked;
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void btnRvTicks_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.PressureViewShowCenterlines = btnRvShowCLs.Checked;
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void ddRvScaleFactor_DropDownOpened(object sender, EventArgs e)
        {
            // radiobutton type behavior for the drop down items
            foreach (ToolStripMenuItem menuItem in ddRvScaleFactor.DropDownItems)
            {
                // Each drop-down item's Tag must be a boxed int. The item matching the current
                // exaggeration is checked and every other item is unchecked.
                bool isChecked = (int)menuItem.Tag == preferencesStyle.PressureViewScaleExaggeration;
                menuItem.Checked = isChecked;
            }
        }

        private void ddItmRvZoomModeAll_Click(object sender, EventArgs e)
        {
            ddbtnRvZoomMode.Image = ddItmRvZoomModeAll.Image;
            ddbtnRvZoomMode.ToolTipText = ddItmRvZoomModeAll.Text;
            // The zoom mode flags are read by the mouse wheel handler. Each mode sets both flags,
            // so no state from an earlier mode is carried over.
            pressureView_ZoomAffectsHorizAxis = true;
            pressureView_ZoomAffectsVertAxis = true;
        }

        private void ddItmRvZoomModeStationOnly_Click(object sender, EventArgs e)
        {
            ddbtnRvZoomMode.Image = ddItmRvZoomModeStationOnly.Image;
            ddbtnRvZoomMode.ToolTipText = ddItmRvZoomModeStationOnly.Text;
            pressureView_ZoomAffectsHorizAxis = true;
            pressureView_ZoomAffectsVertAxis = false;
        }

        private void ddItmRvZoomModeElevOnly_Click(object sender, EventArgs e)
        {
            ddbtnRvZoomMode.Image = ddItmRvZoomModeElevOnly.Image;
            ddbtnRvZoomMode.ToolTipText = ddItmRvZoomModeElevOnly.Text;
            pressureView_ZoomAffectsHorizAxis = false;
            pressureView_ZoomAffectsVertAxis = true;
        }


        /// <summary>
        /// Event handler of the Pressure Pipe Run Dropmenu Items. Selects the pipe run
        /// and updates the pressure view and its list view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddPressurePipeRunItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The cast throws if the Tag isn't a pipe run, so this line checks the item before the
            // drop-down is changed. The value itself is discarded.
            _ = (CvxPressurePipeRun)item.Tag;

            CvxUtilities.SetDropDownButtonFromSelectedItem(ddPressurePipeRun, item, imageList_16);

            // Update the profile view UI and caches
            bl_tabPressurePipeRun_NeedsUpdating = true;
            // This must run after the drop-down button is set from the item, because the run is
            // read back from the button's Tag.
            updatePressureViewCacheAndPressurePipeRunListView(geometryCacheUpdateIsReqd: true, (CvxPressurePipeRun)ddPressurePipeRun.Tag);

            // Stale object set actions are processed after the cache and list view have been
            // refreshed.
            processStaleDynamicObjectSetActions();

        }

        /// <summary>
        /// Sets up the mouse key controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddPressurePipeRun_MouseEnter(object sender, EventArgs e)
        {
            Control parentControl = (Control)(sender as ToolStripDropDownButton).GetCurrentParent();
            // Key handlers are attached on enter and detached on leave. Each enter must be matched
            // by a leave, or the handlers would pile up and fire more than once per key.
            parentControl.KeyDown += tsPressureView_KeyDown;
            parentControl.KeyUp += tsPressureView_KeyUp;
            // Focusing the tool strip lets the key events it now handles reach it.
            parentControl.Focus();
        }


        private void ddPressurePipeRun_MouseLeave(object sender, EventArgs e)
        {
            ToolStripDropDownButton item = sender as ToolStripDropDownButton;

            Control parentControl = (Control)item.GetCurrentParent();
            parentControl.KeyDown -= tsPressureView_KeyDown;
            parentControl.KeyUp -= tsPressureView_KeyUp;
            ActiveControl = null;
            // The highlight is cleared on leave as well, because KeyUp isn't delivered once the
            // handlers are removed.
            if (item.Tag is CvxPressurePipeRun item_tag) { CvxListViewTools.HighlightByObjectIdList(item_tag.PartIds, false); }
        }

        /// <summary>
        /// Sets up the keyboard shortcuts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPressureView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the selected drop-down button that carries a pipe run responds. The first one
            // found handles the key and ends the loop.
            foreach (ToolStripItem item in ((ToolStrip)sender).Items)
            {
                if (item.Selected)
                {
                    if (item is ToolStripDropDownButton button && button.Tag is CvxPressurePipeRun cvxPipeRun)
                    {
                        if (e.KeyCode == Keys.Z)
                        {
                            CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(cvxPipeRun.PartIds, 1);
                            e.SuppressKeyPress = true;
                            return;
                        }
                        if (e.KeyCode == Keys.P)
                        {
                            CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(cvxPipeRun.PartIds, 0);
                            e.SuppressKeyPress = true;
                            return;
                        }
                        // Other keys highlight the run's parts until the matching KeyUp.
                        CvxListViewTools.HighlightByObjectIdList(cvxPipeRun.PartIds, true);
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Removes the highlight of the selected pipe run's parts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPressureView_KeyUp(object sender, KeyEventArgs e)
        {
            foreach (ToolStripItem item in ((ToolStrip)sender).Items)
            {
                if (item.Selected)
                {
                    if (item is ToolStripDropDownButton button && button.Tag is CvxPressurePipeRun cvxPipeRun)
                    {
                        CvxListViewTools.HighlightByObjectIdList(cvxPipeRun.PartIds, false);
                        return;
                    }
                }
            }
        }


        private void ddPressureNetworkCompareToItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            CvxUtilities.SetDropDownButtonFromSelectedItem(ddPressureNetworkCompareTo, item, imageList_16);
            // Without a selected pipe run there is nothing to compare, so only the drop-down is
            // updated.
            if (ddPressurePipeRun.Tag != null)
            {
                // Update the profile view UI and caches
                bl_tabPressurePipeRun_NeedsUpdating = true;
                updatePressureViewCacheAndPressurePipeRunListView(geometryCacheUpdateIsReqd: true, (CvxPressurePipeRun)ddPressurePipeRun.Tag);

                // The compare-to data is collected after the view cache is rebuilt. The item's Tag
                // must be an ObjectId.
                collectAdpDataFromCompareToFunction((ObjectId)item.Tag);
            }
        }

        /// <summary>
        /// Collects the data needed to construct the segments of the Pressure Pipe Run and caches it for the pressure view.
        /// </summary>
        /// <param name="cvxPipeRun">The currently selected pressure pipe run.</param>
        /// <param name="comparedId">The compared-to pipe network object.</param>
        private void updatePressureViewGeometryCache(CvxPressurePipeRun cvxPipeRun, ObjectId comparedId)
        {
            // Without a valid alignment this returns before anything is cached, so the zoom and
            // pan are not reset either.
            if (!NetApi.IsValidObjectId(cvxPipeRun.AlignmentId)) return;
            // The transaction only opens objects for reading and is never committed.
            using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                lbRvProfileOffset.Text = $"{Localizer.GetString("EXUI_Pressure_View_VerticalOffset")}: {cvxPipeRun.VerticalOffset.ToString(layoutStyle_explorerUI.StrElevationDisplayFormat, CultureInfo.InvariantCulture)}";

                // Profile Name
                if (NetApi.IsValidObjectId(cvxPipeRun.ProfileId))
                {
                    lbRvPipeRunProfileName.Text = cvxPipeRun.ProfileName;

                    // The as-cast yields null if the id isn't a Profile, and the icon is then left
                    // unchanged.
                    using (Profile profile = tr.GetObject(cvxPipeRun.ProfileId, OpenMode.ForRead) as Profile)
                    {
                        if (profile != null)
                        {
                            lbRvPipeRunProfileName.Image = imageList_16.Images[NetApi.SetImageIndexByProfileType(tr, profile, isValid: true)];
                        }
                    }
                }

                // Reference Profile
                if (NetApi.IsValidObjectId(cvxPipeRun.ReferenceProfileId))
                {
                    lbRvReferenceProfileName.Text = cvxPipeRun.ReferenceProfileName;

                    using (Profile profile = tr.GetObject(cvxPipeRun.ReferenceProfileId, OpenMode.ForRead) as Profile)
                    {
                        if (profile != null)
                        {
                            lbRvReferenceProfileName.Image = imageList_16.Images[NetApi.SetImageIndexByProfileType(tr, profile, isValid: true)];
                        }
                    }
                }

                using (Alignment alignment = tr.GetObject(cvxPipeRun.AlignmentId, OpenMode.ForRead) as Alignment)
                {
                    if (alignment != null)
                    {
                        // The part ids are cached for the view's Z and P keys and for
                        // highlighting.
                        pressureView_PartIds = cvxPipeRun.PartIds;

                        // Collect the station ranges of the pipe segments in the pressure pipe run
                        pressureView_pipeSegments = NetApi.GetPipeStationRangesforPressurePipeRun(tr, cvxPipeRun.PartIds, cvxPipeRun.AlignmentId);

                        // Collect the profile view contents of the given alignment and the view's extents.
                        List<ObjectId> entitiesInBoundingBox = NetApi.GetProfileViewContentsFromAlignment(
                            tr,
                            alignment,
                            out pressureView_MinElevation,
                            out pressureView_MaxElevation,
                            out pressureView_StartStation,
                            out pressureView_EndStation,
                            out pressureView_Length);

                        // Station samples depend on the entities found inside the extents from the
                        // previous call, so this order is needed.
                        pressureView_StationSamples = NetApi.GetProfileViewStationSamples(tr, alignment, entitiesInBoundingBox, layoutStyle_explorerUI);

                        // Collect data to populate the Pressure Pipe Run track listview
                        pressurePipeRunSamples_forMainUI = NetApi.GetPressurePipeRunSamplePoints(
                                cvxPipeRun.Name,
                                cvxPipeRun.AlignmentId,
                                cvxPipeRun.ProfileId,
                                cvxPipeRun.ReferenceProfileId,
                                (ObjectId)ddPressureNetworkCompareTo.Tag,
                                cvxPipeRun.PartIds,
                                pressureView_pipeSegments,
                                layoutStyle_explorerUI);

                        // Get all Fittings And Appurtenances in the pressure pipe run
                        pressureView_FittingsAndAppurtenances = NetApi.GetPartStationAndTypeforPressurePipeRun(tr, cvxPipeRun.PartIds, pressurePipeRunSamples_forMainUI);

                        // extend the elevation range to the pipe segments
                        foreach (CvxPressurePipeRunSegment pipeSegment in pressureView_pipeSegments)
                        {
                            // The elevation extents are widened to every pipe segment, so pipes
                            // above or below the profile contents stay in view.
                            if (pipeSegment.MaximumElevation > pressureView_MaxElevation)
                            {
                                pressureView_MaxElevation = pipeSegment.MaximumElevation;
                            }
                            if (pipeSegment.MinimumElevation < pressureView_MinElevation)
                            {
                                pressureView_MinElevation = pipeSegment.MinimumElevation;
                            }
                        }

                        // Min and max are checked only after every segment has widened them.
                        CvxViewerTools.CheckViewerMinMaxElevation(ref pressureView_MinElevation, ref pressureView_MaxElevation);
                    }
                }
            }
            // After each cache update the view zooms to extents and re-centers, which drops any
            // earlier zoom and pan.
            CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxPressureView, preferencesStyle.PressureViewScaleExaggeration, pressureView_Length, 100, pressureView_MinElevation, pressureView_MaxElevation, ref pressureView_HorizontalScale, ref pressureView_VerticalScale);
            pressureView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxPressureView.Width, pBoxPressureView.Height);
        }

        private void mnRvCopy_Click(object sender, EventArgs e)
        {
            // Passing true renders the view into pBoxPressureView.Image. That image goes to the
            // clipboard, then it is cleared and the normal view is redrawn.
            redrawPressureView(pressureView_DragCoords, true);
            if (pBoxPressureView.Image != null)
            {
                Clipboard.SetImage(pBoxPressureView.Image);
                pBoxPressureView.Image = null;
            }
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void mnRvZoomToExtents_Click(object sender, EventArgs e)
        {
            CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(
                pBoxPressureView,
                preferencesStyle.PressureViewScaleExaggeration,
                pressureView_Length,
                100,
                pressureView_MinElevation,
                pressureView_MaxElevation,
                ref pressureView_HorizontalScale,
                ref pressureView_VerticalScale);

            // Zooming to extents also re-centers, because the old pan offset belongs to the old
            // scale.
            pressureView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxPressureView.Width, pBoxPressureView.Height);
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void mnRvPanToCenter_Click(object sender, EventArgs e)
        {
            pressureView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxPressureView.Width, pBoxPressureView.Height);
            redrawPressureView(pressureView_DragCoords, false);
        }

        private void mnRvOptions_Click(object sender, EventArgs e)
        {
            showPreferencesForm("tPagePressureNetworks", ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
        }

        #endregion

        #region Draw node shapes and fittings for Pressure Viewer

        // *** drawing functions for pressure view icons ***
        /// <summary>
        /// Draws a reducer fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with.</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels].</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels].</param>
        /// <param name="psInsertElevation">Vertical coordinate of the insertion point [pixels].</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels].</param>
        /// <param name="psMaxElevation">Vertical coordinate at top of fitting [pixels].</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingReducer(Graphics g, float psMinStation, float psMaxStation, float psInsertElevation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            // A reducer is drawn as a taper: the left end spans a third of the height above and
            // below the insert line and the right end a fifth. For example, a height of 30 px
            // gives ±10 px on the left and ±6 px on the right.
            g.DrawLine(penFittingIcon,
                psMinStation, psInsertElevation - (psMaxElevation - psMinElevation) / 3,
                psMinStation, psInsertElevation + (psMaxElevation - psMinElevation) / 3);
            g.DrawLine(penFittingIcon,
                psMaxStation, psInsertElevation - (psMaxElevation - psMinElevation) / 5,
                psMaxStation, psInsertElevation + (psMaxElevation - psMinElevation) / 5);
            // These two lines join the ends of the left and right edges to close the taper.
            g.DrawLine(penFittingIcon,
                psMinStation, psInsertElevation + (psMaxElevation - psMinElevation) / 3,
                psMaxStation, psInsertElevation + (psMaxElevation - psMinElevation) / 5);
            g.DrawLine(penFittingIcon,
                psMinStation, psInsertElevation - (psMaxElevation - psMinElevation) / 3,
                psMaxStation, psInsertElevation - (psMaxElevation - psMinElevation) / 5);
        }

        /// <summary>
        /// Draws a coupling fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with.</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels].</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels].</param>
        /// <param name="psInsertElevation">Vertical coordinate of the insertion point [pixels].</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels].</param>
        /// <param name="psMaxElevation">Vertical coordinate at top of fitting [pixels].</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingCoupling(Graphics g, float psMinStation, float psMaxStation, float psInsertElevation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            // A coupling is a box half the fitting height tall, centered on the insert line. For
            // example, a height of 20 px gives a box from insert - 5 to insert + 5.
            g.DrawRectangle(penFittingIcon,
                psMinStation, psInsertElevation - (psMaxElevation - psMinElevation) / 4,
                psMaxStation - psMinStation, (psMaxElevation - psMinElevation) / 2);
        }

        /// <summary>
        /// Draws an elbow fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with.</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels].</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels].</param>
        /// <param name="psInsertElevation">Vertical coordinate of the insertion point [pixels].</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels].</param>
        /// <param name="psMaxElevation">Vertical coordinate at top of fitting [pixels].</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingElbow(Graphics g, float psMinStation, float psMaxStation, float psInsertElevation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            // An elbow box is twice the fitting height tall, centered on the insert line, from
            // insert - h to insert + h.
            g.DrawRectangle(penFittingIcon,
                psMinStation, psInsertElevation - (psMaxElevation - psMinElevation),
                psMaxStation - psMinStation, (psMaxElevation - psMinElevation) * 2);
        }

        /// <summary>
        /// Draws a cross or tee fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with</param>
        /// <param name="psInsertStation">Insert location along pipe [pixels]</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels]</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels]</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels]</param>
        /// <param name="psMaxElevation">Vertical coordiante at top of fitting [pixels]</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingCrossOrTee(Graphics g, float psInsertStation, float psMinStation, float psMaxStation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            // The box spans the full given extents. The ellipse inside it is half as wide and
            // centered on the insert station.
            g.DrawRectangle(penFittingIcon,
                psMinStation, psMinElevation,
                psMaxStation - psMinStation, psMaxElevation - psMinElevation);
            // Moving left by a quarter of the width centers an ellipse that is half the width
            // wide. For example, a width of 40 px and an insert at 100 give an ellipse from 90 to
            // 110.
            var psMidStation = psInsertStation - (psMaxStation - psMinStation) / 4;
            g.DrawEllipse(penFittingIcon,
                psMidStation, psMinElevation,
                (psMaxStation - psMinStation) / 2, psMaxElevation - psMinElevation);
        }

        /// <summary>
        /// Draws a Wye fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels]</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels]</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels]</param>
        /// <param name="psMaxElevation">Vertical coordiante at top of fitting [pixels]</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingWye(Graphics g, float psMinStation, float psMaxStation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            // Wye, cap and plug currently draw the same full-extent rectangle, so they look alike
            // in the view.
            g.DrawRectangle(penFittingIcon,
                psMinStation, psMinElevation,
                psMaxStation - psMinStation, psMaxElevation - psMinElevation);
        }

        /// <summary>
        /// Draws an end cap fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels]</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels]</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels]</param>
        /// <param name="psMaxElevation">Vertical coordiante at top of fitting [pixels]</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingCap(Graphics g, float psMinStation, float psMaxStation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            g.DrawRectangle(penFittingIcon,
                psMinStation, psMinElevation,
                psMaxStation - psMinStation, psMaxElevation - psMinElevation);
        }

        /// <summary>
        /// Draws a plug fitting
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to draw with</param>
        /// <param name="psMinStation">Leftmost position of fitting [pixels]</param>
        /// <param name="psMaxStation">Rightmost position of fitting [pixels]</param>
        /// <param name="psMinElevation">Vertical coordinate at bottom of fitting [pixels]</param>
        /// <param name="psMaxElevation">Vertical coordiante at top of fitting [pixels]</param>
        /// <param name="penFittingIcon">Pen to be used for drawing.</param>
        private static void drawFittingPlug(Graphics g, float psMinStation, float psMaxStation, float psMinElevation, float psMaxElevation, Pen penFittingIcon)
        {
            g.DrawRectangle(penFittingIcon,
                psMinStation, psMinElevation,
                psMaxStation - psMinStation, psMaxElevation - psMinElevation);
        }

        #endregion
    }
}

/*
 * Draws the feature line view, an elevation-against-station chart of the selected site feature
 * line, and handles panning, zooming, layer toggles, clipboard copy and choosing an object to
 * compare with. Every handler ends by calling redrawFeatureLineView, which reads the stored
 * length, elevation range, scales and point lists, converts them to pixels around a pan origin,
 * and hands the pixel lists to the Draw helpers in a fixed layer order. The pan origin lives in
 * featureLineView_DragCoords and is changed only when a drag ends or a recenter command runs.
 * Layer switches and scale choices are written into preferencesStyle, so the redraw and later
 * sessions read the same settings.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.CvxUiLayouts;
using static ObreRel.C3D.ProjectExplorer.CvxViewerTools;
using static ObreRel.C3D.ProjectExplorer.CvxUtilities;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {




        private void LvBaseSubassemblyParams_DoubleClick(object sender, EventArgs e)
        {
        }










        #region drawing and rendering methods - feature line view
        /// <summary>
        /// Renders one frame with the model midpoint placed at the pixel origin pSpaceOrigin, where
        /// [0] is the X pixel of the middle station and [1] the Y pixel of the middle elevation.
        /// When isToClipboard is true the finished bitmap is left in the picture box's Image so the
        /// caller can copy it.
        /// </summary>
        private void redrawFeatureLineView(int[] pSpaceOrigin, bool isToClipboard)
        {
            // Refresh runs before every check, so each exit path starts from a freshly repainted
            // box.
            pBoxFeatureLineView.Refresh();

            if (tCtrlExplorerForm.SelectedTab != tPageFeatureLines)
            {
                return;
            }

            FeatureLinesPanesLayout featureLinesPanesLayout = preferencesStyle.UiPaneLayoutFeatureLines;

            // These two layouts leave the chart pane out, so there is nothing to draw.
            if (featureLinesPanesLayout == FeatureLinesPanesLayout.FeatureLinesAndPointsOnly || featureLinesPanesLayout == FeatureLinesPanesLayout.FeatureLinesOnly)
            {
                return;
            }

            // Creates the Graphics g used by every Draw helper below. The bitmap b is only used
            // again when copying to the clipboard.
            InitializeViewerCanvas(pBoxFeatureLineView, out Graphics g, out Bitmap b, preferencesStyle.FeatureLineViewBackgroundColor.Color, isToClipboard, this.views_SmoothingMode);

            if (lvSiteFeaturelines.SelectedItems.Count > 1)
            {
                // The error helper disposes g itself, which is why these branches return without
                // calling Dispose.
                displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.FeatureLineViewTextColor.Color, Localizer.GetString("EXUI_FeatureLineView_Multiple_lines_selected"));
                return;
            }

            if (featureLineView_LineLength <= 0)
            {
                displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.FeatureLineViewTextColor.Color, Localizer.GetString("EXUI_FeatureLineView_Invalid_length_detected"));
                return;
            }

            if (featureLineView_MaxElevation <= featureLineView_MinElevation)
            {
                displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.FeatureLineViewTextColor.Color, Localizer.GetString("EXUI_FeatureLineView_Invalid_elevation_range_detected"));
                return;
            }

            double msStationStart = 0;
            // Stations run from 0 to the line length, so the middle station is half the length;
            // for a 250 unit line it is 125. The middle elevation is the mean of the minimum and
            // maximum, e.g. 100 and 120 give 110.
            double msStationMid = msStationStart + (featureLineView_LineLength - msStationStart) / 2;
            double msElevationMid = featureLineView_MinElevation + (featureLineView_MaxElevation - featureLineView_MinElevation) / 2;

            int psCenterStationOrigin = pSpaceOrigin[0];
            int psCenterElevationOrigin = pSpaceOrigin[1];

            // Pixels per model unit, with 100 pixels of the width held back as margin. For a 600
            // px box, a 250 unit line and HorizontalScale 1 this gives 500 / 250 = 2 px per unit;
            // with exaggeration 5 the vertical factor becomes 10.
            double psScaleFactorH = ((pBoxFeatureLineView.Width - 100) / featureLineView_LineLength) * featureLineView_HorizontalScale;
            double psScaleFactorV = (((pBoxFeatureLineView.Width - 100) / featureLineView_LineLength) * featureLineView_HorizontalScale) * preferencesStyle.FeatureLineViewScaleExaggeration;
            // Written as !(x > 0) so that NaN, zero and negative factors all stop the redraw; a
            // comparison with NaN is always false.
            if (!(psScaleFactorH > 0) || !(psScaleFactorV > 0))
            {
                g.Dispose();
                return;
            }

            // Pixel positions of the first and last station and of the top elevation; the fill and
            // axis layers use them.
            int psStationStart = PlotStationOrOffsetOnViewer(psCenterStationOrigin, msStationStart, msStationMid, psScaleFactorH);
            int psStationEnd = PlotStationOrOffsetOnViewer(psCenterStationOrigin, featureLineView_LineLength, msStationMid, psScaleFactorH);
            int psElevationMax = PlotElevationOnViewer(psCenterElevationOrigin, featureLineView_MaxElevation, msElevationMid, psScaleFactorV);

            double msGridSpacingH = preferencesStyle.FeatureLineViewGridSpacingHorizAxis;
            double msGridSpacingV = preferencesStyle.FeatureLineViewGridSpacingVertAxis;

            // Both spacings double together until each grid step is at least 30 px on screen. With
            // spacing 10 and 1.2 px per unit: 12 px, then 24 px, then 40 units at 48 px, so the
            // loop stops there.
            while (msGridSpacingH * psScaleFactorH < 30 || msGridSpacingV * psScaleFactorV < 30)
            {
                msGridSpacingH *= 2;
                msGridSpacingV *= 2;
            }

            // primary set, starts with one empty list
            List<List<PointF>> primaryPointsOrd = new List<List<PointF>>() { new List<PointF>() };
            // Filled in below with one closed polygon for each continuous run of primary points.
            List<List<PointF>> primaryFill = new List<List<PointF>>();

            // comparisons, one list with empty list start
            List<List<PointF>> comparedPoints = new List<List<PointF>>() { new List<PointF>() };

            // A NaN elevation in the comparison list marks a break, so a new sublist starts and
            // the dashed line is not drawn across the gap.
            foreach (Point2d p2d in this.featureLineView_ComparedPointsList)
            {
                if (double.IsNaN(p2d.Y))
                {
                    comparedPoints.Add(new List<PointF>());
                    continue;
                }

                PointF pF = new PointF(PlotStationOrOffsetOnViewer(psCenterStationOrigin, p2d.X, msStationMid, psScaleFactorH),
                                        PlotElevationOnViewer(psCenterElevationOrigin, p2d.Y, msElevationMid, psScaleFactorV));
                // Points always go into the newest sublist, so each sublist is a run with no
                // breaks.
                comparedPoints[comparedPoints.Count - 1].Add(pF);
            }

            // A second empty run sits ahead of the first point. Empty runs and runs with a single
            // point are skipped by the Count checks in the fill and line code.
            primaryPointsOrd.Add(new List<PointF>());//get this one ready
            // Elevations of 10, 12, NaN, 11, 13 give the runs [], [p1, p2], [p4, p5], so the chart
            // shows two separate pieces.
            foreach (CvxSiteFeatureLinePoint featurePoint in this.siteFeatureLinePoints_forMainUI)
            {
                if (double.IsNaN(featurePoint.Coordinate.Z)) // NaN means natural gap in chain to be visualized
                {
                    primaryPointsOrd.Add(new List<PointF>());
                    continue;
                }

                PointF pF = new PointF(PlotStationOrOffsetOnViewer(psCenterStationOrigin, featurePoint.Station, msStationMid, psScaleFactorH),
                                       PlotElevationOnViewer(psCenterElevationOrigin, featurePoint.Coordinate.Z, msElevationMid, psScaleFactorV));
                primaryPointsOrd[primaryPointsOrd.Count - 1].Add(pF);
            }

            foreach (List<PointF> listOfPts in primaryPointsOrd) // can be multiple gaps
            {
                // A run needs at least two points to enclose an area. The polygon drops straight
                // to the bottom edge of the box under the first and last points, so the shading
                // fills everything beneath the line.
                if (listOfPts.Count >= 2)
                {
                    primaryFill.Add(new List<PointF>());
                    primaryFill[primaryFill.Count - 1].Add(new PointF(listOfPts[0].X, this.pBoxFeatureLineView.Height));//bottom-left corner
                    primaryFill[primaryFill.Count - 1].AddRange(listOfPts);// middle points
                    primaryFill[primaryFill.Count - 1].Add(new PointF(listOfPts[listOfPts.Count - 1].X, this.pBoxFeatureLineView.Height));// bottom-right corner
                }
            }

            // Later calls paint over earlier ones, so the grid is at the back and the text is on
            // top.
            DrawFeatureLineViewGrid(pSpaceOrigin, g,
                msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msGridSpacingH, msGridSpacingV);
            DrawFeatureLineViewComparedObject(g, comparedPoints);
            DrawFeatureLineViewOrdinates(g, primaryPointsOrd);
            DrawFeatureLineViewPrimaryFill(g, psStationStart, psStationEnd, psElevationMax, primaryFill);
            DrawFeatureLineViewAxis(g, psStationStart, psStationEnd);
            DrawFeatureLineViewPoints(g, primaryPointsOrd);
            DrawFeatureLineViewPrimaryLine(g, primaryPointsOrd);
            // This overload marks the points selected in the point list, unlike the tick overload
            // called two lines earlier.
            DrawFeatureLineViewPoints(g, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawFeatureLineViewText(g,
                msStationStart, msStationMid, msElevationMid, psCenterStationOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msGridSpacingH, msGridSpacingV);

            if (isToClipboard)
            {
                pBoxFeatureLineView.Image = b; // b is what gets changed
            }

            g.Dispose();
        }
        /// <summary>
        /// Draws a tick at every point of each run, sized by the tick size preference, when ticks
        /// are turned on.
        /// </summary>
        private void DrawFeatureLineViewPoints(Graphics g, List<List<PointF>> primaryPoints)
        {
            if (!preferencesStyle.FeatureLineViewShowTicks)
            {
                return;
            }

            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewTickLinesColor.Color, 1))
            {
                DrawVerticalTicks(g, pen, primaryPoints, preferencesStyle.FeatureLineViewTickSize);
            }
        }
        /// <summary>
        /// Shades the run polygons with a gradient that spans from the top elevation pixel to one
        /// box height above it. Nothing is drawn when shading is off.
        /// </summary>
        private void DrawFeatureLineViewPrimaryFill(Graphics g, int psStationStart, int psStationEnd, int psElevationMax, List<List<PointF>> primaryFills)
        {
            if (!preferencesStyle.FeatureLineViewShowShading)
            {
                return;
            }

            FillPolygonWithGradientInViewer(g, primaryFills, psStationStart, psStationEnd, psElevationMax, psElevationMax - this.pBoxFeatureLineView.Height,
                preferencesStyle.FeatureLineViewSurfaceShadingColor.Color, 5, 65);
        }
        /// <summary>
        /// Draws vertical lines from each point's elevation down to the bottom of the box, when
        /// profile ordinates are turned on.
        /// </summary>
        private void DrawFeatureLineViewOrdinates(Graphics g, List<List<PointF>> primaryPoints)
        {
            if (!preferencesStyle.FeatureLineViewShowProfileOrdinates)
            {
                return;
            }

            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewPrimaryOrdinatesColor.Color, 1))
            {
                DrawVerticalOrdinatesToPointElevations(g, pen, primaryPoints, this.pBoxFeatureLineView.Height);
            }
        }
        /// <summary>
        /// Draws the compared object as a dashed line of 5 px dashes and 3 px gaps. Runs with fewer
        /// than two points are skipped, and the layer has no on or off switch.
        /// </summary>
        private void DrawFeatureLineViewComparedObject(Graphics g, List<List<PointF>> comparedPoints)
        {

            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewComparedObjectColor.Color, 1))
            {
                float[] pattern = new float[4] { 5, 3, 5, 3 };
                pen.DashPattern = pattern;

                foreach (List<PointF> dashedLine in comparedPoints)
                {
                    if (dashedLine.Count > 1)
                    {
                        g.DrawLines(pen, dashedLine.ToArray());
                    }
                }

            }
        }
        /// <summary>
        /// Two 2 px lines across the full height at the first and last station mark where the
        /// feature line begins and ends.
        /// </summary>
        private void DrawFeatureLineViewAxis(Graphics g, int psStationStart, int psStationEnd)
        {
            if (!preferencesStyle.FeatureLineViewShowAxis)
            {
                return;
            }

            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewAxisLineColor.Color, 2))
            {
                g.DrawLine(pen, psStationStart, 0, psStationStart, this.pBoxFeatureLineView.Height);
                g.DrawLine(pen, psStationEnd, 0, psStationEnd, this.pBoxFeatureLineView.Height);
            }

        }
        /// <summary>
        /// Draws each continuous run as its own solid line, so a break in the data shows as a gap.
        /// </summary>
        private void DrawFeatureLineViewPrimaryLine(Graphics g, List<List<PointF>> primaryPoints)
        {
            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewPrimaryProfileColor.Color, 1))
            {
                foreach (List<PointF> masterSubGroup in primaryPoints)
                {
                    if (masterSubGroup.Count > 1)
                    {
                        g.DrawLines(pen, masterSubGroup.ToArray());
                    }
                }
            }
        }
        /// <summary>
        /// The selected row index is used directly as an index into
        /// siteFeatureLinePoints_forMainUI, so the point list must keep the same order as that
        /// list. Points with a NaN elevation mark breaks and get no symbol.
        /// </summary>
        private void DrawFeatureLineViewPoints(Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
        {
            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewHighlightSymbolColor.Color, 1))
            {
                // The marker uses half the marker size preference and the crosshair 2.5 times the
                // tick size, so both grow with the style settings.
                float markerSize = preferencesStyle.FeatureLineViewMarkerSize / 2;
                float crosshairSize = preferencesStyle.FeatureLineViewTickSize * 2.5f;

                foreach (int index in lvSiteFeaturelinePoints.SelectedIndices)
                {
                    CvxSiteFeatureLinePoint featurePoint = siteFeatureLinePoints_forMainUI[index];
                    if (featurePoint != null)
                    {
                        double station = featurePoint.Station;
                        double elevation = featurePoint.Coordinate.Z;

                        if (!double.IsNaN(elevation))
                        {
                            int psp0X = PlotStationOrOffsetOnViewer(psCenterStationOrigin, station, msStationMid, psScaleFactorH);
                            int psp0Y = PlotElevationOnViewer(psCenterElevationOrigin, elevation, msElevationMid, psScaleFactorV);

                            DrawHighlightSymbolAtPoint(g, pen, markerSize, crosshairSize, psp0X, psp0Y,
                                        preferencesStyle.FeatureLineViewMarkerSize);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Grid lines cover the whole visible canvas, not only the line's own range, so panning
        /// away from the data still shows a grid.
        /// </summary>
        private void DrawFeatureLineViewGrid(int[] pSpaceOrigin, Graphics g, double msStationMid, double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
        {
            if (!preferencesStyle.FeatureLineViewShowGrid)
            {
                return;
            }

            using (Pen pen = new Pen(preferencesStyle.FeatureLineViewGridLinesColor.Color, 1))
            {
                // The top-left and bottom-right corners of the canvas are converted back to model
                // coordinates to find the visible station and elevation range.
                Point2d msViewExtentMin = ProfileBasedViewerCanvasSpaceToModelSpace(featureLineView_HorizontalScale, preferencesStyle.FeatureLineViewScaleExaggeration,
                    0, 0,
                    msElevationMid, pSpaceOrigin, featureLineView_LineLength, 100, msStationMid, this.pBoxFeatureLineView.Width);

                Point2d msViewExtentMax = ProfileBasedViewerCanvasSpaceToModelSpace(featureLineView_HorizontalScale, preferencesStyle.FeatureLineViewScaleExaggeration,
                    this.pBoxFeatureLineView.Width, this.pBoxFeatureLineView.Height,
                    msElevationMid, pSpaceOrigin, featureLineView_LineLength, 100, msStationMid, this.pBoxFeatureLineView.Width);

                // Snaps out to grid multiples and adds one more step at each end. With spacing 5
                // and visible stations 12.3 to 47.8: floor(2.46) = 2 gives 10 - 5 = 5, ceil(9.56)
                // = 10 gives 50 + 5 = 55, so lines fall at 5, 10, … 55.
                double msStationViewStart = Math.Floor(msViewExtentMin.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
                double msStationViewEnd = Math.Ceiling(msViewExtentMax.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;
                for (double msSLn = msStationViewStart; msSLn <= msStationViewEnd; msSLn += msGridSpacingH)
                {
                    int psSLnX = PlotStationOrOffsetOnViewer(psCenterStationOrigin, msSLn, msStationMid, psScaleFactorH);
                    g.DrawLine(pen, psSLnX, 0, psSLnX, this.pBoxFeatureLineView.Height);
                }

                // The elevation loop starts from the bottom-right corner's Y and ends at the
                // top-left's, matching canvas Y growing downward.
                double msElevationViewStart = Math.Floor(msViewExtentMax.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
                double msElevationViewEnd = Math.Ceiling(msViewExtentMin.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;

                for (double msElev = msElevationViewStart; msElev <= msElevationViewEnd; msElev += msGridSpacingV)
                {
                    int psElevY = PlotElevationOnViewer(psCenterElevationOrigin, msElev, msElevationMid, psScaleFactorV);
                    g.DrawLine(pen, 0, psElevY, this.pBoxFeatureLineView.Width, psElevY);
                }
            }
        }
        /// <summary>
        /// Labels stations along the top and elevations along the left. The label step is kept
        /// apart from the grid step so labels do not crowd together when zoomed out.
        /// </summary>
        private void DrawFeatureLineViewText(Graphics g, double msStationStart, double msStationMid, double msElevationMid,
            int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
        {
            if (!preferencesStyle.FeatureLineViewShowText)
            {
                return;
            }

            double m_VerticalTextCycleRate = msGridSpacingH;

            // Doubles the label step until it is at least one font ascent in pixels. With grid
            // spacing 10, 1.2 px per unit and a 14 px ascent: 12 px is too small, so the step
            // becomes 20 units at 24 px.
            while (this.views_FontAscentPx > m_VerticalTextCycleRate * psScaleFactorH)
            {
                m_VerticalTextCycleRate = m_VerticalTextCycleRate * 2;
            }

            double m_HorizontalTextCycleRate = msGridSpacingV;

            while (this.views_FontAscentPx > m_HorizontalTextCycleRate * psScaleFactorV)
            {
                m_HorizontalTextCycleRate = m_HorizontalTextCycleRate * 2;
            }

            string horizontalFormat = "F1";

            using (SolidBrush brush = new SolidBrush(preferencesStyle.FeatureLineViewTextColor.Color))
            {
                using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical))
                {
                    int psSLnStart = PlotStationOrOffsetOnViewer(psCenterStationOrigin, msStationStart, msStationMid, psScaleFactorH);
                    // The end stations use the world display format from the layout style, while
                    // the labels in between use one decimal place.
                    string startSlnValue = msStationStart.ToString(this.layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    // Station text is drawn vertically. The start label sits one font height plus
                    // a pixel left of its line and the end label just right of its line, so they
                    // fall outside the plotted span.
                    g.DrawString(startSlnValue, this.fontProfileViews, brush, psSLnStart - this.fontProfileViews.Height - 1, 1, format);

                    int psSLnEnd = PlotStationOrOffsetOnViewer(psCenterStationOrigin, featureLineView_LineLength, msStationMid, psScaleFactorH);
                    string endSlnValue = featureLineView_LineLength.ToString(this.layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                    g.DrawString(endSlnValue, this.fontProfileViews, brush, psSLnEnd + 1, 1, format);

                    // Labels run from the first grid multiple at or after station 0 up to, but not
                    // including, the line length, since the end label already covers that station.
                    for (double msSLn = Math.Ceiling(msStationStart / msGridSpacingH) * msGridSpacingH; msSLn < featureLineView_LineLength; msSLn += m_VerticalTextCycleRate)
                    {
                        int psSlnX = PlotStationOrOffsetOnViewer(psCenterStationOrigin, msSLn, msStationMid, psScaleFactorH);
                        string currSlnValue = msSLn.ToString(horizontalFormat, CultureInfo.InvariantCulture);
                        g.DrawString(currSlnValue, this.fontProfileViews, brush, psSlnX + 1, 1, format);
                    }
                }

                using (StringFormat format = new StringFormat())
                {
                    // Rounds the elevation range out to grid multiples. With minimum 101.3,
                    // maximum 118.7 and spacing 5, labels go from 100 to 120 inclusive, stepping
                    // by the label step.
                    double msElevationVE = Math.Floor(featureLineView_MinElevation / msGridSpacingV) * msGridSpacingV;
                    double msElevationVW = Math.Ceiling(featureLineView_MaxElevation / msGridSpacingV) * msGridSpacingV;

                    for (double msElev = Math.Ceiling(msElevationVE / msGridSpacingV) * msGridSpacingV; msElev <= msElevationVW; msElev += m_HorizontalTextCycleRate)
                    {
                        int psElevY = PlotElevationOnViewer(psCenterElevationOrigin, msElev, msElevationMid, psScaleFactorV);
                        string currElevValue = msElev.ToString(horizontalFormat, CultureInfo.InvariantCulture);
                        // Each elevation label sits 6 px from the left edge and 14 px above its
                        // grid line.
                        g.DrawString(currElevValue, this.fontProfileViews, brush, 6, psElevY - 14, format);
                    }
                }
            }
        }
        #endregion

        #region event handlers - feature line view
        private void pBoxFeatureLineView_Resize(object sender, EventArgs e)
        {
            // Redraws at the committed pan origin so the scale follows the new width.
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        /// <summary>
        /// A middle-button drag pans the view. The press records the start pixel, the move previews
        /// the offset, and the release commits it. They must run in that order, because the release
        /// adds its offset to featureLineView_DragCoords.
        /// </summary>
        private void pBoxFeatureLineView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                this.featureLineView_DragStart[0] = e.X;
                this.featureLineView_DragStart[1] = e.Y;
            }
        }
        private void pBoxFeatureLineView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                this.featureLineView_DragCoords[0] += e.X - this.featureLineView_DragStart[0];
                this.featureLineView_DragCoords[1] += e.Y - this.featureLineView_DragStart[1];
            }
        }
        private void pBoxFeatureLineView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                int deltaX = e.X - this.featureLineView_DragStart[0];
                int deltaY = e.Y - this.featureLineView_DragStart[1];

                // During the drag the frame is drawn at the committed origin plus the current
                // offset, without storing it, so featureLineView_DragCoords changes only on
                // release.
                int[] drawOrigin = new int[2] { this.featureLineView_DragCoords[0] + deltaX, this.featureLineView_DragCoords[1] + deltaY };

                redrawFeatureLineView(drawOrigin, isToClipboard: false);
            }

            // The cursor readout runs on every move, not only while dragging. It uses the same
            // midpoints and the 100 px margin as the redraw, so the shown station and elevation
            // match the chart, to three decimals.
            double msStationMid = this.featureLineView_LineLength / 2;
            double msElevationMid = this.featureLineView_MinElevation + (this.featureLineView_MaxElevation - this.featureLineView_MinElevation) / 2;

            Point2d msCursorCoords =
                ProfileBasedViewerCanvasSpaceToModelSpace(this.featureLineView_HorizontalScale, preferencesStyle.FeatureLineViewScaleExaggeration, e.X, e.Y,
                msElevationMid, this.featureLineView_DragCoords, this.featureLineView_LineLength, 100, msStationMid, this.pBoxFeatureLineView.Width);

            this.lblFvCursorCoords.Text = string.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"),
                msCursorCoords.X.ToString("F3", CultureInfo.InvariantCulture), msCursorCoords.Y.ToString("F3", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Giving the picture box focus lets it receive mouse wheel events for zooming.
        /// </summary>
        private void pBoxFeatureLineView_MouseEnter(object sender, EventArgs e)
        {
            this.pBoxFeatureLineView.Focus();
        }
        /// <summary>
        /// Clearing the active control gives up that focus when the pointer leaves.
        /// </summary>
        private void pBoxFeatureLineView_MouseLeave(object sender, EventArgs e)
        {
            ActiveControl = null;
        }
        private void pBoxFeatureLineView_MouseWheel(object sender, MouseEventArgs e)
        {
            // The helper changes the horizontal and vertical scales by ref, following the two
            // zoom-mode flags, and returns the exaggeration to store in the preferences.
            preferencesStyle.FeatureLineViewScaleExaggeration = SetViewerZoomFactorFromMouseWheel(e.Delta, this.featureLineView_ZoomAffectsHorizAxis, this.featureLineView_ZoomAffectsVertAxis, preferencesStyle.FeatureLineViewScaleExaggeration,
                            ref this.featureLineView_HorizontalScale, ref this.featureLineView_VerticalScale);

            this.ddFvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.FeatureLineViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void featureLineViewScaleFactor_Click(object sender, EventArgs e)
        {
            // Each scale menu item holds its exaggeration as an int in Tag. The vertical scale is
            // reset to horizontal times exaggeration, so both stay consistent.
            preferencesStyle.FeatureLineViewScaleExaggeration = (int)((ToolStripMenuItem)sender).Tag;
            this.featureLineView_VerticalScale = this.featureLineView_HorizontalScale * preferencesStyle.FeatureLineViewScaleExaggeration;
            this.ddFvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.FeatureLineViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            redrawFeatureLineView(featureLineView_DragCoords, isToClipboard: false);
        }
        private void btnFvGrid_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.FeatureLineViewShowGrid = this.btnFvShowGrid.Checked;
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void btnFvAxis_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.FeatureLineViewShowAxis = this.btnFvShowAxis.Checked;
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void btnFvText_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.FeatureLineViewShowText = this.btnFvShowText.Checked;
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void btnFvProfileOrds_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.FeatureLineViewShowProfileOrdinates = this.btnFvShowVOrds.Checked;
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void btnFvTicks_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.FeatureLineViewShowTicks = this.btnFvShowTicks.Checked;
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void btnFvShowShading_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.FeatureLineViewShowShading = this.btnFvShowShading.Checked;
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        /// <summary>
        /// Checks only the item whose Tag equals the current exaggeration; if none matches, no item
        /// is checked.
        /// </summary>
        private void ddFvScaleFactor_DropDownOpened(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in this.ddFvScaleFactor.DropDownItems)
            {
                bool isChecked = (int)item.Tag == preferencesStyle.FeatureLineViewScaleExaggeration;
                item.Checked = isChecked;
            }
        }
        /// <summary>
        /// The zoom-mode items only set the flags that the next wheel zoom reads, so no redraw is
        /// needed here.
        /// </summary>
        private void ddItmFvZoomModeAll_Click(object sender, EventArgs e)
        {
            this.ddbtnFvZoomMode.Image = this.ddItmFvZoomModeAll.Image;
            this.ddbtnFvZoomMode.ToolTipText = this.ddItmFvZoomModeAll.Text;
            this.featureLineView_ZoomAffectsHorizAxis = true;
            this.featureLineView_ZoomAffectsVertAxis = true;
        }
        private void ddItmFvZoomModeStationOnly_Click(object sender, EventArgs e)
        {
            this.ddbtnFvZoomMode.Image = this.ddItmFvZoomModeStationOnly.Image;
            this.ddbtnFvZoomMode.ToolTipText = this.ddItmFvZoomModeStationOnly.Text;
            this.featureLineView_ZoomAffectsHorizAxis = true;
            this.featureLineView_ZoomAffectsVertAxis = false;
        }
        private void ddItmFvZoomModeElevOnly_Click(object sender, EventArgs e)
        {
            this.ddbtnFvZoomMode.Image = this.ddItmFvZoomModeElevOnly.Image;
            this.ddbtnFvZoomMode.ToolTipText = this.ddItmFvZoomModeElevOnly.Text;
            this.featureLineView_ZoomAffectsHorizAxis = false;
            this.featureLineView_ZoomAffectsVertAxis = true;
        }
        /// <summary>
        /// Adds the chosen object as a comparison. It needs one feature line selected in the list,
        /// and its ObjectId is read from the item's Tag.
        /// </summary>
        private void ddSiteFeatureLineCompareToItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectedFeatureLineCompareToMenuItem = sender as ToolStripMenuItem;

            SetDropDownButtonFromSelectedItem(this.ddSiteFeatureLineCompareTo, selectedFeatureLineCompareToMenuItem, this.imageList_16);

            ObjectId idFeatureLine = (ObjectId)this.lvSiteFeaturelines.SelectedItems[0].Tag;
            ObjectId idComparedObject = (ObjectId)selectedFeatureLineCompareToMenuItem.Tag;

            if (NetApi.IsValidObjectId((ObjectId)this.ddSiteFeatureLineCompareTo.Tag))
            {
                // When the drop-down ends up pointing at the primary feature line itself, the
                // button is reset to ObjectId.Null.
                if (idFeatureLine == (ObjectId)this.ddSiteFeatureLineCompareTo.Tag) // compared object and primary object are the same
                {
                    ResetDropDownButton(this.ddSiteFeatureLineCompareTo, this.imageList_16, ObjectId.Null);
                }

            }

            // add compared object elevation info
            using (Transaction t = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (FeatureLine pFeatureLine = t.GetObject(idFeatureLine, OpenMode.ForRead) as FeatureLine)
                {

                    // add an extra column of elevations to the curr "point table datasource" , without removing it or updating main UI.
                    NetApi.AddComparedObjectToSiteFeatureLinePointsList(t, idFeatureLine, idComparedObject,
                            this.siteFeatureLinePoints_forMainUI, this.layoutStyle_explorerUI);

                    // The returned points use a NaN Y for breaks, which the redraw turns into
                    // separate dashed runs.
                    this.featureLineView_ComparedPointsList = NetApi.GetComparedObjectLineForFeatureLineView(t, pFeatureLine,
                        idComparedObject, this.siteFeatureLinePoints_forMainUI);
                    collectAdpDataFromCompareToFunction(idComparedObject);
                }
            }

            // Repaints the point list so the new column appears, then redraws the chart with the
            // dashed comparison line.
            this.lvSiteFeaturelinePoints.Invalidate();
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void mnFvCopy_Click(object sender, EventArgs e)
        {
            // This first redraw leaves the rendered bitmap in the picture box's Image.
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: true);

            if (this.pBoxFeatureLineView.Image != null)
            {
                Clipboard.SetImage(this.pBoxFeatureLineView.Image);
                // The Image is cleared after copying so the box stops showing the captured bitmap,
                // and the normal redraw that follows takes over again.
                this.pBoxFeatureLineView.Image = null;
            }

            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void mnFvZoomToExtents_Click(object sender, EventArgs e)
        {
            // The helper fits the scales to the line length, the elevation range and the 100 px
            // margin, then the origin moves to the canvas center so the whole line is in view.
            SetProfileViewerZoomFactorToZoomExtents(this.pBoxFeatureLineView, preferencesStyle.FeatureLineViewScaleExaggeration, this.featureLineView_LineLength, 100, this.featureLineView_MinElevation, this.featureLineView_MaxElevation,
                                ref this.featureLineView_HorizontalScale, ref this.featureLineView_VerticalScale);
            this.featureLineView_DragCoords = GetViewerCenterPoint(this.pBoxFeatureLineView.Width, this.pBoxFeatureLineView.Height);

            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }
        private void mnFvPanToCenter_Click(object sender, EventArgs e)
        {
            // Recenters the pan origin but keeps the current zoom.
            this.featureLineView_DragCoords = GetViewerCenterPoint(this.pBoxFeatureLineView.Width, this.pBoxFeatureLineView.Height);
            redrawFeatureLineView(this.featureLineView_DragCoords, isToClipboard: false);
        }

        private void mnFvOptions_Click(object sender, EventArgs e)
        {
            // Opens the preferences on the feature line page. The style objects are passed by ref
            // and may be replaced.
            showPreferencesForm("tPageFeatureLines", ref this.preferencesStyle, ref this.reportStyle_objectSetsGlobal, ref this.tableStyle_objectSetsGlobal);
        }
        #endregion

    }
}

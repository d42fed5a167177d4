/*
 * Draws a cross-section of the selected sample line into a picture box and handles the mouse,
 * keyboard and toolbar input that drives it. RedrawSectionView is the one drawing entry point. It
 * checks the active tab, pane layout and selection, then prepares a canvas and picks an elevation
 * datum. It widens the grid spacing to a minimum pixel size and paints grid, axis, sections,
 * compared surface and text, in that order, so later layers sit on top. Pan state is the canvas
 * origin in sectionView_DragCoords, and zoom state is the horizontal scale plus the exaggeration
 * preference. Nearly every handler updates that shared state and then calls RedrawSectionView with
 * the stored origin, last section index and last datum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Exception = System.Exception;
using Section = Autodesk.Civil.DatabaseServices.Section;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm
    {
        /// <summary>
        /// pSpaceOrigin is the canvas pixel [x, y] where offset 0 and the elevation datum meet.
        /// currentSectionIndex indexes sectionView_SectionPoints. msLastElevationDatum is the
        /// fallback datum when no primary section can be read. When isToClipboard is true, the
        /// bitmap from the canvas setup is left in pBoxSectionView.Image for mnSvCopy_Click to pick
        /// up. The datum actually used is stored at the end so MouseMove converts cursor positions
        /// against the same datum.
        /// </summary>
        private void RedrawSectionView(int[] pSpaceOrigin, int currentSectionIndex, double msLastElevationDatum, bool isToClipboard)
        {
            //Redraw the picture box that will display content in all cases. Remove all content in
            //case what was here already is no longer supposed to be visible.
            pBoxSectionView.Refresh();

            //Return to avoid drawing section if Sample Lines tab is not active
            if (tCtrlExplorerForm.SelectedTab != tPageSampleLineGroups) return;

            //Return to avoid drawing section if Sample Line Groups-only UI layout is active
            ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SampleLinesPanesLayout activePaneLayout = preferencesStyle.UiPaneLayoutSampleLines;

            // Both layouts listed here hide the section pane, so drawing is skipped. The Refresh
            // above has already cleared any earlier content.
            if (activePaneLayout == ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SampleLinesPanesLayout.SampleLineGroupsAndLinesOnly ||
                activePaneLayout == ObreRel.C3D.ProjectExplorer.CvxUiLayouts.SampleLinesPanesLayout.SampleLineGroupsOnly) return;

            //Get drawing surface ready
            Graphics g;
            Bitmap? bmp;
            // g and bmp come back as out parameters. g must be disposed on every path below,
            // either by the error helper or by the Dispose at the end.
            CvxViewerTools.InitializeViewerCanvas(pBoxSectionView, out g, out bmp, preferencesStyle.SectionViewBackgroundColor.Color, isToClipboard, views_SmoothingMode);

            //Show different message depending on whether a sample line group is selected
            if (lvSampleLineGroups.SelectedItems.Count > 1)
            {
                // The error helper is given g and disposes it, so this path returns without
                // reaching the Dispose further down.
                displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.SectionViewTextColor.Color, Localizer.GetString("EXUI_SectionView_Multiple_groups_selected"));
                return;
            }

            //Show different message depending on whether a sample line is selected
            if (lvSampleLines.SelectedItems.Count > 1)
            {
                displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.SectionViewTextColor.Color, Localizer.GetString("EXUI_SectionView_Multiple_lines_selected"));
                return;
            }

            //Report error when the elevation range is invalid
            if (sectionView_MaxElevation <= sectionView_MinElevation)
            {
                // Equal minimum and maximum are rejected too, so every later step can rely on a
                // strictly positive elevation span.
                displayInCanvasErrorAndDisposeGraphics(g, preferencesStyle.SectionViewTextColor.Color, Localizer.GetString("EXUI_SectionView_Invalid_elevation_range"));
                return;
            }

            //Update the elevation datum of the section view so it's a number near the middle of the
            //sample line (Offset = 0) while being an even multiple of the main grid axis spacing.
            double msElevationDatum = SetSectionViewElevationDatum(currentSectionIndex, msLastElevationDatum);

            //Calculate numeric variables
            int psCenterOffsetOrigin = pSpaceOrigin[0];
            // pSpaceOrigin[0] is the pixel column of offset 0; pSpaceOrigin[1] is the pixel row of
            // the datum elevation.
            int psCenterElevationOrigin = pSpaceOrigin[1];
            double psScaleFactorH = sectionView_HorizontalScale;
            // The vertical pixels-per-unit value is derived here from the horizontal scale and the
            // exaggeration, not read from sectionView_VerticalScale. For example, 2 px per unit
            // times exaggeration 5 gives 10 px per unit.
            double psScaleFactorV = sectionView_HorizontalScale * preferencesStyle.SectionViewScaleExaggeration;
            double msGridSpacingH = preferencesStyle.SectionViewGridSpacingHorizAxis;
            double msGridSpacingV = preferencesStyle.SectionViewGridSpacingVertAxis;

            //Adjust grid spacing
            while ((msGridSpacingV * psScaleFactorV < 30) || (msGridSpacingH * psScaleFactorH < 30))
            {
                // Both spacings are doubled together until each grid cell is at least 30 px on
                // screen, which keeps their ratio. For example, a horizontal spacing of 5 at 2
                // px/unit is 10 px. It becomes 10 (20 px) and then 20 (40 px), where the loop
                // stops unless the vertical cell is still under 30 px.
                msGridSpacingH *= 2;
                msGridSpacingV *= 2;
            }

            //Draw grid
            DrawSectionViewGrid(pSpaceOrigin, g, msElevationDatum, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msGridSpacingH, msGridSpacingV);

            //Draw permanent symbols
            DrawSectionViewAxis(g, psCenterOffsetOrigin, psCenterElevationOrigin);
            // Sections are drawn after grid and axis so their lines and shading cover them. Text
            // comes last so labels stay readable over everything.
            DrawSectionViewSectionLines(currentSectionIndex, g, msElevationDatum, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawSectionViewComparedSection(g, msElevationDatum, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);
            DrawSectionViewText(g, msElevationDatum, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msGridSpacingH, msGridSpacingV);

            //Copy drawing surface to clipboard. Return the picture box drawing surface to an empty state immediately afterwards.
            if (isToClipboard) pBoxSectionView.Image = bmp;
            // The bitmap is assigned to Image before g is disposed, so the clipboard copy holds
            // the finished drawing.
            g.Dispose();

            //Update global variables for use by MouseMove event to calculate model coordinates
            sectionView_LastElevationDatum = msElevationDatum;
        }
        #region Draw permanent symbols in section view

        /// <summary>
        /// Draws a 2 px vertical line at the offset-0 column and a 1 px horizontal line at the
        /// datum row, both spanning the full canvas, only when the axis preference is on.
        /// </summary>
        private void DrawSectionViewAxis(Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin)
        {
            //Show offset = 0 axis line
            if (preferencesStyle.SectionViewShowAxis)
            {
                using (Pen axisPen = new Pen(preferencesStyle.SectionViewAxisLineColor.Color, 2))
                {
                    g.DrawLine(axisPen, psCenterOffsetOrigin, 0, psCenterOffsetOrigin, pBoxSectionView.Height);
                }

                //Add a horizontal axis line using the same process
                using (Pen elev0Pen = new Pen(preferencesStyle.SectionViewAxisLineColor.Color, 1))
                {
                    g.DrawLine(elev0Pen, 0, psCenterElevationOrigin, pBoxSectionView.Width, psCenterElevationOrigin);
                }
            }
        }

        /// <summary>
        /// Converts every section's offset/elevation points to canvas pixels. Secondary sections
        /// are stroked immediately in the secondary colour. The primary section's points are kept
        /// back and drawn after the loop, so its shading, ordinates, ticks, line and highlight
        /// markers lie on top. Sections with fewer than two points are not drawn at all, because
        /// DrawLines needs two or more.
        /// </summary>
        private void DrawSectionViewSectionLines(int currentSectionIndex, Graphics g, double msElevationDatum, int psCenterOffsetOrigin, 
            int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
        {
            //Exit if there is no valid selected section to draw
            if (sectionView_SectionPoints.Count == 0 || currentSectionIndex < 0 || currentSectionIndex >= sectionView_SectionPoints.Count)
            {
                return;
            }

            //Get the ObjectId of the primary section that needs to be drawn last, or on top
            ObjectId primarySectionId = sectionView_SectionPoints[currentSectionIndex].Key;

            // Stays empty unless the primary section has at least three points; the shading step
            // checks for that.
            List<PointF> primarySectionPoints_forFill = new();
            List<PointF> primarySectionPoints_forSectionLine = new();

            foreach (KeyValuePair<ObjectId, List<CvxSampleLineSectionPoint>> secSectionPointsCollection in sectionView_SectionPoints)
            {
                List<PointF> secSectionPoints_forLine = new();

                foreach (CvxSampleLineSectionPoint secSectionPointItem in secSectionPointsCollection.Value)
                {
                    // Offsets are plotted against reference 0 and elevations against the current
                    // datum, so the primary section and every secondary one share the same origin
                    // and scales.
                    PointF plottedPoint = new(
                        CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, secSectionPointItem.OffsetElevation.X, 0, psScaleFactorH),
                        CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, secSectionPointItem.OffsetElevation.Y, msElevationDatum, psScaleFactorV));
                    secSectionPoints_forLine.Add(plottedPoint);
                }

                if (secSectionPoints_forLine.Count > 1)
                {
                    // The primary section is recognised by its ObjectId, matching the key at
                    // currentSectionIndex.
                    if (primarySectionId != secSectionPointsCollection.Key)
                    {
                        //For the selected drawing surface, use the color that's designated for a secondary section
                        using (Pen secSectionPen = new Pen(preferencesStyle.SectionViewSecondarySectionColor.Color, 1))
                        {
                            g.DrawLines(secSectionPen, secSectionPoints_forLine.ToArray());
                        }
                    }
                    else
                    {
                        //For the primary drawing surface, we will handle shading and section lines later.
                        //Set up the arrays of points to do that here. Keep the 'Y' of all points in the first
                        //list, because it needs to extend to the bottom of the canvas.
                        primarySectionPoints_forSectionLine = secSectionPoints_forLine;

                        // Builds a closed fill polygon. The first point is dropped straight down
                        // to the canvas bottom, all section points follow, then the last point is
                        // dropped to the bottom. A 3-point section therefore yields a 5-vertex
                        // polygon.
                        if (secSectionPoints_forLine.Count > 2)
                        {
                            primarySectionPoints_forFill.Add(new PointF(secSectionPoints_forLine[0].X, pBoxSectionView.Height));
                            primarySectionPoints_forFill.AddRange(secSectionPoints_forLine);
                            primarySectionPoints_forFill.Add(new PointF(secSectionPoints_forLine[secSectionPoints_forLine.Count - 1].X, pBoxSectionView.Height));
                        }
                    }
                }
            }

            //Draw shading, if desired
            if (preferencesStyle.SectionViewShowShading && primarySectionPoints_forFill.Count > 2)
            {
                Color shadingColor = preferencesStyle.SectionViewShadingColor.Color;

                // Canvas Y grows downward, so the smallest Y is the highest point of the section
                // on screen, where the shading clip starts.
                int minY = Convert.ToInt32(primarySectionPoints_forSectionLine.Min(p => p.Y));
                int clippingYMin = minY;
                int clippingYMax = minY - pBoxSectionView.Height;
                // The horizontal clip runs from the first to the last plotted point, so shading
                // never extends past the section's ends.
                int clippingXMin = Convert.ToInt32(primarySectionPoints_forSectionLine[0].X);
                int clippingXMax = Convert.ToInt32(primarySectionPoints_forSectionLine.Last().X);

                List<List<PointF>> sectionPointCollection = new() { primarySectionPoints_forFill };
                // Opacity values are on the 0–255 alpha scale, giving faint shading that ranges
                // from 5 to 65.
                byte startingOpacity = 5;
                byte endingOpacity = 65;

                CvxViewerTools.FillPolygonWithGradientInViewer(g, sectionPointCollection, clippingXMin, clippingXMax, clippingYMin, clippingYMax, shadingColor, startingOpacity, endingOpacity);
            }

            // The primary list is only replaced when the section has two or more points, so a
            // non-empty list here is always long enough for DrawLines.
            if (primarySectionPoints_forSectionLine.Count > 0)
            {
                //Draw section ordinates
                if (preferencesStyle.SectionViewShowOrdinates)
                {
                    using (Pen ordsPen = new Pen(preferencesStyle.SectionViewPrimaryOrdinatesColor.Color, 1))
                    {
                        foreach (PointF ordPoint in primarySectionPoints_forSectionLine)
                        {
                            // Each ordinate runs from the section point straight down to the
                            // bottom edge of the canvas.
                            g.DrawLine(ordsPen, ordPoint.X, ordPoint.Y, ordPoint.X, pBoxSectionView.Height);
                        }
                    }
                }

                if (preferencesStyle.SectionViewShowTicks)
                {
                    using (Pen ticksPen = new Pen(preferencesStyle.SectionViewTickLinesColor.Color, 1))
                    {
                        foreach (PointF tickPoint in primarySectionPoints_forSectionLine)
                        {
                            // Each tick is a vertical segment extending SectionViewTickSize pixels
                            // above and below the point.
                            g.DrawLine(ticksPen, tickPoint.X, tickPoint.Y + preferencesStyle.SectionViewTickSize, tickPoint.X, tickPoint.Y - preferencesStyle.SectionViewTickSize);
                        }
                    }
                }

                //Draw section
                using (Pen secSectionPen = new Pen(preferencesStyle.SectionViewPrimarySectionColor.Color, 1))
                {
                    g.DrawLines(secSectionPen, primarySectionPoints_forSectionLine.ToArray());
                }

                //Draw highlight symbols
                float markerWidth = preferencesStyle.SectionViewMarkerSize / 2f;
                float markerHeight = preferencesStyle.SectionViewTickSize * 2.5f;

                using (Pen markerPen = new(preferencesStyle.SectionViewHighlightSymbolColor.Color, 1))
                {
                    // Selected row indices of lvSampleLinePoints are used directly as indices into
                    // the plotted primary points. The rows must therefore match the primary
                    // section's points in order and count.
                    foreach (int selectedSectionPointIndex in lvSampleLinePoints.SelectedIndices)
                    {
                        PointF highlightedPoint = primarySectionPoints_forSectionLine[selectedSectionPointIndex];
                        CvxViewerTools.DrawHighlightSymbolAtPoint(g, markerPen, markerWidth, markerHeight, (int)highlightedPoint.X, (int)highlightedPoint.Y, preferencesStyle.SectionViewMarkerSize);
                    }
                }
            }
        }

        /// <summary>
        /// Plots sectionView_ComparedPoints, whose X is an offset and Y an elevation, with the same
        /// origin and scales as the sections. The result is one dashed line in the compared-surface
        /// colour. With fewer than two points nothing is drawn.
        /// </summary>
        private void DrawSectionViewComparedSection(Graphics g, double msElevationDatum, int psCenterOffsetOrigin, 
            int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
        {
            //Exit if there are no points to plot for comparison
            if (sectionView_ComparedPoints.Count == 0) return;

            List<PointF> comparedPoints_forLine = new();

            foreach (Point2d compItem in sectionView_ComparedPoints)
            {
                PointF plottedPoint = new PointF(
                    CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, compItem.X, 0, psScaleFactorH),
                    CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, compItem.Y, msElevationDatum, psScaleFactorV));

                comparedPoints_forLine.Add(plottedPoint);
            }

            using (Pen compPen = new(preferencesStyle.SectionViewComparedSurfaceColor.Color, 1))
            {
                if (comparedPoints_forLine.Count > 1)
                {
                    // The pattern is 5 units on and 3 off, measured in pen widths; with a 1 px pen
                    // that is 5 px dashes and 3 px gaps.
                    float[] dashValues = { 5, 3, 5, 3 };
                    compPen.DashPattern = dashValues;

                    g.DrawLines(compPen, comparedPoints_forLine.ToArray());
                }
            }
        }

        /// <summary>
        /// Converts the canvas corners to model offset and elevation, then snaps each range outward
        /// to a grid multiple plus one extra spacing. Only lines near the visible area are drawn,
        /// whatever the pan position. For example, a left edge at offset -23.4 with spacing 10
        /// gives floor(-2.34) × 10 − 10 = -40 as the first vertical line.
        /// </summary>
        private void DrawSectionViewGrid(int[] pSpaceOrigin, Graphics g, double msElevationDatum, int psCenterOffsetOrigin, 
            int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
        {
            if (preferencesStyle.SectionViewShowGrid)
            {
                using (Pen gridPen = new(preferencesStyle.SectionViewGridLinesColor.Color, 1))
                {
                    //Calculate the model space values so we only need to draw what's visible or within one grid spacing outside the view
                    Point2d topLeftPoint = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(sectionView_HorizontalScale, preferencesStyle.SectionViewScaleExaggeration, 0, 0, msElevationDatum, pSpaceOrigin);
                    Point2d bottomRightPoint = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(sectionView_HorizontalScale, preferencesStyle.SectionViewScaleExaggeration, pBoxSectionView.Width, pBoxSectionView.Height, msElevationDatum, pSpaceOrigin);

                    double msVisibleLeft = Math.Floor(topLeftPoint.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
                    double msVisibleRight = Math.Ceiling(bottomRightPoint.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;

                    // Each model offset is plotted back to a pixel column, so lines land on exact
                    // grid multiples regardless of where the origin has been dragged.
                    for (double msStation = msVisibleLeft; msStation <= msVisibleRight; msStation += msGridSpacingH)
                    {
                        int psStationOnCanvas = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, msStation, 0, psScaleFactorH);
                        g.DrawLine(gridPen, psStationOnCanvas, 0, psStationOnCanvas, pBoxSectionView.Height);
                    }

                    // The horizontal lines run from the bottom-right corner's model Y up to the
                    // top-left corner's model Y. Each end is snapped outward to a grid multiple
                    // and padded by one spacing, the same way as the offsets.
                    double msVisibleTop = Math.Floor(bottomRightPoint.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
                    double msVisibleBottom = Math.Ceiling(topLeftPoint.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;

                    for (double msElev = msVisibleTop; msElev <= msVisibleBottom; msElev += msGridSpacingV)
                    {
                        int psElevOnCanvas = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, msElev, msElevationDatum, psScaleFactorV);
                        g.DrawLine(gridPen, 0, psElevOnCanvas, pBoxSectionView.Width, psElevOnCanvas);
                    }
                }
            }
        }

        /// <summary>
        /// Labels offsets along the top edge and elevations along the left edge, and adds the datum
        /// value at the right edge. Label spacing starts at the grid spacing and doubles until one
        /// label step is at least the font ascent in pixels, so labels fall on grid lines without
        /// overlapping.
        /// </summary>
        private void DrawSectionViewText(Graphics g, double msElevationDatum, int psCenterOffsetOrigin, 
            int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, double msGridSpacingH, double msGridSpacingV)
        {
            if (preferencesStyle.SectionViewShowText)
            {
                double msTextSpacingH = msGridSpacingH;
                double msTextSpacingV = msGridSpacingV;

                // As called from RedrawSectionView, the grid spacing is already at least 30 px, so
                // these loops only run when the font ascent is larger than that.
                while (views_FontAscentPx > msTextSpacingH * psScaleFactorH)
                {
                    msTextSpacingH *= 2;
                }

                while (views_FontAscentPx > msTextSpacingV * psScaleFactorV)
                {
                    msTextSpacingV *= 2;
                }

                using (SolidBrush textBrush = new(preferencesStyle.SectionViewTextColor.Color))
                {
                    // Three decimals with invariant culture keep the decimal separator the same in
                    // every locale.
                    string numberFormat = "F3";

                    //Axis offset values on top
                    using (StringFormat offFormat = new(StringFormatFlags.DirectionVertical))
                    {
                        // Offset labels cover a symmetric range of plus or minus the larger of
                        // |min| and |max|, rounded up to a grid multiple. For example, min -12,
                        // max 7 and spacing 5 give ceil(12/5) × 5 = 15, so labels run from -15 to
                        // 15 in steps of the text spacing.
                        double msMaxOffsetFromAxis = Math.Ceiling(
                            new List<double> { Math.Abs(sectionView_MinOffset), Math.Abs(sectionView_MaxOffset) }.Max() / msGridSpacingH) * msGridSpacingH;
                        double msOffsetLeft = -msMaxOffsetFromAxis;
                        double msOffsetRight = msMaxOffsetFromAxis;

                        for (double msOffset = msOffsetLeft; msOffset <= msOffsetRight; msOffset += msTextSpacingH)
                        {
                            int psOffsetOnCanvas = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, msOffset, 0, psScaleFactorH);
                            string offText = msOffset.ToString(numberFormat, System.Globalization.CultureInfo.InvariantCulture);
                            // DirectionVertical turns offset labels sideways. The 1 px shift keeps
                            // each label just right of its grid line and against the top edge.
                            g.DrawString(offText, fontProfileViews, textBrush, psOffsetOnCanvas + 1, 1, offFormat);
                        }
                    }

                    //Elevation values on the left
                    using (StringFormat elevFormat = new())
                    {
                        // Takes the larger distance from the datum to either elevation limit and
                        // rounds it up to a grid multiple. For example, datum 100, min 92, max 105
                        // and spacing 5 give distances 8 and 5, so 8/5 rounds up to 2 and the
                        // half-range is 10.
                        double msMaxElevationOffsetFromDatum = Math.Ceiling(
                                new List<double> { Math.Abs(msElevationDatum - sectionView_MinElevation), Math.Abs(sectionView_MaxElevation - msElevationDatum) }.Max() / msGridSpacingV)
                                * msGridSpacingV;
                        // Continuing that example, the lower end is floor(90/5) × 5 − 5 = 85 and
                        // the upper end is ceil(110/5) × 5 + 5 = 115. Labels then run from 85 to
                        // 115.
                        double msElevationTop = Math.Floor((msElevationDatum - msMaxElevationOffsetFromDatum) / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
                        double msElevationBottom = Math.Ceiling((msElevationDatum + msMaxElevationOffsetFromDatum) / msGridSpacingV) * msGridSpacingV + msGridSpacingV;

                        for (double msElevation = msElevationTop; msElevation <= msElevationBottom; msElevation += msTextSpacingV)
                        {
                            int psElevationOnCanvas = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, msElevation, msElevationDatum, psScaleFactorV);
                            string elevText = msElevation.ToString(numberFormat, System.Globalization.CultureInfo.InvariantCulture);
                            // Elevation labels sit 6 px from the left edge and 14 px above their
                            // grid row, so the text rests just on the line.
                            g.DrawString(elevText, fontProfileViews, textBrush, 6, psElevationOnCanvas - 14, elevFormat);
                        }
                    }

                    //Elevation datum label on the right
                    using (StringFormat datumFormat = new()
                    {
                        Alignment = StringAlignment.Far
                    })
                    {
                        // The right-aligned label sits 5 px in from the right edge and 14 px above
                        // the datum row.
                        string datumLabel = $"{Localizer.GetString("EXUI_SectionView_SectionElevation")}: {msElevationDatum.ToString(numberFormat, System.Globalization.CultureInfo.InvariantCulture)}";
                        g.DrawString(datumLabel, fontProfileViews, textBrush, pBoxSectionView.Width - 5, psCenterElevationOrigin - 14, datumFormat);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns lastElevationDatum unchanged if the index is outside sectionView_SectionPoints,
        /// the ObjectId is invalid, or the object does not open as a Section. Otherwise it hands
        /// the open section and the previous datum to findSampleLineElevationClosestToAlignment and
        /// returns that result.
        /// </summary>
        private double SetSectionViewElevationDatum(int currentSectionIndex, double lastElevationDatum)
        {
            double msDatum = lastElevationDatum;

            //Exit if index is outside bounds of visible collection of sections
            if (currentSectionIndex < 0 || currentSectionIndex >= sectionView_SectionPoints.Count) return msDatum;

            ObjectId primarySecId = sectionView_SectionPoints[currentSectionIndex].Key;

            //Exit if ObjectId is not valid
            if (!NetApi.IsValidObjectId(primarySecId)) return msDatum;

            using (Transaction tr = new OpenCloseTransaction())
            {
                // The object is opened read-only, and the "as" cast yields null for any object
                // that is not a Section.
                using (Section sec = tr.GetObject(primarySecId, OpenMode.ForRead) as Section)
                {
                    //Exit if Section no longer exists
                    if (sec != null)
                    {
                        msDatum = findSampleLineElevationClosestToAlignment(sec, lastElevationDatum);
                    }
                }
            }

            return msDatum;
        }

        /// <summary>
        /// Redraws at the same stored origin, so content keeps its pixel position relative to the
        /// top-left corner as the box is resized.
        /// </summary>
        private void pBoxSectionView_Resize(object sender, EventArgs e)
        {
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// Records where a middle-button drag began; MouseMove and MouseUp measure the pan delta
        /// from this point.
        /// </summary>
        private void pBoxSectionView_MouseDown(object sender, MouseEventArgs e)
        {
            //Only middle mouse button is used for dragging
            if (e.Button == MouseButtons.Middle)
            {
                sectionView_DragStart[0] = e.X;
                sectionView_DragStart[1] = e.Y;
            }
        }

        /// <summary>
        /// Commits the drag by adding the total mouse movement to the stored origin. For example,
        /// origin (200,150), drag start (50,60) and release (80,40) give a new origin of (230,130).
        /// </summary>
        private void pBoxSectionView_MouseUp(object sender, MouseEventArgs e)
        {
            //No middle button. No drag. Exit.
            if (e.Button != MouseButtons.Middle) return;

            //Make the drag offset permanent
            sectionView_DragCoords[0] += e.X - sectionView_DragStart[0];
            sectionView_DragCoords[1] += e.Y - sectionView_DragStart[1];
        }

        /// <summary>
        /// During a middle-button drag, redraws with a temporary origin built from the stored
        /// origin plus the current delta, leaving sectionView_DragCoords untouched until MouseUp.
        /// </summary>
        private void pBoxSectionView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                int xDiff = e.X - sectionView_DragStart[0];
                int yDiff = e.Y - sectionView_DragStart[1];
                int[] panningDragCoords = { sectionView_DragCoords[0] + xDiff, sectionView_DragCoords[1] + yDiff };

                RedrawSectionView(panningDragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
            }

            // The readout converts the cursor position using the stored origin and last datum, not
            // the temporary drag origin.
            Point2d modelSpace = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(
                sectionView_HorizontalScale,preferencesStyle.SectionViewScaleExaggeration,e.X, e.Y,sectionView_LastElevationDatum, sectionView_DragCoords);

            lblSvCursorCoords.Text = string.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"),
                modelSpace.X.ToString("F3", System.Globalization.CultureInfo.InvariantCulture), modelSpace.Y.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Taking focus here is what lets wheel and key events reach this picture box.
        /// </summary>
        private void pBoxSectionView_MouseEnter(object sender, EventArgs e)
        {
            //Set focus to the control when the mouse moves over it to allow scroll wheel input
            pBoxSectionView.Focus();
        }

        private void pBoxSectionView_MouseLeave(object sender, EventArgs e)
        {
            //Remove focus from the control (to restore it)
            this.ActiveControl = null;
        }

        /// <summary>
        /// The helper updates the horizontal and vertical scales by ref according to the zoom-mode
        /// flags and returns the new exaggeration. The exaggeration is stored in preferences, the
        /// drop-down label is updated, and the view is redrawn.
        /// </summary>
        private void pBoxSectionView_MouseWheel(object sender, MouseEventArgs e)
        {
            //Interpret scroll wheel actions to adjust zoom factors
            preferencesStyle.SectionViewScaleExaggeration = CvxViewerTools.SetViewerZoomFactorFromMouseWheel(e.Delta,
                sectionView_ZoomAffectsHorizAxis, sectionView_ZoomAffectsVertAxis, preferencesStyle.SectionViewScaleExaggeration,
                ref sectionView_HorizontalScale, ref sectionView_VerticalScale);

            ddSvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SectionViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// Z zooms and P pans the drawing viewport to the current sample line; the 1.0 and 0.0
        /// arguments are the only difference between the two calls. Any key pressed while the
        /// sample line is valid also highlights it, and KeyUp clears that highlight.
        /// </summary>
        private void pBoxSectionView_KeyDown(object sender, KeyEventArgs e)
        {
            //Exit if sample line is not valid
            if (!NetApi.IsValidObjectId(sectionView_SampleLineId)) return;

            List<ObjectId> sampleLineId = new() {  sectionView_SampleLineId };

            if (e.KeyCode == Keys.Z)
            {
                //Zoom to selection
                CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(sampleLineId, 1.0);
                // Suppressing the key press keeps the letter from being passed on as character
                // input once it has been handled.
                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == Keys.P)
            {
                //Pan to selection
                CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(sampleLineId, 0.0);
                e.SuppressKeyPress = true;
            }

            CvxListViewTools.HighlightByObjectIdList(sampleLineId, true);
        }

        private void pBoxSectionView_KeyUp(object sender, KeyEventArgs e)
        {
            //Exit if sample line is not valid
            if (!NetApi.IsValidObjectId(sectionView_SampleLineId)) return;

            List<ObjectId> sampleLineId = new() { sectionView_SampleLineId };
            CvxListViewTools.HighlightByObjectIdList(sampleLineId, false);
        }

        /// <summary>
        /// Each scale menu item carries its exaggeration as an int in Tag. The vertical scale is
        /// recomputed from the horizontal scale so both stay consistent before the redraw.
        /// </summary>
        private void SectionViewScaleFactor_Click(object sender, EventArgs e)
        {
            //Update the section view scale exaggeration from the selected item
            preferencesStyle.SectionViewScaleExaggeration = (int)((ToolStripMenuItem)sender).Tag;

            //Update the vertical scale to match the new exaggeration
            sectionView_VerticalScale = sectionView_HorizontalScale * preferencesStyle.SectionViewScaleExaggeration;

            ddSvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.SectionViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));

            //Redraw the canvas to reflect the change
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// Each toggle button writes its state straight into the preferences and redraws; the
        /// drawing methods read these flags on every redraw.
        /// </summary>
        private void btnSvShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.SectionViewShowGrid = btnSvShowGrid.Checked;
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        private void btnSvShowAxis_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.SectionViewShowAxis = btnSvShowAxis.Checked;
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        private void btnSvShowText_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.SectionViewShowText = btnSvShowText.Checked;
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        private void btnSvShowShading_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.SectionViewShowShading = btnSvShowShading.Checked;
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        private void btnSvShowOrds_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.SectionViewShowOrdinates = btnSvShowOrds.Checked;
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        private void btnSvShowTicks_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.SectionViewShowTicks = btnSvShowTicks.Checked;
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// Checks only the menu item whose Tag equals the current exaggeration, so the ticked item
        /// follows changes made by the mouse wheel.
        /// </summary>
        private void ddSvScaleFactor_DropDownOpened(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem secItem in ddSvScaleFactor.DropDownItems)
            {
                bool itemIsActive = (int)secItem.Tag == preferencesStyle.SectionViewScaleExaggeration;
                secItem.Checked = itemIsActive;
            }
        }
        /// <summary>
        /// The three zoom-mode items set which axes the mouse wheel scales: both axes, offset only,
        /// or elevation only.
        /// </summary>
        private void ddItmSvZoomModeAll_Click(object sender, EventArgs e)
        {
            //Show the selected zoom mode on the drop-down button
            ddbtnSvZoomMode.Image = ddItmSvZoomModeAll.Image;
            ddbtnSvZoomMode.ToolTipText = ddItmSvZoomModeAll.Text;

            //Set related options
            sectionView_ZoomAffectsHorizAxis = true;
            sectionView_ZoomAffectsVertAxis = true;
        }

        private void ddItmSvZoomModeOffsetOnly_Click(object sender, EventArgs e)
        {
            //Show the selected zoom mode on the drop-down button
            ddbtnSvZoomMode.Image = ddItmSvZoomModeOffsetOnly.Image;
            ddbtnSvZoomMode.ToolTipText = ddItmSvZoomModeOffsetOnly.Text;

            //Set related options
            sectionView_ZoomAffectsHorizAxis = true;
            sectionView_ZoomAffectsVertAxis = false;
        }

        private void ddItmSvZoomModeElevOnly_Click(object sender, EventArgs e)
        {
            //Show the selected zoom mode on the drop-down button
            ddbtnSvZoomMode.Image = ddItmSvZoomModeElevOnly.Image;
            ddbtnSvZoomMode.ToolTipText = ddItmSvZoomModeElevOnly.Text;

            //Set related options
            sectionView_ZoomAffectsHorizAxis = false;
            sectionView_ZoomAffectsVertAxis = true;
        }

        /// <summary>
        /// Changing the selection in lvSampleLines is how these navigation buttons move the viewer;
        /// EnsureVisible scrolls the first selected row into view.
        /// </summary>
        private void btnSvMoveToStartStation_Click(object sender, EventArgs e)
        {
            //Return to avoid changing section to move to start station
            if (lvSampleLines.Items.Count == 0) return;

            //Move selection to first station
            lvSampleLines.Items[0].Selected = true;
            lvSampleLines.SelectedItems[0].EnsureVisible();
        }

        private void btnSvMoveToPreviousStation_Click(object sender, EventArgs e)
        {
            //Return to avoid changing section to move to previous station
            if (lvSampleLines.SelectedItems.Count == 0) return;

            // The move is based on the first selected row, and nothing happens when it is already
            // the top row.
            if (lvSampleLines.SelectedItems[0].Index >= 1)
            {
                //Move selection to prior station
                lvSampleLines.Items[lvSampleLines.SelectedItems[0].Index - 1].Selected = true;
                lvSampleLines.SelectedItems[0].EnsureVisible();
            }
        }
        
        /// <summary>
        /// Combo box entries map by position to lvSampleLines rows. A negative or out-of-range
        /// index clears the selection instead.
        /// </summary>
        private void cbSvStationList_DropDownClosed(object sender, EventArgs e)
        {
            //Get selected index
            int selectedIndex = cbSvStationList.SelectedIndex;

            //Index is valid
            if (selectedIndex >= 0 && lvSampleLines.Items.Count > selectedIndex)
            {
                //Select corresponding item in sample lines list
                lvSampleLines.Items[selectedIndex].Selected = true;
                lvSampleLines.SelectedItems[0].EnsureVisible();
            }
            //Index is Integer.MaxValue or some other invalid number
            else
            {
                lvSampleLines.SelectedItems.Clear();
            }
        }

        private void btnSvMoveToNextStation_Click(object sender, EventArgs e)
        {
            //Return to avoid changing section to move to next station
            if (lvSampleLines.SelectedItems.Count != 1) return;

            // Requires exactly one selected row, and does nothing when that row is already the
            // last.
            if (lvSampleLines.SelectedItems[0].Index < lvSampleLines.Items.Count - 1)
            {
                //Move selection to next station
                lvSampleLines.Items[lvSampleLines.SelectedItems[0].Index + 1].Selected = true;
                lvSampleLines.SelectedItems[0].EnsureVisible();
            }
        }

        private void btnSvMoveToEndStation_Click(object sender, EventArgs e)
        {
            //Return to avoid changing section to move to end station
            if (lvSampleLines.Items.Count == 0) return;

            //Move selection to final station
            lvSampleLines.Items[lvSampleLines.Items.Count - 1].Selected = true;
            lvSampleLines.SelectedItems[0].EnsureVisible();
        }

        /// <summary>
        /// The clicked item's Tag is an index into sectionView_SectionPoints. It becomes the new
        /// primary section, drives which points fill lvSampleLinePoints, and sets the index passed
        /// to the redraw.
        /// </summary>
        private void ddSvPrimarySection_ItemClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem secItem = sender as ToolStripMenuItem;

            CvxUtilities.SetDropDownButtonFromSelectedItem(ddSvPrimarySection, secItem, imageList_16);

            //Show the sample line points for the selected section only
            sectionView_LastSectionIndex = (int)secItem.Tag;
            fillSampleLinePointsListView(sectionView_LastSectionIndex, false, lvSampleLinePoints, 
                lvSampleLines, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

            //Redraw the viewer
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// The order matters. The first redraw leaves the drawn bitmap in Image, that image is
        /// copied and Image is reset to null, then a normal redraw restores the live view.
        /// </summary>
        private void mnSvCopy_Click(object sender, EventArgs e)
        {
            //Redraw the section view so graphics are refreshed for clipboard
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, true);

            //Copy contents of section viewer to clipboard
            if (pBoxSectionView.Image != null)
            {
                Clipboard.SetImage(pBoxSectionView.Image);
                pBoxSectionView.Image = null;
            }

            //Redraw the section view again to remove all graphics from PictureBox
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);  
        }

        /// <summary>
        /// The helper sets both scales by ref from the offset width and the elevation limits. The
        /// origin is then reset to the canvas centre so the fitted section is centred.
        /// </summary>
        private void mnSvZoomToExtents_Click(object sender, EventArgs e)
        {
            //Setting this value to true doesn't depend on whether sample lines view is Stations-first or Offsets-first
            //since this collection holds the value for both.
            CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(true,pBoxSectionView,
                preferencesStyle.SectionViewScaleExaggeration, sectionView_MaxOffset - sectionView_MinOffset, 100,
                sectionView_MinElevation, sectionView_MaxElevation, ref sectionView_HorizontalScale, ref sectionView_VerticalScale);

            sectionView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSectionView.Width, pBoxSectionView.Height);

            //Redraw section view
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }

        /// <summary>
        /// Resets only the origin and keeps the current scales.
        /// </summary>
        private void mnSvPanToCenter_Click(object sender, EventArgs e)
        {
            sectionView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSectionView.Width, pBoxSectionView.Height);
            RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
        }
        
        /// <summary>
        /// Opens the preferences form at the sample-line page; the style objects are passed by ref
        /// so the form can replace them.
        /// </summary>
        private void mnSvOptions_Click(object sender, EventArgs e)
        {
            showPreferencesForm("tPageSampleLineGroups",
                ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
        }
    }
}

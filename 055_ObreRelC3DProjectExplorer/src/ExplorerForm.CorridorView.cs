/*
 * Draws a corridor cross-section view of offset against elevation into the pBoxCorridorView
 * picture box and handles the controls that pan, zoom, restyle and re-target it.
 * redrawCorridorView is the single entry point: it checks the tab, pane layout, selection and
 * elevation range, then derives pixel scales and grid spacing. It then draws the grid, axes, the
 * calculated shapes, links and points, the compared object and the text, in that order, so later
 * layers paint over earlier ones. The Get* helpers turn the calculated model geometry in the
 * corridorView_ fields into pixel polylines and split them into primary (matching a search mask)
 * and secondary groups. The event handlers update preferencesStyle or the shared corridorView_
 * pan, scale and zoom state and then redraw.
 */
using Acaps = Autodesk.Aec.PropertyData.DatabaseServices;
using AcmAecPe = Autodesk.Aec.PropertyData.DatabaseServices;
using Acmds = Autodesk.Aec.DatabaseServices;
using Acmgam = Autodesk.Civil.ApplicationServices;
using Acms = Autodesk.Civil.DatabaseServices;
using AcmStyle = Autodesk.Civil.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Cv = Autodesk.AutoCAD.Colors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Gv = Autodesk.AutoCAD.GraphicsInterface;
using System.Globalization;
using System.Linq;
using Ex = System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SortOrder = System.Windows.Forms.SortOrder;
using Color = System.Drawing.Color;
using Graphics = System.Drawing.Graphics;
using Pen = System.Drawing.Pen;
using Autodesk.Aec.PropertyData.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm
    {
        /// <summary>
        /// Recalculates and re-displays the corridor view drawing using the saved variables.
        /// </summary>
        /// <param name="delimitedCodes">A comma-delimited string of link codes to search</param>
        private void redrawCorridorView(int[] pSpaceOrigin, double msElevationDatum, bool isToClipboard, string delimitedCodes)
        {
            // Repaints the picture box before any early return below, so switching away or hitting
            // an invalid state still clears what was drawn last time.
            pBoxCorridorView.Refresh();

            // stop if other tab
            if (tCtrlExplorerForm.SelectedTab != tPageCorridors) return;

            // stop if not views UI, exit silently
            CvxUiLayouts.CorridorsPanesLayout targetUILayout = preferencesStyle.UiPaneLayoutCorridors;
            // These two layouts have no view pane, so nothing is drawn; these checks run before a
            // canvas is created, so nothing needs disposing.
            if (targetUILayout == CvxUiLayouts.CorridorsPanesLayout.CorridorsAndLinesOnly ||
                targetUILayout == CvxUiLayouts.CorridorsPanesLayout.CorridorsOnly)
                return;


            Graphics graphicsCanvas; Bitmap imageClipboardData;
            // The canvas is created here and must be disposed on every later exit, either through
            // displayInCanvasErrorAndDisposeGraphics or at the end of this method.
            CvxViewerTools.InitializeViewerCanvas(pBoxCorridorView, out graphicsCanvas, out imageClipboardData,
                preferencesStyle.CorridorViewBackgroundColor.Color, isToClipboard, views_SmoothingMode);

            #region stop if invalid range or out of focus

            // A cross-section is only meaningful for one corridor, so a multi-selection shows a
            // localized message instead of geometry.
            if (lvCorridors.SelectedItems.Count > 1)
            {
                // multiple corridors are selected, disable view and stop
                displayInCanvasErrorAndDisposeGraphics(graphicsCanvas, preferencesStyle.CorridorViewTextColor.Color,
                                                       Localizer.GetString("EXUI_CorridorView_Multiple_corridors_are_selected"));
                return;
            }

            // An equal or inverted range would make the elevation text loop below empty or
            // meaningless, so it is reported rather than drawn.
            if (corridorView_MaxElevation <= corridorView_MinElevation)
            {
                displayInCanvasErrorAndDisposeGraphics(graphicsCanvas, preferencesStyle.CorridorViewTextColor.Color,
                                                       Localizer.GetString("EXUI_CorridorView_Invalid_elevation_range_detected"));
                return;
            }

            #endregion

            // pSpaceOrigin holds the canvas pixel of offset zero in [0] and of the elevation datum
            // in [1]; callers pass either the committed drag offset or a live preview of it.
            int psCenterOffsetOrigin = pSpaceOrigin[0];
            int psCenterElevationOrigin = pSpaceOrigin[1];
            double psScaleFactorH = corridorView_HorizontalScale;
            // The vertical factor is always rebuilt from the horizontal scale times the
            // exaggeration, so corridorView_VerticalScale is not read here; with horizontal 8 and
            // exaggeration 2 the vertical factor is 16.
            double psScaleFactorV = corridorView_HorizontalScale * preferencesStyle.CorridorViewScaleExaggeration;

            #region obtain gridlines in model space

            // gridline spacing from the style
            double msGridSpacingH = preferencesStyle.CorridorViewGridSpacingHorizAxis;
            // Both spacings are doubled together so their ratio holds; with spacing 1 on both
            // axes, H 8 and V 16, the pass gives H 8 and V 16, then H 16 and V 32, then H 32 and V
            // 64, and stops at a spacing of 4 once both are at least 30.
            double msGridSpacingV = preferencesStyle.CorridorViewGridSpacingVertAxis;

            // double the spacing until the gridlines are at least 30 pixels apart
            while (msGridSpacingV * psScaleFactorV < 30.0 ||
                   msGridSpacingH * psScaleFactorH < 30.0)
            {
                msGridSpacingH = msGridSpacingH * 2.0;
                msGridSpacingV = msGridSpacingV * 2.0;
            }

            #endregion

            #region Draw grids and axis

            // The grid is drawn first so every later layer, axes included, paints over it.
            DrawCorridorViewGrid(pSpaceOrigin, msElevationDatum, graphicsCanvas,
                                  psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msGridSpacingH, msGridSpacingV);

            // Draws zero axis lines
            DrawCorridorViewAxis(graphicsCanvas, psCenterOffsetOrigin, psCenterElevationOrigin);

            #endregion

            #region     Draw Data
            // Shapes and points are drawn only inside this block, so with no calculated links
            // neither is shown, even if shapes or points were calculated.
            if (corridorView_CalculatedLinks.Count > 0)
            {
                // Splitting on commas and trimming and lowering each entry lets " Top , Datum"
                // match as "top" and "datum"; empty entries stay in the list and each Get* helper
                // skips them.
                List<String> uiCodeSearchList =
                    new List<string>(delimitedCodes.Split(',', StringSplitOptions.None));
                for (int i = 0; i < uiCodeSearchList.Count; i++)
                {
                    uiCodeSearchList[i] = uiCodeSearchList[i].Trim().ToLower();
                }

                List<PointF[]> primaryLinks, secondaryLinks, primaryShapes, secondaryShapes;
                List<PointF> myPrimaryPoints, mySecondaryPoints;
                float markerOffset;

                // Links must be collected first: GetCorridorViewShapes appends matched shape
                // outlines to the primaryLinks list created here.
                this.GetCorridorViewLinks(msElevationDatum, psCenterOffsetOrigin,
                                         psCenterElevationOrigin, psScaleFactorH, psScaleFactorV,
                                        uiCodeSearchList,
                                        out primaryLinks, out secondaryLinks);

                // Note the argument order: the caller's secondaryShapes receives the matched
                // shapes and primaryShapes the unmatched ones, which the fill calls below rely on.
                this.GetCorridorViewShapes(msElevationDatum, psCenterOffsetOrigin,
                                         psCenterElevationOrigin, psScaleFactorH, psScaleFactorV,
                                        uiCodeSearchList, primaryLinks,
                                         out secondaryShapes, out primaryShapes);

                this.GetCorridorViewPoints(msElevationDatum, psCenterOffsetOrigin,
                                         psCenterElevationOrigin, psScaleFactorH, psScaleFactorV,
                                        uiCodeSearchList,
                                        out myPrimaryPoints, out mySecondaryPoints);

                // Half the marker size is subtracted from each point so the marker ellipse is
                // centred on the point.
                markerOffset = preferencesStyle.CorridorViewMarkerSize / 2.0f;

                #region Draw polygons before draw lines

                // Unmatched shapes get the secondary shading colour and matched shapes get the
                // primary link colour; fills come before any lines so link outlines stay visible
                // over them.
                CvxViewerTools.FillPolygonSolidColorInViewer(graphicsCanvas, primaryShapes, preferencesStyle.CorridorViewSecondaryShadingColor.Color, 40);
                CvxViewerTools.FillPolygonSolidColorInViewer(graphicsCanvas, secondaryShapes, preferencesStyle.CorridorViewPrimaryLinkColor.Color, 40);

                #endregion
                // Secondary links and their point markers are drawn beneath the primary layers so
                // matches stay on top where they overlap.
                this.DrawCorridorViewSecondaryLinks(graphicsCanvas, secondaryLinks, mySecondaryPoints, markerOffset);

                this.DrawCorridorViewPrimaryLinks(graphicsCanvas, primaryLinks);

                this.DrawCorridorViewPrimaryPoints(graphicsCanvas, myPrimaryPoints, markerOffset);
            }

            // The compared object is drawn even when there are no calculated links.
            DrawCorridorViewComparedObject(msElevationDatum, graphicsCanvas, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV);

            #endregion

            #region Draw grid readout and titles

            // Text is drawn last so the readouts are not covered by geometry.
            DrawCorridorViewText(msElevationDatum, graphicsCanvas, psCenterOffsetOrigin, psCenterElevationOrigin, psScaleFactorH, psScaleFactorV, msGridSpacingH, msGridSpacingV);

            #endregion

            #region commit and save to clipboard

            // In clipboard mode the bitmap drawn into is handed to the picture box as its image;
            // the graphics object is disposed in both modes.
            if (isToClipboard)
                pBoxCorridorView.Image = imageClipboardData;
            graphicsCanvas.Dispose();

            #endregion

            // Saving the datum lets the resize, mouse, zoom and style handlers redraw without
            // recomputing it.
            corridorView_LastElevationDatum = msElevationDatum;
        }





        /// <summary>
        /// Sorts calculated shapes by shape-code mask and converts each to pixel polygons, using
        /// the point's Y as offset and Z as elevation. Matched shapes are appended to the caller's
        /// primaryLinks so they are drawn as primary outlines, and are added to primaryShapes for
        /// filling only when shading is on. Unmatched shapes are only converted when shading is on,
        /// so with shading off they are not drawn at all.
        /// </summary>
        private void GetCorridorViewShapes(double msElevationDatum, int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, List<string> uiCodeSearchList,
                                         List<PointF[]> primaryLinks, out List<PointF[]> primaryShapes, out List<PointF[]> secondaryShapes)
        {
            primaryShapes = new List<PointF[]>();
            secondaryShapes = new List<PointF[]>();
            // Matching only happens under the ShapeCodes search type; any other type leaves every
            // shape unmatched.
            bool searchShapes = (CvxCorridorViewSearchType)ddCvSearchBy.Tag == CvxCorridorViewSearchType.ShapeCodes;
            bool hasShading = preferencesStyle.CorridorViewShowShading;
            // Each shape is tested against every non-empty mask and counts as matched if any mask
            // fits any of its shape codes, compared in lower case.
            foreach (CvxCalculatedShape myShape in this.corridorView_CalculatedShapes)
            {
                bool isPrimaryShape = false;
                foreach (string s in uiCodeSearchList)
                {
                    if (searchShapes)
                    {
                        if (isPrimaryShape)
                            break;
                        if (!string.IsNullOrEmpty(s))
                            foreach (string shapeCode in myShape.ShapeCodes)
                                if (CvxUtilities.RegexFromMask(s.ToLower()).IsMatch(shapeCode.ToLower()))
                                {
                                    isPrimaryShape = true;
                                    break;
                                }
                    }
                }
                if (isPrimaryShape) // search done
                {
                    List<PointF> shapeBySOEPixels = new List<PointF>();
                    foreach (Autodesk.AutoCAD.Geometry.Point3d p in myShape.PointsBySOE)
                    {
                        PointF pxCoord = new PointF(
                            (float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, p.Y, 0, psScaleFactorH),
                            (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, p.Z, msElevationDatum, psScaleFactorV));
                        shapeBySOEPixels.Add(pxCoord);
                    }
                    // Fewer than three points cannot form a polygon, so such shapes are dropped
                    // from both the outline and the fill lists.
                    if (shapeBySOEPixels.Count > 2)
                    {
                        primaryLinks.Add(shapeBySOEPixels.ToArray());
                        if (preferencesStyle.CorridorViewShowShading)
                            primaryShapes.Add(shapeBySOEPixels.ToArray());
                    }
                }
                else if (hasShading)
                {
                    List<PointF> shapeBySOEPixels = new List<PointF>();
                    foreach (Autodesk.AutoCAD.Geometry.Point3d p in myShape.PointsBySOE)
                    {
                        PointF pxCoord = new PointF(
                            (float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, p.Y, 0, psScaleFactorH),
                            (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, p.Z, msElevationDatum, psScaleFactorV));
                        shapeBySOEPixels.Add(pxCoord);
                    }
                    // The same three-point minimum applies to the unmatched shading polygons.
                    if (shapeBySOEPixels.Count > 2)
                    {
                        secondaryShapes.Add(shapeBySOEPixels.ToArray());
                    }
                }
            }
        }
        /// <summary>
        /// Converts each calculated link into a pixel polyline and splits the set into primary and
        /// secondary lists. Links with fewer than two points are discarded, since a polyline needs
        /// two. Only the SubAssemblyNames and LinkCodes search types can make a link primary; every
        /// other type puts all links in secondaryLinks.
        /// </summary>
        private void GetCorridorViewLinks(double msElevationDatum, int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, List<string> uiCodeSearchList,
                                          out List<PointF[]> primaryLinks, out List<PointF[]> secondaryLinks)
        {
            primaryLinks = new List<PointF[]>();
            secondaryLinks = new List<PointF[]>();
            foreach (CvxCalculatedLink myLink in this.corridorView_CalculatedLinks)
            {
                List<PointF> linkBySOEPixels = new List<PointF>();
                foreach (Autodesk.AutoCAD.Geometry.Point3d p in myLink.PointsBySOE)
                {
                    PointF pxCoord = new PointF(
                        (float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, p.Y, 0, psScaleFactorH),
                        (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, p.Z, msElevationDatum, psScaleFactorV));
                    linkBySOEPixels.Add(pxCoord);
                }
                // A single-point link has no segment to draw, so it goes into neither list.
                if (linkBySOEPixels.Count > 1)
                {
                    // collect secondary links if view has no special search codes
                    if (((CvxCorridorViewSearchType)ddCvSearchBy.Tag) != CvxCorridorViewSearchType.SubAssemblyNames &&
                        ((CvxCorridorViewSearchType)ddCvSearchBy.Tag) != CvxCorridorViewSearchType.LinkCodes) // do None, assume nameless
                    {
                        secondaryLinks.Add(linkBySOEPixels.ToArray());
                        continue;
                    }

                    // when search is LinkCodes and SubAssemblyNames, the below must be true for the whole Link to count as primary.
                    bool isPrimaryLink = false;
                    // A link is primary once any non-empty mask matches; the check at the top of
                    // the loop ends the search because the break inside the inner code loop only
                    // leaves that inner loop.
                    foreach (string s in uiCodeSearchList)
                    {
                        if (isPrimaryLink)
                            break;
                        if (!string.IsNullOrEmpty(s))
                        {
                            // Under SubAssemblyNames the mask is tested against the link's
                            // subassembly name, for example the mask "lane*" against the name
                            // "LaneSuperelevation", both lowered first.
                            if (((CvxCorridorViewSearchType)ddCvSearchBy.Tag) == CvxCorridorViewSearchType.SubAssemblyNames)
                            {
                                if (CvxUtilities.RegexFromMask(s.ToLower()).IsMatch(myLink.SubassemblyName.ToLower()))
                                {
                                    isPrimaryLink = true;
                                    break;
                                }
                            }

                            // Under LinkCodes a link matches when the mask fits any one of its
                            // link codes, so a link coded "Top" and "Pave" matches either mask.
                            if (((CvxCorridorViewSearchType)ddCvSearchBy.Tag) == CvxCorridorViewSearchType.LinkCodes)
                            {
                                foreach (string linkCode in myLink.LinkCodes)
                                    if (CvxUtilities.RegexFromMask(s.ToLower()).IsMatch(linkCode.ToLower()))
                                    {
                                        isPrimaryLink = true;
                                        break;
                                    }
                            }

                        }
                    }

                    if (isPrimaryLink)
                    {
                        primaryLinks.Add(linkBySOEPixels.ToArray());
                        continue;
                    }
                    else
                    {
                        secondaryLinks.Add(linkBySOEPixels.ToArray());
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// Converts every calculated point to a pixel position and splits them by point-code mask.
        /// Only the PointCodes search type can produce primary points; under any other type every
        /// point is secondary. Secondary points are drawn only when ShowPoints is on, while primary
        /// points are always drawn.
        /// </summary>
        private void GetCorridorViewPoints(double msElevationDatum, int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV, List<string> uiCodeSearchList,
                                           out List<PointF> myPrimaryPoints, out List<PointF> mySecondaryPoints)
        {
            myPrimaryPoints = new List<PointF>();
            mySecondaryPoints = new List<PointF>();
            if (this.corridorView_CalculatedPoints.Count > 0)
            {
                //from x point centric result - we will try to show all points

                foreach (CvxCalculatedPoint myPoint in this.corridorView_CalculatedPoints)
                {
                    PointF pxCoord = new PointF(
                        CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, myPoint.PointBySOE.Y, 0.0, psScaleFactorH),
                        (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, myPoint.PointBySOE.Z, msElevationDatum, psScaleFactorV));
                    // The flag is checked at the top of each pass, so the first mask that matches
                    // any point code ends the search for this point.
                    bool print = false;
                    foreach (string s in uiCodeSearchList)
                    {
                        if (print)
                            break;
                        if (!string.IsNullOrEmpty(s))
                            if ((CvxCorridorViewSearchType)ddCvSearchBy.Tag == CvxCorridorViewSearchType.PointCodes)
                                foreach (string pointCode in myPoint.PointCodes)
                                    if (CvxUtilities.RegexFromMask(s.ToLower()).IsMatch(pointCode.ToLower()))
                                    {
                                        print = true;
                                        break;
                                    }
                    }
                    if (print)
                    {
                        myPrimaryPoints.Add(pxCoord);
                    }
                    else
                    {
                        mySecondaryPoints.Add(pxCoord);
                    }
                }
            }
        }


        /// <summary>
        /// Draws a circle of the style's marker size, centred on each primary point, using the tick
        /// line colour with a one-pixel pen.
        /// </summary>
        private void DrawCorridorViewPrimaryPoints(Graphics g, List<PointF> myPrimaryPoints, float markerOffset)
        {
            using (Pen pTicks = new Pen(preferencesStyle.CorridorViewTickLinesColor.Color, 1.0f))
            {
                foreach (PointF primaryP in myPrimaryPoints)
                {
                    g.DrawEllipse(pTicks, primaryP.X - markerOffset,
                        primaryP.Y - markerOffset, preferencesStyle.CorridorViewMarkerSize, preferencesStyle.CorridorViewMarkerSize);
                }
            }
        }

        /// <summary>
        /// Each primary link is drawn as one connected polyline; every array has at least two
        /// points, which DrawLines requires.
        /// </summary>
        private void DrawCorridorViewPrimaryLinks(Graphics g, List<PointF[]> primaryLinks)
        {
            using (Pen pLink = new Pen(preferencesStyle.CorridorViewPrimaryLinkColor.Color, 1.0f))
            {
                foreach (PointF[] primaryL in primaryLinks)
                    g.DrawLines(pLink, primaryL);
            }
        }
        /// <summary>
        /// Secondary links and the optional secondary point markers share one pen, so both use the
        /// secondary link colour.
        /// </summary>
        private void DrawCorridorViewSecondaryLinks(Graphics g, List<PointF[]> secondaryLinks, List<PointF> mySecondaryPoints, float markerOffset)
        {
            using (Pen pLink = new Pen(preferencesStyle.CorridorViewSecondaryLinkColor.Color, 1.0f))
            {
                foreach (PointF[] secondaryL in secondaryLinks)
                    g.DrawLines(pLink, secondaryL);

                if (preferencesStyle.CorridorViewShowPoints)
                    foreach (PointF secondaryP in mySecondaryPoints)
                        g.DrawEllipse(pLink, secondaryP.X - markerOffset,
                             secondaryP.Y - markerOffset,
                             preferencesStyle.CorridorViewMarkerSize, preferencesStyle.CorridorViewMarkerSize);
            }
        }

        /// <summary>
        /// Writes offset labels across the top, elevation labels down the left side, and a
        /// right-aligned heading with the datum value just above the datum row. All values are
        /// formatted with three decimals in the invariant culture, so a comma never appears as the
        /// decimal separator.
        /// </summary>
        private void DrawCorridorViewText(double msElevationDatum, Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
                                           double msGridSpacingH, double msGridSpacingV)
        {
            if (!preferencesStyle.CorridorViewShowText)
                return;
            {
                // Label spacing starts from the grid spacing and doubles until it is at least the
                // font ascent in pixels, so labels do not overlap; with a grid of 4, an H factor
                // of 2 and an ascent of 12, it becomes 8, which is 16 pixels.
                double msGapCompHTmp = msGridSpacingH;
                double msGapCompVTmp = msGridSpacingV;

                while (views_FontAscentPx > msGapCompHTmp * psScaleFactorH) msGapCompHTmp = msGapCompHTmp * 2; // good for print
                while (views_FontAscentPx > msGapCompVTmp * psScaleFactorV) msGapCompVTmp = msGapCompVTmp * 2; // good for print

                using (SolidBrush b = new SolidBrush(preferencesStyle.CorridorViewTextColor.Color))
                {
                    string renderFormat = "F3";
                    using (StringFormat f = new StringFormat(StringFormatFlags.DirectionVertical)) //H text
                    {
                        // The offset range is symmetric about zero and rounded up to a whole grid
                        // step; offsets from -12.3 to 8 with a spacing of 5 give 15, so labels run
                        // from -15 to 15.
                        double maxOffset = Math.Ceiling(new double[] { Math.Abs(corridorView_MinOffset), Math.Abs(corridorView_MaxOffset) }.Max()
                                                         / msGridSpacingH) * msGridSpacingH;

                        for (double i = -maxOffset; i <= maxOffset; i += msGapCompHTmp)
                        {
                            int psPositionOnCurrentOffset = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, i, 0.0, psScaleFactorH);
                            string currentEpt = i.ToString(renderFormat, CultureInfo.InvariantCulture);
                            // The vertical string format draws each offset label running down the
                            // canvas, starting one pixel right of its gridline.
                            g.DrawString(currentEpt, fontProfileViews, b, psPositionOnCurrentOffset + 1, 1.0f, f);
                        }
                    }
                    using (StringFormat f = new StringFormat()) //V text
                    {
                        // With datum 100, elevations from 95 to 108 and spacing 5, the larger
                        // distance 8 rounds up to 10, so min is 85 and max is 115, one extra step
                        // beyond each side.
                        double maxElev = Math.Ceiling(new double[] { Math.Abs(msElevationDatum - this.corridorView_MinElevation),
                                                           Math.Abs(corridorView_MaxElevation - msElevationDatum) }.Max()
                                                       / msGridSpacingV) * msGridSpacingV;
                        double min = Math.Floor((msElevationDatum - maxElev) / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
                        double max = Math.Ceiling((msElevationDatum + maxElev) / msGridSpacingV) * msGridSpacingV + msGridSpacingV;
                        for (double j = min; j <= max; j += msGapCompVTmp)
                        {
                            int psPositionOnCurrentElev = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, j, msElevationDatum, psScaleFactorV);
                            string currentEpt = j.ToString(renderFormat, CultureInfo.InvariantCulture);
                            // The label sits 14 pixels above its gridline, six pixels in from the
                            // left edge.
                            g.DrawString(currentEpt, fontProfileViews, b, 6, psPositionOnCurrentElev - 14, f);
                        }
                    }
                    using (StringFormat f = new StringFormat())
                    {
                        f.Alignment = StringAlignment.Far;
                        String cHeading = string.Format("{0}: {1}",
                            Localizer.GetString("EXUI_CorridorView_BaselineElevation"),
                            msElevationDatum.ToString(renderFormat, CultureInfo.InvariantCulture)
                            );
                        // Far alignment right-aligns the heading to a point five pixels inside the
                        // canvas's right edge.
                        g.DrawString(cHeading,
                                      fontProfileViews, b, this.pBoxCorridorView.Width - 5, psCenterElevationOrigin - 14, f);

                    }
                }
            }

        }

        /// <summary>
        /// Draws the compared object's profile as a dashed polyline, reading each Point2d's X as
        /// offset and Y as elevation. A single point draws nothing, because DrawLines needs at
        /// least two.
        /// </summary>
        private void DrawCorridorViewComparedObject(double msElevationDatum, Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV)
        {
            if (corridorView_ComparedPoints.Count == 0)
                return;

            List<PointF> pxCoordList = new List<PointF>();
            foreach (Autodesk.AutoCAD.Geometry.Point2d p in this.corridorView_ComparedPoints)
            {
                PointF pxCoord = new PointF(
                    (float)CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, p.X, 0, psScaleFactorH),
                    (float)CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, p.Y, msElevationDatum, psScaleFactorV));
                pxCoordList.Add(pxCoord);
            }
            if (pxCoordList.Count > 0)
            {
                using (Pen pComapredObject = new Pen(this.preferencesStyle.CorridorViewComparedSurfaceColor.Color, 1.0f))
                {
                    if (pxCoordList.Count > 1)
                    {
                        // The dash pattern alternates five units drawn with three skipped, which
                        // sets the compared line apart from the solid links.
                        float[] myComparedObjectPattern = new float[4] { 5, 3, 5, 3 };
                        pComapredObject.DashPattern = myComparedObjectPattern;
                        g.DrawLines(pComapredObject, pxCoordList.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Draws boldline 0.0 elevation and 0.0 offset lines
        /// </summary>
        private void DrawCorridorViewAxis(Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin)
        {
            // The vertical zero-offset line uses a two-pixel pen and the horizontal datum line a
            // one-pixel pen, both spanning the full canvas.
            if (!preferencesStyle.CorridorViewShowAxis)
                return;

            using (Pen zeroAxis = new Pen(preferencesStyle.CorridorViewAxisLineColor.Color, 2.0f))
            {
                //vertical line
                g.DrawLine(zeroAxis, psCenterOffsetOrigin, 0, psCenterOffsetOrigin, this.pBoxCorridorView.Height);
            }

            using (Pen zeroAxis = new Pen(preferencesStyle.CorridorViewAxisLineColor.Color, 1.0f))
            {
                //horizontal line
                g.DrawLine(zeroAxis, 0, psCenterElevationOrigin,
                    this.pBoxCorridorView.Width, psCenterElevationOrigin);
            }

        }

        /// <summary>
        /// Draws gridlines on the corridor view
        /// </summary>
        private void DrawCorridorViewGrid(int[] pSpaceOrigin,
            double msElevationDatum, Graphics g, int psCenterOffsetOrigin, int psCenterElevationOrigin, double psScaleFactorH, double psScaleFactorV,
                                           double msGridSpacingH, double msGridSpacingV)
        {
            // Computes the model range visible on the canvas by mapping its top-left and
            // bottom-right corners back to model space, widens it by one spacing on each side, and
            // starts each line at a whole multiple of the spacing so gridlines line up with the
            // text labels.
            if (!preferencesStyle.CorridorViewShowGrid)
            {
                return;
            }
            using (Pen pGridlinesStyle = new Pen(preferencesStyle.CorridorViewGridLinesColor.Color, 1))
            {
                var modelAtCoordXY = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(corridorView_HorizontalScale,
                    preferencesStyle.CorridorViewScaleExaggeration, 0, 0, msElevationDatum, pSpaceOrigin);

                var modelAtOppoXY = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(corridorView_HorizontalScale,
                    preferencesStyle.CorridorViewScaleExaggeration, pBoxCorridorView.Width, pBoxCorridorView.Height,
                    msElevationDatum, pSpaceOrigin);

                double min;
                double max;

                // With a visible left offset of -13.2 and spacing 5, min is floor(-2.64) times 5
                // minus 5, which is -20; the extra step covers partially visible cells at the
                // edges.
                min = Math.Floor(modelAtCoordXY.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
                max = Math.Ceiling(modelAtOppoXY.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;

                //vertical lines
                for (double i = min; i <= max; i += msGridSpacingH)
                {
                    int psPositionOnCurrentStation = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterOffsetOrigin, i, 0.0, psScaleFactorH);

                    g.DrawLine(pGridlinesStyle, psPositionOnCurrentStation, 0,
                                    psPositionOnCurrentStation, this.pBoxCorridorView.Height);
                }

                // plot high to low to match profile views.
                min = Math.Floor(modelAtOppoXY.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
                max = Math.Ceiling(modelAtCoordXY.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;

                //horizontal lines
                for (double j = min; j <= max; j += msGridSpacingV)
                {
                    int psPositionOnCurrentElev = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, j,
                        msElevationDatum, psScaleFactorV);

                    g.DrawLine(pGridlinesStyle, 0, psPositionOnCurrentElev,
                         this.pBoxCorridorView.Width, psPositionOnCurrentElev);
                }
            }

        }

        private void pBoxCorridorView_Resize(object sender, EventArgs e)
        {
            // A resize redraws with the committed pan offset and the last datum, so no station
            // data is recalculated.
            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        /// <summary>
        /// Stores the screen coordinates at the start of a middle mouse button press.
        /// </summary>
        private void pBoxCorridorView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the middle button starts a pan; other buttons leave the start point unchanged.
            if (e.Button == MouseButtons.Middle)
            {
                corridorView_DragStart[0] = e.X;
                corridorView_DragStart[1] = e.Y;
                return;
            }
        }

        /// <summary>
        /// Stores the last pan/drag distance applied to the view.
        /// </summary>
        private void pBoxCorridorView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                // Adds the finished drag distance to the committed pan offset; MouseMove only
                // previews the offset and never writes it.
                corridorView_DragCoords[0] += e.X - corridorView_DragStart[0];
                corridorView_DragCoords[1] += e.Y - corridorView_DragStart[1];
            };
        }

        /// <summary>
        /// Updates the view while middle mouse button is held down.
        /// </summary>
        private void pBoxCorridorView_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Middle)
            {
                // The preview origin is the committed offset plus the distance moved since
                // MouseDown, built as a new array so corridorView_DragCoords stays unchanged until
                // MouseUp.
                int deltaX = e.X - corridorView_DragStart[0];
                int deltaY = e.Y - corridorView_DragStart[1];
                int[] dragCoords = new int[] { corridorView_DragCoords[0] + deltaX, corridorView_DragCoords[1] + deltaY };
                redrawCorridorView(dragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
            }

            // The readout uses the committed pan offset, so during a drag it reflects the pre-drag
            // origin rather than the previewed one.
            var coord = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(corridorView_HorizontalScale,
                preferencesStyle.CorridorViewScaleExaggeration, e.X, e.Y, corridorView_LastElevationDatum, corridorView_DragCoords);

            lblCvCursorCoords.Text = string.Format(
                Localizer.GetString("EXUI_Viewer_CoordinateReadout"),
                coord.X.ToString("F3", CultureInfo.InvariantCulture),
                coord.Y.ToString("F3", CultureInfo.InvariantCulture)
            );
        }

        private void pBoxCorridorView_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus on enter lets the picture box receive MouseWheel events, which WinForms
            // sends to the focused control.
            pBoxCorridorView.Focus();
        }

        private void pBoxCorridorView_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the active control gives up that focus once the cursor leaves, so the wheel
            // no longer zooms the view.
            ActiveControl = null;
        }

        private void pBoxCorridorView_MouseWheel(object sender, MouseEventArgs e)
        {
            // The helper updates the horizontal and vertical scales by reference according to the
            // zoom-mode flags and returns the new exaggeration, which the label and redraw then
            // use.
            preferencesStyle.CorridorViewScaleExaggeration =
            CvxViewerTools.SetViewerZoomFactorFromMouseWheel(e.Delta,
                                    this.corridorView_ZoomAffectsHorizAxis, this.corridorView_ZoomAffectsVertAxis,
                                    preferencesStyle.CorridorViewScaleExaggeration,
                                    ref corridorView_HorizontalScale, ref corridorView_VerticalScale);

            ddCvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.CorridorViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        private void ddCorridorCompareToItem_Click(object sender, EventArgs e)
        {
            // The selected menu item's Tag carries the ObjectId of the object to compare against.
            var myItm = sender as ToolStripMenuItem;
            CvxUtilities.SetDropDownButtonFromSelectedItem(this.ddCorridorCompareTo, myItm, imageList_16);

            var compareToId = (ObjectId)myItm.Tag;

            // Station content is recomputed for the current station index with the new comparison
            // target before the lists are refilled and the view is redrawn.
            getCorridorViewContentAtStationIndex(cbCvSearchList.Text, cbCvStationList.SelectedIndex, false, compareToId);

            collectAdpDataFromCompareToFunction(compareToId);

            this.fillCorridorPointsListView(false, lvCorridorLines, lvCorridorPoints, compareToId,
                                             this.layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }


        // scale factor context menu

        private void click_CorridorViewScaleFactor(object sender, EventArgs e)
        {
            // Each scale menu item stores its exaggeration as an int in its Tag.
            preferencesStyle.CorridorViewScaleExaggeration =
                (int)((ToolStripMenuItem)sender).Tag;

            // Keeps corridorView_VerticalScale consistent with the new exaggeration;
            // redrawCorridorView computes its own vertical factor from the same product.
            corridorView_VerticalScale = corridorView_HorizontalScale * preferencesStyle.CorridorViewScaleExaggeration;

            ddCvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.CorridorViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }

        // draw style buttons

        private void btnCvShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            // Each style toggle copies its button state into preferencesStyle and redraws, so the
            // Draw* helpers see the change on the next pass.
            preferencesStyle.CorridorViewShowGrid = btnCvShowGrid.Checked;
            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }
        private void btnCvShowAxis_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.CorridorViewShowAxis = btnCvShowAxis.Checked;
            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }
        private void btnCvShowText_CheckedChanged(object sender, EventArgs e)
        {
            preferencesStyle.CorridorViewShowText = btnCvShowText.Checked;
            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }
        private void btnCvShowOrds_CheckedChanged(object sender, EventArgs e)
        {
            // This handler reads the shading button, which drives whether shapes are filled.
            preferencesStyle.CorridorViewShowShading = btnCvShowShading.Checked;
            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }
        private void btnCvShowTicks_CheckedChanged(object sender, EventArgs e)
        {
            // Controls whether secondary point markers are drawn; primary markers are unaffected.
            preferencesStyle.CorridorViewShowPoints = btnCvShowPoints.Checked;
            redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, cbCvSearchList.Text);
        }
        private void ddCvScaleFactor_DropDownOpened(object sender, EventArgs e)
        {
            // Ticks only the item whose Tag equals the current exaggeration, so a value set by
            // wheel zoom that matches no item leaves all of them unticked.
            foreach (ToolStripMenuItem itmChild in ddCvScaleFactor.DropDownItems)
            {
                bool isChecked = ((int)itmChild.Tag == preferencesStyle.CorridorViewScaleExaggeration);
                itmChild.Checked = isChecked;
            }
        }



        private void ddItmCvZoomModeAll_Click(object sender, EventArgs e)
        {
            // The zoom-mode items only set which axes the mouse wheel scales and update the
            // button's icon and tooltip; nothing is redrawn until the next zoom.
            ddbtnCvZoomMode.Image = ddItmCvZoomModeAll.Image;
            ddbtnCvZoomMode.ToolTipText = ddItmCvZoomModeAll.Text;
            corridorView_ZoomAffectsHorizAxis = true;
            corridorView_ZoomAffectsVertAxis = true;
        }
        private void ddItmCvZoomModeOffsetOnly_Click(object sender, EventArgs e)
        {
            ddbtnCvZoomMode.Image = ddItmCvZoomModeOffsetOnly.Image;
            ddbtnCvZoomMode.ToolTipText = ddItmCvZoomModeOffsetOnly.Text;
            corridorView_ZoomAffectsHorizAxis = true;
            corridorView_ZoomAffectsVertAxis = false;
        }
        private void ddItmCvZoomModeElevOnly_Click(object sender, EventArgs e)
        {
            ddbtnCvZoomMode.Image = ddItmCvZoomModeElevOnly.Image;
            ddbtnCvZoomMode.ToolTipText = ddItmCvZoomModeElevOnly.Text;
            corridorView_ZoomAffectsHorizAxis = false;
            corridorView_ZoomAffectsVertAxis = true;
        }




        private void btnCvMoveToStartStation_Click(object sender, EventArgs e)
        {
            // An empty station list has no index 0 to select, so the click does nothing.
            if (cbCvStationList.Items.Count == 0)
                return;
            cbCvStationList.SelectedIndex = 0;
        }
        private void btnCvMoveToPreviousStation_Click(object sender, EventArgs e)
        {
            if (cbCvStationList.Items.Count == 0)
                return;

            // At the first station the index stays at zero instead of going to -1, which would
            // clear the selection.
            if (cbCvStationList.SelectedIndex > 0)
                cbCvStationList.SelectedIndex--;
        }

    }
}

/*
 * Draws a cross-section preview of the selected assembly and its subassemblies on a picture box
 * and handles the mouse and toolbar input that pans, zooms, toggles and copies it.
 * redrawAssemblyView is the single entry point: it validates the selection and elevation range,
 * derives pixel scales and grid spacing, splits subassemblies into one primary (the selected row)
 * and the rest as secondary, then calls the Draw helpers in a fixed back-to-front order. The event
 * handlers share form state: the committed pan origin assemblyView_DragCoords, the drag anchor
 * assemblyView_DragStart, the horizontal and vertical scales, the zoom-axis flags and the
 * preferencesStyle toggles. Each handler updates that state and then redraws.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm
{
    /// <summary>
    /// Renders the whole view for a given pixel origin, where pSpaceOrigin[0] is the x pixel of
    /// model offset zero and pSpaceOrigin[1] the y pixel of elevation zero. When isToClipboard is
    /// true, the finished bitmap is left in pBoxAssemblyView.Image so the caller can copy it. The
    /// method returns early, without drawing geometry, when the tab or pane layout hides the
    /// viewer, when several assemblies are selected, or when the elevation range is empty or
    /// inverted.
    /// </summary>
    private void redrawAssemblyView(int[]? pSpaceOrigin, bool isToClipboard)
    {
        // The refresh runs before the visibility check, so the control is repainted even when
        // nothing is drawn afterwards.
        pBoxAssemblyView.Refresh();
        // get out of here if the Assemblies tab isn't active or the layout has no viewer pane
        if (tCtrlExplorerForm.SelectedTab != tPageAssemblies || preferencesStyle.UiPaneLayoutAssemblies == CvxUiLayouts.AssembliesPanesLayout.AssembliesAndSubassembliesOnly || preferencesStyle.UiPaneLayoutAssemblies == CvxUiLayouts.AssembliesPanesLayout.AssembliesOnly)
        { return; }
        // Supplies the Graphics to draw with and the surface bitmap it draws onto. Every path
        // after this line must dispose graphics: the error branches hand it to
        // displayInCanvasErrorAndDisposeGraphics, and the normal path disposes it at the end.
        CvxViewerTools.InitializeViewerCanvas(pBoxAssemblyView, out var graphics, out var viewerSurface, preferencesStyle.AssemblyViewBackgroundColor.Color, isToClipboard, views_SmoothingMode);
        // A count of zero is allowed and falls through; it produces a view with only the grid,
        // axis, icon and labels, because the subassembly lists below stay empty.
        if (lvAssemblies.SelectedItems.Count > 1)
        {
            displayInCanvasErrorAndDisposeGraphics(graphics, preferencesStyle.AssemblyViewTextColor.Color, Localizer.GetString("EXUI_AssemblyView_Multiple_assemblies_are_selected"));
            return;
        }
        // Equal limits are rejected as well as inverted ones. This also guarantees that the
        // vertical label range computed in DrawAssemblyViewText covers a real span.
        if (assemblyView_MaxElevation <= assemblyView_MinElevation)
        {
            displayInCanvasErrorAndDisposeGraphics(graphics, preferencesStyle.AssemblyViewTextColor.Color, Localizer.GetString("EXUI_AssemblyView_Invalid_elevation_range_detected"));
            return;
        }

        // display origin
        var psOriginOffset = pSpaceOrigin[0];
        // Both origin values are pixel positions, unlike the model-space values that are added to
        // them through the plotting helpers.
        var psOriginElevation = pSpaceOrigin[1];
        var psScaleFactorHoriz = assemblyView_HorizontalScale;
        // The vertical pixel scale is the horizontal one multiplied by the exaggeration. For
        // example, 5 px per unit with exaggeration 3 gives 15 px per unit of elevation. Elevation
        // is therefore stretched relative to offset, and the grid and labels use the same pair of
        // factors.
        var psScaleFactorVert = assemblyView_HorizontalScale * preferencesStyle.AssemblyViewScaleExaggeration;

        // Every plotting call below receives these zero midpoints, so model coordinates are placed
        // relative to the pixel origin alone.
        var msOffsetMid = 0.0;
        var msElevationMid = 0.0;

        // Grid definition stuff        
        var msGridSpacingOffset = preferencesStyle.AssemblyViewGridSpacingHorizAxis;
        var msGridSpacingElevation = preferencesStyle.AssemblyViewGridSpacingVertAxis;
        // Doubles both spacings together until each grid step spans at least
        // views_MinimumGridDensity pixels, which keeps the ratio between the two spacings. For
        // example, with spacings 1 and 0.5, scales 4 and 8, and a threshold of 10: the steps start
        // at 4 px and 4 px, then become 8 px and 8 px, and stop at 16 px and 16 px with spacings 4
        // and 2.
        while (msGridSpacingElevation * psScaleFactorVert < views_MinimumGridDensity ||
               msGridSpacingOffset    * psScaleFactorHoriz < views_MinimumGridDensity)
        {
            msGridSpacingOffset *= 2;
            msGridSpacingElevation *= 2;
        }

        // With no single assembly selected, primary stays null and the secondary list stays empty.
        // Every Draw helper below treats both of those as "nothing to draw".
        CvxSubassembly? primarySubAssembly = null;
        var secondarySubAssemblies = new System.Collections.Generic.List<CvxSubassembly>();
        if (lvAssemblies.SelectedItems.Count == 1)
        {
            var assemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAssemblies);
            var primarySubassemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSubAssemblies);
            // A primary subassembly is taken only when the selected subassembly id is valid and
            // matches exactly one cached entry. Zero matches or duplicate matches leave primary
            // null.
            if (NetApi.IsValidObjectId(primarySubassemblyId) && baseSubassemblies_forMainUI.Where(x => x.Id == primarySubassemblyId).ToList().Count == 1)
            { primarySubAssembly = baseSubassemblies_forMainUI.Where(x => x.Id == primarySubassemblyId).First(); }
            // Secondaries are every cached subassembly of the selected assembly except the one
            // whose Id equals the selected subassembly id. When that id matches nothing, the whole
            // assembly is drawn as secondary.
            secondarySubAssemblies = baseSubassemblies_forMainUI.Where(x => x.AssemblyId == assemblyId && x.Id != primarySubassemblyId).ToList();
        }

        #region Draw in order of importance
        // Later calls paint over earlier ones. The grid therefore sits at the bottom, the primary
        // fill covers secondary fills, outlines are drawn after all fills so they stay visible,
        // and primary points and labels end on top.
        DrawAssemblyViewGrid(pSpaceOrigin, graphics,
                             psOriginOffset, psOriginElevation,
                             psScaleFactorHoriz, psScaleFactorVert,
                             msGridSpacingOffset, msGridSpacingElevation);
        DrawAssemblyViewAxis(graphics, psOriginOffset);
        DrawAssemblyViewAssemblyIcon(graphics, psOriginOffset, psOriginElevation);
        DrawAssemblyViewSecondaryShapes(graphics, secondarySubAssemblies,
                                        psOriginOffset, psOriginElevation,
                                        psScaleFactorHoriz, psScaleFactorVert,
                                        msOffsetMid, msElevationMid);
        DrawAssemblyViewPrimaryShapes(graphics, primarySubAssembly,
                                      psOriginOffset, psOriginElevation,
                                      psScaleFactorHoriz, psScaleFactorVert,
                                      msOffsetMid, msElevationMid);
        DrawAssemblyViewSecondaryLines(graphics, secondarySubAssemblies,
                                       psOriginOffset, psOriginElevation,
                                       psScaleFactorHoriz, psScaleFactorVert,
                                       msOffsetMid, msElevationMid);
        DrawAssemblyViewSecondaryPoints(graphics, secondarySubAssemblies,
                                        psOriginOffset, psOriginElevation,
                                        psScaleFactorHoriz, psScaleFactorVert,
                                        msOffsetMid, msElevationMid);
        DrawAssemblyViewPrimaryLines(graphics, primarySubAssembly, 
                                     psOriginOffset, psOriginElevation,
                                     psScaleFactorHoriz, psScaleFactorVert,
                                     msOffsetMid, msElevationMid);
        DrawAssemblyViewPrimaryPoints(graphics, primarySubAssembly,
                                      psOriginOffset, psOriginElevation,
                                      psScaleFactorHoriz, psScaleFactorVert,
                                      msOffsetMid, msElevationMid);
        DrawAssemblyViewText(graphics,
                             psOriginOffset, psOriginElevation,
                             psScaleFactorHoriz, psScaleFactorVert,
                             msGridSpacingOffset, msGridSpacingElevation);
        #endregion

        // The bitmap is attached only for clipboard use; mnAvCopy_Click reads it and then clears
        // it again.
        if (isToClipboard)
        { pBoxAssemblyView.Image = viewerSurface; }
        graphics.Dispose();
    }

    /// <summary>
    /// Draws a fixed-size marker centred on the pixel origin when the icon toggle is on: an X whose
    /// arms reach views_MinimumGridDensity pixels each way, a 20-pixel square and a 40-pixel
    /// circle. Its size does not change with zoom.
    /// </summary>
    private void DrawAssemblyViewAssemblyIcon(Graphics g, int psStationCenterOffsetOrigin, int psCenterElevationOrigin)
    {
        if (!preferencesStyle.AssemblyViewShowIcon)
        { return; }
        using (var assemblyMarkerPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewIconColor.Color, 1))
        {
            g.DrawLine(assemblyMarkerPen, psStationCenterOffsetOrigin - views_MinimumGridDensity, psCenterElevationOrigin + views_MinimumGridDensity, psStationCenterOffsetOrigin + views_MinimumGridDensity, psCenterElevationOrigin - views_MinimumGridDensity);
            g.DrawLine(assemblyMarkerPen, psStationCenterOffsetOrigin - views_MinimumGridDensity, psCenterElevationOrigin - views_MinimumGridDensity, psStationCenterOffsetOrigin + views_MinimumGridDensity, psCenterElevationOrigin + views_MinimumGridDensity);
            g.DrawRectangle(assemblyMarkerPen, psStationCenterOffsetOrigin - 10, psCenterElevationOrigin - 10, 20, 20);
            g.DrawEllipse(assemblyMarkerPen, psStationCenterOffsetOrigin - 20, psCenterElevationOrigin - 20, 40, 40);
        }
    }

    /// <summary>
    /// Draws a 2-pixel vertical line through the x pixel of offset zero, spanning the full control
    /// height. It is drawn only when the axis toggle is on.
    /// </summary>
    private void DrawAssemblyViewAxis(Graphics g, int psOriginOffset)
    {
        if (!preferencesStyle.AssemblyViewShowAxis)
        { return; }
        using (var axisPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewAxisLineColor.Color, 2))
        { g.DrawLine(axisPen, psOriginOffset, 0, psOriginOffset, pBoxAssemblyView.Height); }
    }

    /// <summary>
    /// Collects the outline of every shape of every secondary subassembly as a pixel polygon and
    /// fills them all in one helper call using the secondary shading colour. Nothing is drawn when
    /// shading is off or the list is empty.
    /// </summary>
    private void DrawAssemblyViewSecondaryShapes(Graphics g,
                                                 System.Collections.Generic.List<CvxSubassembly> secondarySubasms,
                                                 int psOriginOffset,
                                                 int psOriginElevation,
                                                 double psScaleFactorHoriz,
                                                 double psScaleFactorVert,
                                                 double msOffsetMid,
                                                 double msElevationMid)
    {
        if (!preferencesStyle.AssemblyViewShowShading || secondarySubasms.Count == 0)
        { return; }
        var polyPointsCollectionList = new System.Collections.Generic.List<System.Drawing.PointF[]>();
        foreach (var subasm in secondarySubasms)
        {
            var subasmOffsetVector = subasm.OffsetToAssembly;
            foreach (var shape in subasm.Shapes)
            {
                var currentShape = new System.Collections.Generic.List<System.Drawing.PointF>();
                foreach (Point2d point in shape)
                {
                    // Each vertex is shifted by its subassembly's OffsetToAssembly before
                    // plotting, which places all subassemblies in the assembly's shared coordinate
                    // frame.
                    var psPointF = new System.Drawing.PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, point.X + subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz), CvxViewerTools.PlotElevationOnViewer(psOriginElevation, point.Y + subasmOffsetVector.Y, msElevationMid, psScaleFactorVert));
                    currentShape.Add(psPointF);
                }
                // Outlines with fewer than three vertices are dropped because they enclose no area
                // to fill.
                if (currentShape.Count > 2)
                { polyPointsCollectionList.Add(currentShape.ToArray()); }
            }
        }

        CvxViewerTools.FillPolygonSolidColorInViewer(g, polyPointsCollectionList, preferencesStyle.AssemblyViewSecondaryShadingColor.Color, 40);
    }

    /// <summary>
    /// Works the same way as the secondary fill, but for the single primary subassembly and in the
    /// primary colour. This method does not check the shading toggle, so the primary fill is drawn
    /// whenever a primary exists.
    /// </summary>
    private void DrawAssemblyViewPrimaryShapes(Graphics g,
                                               CvxSubassembly? subasm,
                                               int psOriginOffset,
                                               int psOriginElevation,
                                               double psScaleFactorHoriz,
                                               double psScaleFactorVert,
                                               double msOffsetMid,
                                               double msElevationMid)
    {
        if (subasm == null)
        { return; }
        var polyPointsCollectionList = new System.Collections.Generic.List<System.Drawing.PointF[]>();
        var subasmOffsetVector = subasm.OffsetToAssembly;
        foreach (var shape in subasm.Shapes)
        {
            var currentShape = new System.Collections.Generic.List<System.Drawing.PointF>();
            foreach (Point2d point in shape)
            {
                var psPointF = new System.Drawing.PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, point.X + subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz), CvxViewerTools.PlotElevationOnViewer(psOriginElevation, point.Y + subasmOffsetVector.Y, msElevationMid, psScaleFactorVert));
                currentShape.Add(psPointF);
            }
            if (currentShape.Count > 2)
            { polyPointsCollectionList.Add(currentShape.ToArray()); }
        }

        CvxViewerTools.FillPolygonSolidColorInViewer(g, polyPointsCollectionList, preferencesStyle.AssemblyViewPrimarySubAssemblyColor.Color, 40);
    }

    /// <summary>
    /// Draws each link of the primary subassembly as an open polyline in the primary colour, with
    /// the same offset shift and plotting as the shapes. It is not controlled by any toggle.
    /// </summary>
    private void DrawAssemblyViewPrimaryLines(Graphics g,
                                              CvxSubassembly? subasm,
                                              int psOriginOffset,
                                              int psOriginElevation,
                                              double psScaleFactorHoriz,
                                              double psScaleFactorVert,
                                              double msOffsetMid,
                                              double msElevationMid)
    {
        if (subasm == null)
        { return; }
        var subasmOffsetVector = subasm.OffsetToAssembly;

        using (var subAsmPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewPrimarySubAssemblyColor.Color, 1))
        {
            foreach (var link in subasm.Links)
            {
                System.Collections.Generic.List<System.Drawing.PointF> thePoints = [];
                foreach (Point2d point in link)
                {
                    var psPointF = new System.Drawing.PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, point.X + subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz), CvxViewerTools.PlotElevationOnViewer(psOriginElevation, point.Y + subasmOffsetVector.Y, msElevationMid, psScaleFactorVert));
                    thePoints.Add(psPointF);
                }
                // Links with fewer than two plotted points are skipped because a polyline needs at
                // least two points.
                if (thePoints.Count > 1)
                { g.DrawLines(subAsmPen, thePoints.ToArray()); }
            }
        }
    }

    /// <summary>
    /// Draws the links of every secondary subassembly as 1-pixel polylines in the secondary colour.
    /// It is skipped only when there are no secondaries.
    /// </summary>
    private void DrawAssemblyViewSecondaryLines(Graphics g,
                                                System.Collections.Generic.List<CvxSubassembly> secondarySubasms,
                                                int psOriginOffset,
                                                int psOriginElevation,
                                                double psScaleFactorHoriz,
                                                double psScaleFactorVert,
                                                double msOffsetMid,
                                                double msElevationMid)
    {
        if (secondarySubasms.Count == 0)
        { return; }

        using (var subAsmPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewSecondarySubAssemblyColor.Color, 1))
        {
            foreach (var subasm in secondarySubasms)
            {
                var subasmOffsetVector = subasm.OffsetToAssembly;
                foreach (var link in subasm.Links)
                {
                    var thePoints = new System.Collections.Generic.List<System.Drawing.PointF>();
                    foreach (Point2d point in link)
                    {
                        var psPointF = new System.Drawing.PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, point.X + subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz), CvxViewerTools.PlotElevationOnViewer(psOriginElevation, point.Y + subasmOffsetVector.Y, msElevationMid, psScaleFactorVert));
                        thePoints.Add(psPointF);
                    }
                    if (thePoints.Count > 1)
                    { g.DrawLines(subAsmPen, thePoints.ToArray()); }
                }
            }
        }
    }

    /// <summary>
    /// Marks each point of every secondary subassembly with a hollow circle. It is skipped when the
    /// points toggle is off or there are no secondaries.
    /// </summary>
    private void DrawAssemblyViewSecondaryPoints(Graphics g,
                                                 System.Collections.Generic.List<CvxSubassembly> secondarySubasms,
                                                 int psOriginOffset,
                                                 int psOriginElevation,
                                                 double psScaleFactorHoriz,
                                                 double psScaleFactorVert,
                                                 double msOffsetMid,
                                                 double msElevationMid)
    {
        if (!preferencesStyle.AssemblyViewShowPoints || secondarySubasms.Count == 0)
        { return; }

        using (var subAsmPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewSecondaryPointsColor.Color, 1))
        {
            var plotFramework = preferencesStyle.AssemblyViewMarkerSize;
            // Half the marker size centres the circle on the point. For example, size 6 places the
            // bounding box 3 pixels left of and above the point, with a width and height of 6.
            var plotFrameworkRadius = preferencesStyle.AssemblyViewMarkerSize / 2f;

            foreach (var subasm in secondarySubasms)
            {
                var subasmOffsetVector = subasm.OffsetToAssembly;
                foreach (Point2d point in subasm.Points)
                {
                    var thePoint = new System.Drawing.PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, point.X + subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz), CvxViewerTools.PlotElevationOnViewer(psOriginElevation, point.Y + subasmOffsetVector.Y, msElevationMid, psScaleFactorVert));
                    g.DrawEllipse(subAsmPen, thePoint.X - plotFrameworkRadius, thePoint.Y - plotFrameworkRadius, plotFramework, plotFramework);
                }
            }
        }
    }

    /// <summary>
    /// Draws primary markers. The origin ring is controlled by the icon toggle and the point
    /// circles by the points toggle, so either one can appear without the other.
    /// </summary>
    private void DrawAssemblyViewPrimaryPoints(Graphics g,
                                               CvxSubassembly? subasm,
                                               int psOriginOffset,
                                               int psOriginElevation,
                                               double psScaleFactorHoriz,
                                               double psScaleFactorVert,
                                               double msOffsetMid,
                                               double msElevationMid)
    {
        if (subasm == null)
        { return; }

        using (var subAsmPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewPrimaryPointsColor.Color, 1))
        {
            var plotFramework = preferencesStyle.AssemblyViewMarkerSize;
            var plotFrameworkTimesTwo = preferencesStyle.AssemblyViewMarkerSize * 2f;
            var plotFrameworkRadius = preferencesStyle.AssemblyViewMarkerSize / 2f;

            var subasmOffsetVector = subasm.OffsetToAssembly;

            if (preferencesStyle.AssemblyViewShowIcon)
            {
                var plotStationOffset = CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz);
                var plotElevationOffset = CvxViewerTools.PlotElevationOnViewer(psOriginElevation, subasmOffsetVector.Y, msElevationMid, psScaleFactorVert);
                var icon = new System.Drawing.PointF(plotStationOffset, plotElevationOffset);
                // The ring sits at the subassembly's attachment position, which is
                // OffsetToAssembly alone with no point added. Its diameter is twice the marker
                // size, so it stands out from the point circles.
                g.DrawEllipse(subAsmPen, icon.X - plotFramework, icon.Y - plotFramework, plotFrameworkTimesTwo, plotFrameworkTimesTwo);
            }

            if (preferencesStyle.AssemblyViewShowPoints)
            {
                foreach (Point2d point in subasm.Points)
                {
                    var thePoint = new System.Drawing.PointF(CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, point.X + subasmOffsetVector.X, msOffsetMid, psScaleFactorHoriz), CvxViewerTools.PlotElevationOnViewer(psOriginElevation, point.Y + subasmOffsetVector.Y, msElevationMid, psScaleFactorVert));
                    g.DrawEllipse(subAsmPen, thePoint.X - plotFrameworkRadius, thePoint.Y - plotFrameworkRadius, plotFramework, plotFramework);
                }
            }
        }
    }

    /// <summary>
    /// Draws grid lines across the whole visible canvas when the grid toggle is on. It converts the
    /// canvas corners back to model space, snaps the range outward to whole spacing multiples, and
    /// draws one full-length line per multiple.
    /// </summary>
    private void DrawAssemblyViewGrid(int[] pSpaceOrigin, Graphics g,
                                      int psOriginOffset,
                                      int psOriginElevation,
                                      double psScaleFactorHoriz,
                                      double psScaleFactorVert,
                                      double msGridSpacingOffset,
                                      double msGridSpacingElevation)
    {
        if (!preferencesStyle.AssemblyViewShowGrid)
        { return; }

        using (var grPen = new System.Drawing.Pen(preferencesStyle.AssemblyViewGridLinesColor.Color, 1))
        {
            // These points are the upper left and lower right corners of the view, to know where the grid should be drawn
            var xUl = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(assemblyView_HorizontalScale, preferencesStyle.AssemblyViewScaleExaggeration, 0, 0, 0, pSpaceOrigin);
            // Both corners are converted with the same pan origin, scale and exaggeration that the
            // plotting uses, so the grid lines line up with the geometry.
            var xLr = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(assemblyView_HorizontalScale, preferencesStyle.AssemblyViewScaleExaggeration, pBoxAssemblyView.Width, pBoxAssemblyView.Height, 0, pSpaceOrigin);

            // start a little outside view so there's no blank space
            var msMinOffsetGrid = Math.Floor(xUl.X / msGridSpacingOffset) * msGridSpacingOffset - msGridSpacingOffset;
            // Snaps the range outward and pads it by one spacing on each side. For example, left x
            // -3.4 and right x 5.1 with spacing 2 give floor(-1.7)*2-2 = -6 and ceil(2.55)*2+2 =
            // 8, so lines are drawn at -6, -4 and so on up to 8.
            var msMaxOffsetGrid = Math.Ceiling(xLr.X / msGridSpacingOffset) * msGridSpacingOffset + msGridSpacingOffset;

            for (double gridLineModelSpace = msMinOffsetGrid; gridLineModelSpace <= msMaxOffsetGrid; gridLineModelSpace += msGridSpacingOffset)
            {
                var gridLinePlotSpace = CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, gridLineModelSpace, 0, psScaleFactorHoriz);
                g.DrawLine(grPen, gridLinePlotSpace, 0, gridLinePlotSpace, pBoxAssemblyView.Height);
            }

            // start a little outside view so there's no blank space
            var msMinElevGrid = Math.Floor(xLr.Y / msGridSpacingElevation) * msGridSpacingElevation - msGridSpacingElevation;
            // The lowest elevation is taken from the lower-right corner and the highest from the
            // upper-left one, and then snapped and padded the same way as the offsets.
            var msMaxElevGrid = Math.Ceiling(xUl.Y / msGridSpacingElevation) * msGridSpacingElevation + msGridSpacingElevation;

            // Each horizontal line is placed with the same vertical scale used for the geometry,
            // so the lines follow changes in exaggeration.
            for (double gridLineModelSpace = msMinElevGrid; gridLineModelSpace <= msMaxElevGrid; gridLineModelSpace += msGridSpacingElevation)
            {
                var gridLinePlotSpace = CvxViewerTools.PlotElevationOnViewer(psOriginElevation, gridLineModelSpace, 0, psScaleFactorVert);
                g.DrawLine(grPen, 0, gridLinePlotSpace, pBoxAssemblyView.Width, gridLinePlotSpace);
            }
        }
    }

    /// <summary>
    /// Writes numeric labels along the top edge for offsets and along the left edge for elevations,
    /// formatted to three decimals in the invariant culture so the decimal separator does not
    /// depend on locale.
    /// </summary>
    private void DrawAssemblyViewText(Graphics g,
                                      int psOriginOffset,
                                      int psOriginElevation,
                                      double psScaleFactorHoriz,
                                      double psScaleFactorVert,
                                      double msGridSpacingOffset,
                                      double msGridSpacingElevation)
    {
        if (!preferencesStyle.AssemblyViewShowText)
        { return; }

        var horizStep = msGridSpacingOffset;
        // Doubles the label step until one step spans at least the font ascent in pixels, so
        // neighbouring labels do not overlap. For example, spacing 2 at 4 px per unit is 8 px;
        // with an ascent of 12 the step becomes 4, which is 16 px.
        while (views_FontAscentPx > horizStep * psScaleFactorHoriz)
        { horizStep *= 2; }
        var vertStep = msGridSpacingElevation;
        while (views_FontAscentPx > vertStep * psScaleFactorVert)
        { vertStep *= 2; }

        using (var textBrush = new System.Drawing.SolidBrush(preferencesStyle.AssemblyViewTextColor.Color))
        {
            var labelFormat = "F3";

            // text first along horizontal axis
            using (var sndSidesSF = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DirectionVertical))
            {
                double msHorizSummit = -10;
                double msHorizNadir = 10;
                // When the offset range collapses to a single value, the labels fall back to -10
                // through 10.
                if (assemblyView_MinOffset != assemblyView_MaxOffset)
                {
                    // The range is symmetric about zero and reaches the larger absolute limit
                    // rounded up to a grid multiple. For example, limits -3.2 and 7.5 with spacing
                    // 2 give ceil(3.75)*2 = 8, so labels run from -8 to 8.
                    var offsetGreatest = Math.Ceiling(System.Linq.Enumerable.Max([Math.Abs(assemblyView_MinOffset), Math.Abs(assemblyView_MaxOffset)]) / msGridSpacingOffset) * msGridSpacingOffset;
                    msHorizSummit = -offsetGreatest;
                    msHorizNadir = offsetGreatest;
                }
                for (var msCurrHzText = msHorizSummit; msCurrHzText <= msHorizNadir; msCurrHzText += horizStep)
                {
                    // adjust horiz just slightly for readability
                    var viewHorizCenter = CvxViewerTools.PlotStationOrOffsetOnViewer(psOriginOffset, msCurrHzText, 0, psScaleFactorHoriz);
                    var labelString = msCurrHzText.ToString(labelFormat, System.Globalization.CultureInfo.InvariantCulture);
                    // Offset labels are drawn rotated by the vertical-direction format, one pixel
                    // right of their grid position and one pixel below the top edge.
                    g.DrawString(labelString, fontProfileViews, textBrush, viewHorizCenter + 1, 1, sndSidesSF);
                }
            }

            // second axis, vertical
            using (var vertSF = new System.Drawing.StringFormat())
            {
                // This has no fallback like the offset labels have, because redrawAssemblyView has
                // already required the maximum elevation to exceed the minimum before reaching
                // this point.
                var elevationGreatest = Math.Ceiling(System.Linq.Enumerable.Max([Math.Abs(assemblyView_MinElevation), Math.Abs(assemblyView_MaxElevation)]) / msGridSpacingElevation) * msGridSpacingElevation;
                var msVertSummit = -elevationGreatest;
                var msVertNadir = elevationGreatest;
                for (var msCurrVertText = msVertSummit; msCurrVertText <= msVertNadir; msCurrVertText += vertStep)
                {
                    // adjust vert just slightly for readability
                    var viewVertCenter = CvxViewerTools.PlotElevationOnViewer(psOriginElevation, msCurrVertText, 0, psScaleFactorVert);
                    var labelString = msCurrVertText.ToString(labelFormat, System.Globalization.CultureInfo.InvariantCulture);
                    // Elevation labels sit 6 pixels from the left edge and 14 pixels above their
                    // grid line.
                    g.DrawString(labelString, fontProfileViews, textBrush, 6, viewVertCenter - 14, vertSF);
                }
            }
        }
    }

    /// <summary>
    /// Redraws at the committed pan origin so the canvas and grid fill the new control size.
    /// </summary>
    private void pBoxAssemblyView_Resize(object sender, EventArgs e)
    { redrawAssemblyView(assemblyView_DragCoords, false); }

    /// <summary>
    /// Only the middle button starts a pan. Its press position becomes the anchor that both
    /// MouseMove and MouseUp measure against.
    /// </summary>
    private void pBoxAssemblyView_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Middle)
        { return; }
        assemblyView_DragStart[0] = e.X;
        assemblyView_DragStart[1] = e.Y;
    }

    private void pBoxAssemblyView_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Middle)
        { return; }
        // Adds the whole drag distance to the committed origin when the button is released. For
        // example, origin (200,150) with a press at (50,60) and a release at (80,40) becomes
        // (230,130).
        assemblyView_DragCoords[0] += (e.X - assemblyView_DragStart[0]);
        assemblyView_DragCoords[1] += (e.Y - assemblyView_DragStart[1]);
    }

    private void pBoxAssemblyView_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Middle)
        {
            var xOffset     = e.X     - assemblyView_DragStart[0];
            var yOffset     = e.Y     - assemblyView_DragStart[1];
            // While the middle button is held, the view is redrawn at a temporary origin made of
            // the committed origin plus the current drag. assemblyView_DragCoords stays unchanged
            // until MouseUp.
            var currViewPan = new int[] { assemblyView_DragCoords[0] + xOffset, assemblyView_DragCoords[1] + yOffset };
            redrawAssemblyView(currViewPan, false);
        }
        // The cursor readout converts the mouse position to model coordinates through the
        // committed origin, not the temporary one used while dragging, and formats both values to
        // three decimals.
        var ppPoint = CvxViewerTools.SectionBasedViewerCanvasSpaceToModelSpace(assemblyView_HorizontalScale, preferencesStyle.AssemblyViewScaleExaggeration, e.X, e.Y, 0, assemblyView_DragCoords);
        lblAvCursorCoords.Text = string.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"), ppPoint.X.ToString("F3", System.Globalization.CultureInfo.InvariantCulture), ppPoint.Y.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Taking focus on enter lets the picture box receive mouse wheel events, which Windows Forms
    /// delivers to the focused control.
    /// </summary>
    private void pBoxAssemblyView_MouseEnter(object sender, EventArgs e)
    { pBoxAssemblyView.Focus(); }

    /// <summary>
    /// Clearing the active control releases that focus when the cursor leaves.
    /// </summary>
    private void pBoxAssemblyView_MouseLeave(object sender, EventArgs e)
    { ActiveControl = null; }

    /// <summary>
    /// Zooms with the wheel: the helper returns the new exaggeration and updates both scales
    /// through ref according to the zoom-axis flags. The view then shows the new factor and redraws
    /// at the committed origin.
    /// </summary>
    private void pBoxAssemblyView_MouseWheel(object sender, MouseEventArgs e)
    {
        preferencesStyle.AssemblyViewScaleExaggeration = CvxViewerTools.SetViewerZoomFactorFromMouseWheel(e.Delta, assemblyView_ZoomAffectsHorizAxis, assemblyView_ZoomAffectsVertAxis,
                                                                                               preferencesStyle.AssemblyViewScaleExaggeration,
                                                                                               ref assemblyView_HorizontalScale, ref assemblyView_VerticalScale);
        ddAvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.AssemblyViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    private void assemblyViewScaleFactor_Click(object sender, EventArgs e)
    {
        // Each scale menu item must carry a boxed int in Tag. Unboxing any other value throws
        // here.
        preferencesStyle.AssemblyViewScaleExaggeration = (int)((System.Windows.Forms.ToolStripMenuItem)sender).Tag;
        // Keeps the vertical scale equal to the horizontal scale multiplied by the new
        // exaggeration, the same relation redrawAssemblyView uses for its vertical pixel factor.
        assemblyView_VerticalScale = assemblyView_HorizontalScale * preferencesStyle.AssemblyViewScaleExaggeration;
        ddAvScaleFactor.Text = string.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"), preferencesStyle.AssemblyViewScaleExaggeration.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    /// <summary>
    /// This and the other toggle handlers below each store one checkbox state in preferencesStyle
    /// and redraw at the committed origin, so the matching Draw helper sees the new flag.
    /// </summary>
    private void btnAvShowGrid_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.AssemblyViewShowGrid = btnAvShowGrid.Checked;
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    private void btnAvShowAxis_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.AssemblyViewShowAxis = btnAvShowAxis.Checked;
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    private void btnAvShowText_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.AssemblyViewShowText = btnAvShowText.Checked;
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    private void btnAvShowOrds_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.AssemblyViewShowIcon = btnAvShowIcon.Checked;
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    private void btnAvShowTicks_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.AssemblyViewShowPoints = btnAvShowPoints.Checked;
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    private void btnAvShowShading_CheckedChanged(object sender, EventArgs e)
    {
        preferencesStyle.AssemblyViewShowShading = btnAvShowShading.Checked;
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    /// <summary>
    /// Checks only the menu item whose Tag equals the current exaggeration. If no item matches,
    /// none is checked.
    /// </summary>
    private void ddAvScaleFactor_DropDownOpened(object sender, EventArgs e)
    {
        foreach (System.Windows.Forms.ToolStripMenuItem item in ddAvScaleFactor.DropDownItems)
        {
            var itemsScaleFactorValue = (int)item.Tag;
            var currScaleFactorValue = preferencesStyle.AssemblyViewScaleExaggeration;
            var doesItemOfferTheCurrentScaleFactor = itemsScaleFactorValue == currScaleFactorValue;
            item.Checked = doesItemOfferTheCurrentScaleFactor;
        }
    }

    /// <summary>
    /// The three zoom-mode handlers only set the axis flags that MouseWheel passes to the zoom
    /// helper and mirror the item's image and text on the button. They do not redraw, because the
    /// view does not change until the next wheel step.
    /// </summary>
    private void ddItmAvZoomModeAll_Click(object sender, EventArgs e)
    {
        ddbtnAvZoomMode.Image = ddItmAvZoomModeAll.Image;
        ddbtnAvZoomMode.ToolTipText = ddItmAvZoomModeAll.Text;
        assemblyView_ZoomAffectsVertAxis = true;
        assemblyView_ZoomAffectsHorizAxis = true;
    }

    private void ddItmAvZoomModeOffsetOnly_Click(object sender, EventArgs e)
    {
        ddbtnAvZoomMode.Image = ddItmAvZoomModeOffsetOnly.Image;
        ddbtnAvZoomMode.ToolTipText = ddItmAvZoomModeOffsetOnly.Text;
        assemblyView_ZoomAffectsVertAxis = false;
        assemblyView_ZoomAffectsHorizAxis = true;
    }

    private void ddItmAvZoomModeElevOnly_Click(object sender, EventArgs e)
    {
        ddbtnAvZoomMode.Image = ddItmAvZoomModeElevOnly.Image;
        ddbtnAvZoomMode.ToolTipText = ddItmAvZoomModeElevOnly.Text;
        assemblyView_ZoomAffectsVertAxis = true;
        assemblyView_ZoomAffectsHorizAxis = false;
    }

    /// <summary>
    /// Renders once in clipboard mode so the bitmap lands in Image, copies it, clears Image, and
    /// renders again normally. If that first render returns before attaching a bitmap and Image is
    /// null, nothing is copied.
    /// </summary>
    private void mnAvCopy_Click(object sender, EventArgs e)
    {
        redrawAssemblyView(assemblyView_DragCoords, true);
        if (pBoxAssemblyView.Image != null)
        {
            Clipboard.SetImage(pBoxAssemblyView.Image);
            pBoxAssemblyView.Image = null;
        }
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    /// <summary>
    /// Runs setAssemblyViewExtents first and then redraws at the committed pan origin.
    /// </summary>
    private void mnAvZoomToExtents_Click(object sender, EventArgs e)
    {
        setAssemblyViewExtents();
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    /// <summary>
    /// Replaces the committed pan origin with the point the helper computes from the current canvas
    /// size, then redraws there.
    /// </summary>
    private void mnAvPanToCenter_Click(object sender, EventArgs e)
    {
        assemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxAssemblyView.Width, pBoxAssemblyView.Height);
        redrawAssemblyView(assemblyView_DragCoords, false);
    }

    /// <summary>
    /// Opens preferences on the assemblies page, passing the style objects by ref so the form can
    /// replace them.
    /// </summary>
    private void mnAvOptions_Click(object sender, EventArgs e) =>
        showPreferencesForm("tPageAssemblies", ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
}

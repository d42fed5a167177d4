/*
 * Draws the layers of a station–elevation profile viewer onto a GDI+ Graphics and handles the
 * viewer's mouse, toolbar and context-menu events. Each drawing method takes the model-space mid
 * station and mid elevation, the pixel origins and the horizontal and vertical scale factors. It
 * converts model values to pixels through CvxViewerTools and draws only when its preference flag
 * or tab condition allows. The event handlers change shared state: the preferencesStyle flags, the
 * profileView_* scale, zoom-axis and pan fields. Each then calls redrawProfileView with
 * profileView_DragCoords, or with a temporary offset while dragging, so each change shows at once.
 * The selection highlights read the same *_forMainUI lists that back the list views, by row index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.Versioning;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form
{
    #region Drawing Functions

    #region Profile View - Main Drawing Functions

    /// <summary>
    /// Only draws while the cant tab is active. Curves and transition regions give two vertical
    /// lines plus one full-height rectangle that gets a gradient fill. A critical station has only
    /// a start station, so it gets a single line and no rectangle. psStationStart and psStationEnd
    /// are passed on to the fill as its horizontal pixel bounds.
    /// </summary>
    private void DrawProfileViewSelectedCantCurves(Graphics g, double msStationMid, int psCenterStationOrigin,
        double psScaleFactorH, int psStationStart, int psStationEnd)
    {
        // under CantCurves tab, draw fill area for selected cant curves spanning views vertically

        if (tCtrlAlignments.SelectedTab != tPageCantCurves) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewHighlightSymbolColor.Color, 1);

        // One four-point polygon per selected item that has both a start and an end station; all
        // are filled together in one call at the end.
        List<List<PointF>> lstPolys = [];

        foreach (ListViewItem itm in lvCantCurves.SelectedItems)
        {

            // NaN marks "no station", so a Tag of any other type draws nothing.
            double station1 = double.NaN, station2 = double.NaN;

            if (itm.Tag is CvxCantCurve cantCurve)
            {

                station1 = cantCurve.StartStation;
                station2 = cantCurve.EndStation;

            }
            else if (itm.Tag is CvxCantTransitionRegion transitionRegion)
            {

                station1 = transitionRegion.StartStation;
                station2 = transitionRegion.EndStation;

            }
            else if (itm.Tag is CvxCantCriticalStation crit)
            {

                // Critical stations leave station2 as NaN, which skips both the second line and
                // the rectangle below.
                station1 = crit.Station;

            }

            // Each finite station becomes a full-height vertical line at its pixel column.
            if (!double.IsNaN(station1))
            {

                int px = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, station1,
                    msStationMid, psScaleFactorH);

                g.DrawLine(p, px, 0, px, pBoxProfileView.Height);

            }

            if (!double.IsNaN(station2))
            {

                int px = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, station2,
                    msStationMid, psScaleFactorH);

                g.DrawLine(p, px, 0, px, pBoxProfileView.Height);

            }

            // The rectangle runs top to bottom between the two columns. For example, px1 = 120,
            // px2 = 180 and a height of 300 give the corners (120,0), (120,300), (180,300),
            // (180,0).
            if (!double.IsNaN(station1) && !double.IsNaN(station2))
            {

                lstPolys.Add([]);

                int px1 = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, station1,
                    msStationMid, psScaleFactorH);

                int px2 = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, station2,
                    msStationMid, psScaleFactorH);

                lstPolys[^1].Add(new PointF(px1, 0));
                lstPolys[^1].Add(new PointF(px1, pBoxProfileView.Height));
                lstPolys[^1].Add(new PointF(px2, pBoxProfileView.Height));
                lstPolys[^1].Add(new PointF(px2, 0));

            }

        }

        // Fill is called even when lstPolys is empty, such as when only critical stations are
        // selected.
        CvxViewerTools.FillPolygonWithGradientInViewer(g, lstPolys, psStationStart, psStationEnd,
            0, pBoxProfileView.Height, preferencesStyle.ProfileViewHighlightSymbolColor.Color, 24, 12);

    }

    /// <summary>
    /// Draws one full-height line per selected superelevation row while that tab is active.
    /// </summary>
    private void DrawProfileViewSelectedSuperelevationCurves(Graphics g, double msStationMid, int psCenterStationOrigin,
        double psScaleFactorH)
    {
        // under Superelevation tab, draw vert line for selected standalone stations

        if (tCtrlAlignments.SelectedTab != tPageSuperelevation) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewHighlightSymbolColor.Color, 1);

        foreach (ListViewItem itm in lvSuperelevation.SelectedItems)
        {

            // The row index is used directly as an index into
            // superelevationCriticalStations_forMainUI, so the list view rows must stay in the
            // same order as that list.
            CvxSuperelevationCriticalStation critStation = superelevationCriticalStations_forMainUI[itm.Index];

            // Null entries and entries whose station is NaN are skipped rather than drawn at a
            // bogus column.
            if (critStation == null || double.IsNaN(critStation.Station)) continue;

            int px = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, critStation.Station,
                msStationMid, psScaleFactorH);

            g.DrawLine(p, px, 0, px, pBoxProfileView.Height);

        }

    }

    /// <summary>
    /// Draws one full-height line at the extended station of each selected PI while the design-PI
    /// tab is active.
    /// </summary>
    private void DrawProfileViewSelectedPIs(Graphics g, double msStationMid, int psCenterStationOrigin,
        double psScaleFactorH)
    {
        // under Alignment Design PIs tab, draw vert line for selected PI

        if (tCtrlAlignments.SelectedTab != tPageAlignmentDesignPIs) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewHighlightSymbolColor.Color, 1);

        foreach (ListViewItem itm in lvAlignmentDesignPIs.SelectedItems)
        {

            // As with the other list views, the row index must line up with
            // alignmentPIs_forMainUI.
            CvxAlignmentPI apiSub = alignmentPIs_forMainUI[itm.Index];

            // Skips entries that are null or whose extended station is NaN.
            if (apiSub == null || double.IsNaN(apiSub.ExtendedStation)) continue;

            int px = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, apiSub.ExtendedStation,
                msStationMid, psScaleFactorH);

            g.DrawLine(p, px, 0, px, pBoxProfileView.Height);

        }

    }

    /// <summary>
    /// Highlights each selected alignment sub-entity with lines at its start and end stations and a
    /// gradient-filled band between them, while the sub-entity tab is active.
    /// </summary>
    private void DrawProfileViewSelectedAlignmentEntities(Graphics g, double msStationMid,
        int psCenterStationOrigin, double psScaleFactorH, int psStationStart, int psStationEnd)
    {
        // under Alignment Design Subentity tab, draw vert lines for selected subentity

        if (tCtrlAlignments.SelectedTab != tPageAlignmentDesignSubEntities) return;

        // Gathers one band per drawable sub-entity; they are all filled in one call after the
        // loop.
        List<List<PointF>> lstPolys = [];

        foreach (ListViewItem itm in lvAlignmentDesignSubEntities.SelectedItems)
        {

            // The entry is used without a null check, so every row index must map to an existing
            // entry.
            CvxAlignmentSubEntity apiSub = alignmentSubEntities_forMainUI[itm.Index];

            // A NaN Y on either end point excludes the whole sub-entity, even though the band
            // itself is placed only by StartStation and EndStation.
            if (double.IsNaN(apiSub.StartPoint.Y)) continue;
            if (double.IsNaN(apiSub.EndPoint.Y)) continue;

            // Start and end stations become pixel columns with the same mapping as the grid, so
            // the band lines up with the vertical grid lines.
            int startPx = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, apiSub.StartStation,
                msStationMid, psScaleFactorH);
            int endPx = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, apiSub.EndStation,
                msStationMid, psScaleFactorH);

            // The band spans the full picture height between the two columns, in the same corner
            // order as the cant-curve rectangles.
            lstPolys.Add([]);

            // gradient area around highlighted entity

            lstPolys[^1].Add(new PointF(startPx, 0));
            // Bottom-left corner of the band.
            lstPolys[^1].Add(new PointF(startPx, pBoxProfileView.Height));
            // Bottom-right corner of the band.
            lstPolys[^1].Add(new PointF(endPx, pBoxProfileView.Height));
            // Top-right corner; the fill routine closes the polygon back to the first point.
            lstPolys[^1].Add(new PointF(endPx, 0));

            // highlight lines by start and end stations

            using (Pen p = new Pen(preferencesStyle.ProfileViewHighlightSymbolColor.Color, 1))
            {

                // Start and end lines are drawn at once for each item; the gradient band is filled
                // after the loop.
                g.DrawLine(p, startPx, 0, startPx, pBoxProfileView.Height);
                // End-station line.
                g.DrawLine(p, endPx, 0, endPx, pBoxProfileView.Height);

            }

        }

        // gradient area around highlighted entity

        CvxViewerTools.FillPolygonWithGradientInViewer(g, lstPolys, psStationStart, psStationEnd,
            0, pBoxProfileView.Height, preferencesStyle.ProfileViewHighlightSymbolColor.Color, 20, 8);

    }

    /// <summary>
    /// Marks each selected sampled station with a full-height line and, where an elevation exists,
    /// a highlight symbol at the station–elevation point. Only runs while the calculated-stations
    /// tab is active.
    /// </summary>
    private void DrawProfileViewSelectedCalculatedStations(Graphics g, double msStationMid,
        double msElevationMid, int psCenterStationOrigin, int psCenterElevationOrigin, double psScaleFactorH,
        double psScaleFactorV)
    {
        // under CalculatedStations tab, draw symbol for selected stations

        if (tCtrlAlignments.SelectedTab != tPageAlignmentStations) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewHighlightSymbolColor.Color, 1);
        // The symbol uses half the configured marker size plus a horizontal tick 2.5 times the
        // tick size. For example, a marker size of 8 and a tick size of 4 give 4 and 10.
        float markerSize = preferencesStyle.ProfileViewMarkerSize / 2f;
        float tickSizeX = preferencesStyle.ProfileViewTickSize * 2.5f;

        // SelectedIndices index straight into alignmentStationSamples_forMainUI, so the two must
        // stay in the same order.
        foreach (int i in lvAlignmentStations.SelectedIndices)
        {

            // Entry for the selected row.
            var data = alignmentStationSamples_forMainUI[i];

            // Null entries and NaN stations are skipped entirely.
            if (data == null || double.IsNaN(data.Station)) continue;

            // Model-space station of the sample.
            double ms = data.Station;
            // Model-space elevation of the sample.
            double me = data.Elevation;

            // Pixel column of the sample's station.
            int px = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, ms, msStationMid, psScaleFactorH);

            // The vertical line is drawn even when the elevation is unknown.
            g.DrawLine(p, px, 0, px, pBoxProfileView.Height);

            // A NaN elevation leaves only the vertical line, with no symbol.
            if (!double.IsNaN(me))
            {

                // Elevation maps to a pixel row through the vertical origin and scale factor.
                int py = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, me, msElevationMid,
                    psScaleFactorV);

                // The symbol centres on (px, py); the full marker size is passed as well as the
                // halved one.
                CvxViewerTools.DrawHighlightSymbolAtPoint(g, p, markerSize, tickSizeX, px, py,
                    preferencesStyle.ProfileViewMarkerSize);

            }

        }

    }

    /// <summary>
    /// Each inner list is one polyline run, already in pixel coordinates. Separate runs keep gaps
    /// in the profile from being bridged by a connecting segment.
    /// </summary>
    private void DrawProfileViewPrimaryLine(Graphics g, List<List<PointF>> primaryPoints)
    {
        // draws the profile line based on the stations (x) and elevations (y) already in primaryPoints.

        using Pen p = new Pen(preferencesStyle.ProfileViewPrimaryProfileColor.Color, 1);

        // Each run is drawn on its own.
        foreach (List<PointF> points in primaryPoints)
        {

            // Draw lines only; no need to "fill" a "polygon" since we're just drawing lines.  :)
            if (points.Count > 1) g.DrawLines(p, points.ToArray());

        }

    }

    /// <summary>
    /// Draws tick symbols at already-projected pixel points: a vertical tick at each entity joint,
    /// a closed V-shaped triangle above each crest point and an inverted one below each sag point.
    /// Drawing is skipped when ticks are turned off.
    /// </summary>
    private void DrawProfileViewProfilePoints(Graphics g, List<PointF> primaryFgCrestPoints,
        List<PointF> primaryFgSagPoints, List<PointF> primaryFgEntityPoints)
    {
        // One preference switches off all three symbol kinds together.
        if (!preferencesStyle.ProfileViewShowTicks) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewTickLinesColor.Color, 1);

        // Half-length of the vertical joint tick.
        float tickSize = preferencesStyle.ProfileViewTickSize;
        // Triangle height is twice the tick size; for a tick size of 4 a crest triangle spans y-8
        // to y, 8 pixels wide.
        float tickSize2 = preferencesStyle.ProfileViewTickSize * 2.0f;
        // Half-width of each triangle.
        float tickSize1 = preferencesStyle.ProfileViewTickSize * 1.0f;

        // entity joining line
        foreach (PointF pt in primaryFgEntityPoints)
        {

            // The joint tick runs tickSize above and below the point, so its total length is 2 ×
            // tickSize.
            g.DrawLine(p, pt.X, pt.Y + tickSize, pt.X, pt.Y - tickSize);

        }

        // v-shape line
        foreach (PointF pt in primaryFgCrestPoints)
        {

            // Screen Y grows downward, so subtracting tickSize2 puts the triangle's base above the
            // crest point with its apex on the point.
            g.DrawLine(p, pt.X, pt.Y, pt.X - tickSize1, pt.Y - tickSize2);
            // Right edge of the crest triangle.
            g.DrawLine(p, pt.X, pt.Y, pt.X + tickSize1, pt.Y - tickSize2);
            // Closes the crest triangle along its upper base.
            g.DrawLine(p, pt.X - tickSize1, pt.Y - tickSize2, pt.X + tickSize1, pt.Y - tickSize2);

        }

        // ^-shape line
        foreach (PointF pt in primaryFgSagPoints)
        {

            // Sag triangles mirror the crest ones: the base is tickSize2 below the point and the
            // apex is on the point.
            g.DrawLine(p, pt.X - tickSize1, pt.Y + tickSize2, pt.X, pt.Y);
            // Right edge of the sag triangle.
            g.DrawLine(p, pt.X + tickSize1, pt.Y + tickSize2, pt.X, pt.Y);
            // Closes the sag triangle along its lower base.
            g.DrawLine(p, pt.X + tickSize1, pt.Y + tickSize2, pt.X - tickSize1, pt.Y + tickSize2);

        }

    }

    /// <summary>
    /// Draws 2-pixel full-height lines at the pixel columns of the alignment start and end, when
    /// the axis preference is on.
    /// </summary>
    private void DrawProfileViewAxisLines(Graphics g, int psStationStart, int psStationEnd)
    {
        // The whole axis layer depends on this flag.
        if (!preferencesStyle.ProfileViewShowAxis) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewAxisLineColor.Color, 2);

        // Start-station axis line.
        g.DrawLine(p, psStationStart, 0, psStationStart, pBoxProfileView.Height);
        // End-station axis line.
        g.DrawLine(p, psStationEnd, 0, psStationEnd, pBoxProfileView.Height);

    }

    /// <summary>
    /// Draws grid lines every msGridSpacingH stations and every msGridSpacingV elevation units over
    /// the visible area. The visible area is found by converting the picture box corners back to
    /// model space. Both spacings must be positive or the loops never advance.
    /// </summary>
    private void DrawProfileViewGrid(int[] pSpaceOrigin, Graphics g,
    double msStationMid, double msElevationMid,
    int psCenterStationOrigin, int psCenterElevationOrigin,
    double psScaleFactorH, double psScaleFactorV,
    double msGridSpacingH, double msGridSpacingV)
    {
        if (!preferencesStyle.ProfileViewShowGrid) return;

        using Pen p = new Pen(preferencesStyle.ProfileViewGridLinesColor.Color, 1);

        // in this case MS corresponds to UCS (model space) coordinates; PS (paper/picture space) corresponds to C-CS (canvas space) coordinates

        // Top-Left and Bottom-Right points of the viewport in Model Space

        Point2d ltMS = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(
            profileView_HorizontalScale,
            preferencesStyle.ProfileViewScaleExaggeration,
            0, 0, msElevationMid, pSpaceOrigin,
            profileView_AlignmentLength, 100, msStationMid, pBoxProfileView.Width);

        // Bottom-right corner: its X is the highest visible station and its Y the lowest visible
        // elevation, since screen Y runs downward.
        Point2d brMS = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(
            profileView_HorizontalScale,
            preferencesStyle.ProfileViewScaleExaggeration,
            pBoxProfileView.Width, pBoxProfileView.Height, msElevationMid, pSpaceOrigin,
            profileView_AlignmentLength, 100, msStationMid, pBoxProfileView.Width);

        // Draw vertical grid lines

        double sx = Math.Floor(ltMS.X / msGridSpacingH) * msGridSpacingH - msGridSpacingH;
        // Both bounds snap outward to grid multiples and then add one more spacing, so lines reach
        // past the edges while panning. For example, ltMS.X = 123, brMS.X = 377 and a spacing of
        // 50 give sx = 50 and ex = 450, which is nine lines.
        double ex = Math.Ceiling(brMS.X / msGridSpacingH) * msGridSpacingH + msGridSpacingH;

        // The loop adds the spacing each time, so the lines follow that same sequence.
        for (double x = sx; x <= ex; x += msGridSpacingH)
        {

            // Each grid station is projected with the same mapping used for the profile.
            int psX = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, x, msStationMid,
                psScaleFactorH);

            // Full-height vertical grid line.
            g.DrawLine(p, psX, 0, psX, pBoxProfileView.Height);
        }

        // Draw horizontal grid lines
        double sy = Math.Floor(brMS.Y / msGridSpacingV) * msGridSpacingV - msGridSpacingV;
        // The elevation range is bounded by the bottom corner (brMS.Y) and the top corner
        // (ltMS.Y), and is padded outward one spacing like the stations.
        double ey = Math.Ceiling(ltMS.Y / msGridSpacingV) * msGridSpacingV + msGridSpacingV;

        // Horizontal lines step upward in elevation from the padded lower bound.
        for (double y = sy; y <= ey; y += msGridSpacingV)
        {
            // Converts the grid elevation to a pixel row.
            int psY = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, y, msElevationMid, psScaleFactorV);
            // Full-width horizontal grid line.
            g.DrawLine(p, 0, psY, pBoxProfileView.Width, psY);
        }

    }

    /// <summary>
    /// Labels the start and end stations, then grid stations along the top and grid elevations
    /// along the left edge. Label spacing grows until labels no longer overlap.
    /// </summary>
    private void DrawProfileViewText(Graphics g,
        double msStationMid, double msElevationMid,
        int psCenterStationOrigin, int psCenterElevationOrigin,
        double psScaleFactorH, double psScaleFactorV,
        double msGridSpacingH, double msGridSpacingV)
    {

        // All labels are skipped when text display is off.
        if (!preferencesStyle.ProfileViewShowText) return;

        // text displayed on profile viewer

        Font fnt = fontProfileViews;

        // The label interval doubles until one interval in pixels is at least the font ascent. For
        // example, an ascent of 12 px, a 5-unit grid and 1.5 px per unit give 7.5 px, then 10
        // units at 15 px, which stops.
        double hzLabelSpacing = msGridSpacingH;
        while (views_FontAscentPx > hzLabelSpacing * psScaleFactorH) hzLabelSpacing *= 2;

        // The same doubling is used for elevations with the vertical scale factor.
        double vtLabelSpacing = msGridSpacingV;
        while (views_FontAscentPx > vtLabelSpacing * psScaleFactorV) vtLabelSpacing *= 2;

        // Station and elevation labels use one decimal; only the start and end labels use the
        // layout's world display format.
        string strFormat = "F1";

        // One brush is shared by both label groups.
        using (SolidBrush sb = new SolidBrush(preferencesStyle.ProfileViewTextColor.Color))
        {

            // Station labels are drawn as vertical text so long numbers do not run into each other
            // horizontally.
            using (StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionVertical))
            {

                // mark start station and end station
                int x1 = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin,
                    profileView_AlignmentStartStation, msStationMid, psScaleFactorH);
                // The start label is placed one font height plus one pixel left of its column, so
                // it sits just left of the start line.
                string strStartStation = profileView_AlignmentStartStation.ToString(
                    layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                // Drawn at the top edge, left of the start column.
                g.DrawString(strStartStation, fnt, sb, x1 - fnt.Height - 1, 1, stringFormat);

                // Pixel column of the alignment end station.
                int x2 = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin,
                    profileView_AlignmentEndStation, msStationMid, psScaleFactorH);
                // End-station label in the world display format.
                string strEndStation = profileView_AlignmentEndStation.ToString(
                    layoutStyle_explorerUI.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
                // The end label sits one pixel right of the end line.
                g.DrawString(strEndStation, fnt, sb, x2 + 1, 1, stringFormat);

                // now mark the stations (x positions)
                double d0 = Math.Ceiling(profileView_AlignmentStartStation / msGridSpacingH) * msGridSpacingH;
                // Labels begin at the first grid multiple at or after the start station but step
                // by hzLabelSpacing. For example, start 1234.5 with grid 10 and label spacing 20
                // gives 1240, 1260 and so on, stopping before the end station.
                while (d0 < profileView_AlignmentEndStation)
                {

                    // Pixel column for this label station.
                    int px = CvxViewerTools.PlotStationOrOffsetOnViewer(psCenterStationOrigin, d0, msStationMid,
                        psScaleFactorH);
                    // One-decimal station text.
                    string strStation = d0.ToString(strFormat, CultureInfo.InvariantCulture);
                    // Each label sits one pixel right of its grid line.
                    g.DrawString(strStation, fnt, sb, px + 1, 1, stringFormat);
                    // Advances by the label interval, which may be a multiple of the grid spacing.
                    d0 += hzLabelSpacing;

                }

            }

            // Elevation labels use default horizontal text.
            using (StringFormat stringFormat = new StringFormat())
            {

                // mark elevations (y positions)
                double ed0 = Math.Floor(profileView_MinElevation / msGridSpacingV) * msGridSpacingV;

                // The label range covers the profile's min to max elevation, snapped outward to
                // grid multiples, not just the visible part.
                double ed1 = Math.Ceiling(profileView_MaxElevation / msGridSpacingV) * msGridSpacingV;

                // Rounds the snapped lower bound once more to a grid multiple before it is used as
                // the first label.
                double ed2 = Math.Ceiling(ed0 / msGridSpacingV) * msGridSpacingV;

                // The upper bound is inclusive, so the top snapped elevation also gets a label.
                while (ed2 <= ed1)
                {

                    // Pixel row for this label elevation.
                    int py = CvxViewerTools.PlotElevationOnViewer(psCenterElevationOrigin, ed2, msElevationMid,
                        psScaleFactorV);

                    // One-decimal elevation text.
                    string strElevation = ed2.ToString(strFormat, CultureInfo.InvariantCulture);
                    // The label is drawn at x = 6 and 14 pixels above its row, so the text sits
                    // just above the grid line.
                    g.DrawString(strElevation, fnt, sb, 6, py - 14, stringFormat);

                    // Advances by the label interval, which may be a multiple of the grid spacing.
                    ed2 += vtLabelSpacing;

                }

            }

        }

    }

    #endregion

    #region Profile View - UI Events

    /// <summary>
    /// Redraws with the committed pan offset so the image matches the new picture-box size.
    /// </summary>
    private void pBoxProfileView_Resize(object sender, EventArgs e)
    {

        // size all profile views together, even if not visible under their respective tab
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Records where a middle-button drag starts; the drag state lives in the profileView_DragStart
    /// array.
    /// </summary>
    private void pBoxProfileView_MouseDown(object sender, MouseEventArgs e)
    {
        // drag view with only middle mouse button pressed

        if (e.Button != MouseButtons.Middle) return;

        // Drag start X in picture-box pixels.
        profileView_DragStart[0] = e.X;
        // Drag start Y in picture-box pixels.
        profileView_DragStart[1] = e.Y;

    }

    /// <summary>
    /// Commits the drag by adding the total mouse movement to the stored pan offset. For example, a
    /// stored (400,150), a start at (100,100) and release at (130,90) give (430,140).
    /// </summary>
    private void pBoxProfileView_MouseUp(object sender, MouseEventArgs e)
    {
        // drag view with only middle mouse button pressed

        if (e.Button != MouseButtons.Middle) return;

        // New committed horizontal pan offset.
        profileView_DragCoords[0] = profileView_DragCoords[0] + (e.X - profileView_DragStart[0]);
        // New committed vertical pan offset.
        profileView_DragCoords[1] = profileView_DragCoords[1] + (e.Y - profileView_DragStart[1]);

    }

    /// <summary>
    /// While the middle button is held, redraws with a temporary pan offset and leaves
    /// profileView_DragCoords unchanged until MouseUp. It also updates the coordinate readout on
    /// every move.
    /// </summary>
    private void pBoxProfileView_MouseMove(object sender, MouseEventArgs e)
    {

        // drag view with only middle mouse button pressed

        if (e.Button == MouseButtons.Middle)
        {

            // Horizontal movement since the drag started.
            int diffX = e.X - profileView_DragStart[0];
            // Vertical movement since the drag started.
            int diffY = e.Y - profileView_DragStart[1];
            // Temporary offset for the live preview only.
            int[] tempPt = new int[] { profileView_DragCoords[0] + diffX, profileView_DragCoords[1] + diffY };

            // Live preview redraw during the drag.
            redrawProfileView(tempPt, false);

        }

        // Calculate current stations and elevations

        double MsStationMid = profileView_AlignmentStartStation +
            ((profileView_AlignmentEndStation - profileView_AlignmentStartStation) / 2);
        // The mid station and mid elevation are the centres of the alignment's station range and
        // elevation range; the pixel-to-model conversion uses them as its reference.
        double MsElevationMid = profileView_MinElevation + ((profileView_MaxElevation - profileView_MinElevation) / 2);
        // Converts the cursor pixel to station and elevation using the committed pan offset.
        Point2d mouseLocationMS = CvxViewerTools.ProfileBasedViewerCanvasSpaceToModelSpace(
            profileView_HorizontalScale, preferencesStyle.ProfileViewScaleExaggeration,
            e.X, e.Y, MsElevationMid, profileView_DragCoords,
            profileView_AlignmentLength, 100, MsStationMid, pBoxProfileView.Width);

        // Add cursor location

        lblPvCursorCoords.Text = String.Format(Localizer.GetString("EXUI_Viewer_CoordinateReadout"),
            mouseLocationMS.X.ToString("F3", CultureInfo.InvariantCulture),
            mouseLocationMS.Y.ToString("F3", CultureInfo.InvariantCulture));

    }

    /// <summary>
    /// Focusing the picture box lets it receive mouse-wheel zoom events.
    /// </summary>
    private void pBoxProfileView_MouseEnter(object sender, EventArgs e)
    {

        // if using the mouse wheel to zoom, then redraw wants to have the pBox in focus

        pBoxProfileView.Focus();

    }

    /// <summary>
    /// Clearing ActiveControl moves focus off the picture box when the mouse leaves.
    /// </summary>
    private void pBoxProfileView_MouseLeave(object sender, EventArgs e)
    {

        // release panels of their associated GDI+ objects for drawing, to avoid error messages

        ActiveControl = null;

    }

    /// <summary>
    /// Each wheel step changes the horizontal and/or vertical scale through the ref parameters,
    /// according to the two zoom-axis flags. It also stores the returned exaggeration back into the
    /// preferences.
    /// </summary>
    private void pBoxProfileView_MouseWheel(object sender, MouseEventArgs e)
    {
        // zoom only

        preferencesStyle.ProfileViewScaleExaggeration = CvxViewerTools.SetViewerZoomFactorFromMouseWheel(e.Delta,
            profileView_ZoomAffectsHorizAxis, profileView_ZoomAffectsVertAxis,
            preferencesStyle.ProfileViewScaleExaggeration, ref profileView_HorizontalScale,
            ref profileView_VerticalScale);

        // Shows the new exaggeration with two decimals on the drop-down button.
        ddPvScaleFactor.Text = String.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"),
            preferencesStyle.ProfileViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

        // Redraws so the new zoom shows at once.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Sets the exaggeration from the clicked menu item's Tag, which must hold a boxed int for the
    /// cast to succeed.
    /// </summary>
    private void click_ProfileViewScaleFactor(object sender, EventArgs e)
    {

        // New exaggeration from the clicked item.
        preferencesStyle.ProfileViewScaleExaggeration = (int)((ToolStripMenuItem)sender).Tag;

        // The vertical scale is rebuilt from the horizontal one; for example, horizontal 2 with
        // exaggeration 5 gives vertical 10.
        profileView_VerticalScale = profileView_HorizontalScale * preferencesStyle.ProfileViewScaleExaggeration;

        // Updates the drop-down caption with two decimals.
        ddPvScaleFactor.Text = String.Format(Localizer.GetString("EXUI_ExaggeratedScale_ForViewer"),
            preferencesStyle.ProfileViewScaleExaggeration.ToString("F2", CultureInfo.InvariantCulture));

        // Redraws with the committed pan offset.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Each toggle below copies its button state into preferencesStyle and redraws; the drawing
    /// methods read those flags.
    /// </summary>
    private void btnPvGrid_CheckedChanged(object sender, EventArgs e)
    {

        // Stored grid-visibility flag.
        preferencesStyle.ProfileViewShowGrid = btnPvShowGrid.Checked;

        // Redraws to show or hide the grid.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Toggles the start and end axis lines.
    /// </summary>
    private void btnPvAxis_CheckedChanged(object sender, EventArgs e)
    {

        // Stored axis-visibility flag.
        preferencesStyle.ProfileViewShowAxis = btnPvShowAxis.Checked;

        // Redraws to show or hide the axis lines.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Toggles the station and elevation labels.
    /// </summary>
    private void btnPvText_CheckedChanged(object sender, EventArgs e)
    {

        // Stored label-visibility flag.
        preferencesStyle.ProfileViewShowText = btnPvShowText.Checked;

        // Redraws to show or hide the labels.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Toggles profile ordinates.
    /// </summary>
    private void btnPvProfileOrds_CheckedChanged(object sender, EventArgs e)
    {

        // Stored profile-ordinate flag.
        preferencesStyle.ProfileViewShowProfileOrdinates = btnPvShowProfileOrds.Checked;

        // Redraws with the new setting.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Toggles alignment ordinates.
    /// </summary>
    private void btnPvShowAlignmentOrds_CheckedChanged(object sender, EventArgs e)
    {

        // Stored alignment-ordinate flag.
        preferencesStyle.ProfileViewShowAlignmentOrdinates = btnPvShowAlignmentOrds.Checked;

        // Redraws with the new setting.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Toggles the crest, sag and joint tick symbols.
    /// </summary>
    private void btnPvTicks_CheckedChanged(object sender, EventArgs e)
    {

        // Stored tick-visibility flag.
        preferencesStyle.ProfileViewShowTicks = btnPvShowTicks.Checked;

        // Redraws to show or hide the tick symbols.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Toggles shading.
    /// </summary>
    private void btnPvShowShading_CheckedChanged(object sender, EventArgs e)
    {

        // Stored shading flag.
        preferencesStyle.ProfileViewShowShading = btnPvShowShading.Checked;

        // Redraws with the new setting.
        redrawProfileView(profileView_DragCoords, false);

    }

    /// <summary>
    /// Checks only the menu item whose int Tag equals the current exaggeration. After a wheel zoom
    /// to a value with no matching item, none is checked.
    /// </summary>
    private void ddPvScaleFactor_DropDownOpened(object sender, EventArgs e)
    {

        // Every drop-down item is assumed to be a ToolStripMenuItem with an int Tag.
        foreach (ToolStripMenuItem itm in ddPvScaleFactor.DropDownItems)
        {

            // True only for the item matching the current exaggeration.
            bool isChecked = (int)itm.Tag == preferencesStyle.ProfileViewScaleExaggeration ? true : false;
            // Clears the check on every other item.
            itm.Checked = isChecked;

        }

    }

    /// <summary>
    /// The zoom-mode items set the two flags that the mouse-wheel handler passes on, and mirror the
    /// chosen item's icon and text on the button.
    /// </summary>
    private void ddItmPvZoomModeAll_Click(object sender, EventArgs e)
    {
        // Button shows the "all axes" icon.
        ddbtnPvZoomMode.Image = ddItmPvZoomModeAll.Image;
        // Tooltip shows the "all axes" text.
        ddbtnPvZoomMode.ToolTipText = ddItmPvZoomModeAll.Text;

        // Zoom changes the horizontal scale.
        profileView_ZoomAffectsHorizAxis = true;
        // Zoom changes the vertical scale.
        profileView_ZoomAffectsVertAxis = true;

    }

    /// <summary>
    /// Station-only mode: the wheel changes only the horizontal scale.
    /// </summary>
    private void ddItmPvZoomModeStationOnly_Click(object sender, EventArgs e)
    {

        // Button shows the station-only icon.
        ddbtnPvZoomMode.Image = ddItmPvZoomModeStationOnly.Image;
        // Tooltip shows the station-only text.
        ddbtnPvZoomMode.ToolTipText = ddItmPvZoomModeStationOnly.Text;

        // Zoom changes the horizontal scale.
        profileView_ZoomAffectsHorizAxis = true;
        // Vertical scale stays fixed.
        profileView_ZoomAffectsVertAxis = false;

    }

    /// <summary>
    /// Elevation-only mode: the wheel changes only the vertical scale.
    /// </summary>
    private void ddItmPvZoomModeElevOnly_Click(object sender, EventArgs e)
    {

        // Button shows the elevation-only icon.
        ddbtnPvZoomMode.Image = ddItmPvZoomModeElevOnly.Image;
        // Tooltip shows the elevation-only text.
        ddbtnPvZoomMode.ToolTipText = ddItmPvZoomModeElevOnly.Text;

        // Horizontal scale stays fixed.
        profileView_ZoomAffectsHorizAxis = false;
        // Zoom changes the vertical scale.
        profileView_ZoomAffectsVertAxis = true;

    }

    #endregion

    #region Profile View - Context Menu Strip Events

    /// <summary>
    /// Adds the object chosen from the compare-to menu to the station samples, refreshes the
    /// viewer's data for it, repaints the list of the active tab and redraws. The menu item's Tag
    /// must hold an ObjectId.
    /// </summary>
    private void ddAlignmentCompareToItem_Click(object sender, EventArgs e)
    {
        
        // The clicked compare-to menu item.
        ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

        // Makes the drop-down button show the chosen item.
        CvxUtilities.SetDropDownButtonFromSelectedItem(ddAlignmentCompareTo, tsmi, imageList_16);

        // Unboxes the ObjectId stored on the menu item.
        Autodesk.AutoCAD.DatabaseServices.ObjectId oid = (Autodesk.AutoCAD.DatabaseServices.ObjectId)tsmi.Tag;

        // The alignment is read from the active drawing.
        Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

        // The transaction is only used to read the selected alignment while the compared samples
        // are added.
        using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
        {

            // The alignment comes from the row selected in lvAlignments and is disposed with the
            // block.
            using (Autodesk.Civil.DatabaseServices.Alignment align = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(tr, lvAlignments, false))
            {

                // With no selected alignment the samples list is left unchanged, but the viewer
                // data refresh and redraw below still run.
                if (align != null)
                {

                    // Adds the compared object's values to alignmentStationSamples_forMainUI in
                    // place.
                    NetApi.AddComparedObjectToAlignmentStationSamplesList(tr, align, alignmentStationSamples_forMainUI, oid, layoutStyle_explorerUI);

                }

            }

        }
        
        // update profile view data with new compared alignment data
        
        collectAdpDataFromCompareToFunction(oid);

        // refresh tab according to which tab is selected

        if (tCtrlAlignments.SelectedTab == tPageAlignmentStations) lvAlignmentStations.Invalidate();
        // Only the list view on the visible tab is invalidated; the others repaint when shown.
        if (tCtrlAlignments.SelectedTab == tPageAlignmentDesignSubEntities) lvAlignmentDesignSubEntities.Invalidate();
        // Design-PI list view.
        if (tCtrlAlignments.SelectedTab == tPageAlignmentDesignPIs) lvAlignmentDesignPIs.Invalidate();
        // Profile design-entity list view.
        if (tCtrlAlignments.SelectedTab == tPageProfileDesignEntities) lvProfileDesignEntities.Invalidate();
        // Profile design-PVI list view.
        if (tCtrlAlignments.SelectedTab == tPageProfileDesignPVIs) lvProfileDesignPVIs.Invalidate();
        // Superelevation list view.
        if (tCtrlAlignments.SelectedTab == tPageSuperelevation) lvSuperelevation.Invalidate();
        // Cant-curve list view.
        if (tCtrlAlignments.SelectedTab == tPageCantCurves) lvCantCurves.Invalidate();

        // Redraws so the compared data appears in the viewer.
        redrawProfileView(profileView_DragCoords, false);

    }

    // copy image version of profile viewer to clipboard
    private void mnPvCopy_Click(object sender, EventArgs e)
    {

        // Redraws with the flag set to true, then copies any image left on the picture box.
        redrawProfileView(profileView_DragCoords, true);

        // Nothing is copied when the redraw leaves no image.
        if (pBoxProfileView.Image != null)
        {

            // Copies the image to the clipboard.
            Clipboard.SetImage(pBoxProfileView.Image);
            // Detaches the image so the normal redraw below takes over the display again.
            pBoxProfileView.Image = null;

        }

        // Restores the normal on-screen drawing.
        redrawProfileView(profileView_DragCoords, false);

    }

    // calculate zoom coordinates such that whole drawing is in view
    private void mnPvZoomToExtents_Click(object sender, EventArgs e)
    {

        // Recomputes both scales through the ref parameters so the full station length and the
        // min–max elevation range fit the picture box at the current exaggeration.
        CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxProfileView,
            preferencesStyle.ProfileViewScaleExaggeration,
            profileView_AlignmentLength, 100, profileView_MinElevation, profileView_MaxElevation,
            ref profileView_HorizontalScale, ref profileView_VerticalScale);

        // jump to center of the viewer and re-draw
        profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);

        // Redraws centred at the new scales.
        redrawProfileView(profileView_DragCoords, false);

    }

    // calculate pan coordinates such that drawing is centered in view
    private void mnPvPanToCenter_Click(object sender, EventArgs e)
    {

        // reset view-center coordinates as dictated by the profile viewer
        profileView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxProfileView.Width, pBoxProfileView.Height);

        // Only the pan offset is reset; zoom and exaggeration stay as they are.
        redrawProfileView(profileView_DragCoords, false);

    }
    
    private void mnPvOptions_Click(object sender, EventArgs e)
    {
        
        // The style objects are passed by ref, so the preferences form may replace them; the form
        // opens on the alignments page.
        showPreferencesForm("tPageAlignments", ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
        
    }

    #endregion

    #endregion
}

/*
 * Builds and paints the alignment profile view into pBoxProfileView. redrawProfileView checks the
 * form state and the station and elevation ranges, then derives the model midpoints and the
 * horizontal and vertical scale factors. It passes the same origin, midpoint and scale values to
 * every point builder, so every shape shares one mapping from model values to pixels. The builders
 * turn station samples into pixel polylines that break at gaps or profile ends, and collect crest,
 * sag and entity-start markers. The draw methods then paint these in a fixed back-to-front order,
 * and the static helpers draw fitting icons and pipe segment outlines.
 */
#nullable disable
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using AeccDbMgd=Autodesk.Civil.DatabaseServices;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using DrawingGraphics = System.Drawing.Graphics;
using System.Text.Json;
using System.Security.Cryptography;
using System.Data.Common;
using ObreRel.C3D.ProjectExplorer.CvxUiLayouts;
using vt = ObreRel.C3D.ProjectExplorer.CvxViewerTools;
using SM = System.Drawing.Drawing2D.SmoothingMode;
using DG = System.Drawing.Graphics;
using Microsoft.Win32;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region General Calculations for Profile Views

        /// <summary>
        /// Draws a valve icon inside a pixel box whose bounds are already mapped. Two upright sides
        /// sit at the minimum and maximum stations, and two diagonals join opposite corners.
        /// Because there is no top or bottom edge, the diagonals cross in the middle and the result
        /// is a bow-tie shape. The pen is owned by the caller and is not disposed here.
        /// </summary>
        private static void drawAppurtenanceValve(
            DrawingGraphics g,
            float psMinStation,
            float psMaxStation,
            float psMinElevation,
            float psMaxElevation,
            Pen penFittingIcon)
        {
            // Upright side at the start station, running the full icon height.
            g.DrawLine(penFittingIcon,
                psMinStation,
                psMaxElevation,
                psMinStation,
                psMinElevation);
            g.DrawLine(penFittingIcon,
                psMaxStation,
                psMaxElevation,
                psMaxStation,
                psMinElevation);
            // The two diagonals go corner to opposite corner, so they cross at the centre of the
            // box.
            g.DrawLine(penFittingIcon,
                psMinStation,
                psMinElevation,
                psMaxStation,
                psMaxElevation);
            g.DrawLine(penFittingIcon,
                psMaxStation,
                psMinElevation,
                psMinStation,
                psMaxElevation);
        }

        /// <summary>
        /// Draws a hydrant icon built entirely from the icon height h and width w, so the whole
        /// symbol scales with the box. Example: stations 100..120, elevations 200..210 and
        /// insertion point (110, 200) give h=10, a barrel 29 tall rising from y=200 to y=171, and a
        /// bonnet ellipse of 10x10 at x=105, y=180. They also give nubs 4 wide and 7 tall at
        /// y=181.5, an operating-head arc 16 tall, and a stem 4 tall. Smaller y values are drawn
        /// higher on the canvas.
        /// </summary>
        private static void drawAppurtenanceHydrant(
            DrawingGraphics g,
            float psInsertStation,
            float psInsertElevation,
            float psMinStation,
            float psMaxStation,
            float psMinElevation,
            float psMaxElevation,
            Pen penFittingIcon)
        {
            float psHeight = psMaxElevation - psMinElevation;
            // The barrel is 2.9 icon heights tall and is drawn upward from the insertion
            // elevation, which is why its top-left Y is the insertion elevation minus the barrel
            // height.
            float psBarrelHeight = psHeight * 2.9f;
            float psWidth = psMaxStation - psMinStation;
            g.DrawRectangle(penFittingIcon,
                psMinStation,
                psInsertElevation - psBarrelHeight,
                psWidth,
                psBarrelHeight);
            // Base line across the full icon width at the minimum elevation.
            g.DrawLine(penFittingIcon,
                psMinStation,
                psMinElevation,
                psMaxStation,
                psMinElevation);
            // The ellipse starts a quarter of the width left of the insertion station and is half
            // the width wide. It therefore spans insert − w/4 to insert + w/4 and is centred on
            // the insertion station.
            float psBonnetWidth = (psMaxStation - psMinStation) / 4;
            float psBonnetStation = psInsertStation - psBonnetWidth;
            g.DrawEllipse(penFittingIcon,
                psBonnetStation,
                psMinElevation - (psHeight * 2),
                psWidth / 2,
                psHeight);
            // The side nubs are each 20% of the width and 70% of the height. One sits just right
            // of the maximum station and the other just left of the minimum station, and both tops
            // are 0.15h below the top of the bonnet ellipse.
            float psNubWidth = (psMaxStation - psMinStation) * 0.2f;
            float psNubHeight = psHeight * 0.7f;
            g.DrawRectangle(penFittingIcon,
                psMaxStation,
                psMinElevation - (psHeight * 2) + (psHeight * 0.15f),
                psNubWidth,
                psNubHeight);
            g.DrawRectangle(penFittingIcon,
                psMinStation - psNubWidth,
                psMinElevation - (psHeight * 2) + (psHeight * 0.15f),
                psNubWidth,
                psNubHeight);
            // The operating head is the upper half (start 180°, sweep 180°) of an ellipse 1.6h
            // tall whose vertical centre sits on the barrel top. The guard skips it when the width
            // or the head height is zero or negative.
            float psOpHeadHeight = psHeight * 1.6f;
            if (psWidth > 0 && psOpHeadHeight > 0)
            {
                g.DrawArc(penFittingIcon,
                    psMinStation,
                    psInsertElevation - psBarrelHeight - (psOpHeadHeight / 2),
                    psWidth,
                    psOpHeadHeight,
                    180,
                    180);
            }
            // The stem is 0.4h tall, as wide as a nub and centred on the insertion station. It
            // sits directly above the arc's peak: barrel top minus half the head height, minus the
            // stem height.
            float psStemHeight = psHeight * 0.4f;
            g.DrawRectangle(penFittingIcon,
                psInsertStation - (psNubWidth / 2),
                psInsertElevation - psBarrelHeight - psStemHeight - (psOpHeadHeight / 2),
                psNubWidth,
                psStemHeight);
        }

        /// <summary>
        /// Draws a pump icon as a plain rectangle over the given pixel bounds. The height is max
        /// elevation minus min elevation, so the caller decides which of the two is the upper edge.
        /// </summary>
        private static void drawAppurtenancePump(
            DrawingGraphics g,
            float psMinStation,
            float psMaxStation,
            float psMinElevation,
            float psMaxElevation,
            Pen penFittingIcon)
        {
            g.DrawRectangle(penFittingIcon,
                psMinStation,
                psMinElevation,
                psMaxStation - psMinStation,
                psMaxElevation - psMinElevation);
        }

        /// <summary>
        /// Draws one pressure pipe segment as four straight lines from its start station to its end
        /// station. The lines sit at plus and minus the inner radius and plus and minus the outer
        /// radius around the centreline elevations. Example: centreline 100 with inner radius 0.4
        /// and outer radius 0.5 gives lines at 100.4, 99.6, 100.5 and 99.5. A vertical cap across
        /// the outer diameter closes the start of the first segment (index 0). Another cap closes
        /// the end whenever VerticalRadius is NaN.
        /// </summary>
        private static void drawPipeVerticalSegment(
            DrawingGraphics g,
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV,
            CvxPressurePipeRunSegment cvxSegment,
            Pen penPipeOutlines)
        {
            // Signed radii let one loop produce both walls of the inner and outer pipe. Each
            // offset is added to the start and end centreline elevations before mapping.
            foreach (var pipeRadius in new[] {
                cvxSegment.InnerPipeRadius,
                -cvxSegment.InnerPipeRadius,
                cvxSegment.OuterPipeRadius,
                -cvxSegment.OuterPipeRadius })
            {
                PointF[] linePoints = new PointF[2];
                linePoints[0] = new PointF(
                    (float)vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        cvxSegment.StartStation,
                        msStationMid,
                        psScaleFactorH),
                    (float)vt.PlotElevationOnViewer(
                        psCenterElevationOrigin,
                        cvxSegment.StartCenterlineElevation + pipeRadius,
                        msElevationMid,
                        psScaleFactorV));
                linePoints[1] = new PointF(
                    (float)vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        cvxSegment.EndStation,
                        msStationMid,
                        psScaleFactorH),
                    (float)vt.PlotElevationOnViewer(
                        psCenterElevationOrigin,
                        cvxSegment.EndCenterlineElevation + pipeRadius,
                        msElevationMid,
                        psScaleFactorV));
                g.DrawLines(penPipeOutlines, linePoints);
            }

            // Only the first segment of a run gets a start cap. The joints between later segments
            // stay open, so consecutive segments read as one continuous pipe.
            if (cvxSegment.SegmentIndex == 0)
            {
                PointF[] linePoints = new PointF[2];
                linePoints[0] = new PointF(
                    (float)vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        cvxSegment.StartStation,
                        msStationMid,
                        psScaleFactorH),
                    (float)vt.PlotElevationOnViewer(
                        psCenterElevationOrigin,
                        cvxSegment.StartCenterlineElevation + cvxSegment.OuterPipeRadius,
                        msElevationMid,
                        psScaleFactorV));
                // Same station for both ends makes this a vertical stroke from the top of the
                // outer wall to the bottom of the outer wall.
                linePoints[1] = new PointF(
                    (float)vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        cvxSegment.StartStation,
                        msStationMid,
                        psScaleFactorH),
                    (float)vt.PlotElevationOnViewer(
                        psCenterElevationOrigin,
                        cvxSegment.StartCenterlineElevation - cvxSegment.OuterPipeRadius,
                        msElevationMid,
                        psScaleFactorV));
                g.DrawLines(penPipeOutlines, linePoints);
            }

            // A NaN vertical radius is the only condition that adds the end cap. A segment with a
            // numeric radius leaves its end open.
            if (double.IsNaN(cvxSegment.VerticalRadius))
            {
                PointF[] linePoints = new PointF[2];
                linePoints[0] = new PointF(
                    (float)vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        cvxSegment.EndStation,
                        msStationMid,
                        psScaleFactorH),
                    (float)vt.PlotElevationOnViewer(
                        psCenterElevationOrigin,
                        cvxSegment.EndCenterlineElevation + cvxSegment.OuterPipeRadius,
                        msElevationMid,
                        psScaleFactorV));
                linePoints[1] = new PointF(
                    (float)vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        cvxSegment.EndStation,
                        msStationMid,
                        psScaleFactorH),
                    (float)vt.PlotElevationOnViewer(
                        psCenterElevationOrigin,
                        cvxSegment.EndCenterlineElevation - cvxSegment.OuterPipeRadius,
                        msElevationMid,
                        psScaleFactorV));
                g.DrawLines(penPipeOutlines, linePoints);
            }
        }

        #endregion // General Calculations for Profile Views

        #region Other Calculations for Profile Views

        #region getProfileViewComparedPoints
        /// <summary>
        /// Maps the compared elevation of each main-UI alignment sample to pixels and returns a
        /// list of polylines. A NaN compared Z ends the current run and starts a new one. Example:
        /// Z values 5, 6, NaN, 7, 8 give [[p5, p6], [p7, p8]]. A NaN first sample, or several NaNs
        /// in a row, leave empty lists behind; DrawProfileViewComparedProfile skips any list with
        /// fewer than two points.
        /// </summary>
        private List<List<PointF>> GetProfileViewComparedPoints(
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV)
        {
            // Seeded with one empty list so that comparedPoints[^1] always has a target, even for
            // the first sample.
            List<List<PointF>> comparedPoints = new List<List<PointF>>()
            {
                new List<PointF>()
            };

            // Build compared profile. Potentially contains gaps.
            foreach (CvxAlignmentStationSample stationSample in this.alignmentStationSamples_forMainUI)
            {
                if (double.IsNaN(stationSample.ComparedZ))
                {
                    comparedPoints.Add(new List<PointF>());
                }
                else
                {
                    PointF point = new PointF(
                        (float)vt.PlotStationOrOffsetOnViewer(
                            psCenterStationOrigin,
                            stationSample.Station,
                            msStationMid,
                            psScaleFactorH),
                        (float)vt.PlotElevationOnViewer(
                            psCenterElevationOrigin,
                            stationSample.ComparedZ,
                            msElevationMid,
                            psScaleFactorV));
                    // Points always go into the last run, which is the one most recently opened by
                    // a NaN sample.
                    comparedPoints[^1].Add(point);
                }
            }

            return comparedPoints;
        }
        #endregion // getProfileViewComparedPoints

        #region getProfileViewProfilePoints

        /// <summary>
        /// Splits every valid profile in profileView_StationSamples into primary or secondary
        /// output. The primary is the profile whose ObjectId equals profileView_PrimaryProfileId;
        /// all others are secondary. The caller must seed primaryPoints and secondaryPoints with
        /// one empty inner list, because GetProfilePoints writes into points[^1]. Primary runs also
        /// produce closed fill polygons that drop to the bottom of the picture box.
        /// </summary>
        private void GetProfileViewProfilePoints(
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV,
            ref List<List<PointF>> primaryPoints,
            ref List<List<PointF>> primaryFills,
            ref List<List<PointF>> secondaryPoints,
            ref List<PointF> primaryFgCrestPoints,
            ref List<PointF> primaryFgSagPoints,
            ref List<PointF> primaryFgEntityPoints,
            ref List<PointF> secondaryFgCrestPoints,
            ref List<PointF> secondaryFgSagPoints,
            ref List<PointF> secondaryFgEntityPoints)
        {

            // Get elevation points.
            // Some points might be missing.
            foreach (var profileStations in profileView_StationSamples)
            {
                // Entries with an invalid ObjectId are skipped entirely, so they add neither
                // points nor fills.
                if (NetApi.IsValidObjectId(profileStations.Key.Key))
                {
                    bool isPrimaryProfile = false;
                    if (profileView_PrimaryProfileId == profileStations.Key.Key)
                    {
                        isPrimaryProfile = true;
                    }

                    if (isPrimaryProfile)
                    {
                        GetProfilePoints(
                            profileStations,
                            msStationMid,
                            msElevationMid,
                            psCenterStationOrigin,
                            psCenterElevationOrigin,
                            psScaleFactorH,
                            psScaleFactorV,
                            ref primaryPoints,
                            ref primaryFgCrestPoints,
                            ref primaryFgSagPoints,
                            ref primaryFgEntityPoints);

                        // Generate elevation fills
                        foreach (var points in primaryPoints)
                        {
                            // A run with fewer than two points cannot enclose an area, so it gets
                            // no fill polygon.
                            if (points.Count >= 2)
                            {
                                primaryFills.Add(new List<PointF>());
                                // The polygon is closed down to the canvas bottom. Example: with a
                                // box height of 200 and run points (10,40) and (20,35), the fill
                                // becomes (10,200), (10,40), (20,35), (20,200).
                                primaryFills[^1].Add(new PointF(
                                    points[0].X,
                                    pBoxProfileView.Height));
                                primaryFills[^1].AddRange(points);
                                primaryFills[^1].Add(new PointF(
                                    points[^1].X,
                                    pBoxProfileView.Height));
                            }
                        }
                    }
                    else
                    {
                        GetProfilePoints(
                            profileStations,
                            msStationMid,
                            msElevationMid,
                            psCenterStationOrigin,
                            psCenterElevationOrigin,
                            psScaleFactorH,
                            psScaleFactorV,
                            ref secondaryPoints,
                            ref secondaryFgCrestPoints,
                            ref secondaryFgSagPoints,
                            ref secondaryFgEntityPoints);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one profile's samples to the shared output lists. Samples with a NaN elevation
        /// are skipped without splitting the run; this differs from the compared profile. A
        /// ProfileEndPoint sample is added to the current run and then opens a new empty run.
        /// Crest, sag and entity-start markers are collected only for FG and CurveFit profile
        /// types.
        /// </summary>
        private static void GetProfilePoints(
            KeyValuePair<KeyValuePair<ObjectId, ProfileType>, List<CvxAlignmentStationSample>> profileStations,
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV,
            ref List<List<PointF>> points,
            ref List<PointF> crestPoints,
            ref List<PointF> sagPoints,
            ref List<PointF> entityPoints)
        {
            foreach (CvxAlignmentStationSample pointSample in profileStations.Value)
            {
                if (!double.IsNaN(pointSample.Elevation))
                {
                    PointF point = new PointF(
                        (float)vt.PlotStationOrOffsetOnViewer(
                            psCenterStationOrigin,
                            pointSample.Station,
                            msStationMid,
                            psScaleFactorH),
                        (float)vt.PlotElevationOnViewer(
                            psCenterElevationOrigin,
                            pointSample.Elevation,
                            msElevationMid,
                            psScaleFactorV));
                    // Requires points to hold at least one list, which the callers guarantee by
                    // seeding it.
                    points[^1].Add(point);

                    if (pointSample.ProfilePointType == CvxProfilePointType.ProfileEndPoint)
                    {
                        // The end point itself stays in the finished run, and the next sample
                        // starts a fresh polyline. This keeps separate profile pieces from being
                        // joined by a line.
                        points.Add(new List<PointF>());
                    }

                    // Profile types other than FG and CurveFit still contribute line points, but
                    // their marker collection stops here.
                    if (profileStations.Key.Value != ProfileType.FG
                        && profileStations.Key.Value != ProfileType.CurveFit)
                    {
                        continue;
                    }

                    // Each listed begin-point kind marks where a profile sub-entity starts; these
                    // points later become the profile ordinates.
                    switch (pointSample.ProfilePointType)
                    {
                        case CvxProfilePointType.ProfileBeginPoint:
                        case CvxProfilePointType.SuperelevationBeginPoint:
                        case CvxProfilePointType.EntityBeginPoint:
                        case CvxProfilePointType.TangentBeginPoint:
                        case CvxProfilePointType.CurveBeginPoint:
                        case CvxProfilePointType.SpiralBeginPoint:
                        case CvxProfilePointType.DoubleSpiralComBeginPoint:
                        case CvxProfilePointType.ReverseSpiralComBeginPoint:
                            entityPoints.Add(point);
                            break;
                        default:
                            break;
                    }

                    if (pointSample.ProfilePointType == CvxProfilePointType.CurveCrestPoint)
                    {
                        crestPoints.Add(point);
                    }

                    if (pointSample.ProfilePointType == CvxProfilePointType.CurveSagPoint)
                    {
                        sagPoints.Add(point);
                    }
                }
            }
        }
        #endregion // getProfileViewProfilePoints

        #region getProfileViewAlignmentPoints
        /// <summary>
        /// Builds the alignment entity start points used for the alignment ordinates. Only the
        /// first entry of profileView_StationSamples is read, and each matching sample is mapped at
        /// the station it carries. Every point is placed at profileView_MaxElevation, so all of
        /// them share the pixel Y of the top of the elevation range. An empty sample list returns
        /// an empty list.
        /// </summary>
        private List<PointF> GetProfileViewAlignmentPoints(
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV)
        {
            List<PointF> alignmentEntityPoints = new List<PointF>();

            //Get horizontal points.
            // Should be gapless.
            if (this.profileView_StationSamples.Count > 0)
            {
                var alignment = this.profileView_StationSamples[0];
                {
                    foreach (CvxAlignmentStationSample stationSample in alignment.Value)
                    {
                        // The eleven begin-point types listed below each add one point; all other
                        // alignment point types are ignored.
                        switch (stationSample.AlignmentPointType)
                        {
                            case CvxAlignmentPointType.AlignmentBeginPoint:
                            case CvxAlignmentPointType.TangentBeginPoint:
                            case CvxAlignmentPointType.CurveBeginPoint:
                            case CvxAlignmentPointType.SpiralBeginPoint:
                            case CvxAlignmentPointType.DoubleSpiralComBeginPoint:
                            case CvxAlignmentPointType.ReverseSpiralComBeginPoint:
                            case CvxAlignmentPointType.ReverseCurveBeginPoint:
                            case CvxAlignmentPointType.CompoundCurveBeginPoint:
                            case CvxAlignmentPointType.LineToSpiralBeginPoint:
                            case CvxAlignmentPointType.SycloidBeginPoint:
                            case CvxAlignmentPointType.MlsBeginPoint:
                                alignmentEntityPoints.Add(new PointF(
                                    (float)vt.PlotStationOrOffsetOnViewer(
                                        psCenterStationOrigin,
                                        stationSample.Station,
                                        msStationMid,
                                        psScaleFactorH),
                                    (float)vt.PlotElevationOnViewer(
                                        psCenterElevationOrigin,
                                        profileView_MaxElevation,
                                        msElevationMid,
                                        psScaleFactorV)));
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return alignmentEntityPoints;
        }
        #endregion // getProfileViewAlignmentPoints

        #region drawProfileViewPrimaryFill
        /// <summary>
        /// Paints the gradient shading under the primary profile when the shading preference is on.
        /// The band runs from the plotted start station to the plotted end station. Its top is the
        /// pixel Y of the maximum elevation, and the next argument is that value minus the picture
        /// box height. The colour comes from the style preferences, and the two trailing numbers
        /// are passed to the gradient call unchanged.
        /// </summary>
        private void DrawProfileViewPrimaryFill(
            DrawingGraphics g,
            int psStationStart,
            int psStationEnd,
            int psElevationMax,
            List<List<PointF>> primaryFills)
        {
            if (!preferencesStyle.ProfileViewShowShading)
            {
                return;
            }

            vt.FillPolygonWithGradientInViewer(
                g,
                primaryFills,
                psStationStart,
                psStationEnd,
                psElevationMax,
                psElevationMax - this.pBoxProfileView.Height,
                this.preferencesStyle.ProfileViewSurfaceShadingColor.Color,
                5,
                65);
        }
        #endregion // drawProfileViewPrimaryFill

        #region drawProfileViewAlignmentOrdinates
        /// <summary>
        /// Draws the alignment ordinates from the points of GetProfileViewAlignmentPoints when the
        /// alignment ordinate preference is on. The points are wrapped as a single run, and the
        /// picture box height is passed with them. The 1-pixel pen is disposed when the call
        /// returns.
        /// </summary>
        private void DrawProfileViewAlignmentOrdinates(
            DrawingGraphics g,
            List<PointF> alignmentEntityPoints)
        {
            if (!this.preferencesStyle.ProfileViewShowAlignmentOrdinates)
            {
                return;
            }

            //Draw alignment ordinates.
            using (Pen penAlignmentOrdinateOutlines = new Pen(preferencesStyle.ProfileViewAlignmentOrdinatesColor.Color, 1f))
            {
                vt.DrawVerticalOrdinatesToTopOfCanvas(
                    g,
                    penAlignmentOrdinateOutlines,
                    new List<List<PointF>>() { alignmentEntityPoints },
                    pBoxProfileView.Height);
            }
        }
        #endregion // drawProfileViewAlignmentOrdinates

        #region drawProfileViewPrimaryProfileOrdinates
        /// <summary>
        /// Draws ordinates at the FG or CurveFit entity start points of the primary profile. It
        /// shares the ProfileViewShowProfileOrdinates switch with the secondary ordinates but uses
        /// the primary ordinate colour.
        /// </summary>
        private void DrawProfileViewPrimaryProfileOrdinates(
            DrawingGraphics g,
            List<PointF> primaryFgEntityPoints)
        {
            if (!this.preferencesStyle.ProfileViewShowProfileOrdinates)
            {
                return;
            }

            //Draw primary grade ordinates.
            using (Pen penProfileOrdinateOutlines = new Pen(preferencesStyle.ProfileViewPrimaryOrdinatesColor.Color, 1f))
            {
                vt.DrawVerticalOrdinatesToPointElevations(
                    g,
                    penProfileOrdinateOutlines,
                    new List<List<PointF>>() { primaryFgEntityPoints },
                    pBoxProfileView.Height);
            }
        }
        #endregion // drawProfileViewPrimaryProfileOrdinates

        #region drawProfileViewSecondaryOrdinates
        /// <summary>
        /// Secondary counterpart of DrawProfileViewPrimaryProfileOrdinates. The same preference
        /// gates it, and it uses the secondary ordinate colour and the secondary entity start
        /// points.
        /// </summary>
        private void DrawProfileViewSecondaryOrdinates(
            DrawingGraphics g,
            List<PointF> secondaryFgEntityPoints)
        {
            if (!this.preferencesStyle.ProfileViewShowProfileOrdinates)
            {
                return;
            }

            //Draw secondary grade ordinates.
            using (Pen penComparedProfileOrdinateOutlines = new Pen(preferencesStyle.ProfileViewSecondaryOrdinatesColor.Color, 1f))
            {
                vt.DrawVerticalOrdinatesToPointElevations(
                    g,
                    penComparedProfileOrdinateOutlines,
                    new List<List<PointF>>() { secondaryFgEntityPoints },
                    pBoxProfileView.Height);
            }
        }
        #endregion // drawProfileViewSecondaryOrdinates

        #region drawProfileViewSecondaryPoints
        /// <summary>
        /// Marks secondary crests and sags with open triangles whose apex touches the sampled
        /// point. The triangle is twice the tick size tall and twice the tick size wide. Example:
        /// tick size 4 and crest point (100,50) give an apex at (100,50) and a base from (96,42) to
        /// (104,42), drawn above the point because smaller Y is higher. A sag at the same point
        /// gets its base at y=58, below the point.
        /// </summary>
        private void DrawProfileViewSecondaryPoints(
            DrawingGraphics g,
            List<PointF> secondaryFgCrestPoints,
            List<PointF> secondaryFgSagPoints)
        {
            //Draw secondary profile crest and sag points.
            if (!this.preferencesStyle.ProfileViewShowTicks)
            {
                return;
            }

            using (Pen penSecondaryProfile = new Pen(preferencesStyle.ProfileViewSecondaryProfileColor.Color, 1f))
            {
                float plotTickHeight = this.preferencesStyle.ProfileViewTickSize * 2;
                float plotTickHalfWidth = this.preferencesStyle.ProfileViewTickSize;

                // Place triangles for secondary profile crests.
                foreach (PointF point in secondaryFgCrestPoints)
                {
                    g.DrawLine(
                        penSecondaryProfile,
                        point.X,
                        point.Y,
                        point.X - plotTickHalfWidth,
                        point.Y - plotTickHeight);
                    g.DrawLine(
                        penSecondaryProfile,
                        point.X,
                        point.Y,
                        point.X + plotTickHalfWidth,
                        point.Y - plotTickHeight);
                    g.DrawLine(
                        penSecondaryProfile,
                        point.X - plotTickHalfWidth,
                        point.Y - plotTickHeight,
                        point.X + plotTickHalfWidth,
                        point.Y - plotTickHeight);
                }

                // Place inverted triangles for secondary profile sags.
                foreach (PointF point in secondaryFgSagPoints)
                {
                    // A sag mirrors the crest triangle: adding the height moves the base below the
                    // point, so the apex points up into the dip.
                    g.DrawLine(
                        penSecondaryProfile,
                        point.X - plotTickHalfWidth,
                        point.Y + plotTickHeight,
                        point.X,
                        point.Y);
                    g.DrawLine(
                        penSecondaryProfile,
                        point.X + plotTickHalfWidth,
                        point.Y + plotTickHeight,
                        point.X,
                        point.Y);
                    g.DrawLine(
                        penSecondaryProfile,
                        point.X + plotTickHalfWidth,
                        point.Y + plotTickHeight,
                        point.X - plotTickHalfWidth,
                        point.Y + plotTickHeight);
                }
            }
        }
        #endregion // drawProfileViewSecondaryPoints

        #region drawProfileViewSecondaryProfiles
        /// <summary>
        /// Strokes each secondary run as its own polyline, so gaps and profile ends stay broken.
        /// Runs with one point or none are skipped because a polyline needs at least two points.
        /// </summary>
        private void DrawProfileViewSecondaryProfiles(
            DrawingGraphics g,
            List<List<PointF>> secondaryPoints)
        {
            using (Pen penSecondaryProfile = new Pen(preferencesStyle.ProfileViewSecondaryProfileColor.Color, 1f))
            {
                //Draw secondary profiles.
                foreach (List<PointF> points in secondaryPoints)
                {
                    if (points.Count > 1)
                    {
                        g.DrawLines(penSecondaryProfile, points.ToArray());
                    }
                }
            }
        }

        #endregion // drawProfileViewSecondaryProfiles

        #region drawProfileViewComparedProfile
        /// <summary>
        /// Strokes the compared profile runs with a dashed pen. The dash pattern alternates 5-unit
        /// dashes and 3-unit spaces, scaled by the 1-pixel pen width. As with the other polylines,
        /// runs shorter than two points are skipped, and these include the empty lists left by NaN
        /// gaps.
        /// </summary>
        private void DrawProfileViewComparedProfile(DrawingGraphics g, List<List<PointF>> comparedPoints)
        {
            using (Pen penComparedPoints = new Pen(preferencesStyle.ProfileViewComparedObjectColor.Color, 1f))
            {
                float[] dashPatternComparedPoints = new float[] { 5, 3, 5, 3 };
                penComparedPoints.DashPattern = dashPatternComparedPoints;

                //Draw compared points.
                foreach (List<PointF> points in comparedPoints)
                {
                    if (points.Count > 1)
                    {
                        g.DrawLines(penComparedPoints, points.ToArray());
                    }
                }
            }
        }
        #endregion // drawProfileViewComparedProfile

        #region drawProfileViewSelectedProfilePVIs
        /// <summary>
        /// Highlights the PVIs selected in lvProfileDesignPVIs, but only while the PVI tab is the
        /// selected tab. Each list-view row index is used directly as the index into
        /// profilePVIs_forMainUI, so the list view rows must follow that list's order. Null entries
        /// are skipped, and so are PVIs with a NaN elevation.
        /// </summary>
        private void DrawProfileViewSelectedProfilePVIs(
            DrawingGraphics g,
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV)
        {
            if (this.tCtrlAlignments.SelectedTab != this.tPageProfileDesignPVIs)
            {
                return;
            }

            using (Pen penPVISymbol = new Pen(this.preferencesStyle.ProfileViewHighlightSymbolColor.Color, 1))
            {
                // Half the marker preference and 2.5 times the tick preference. Example: marker 10
                // and tick 4 give 5 and 10. The full marker size is also passed separately in the
                // call below.
                float markerSize = this.preferencesStyle.ProfileViewMarkerSize / 2f;
                float tickHeight = this.preferencesStyle.ProfileViewTickSize * 2.5f;
                // Highlight selected points of interest.
                foreach (ListViewItem item in this.lvProfileDesignPVIs.SelectedItems)
                {
                    CvxProfilePVI eachPVI = this.profilePVIs_forMainUI[item.Index];
                    if (eachPVI == null)
                    {
                        continue;
                    }

                    double psStation = eachPVI.PVIStation;
                    double psElevation = eachPVI.Coordinate.Z;
                    if (double.IsNaN(psElevation))
                    {
                        // Don't continue because multiple selection needs to be wrapped up.
                    }
                    else
                    {
                        // Each PVI's station and Z go through the same origin, midpoint and scale
                        // values as the profile lines, so the symbol lands on the drawn grade.
                        int plotStation = vt.PlotStationOrOffsetOnViewer(
                            psCenterStationOrigin,
                            psStation,
                            msStationMid,
                            psScaleFactorH);
                        int plotElevation = vt.PlotElevationOnViewer(
                            psCenterElevationOrigin,
                            psElevation,
                            msElevationMid,
                            psScaleFactorV);

                        vt.DrawHighlightSymbolAtPoint(g, penPVISymbol, markerSize, tickHeight, plotStation, plotElevation, preferencesStyle.ProfileViewMarkerSize);
                    }
                }
            }
        }
        #endregion // drawProfileViewSelectedProfilePVIs

        #region drawProfileViewSelectedProfileEntities
        /// <summary>
        /// Highlights the profile entities selected in lvProfileDesignEntities while the entity tab
        /// is the selected tab. The primary profile points are re-stroked with a 3-pixel pen where
        /// their X falls between the entity's plotted start and end stations. Entities with a NaN
        /// start or end Z are skipped. Tangents can also get a grade label.
        /// </summary>
        private void DrawProfileViewSelectedProfileEntities(
            DrawingGraphics g,
            double msStationMid,
            double msElevationMid,
            int psCenterStationOrigin,
            int psCenterElevationOrigin,
            double psScaleFactorH,
            double psScaleFactorV,
            List<List<PointF>> primaryPoints)
        {
            if (this.tCtrlAlignments.SelectedTab != this.tPageProfileDesignEntities)
            {
                return;
            }

            using (Pen penEntitySymbol = new Pen(this.preferencesStyle.ProfileViewHighlightSymbolColor.Color, 3))
            {
                // Highlight selected entities.
                foreach (ListViewItem item in this.lvProfileDesignEntities.SelectedItems)
                {
                    CvxProfileEntity currentProfileEntity = this.profileEntities_forMainUI[item.Index];

                    if (double.IsNaN(currentProfileEntity.StartCoordinate.Z))
                    {
                        continue;
                    }

                    if (double.IsNaN(currentProfileEntity.EndCoordinate.Z))
                    {
                        continue;
                    }

                    // Only the stations are plotted because the selection is made by X alone; the
                    // already mapped primary points supply the Y values.
                    int plotStationStart = vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        currentProfileEntity.StartStation,
                        msStationMid,
                        psScaleFactorH);
                    int plotStationEnd = vt.PlotStationOrOffsetOnViewer(
                        psCenterStationOrigin,
                        currentProfileEntity.EndStation,
                        msStationMid,
                        psScaleFactorH);

                    // Get points to highlight.
                    List<List<PointF>> selectedPoints = new List<List<PointF>>();
                    // Keeps one output list per primary run, so that a highlight never bridges a
                    // gap between runs. Runs with no points inside the range end up as empty
                    // lists, which the draw loop below skips.
                    foreach (List<PointF> points in primaryPoints)
                    {
                        selectedPoints.Add(new List<PointF>());
                        foreach (PointF point in points)
                        {
                            // The bounds are inclusive. Example: an entity plotted from x=120 to
                            // x=180 keeps the points at x=120, 150 and 180 and drops the point at
                            // x=185.
                            if (point.X >= plotStationStart && point.X <= plotStationEnd)
                            {
                                selectedPoints[^1].Add(point);
                            }
                        }
                    }
                    // Draw selected points.
                    foreach (List<PointF> points in selectedPoints)
                    {
                        if (points.Count > 1)
                        {
                            g.DrawLines(penEntitySymbol, points.ToArray());
                        }
                    }

                    // Add some more information to tangents.
                    if (currentProfileEntity.EntityType == CvxProfileSubEntityType.Tangent
                        && preferencesStyle.ProfileViewShowText)
                    {
                        using (SolidBrush profileViewBrushText21 = new SolidBrush(
                            preferencesStyle.ProfileViewTextColor.Color))
                        {
                            using (StringFormat drawFormat = new StringFormat())
                            {
                                string text = CvxUtilities.ConvertGradeToFormattedString(currentProfileEntity.StartGrade, this.layoutStyle_explorerUI);

                                vt.InsertSlopedTextBetweenPoints(
                                    g,
                                    text,
                                    msStationMid,
                                    msElevationMid,
                                    psCenterStationOrigin,
                                    psCenterElevationOrigin,
                                    psScaleFactorH,
                                    psScaleFactorV,
                                    profileViewBrushText21,
                                    drawFormat,
                                    selectedPoints[0],
                                    this.fontProfileViews,
                                    10);
                            }
                        }
                    }
                }
            }
        }
        #endregion // drawProfileViewSelectedProfileEntities

        #region redrawProfileView
        /// <summary>
        /// Repaints the profile view. It clears the picture box, leaves early when the alignments
        /// tab or a layout with a profile pane is not showing, and then creates a canvas and a
        /// Graphics. Invalid selections or ranges draw a localized message instead of the plot. The
        /// method then derives the scales, thins the grid, builds every point list and draws the
        /// layers in order. pSpaceOrigin[0] and pSpaceOrigin[1] give the pixel origins for station
        /// and elevation.
        /// </summary>
        private void redrawProfileView(int[] pSpaceOrigin, bool isToClipboard)
        {
            // Refresh runs before any of the early returns, so the box is repainted even when
            // nothing new is drawn.
            this.pBoxProfileView.Refresh();

            if (this.tCtrlExplorerForm.SelectedTab != this.tPageAlignments)
            {
                return;
            }

            var layout = this.preferencesStyle.UiPaneLayoutAlignments;
            // These two layouts show no profile pane, so no canvas is created for them.
            if (layout == AlignmentsPanesLayout.AlignmentsAndEntitiesOnly
                || layout == AlignmentsPanesLayout.AlignmentsOnly)
            {
                return;
            }

            DrawingGraphics g;
            Bitmap image;
            // Supplies the Graphics g and the bitmap image that every later call draws on. The
            // clipboard flag and the smoothing mode are passed through to it.
            vt.InitializeViewerCanvas(
                pBoxProfileView,
                out g,
                out image,
                preferencesStyle.ProfileViewBackgroundColor.Color,
                isToClipboard,
                views_SmoothingMode);

            // More than one selected alignment cannot be shown in a single view, so a message is
            // drawn in the canvas instead.
            if (this.lvAlignments.SelectedItems.Count > 1)
            {
                // The message call receives g, and the method returns without calling g.Dispose
                // itself.
                displayInCanvasErrorAndDisposeGraphics(
                    g,
                    this.preferencesStyle.ProfileViewTextColor.Color,
                    Localizer.GetString("EXUI_ProfileView_Multiple_alignments_or_profiles_are_selected"));
                return;
            }

            // Zero or negative length would give a meaningless midpoint and scale, so it is
            // reported before any arithmetic.
            if (this.profileView_AlignmentEndStation <= this.profileView_AlignmentStartStation)
            {
                displayInCanvasErrorAndDisposeGraphics(
                    g,
                    this.preferencesStyle.ProfileViewTextColor.Color,
                    Localizer.GetString("EXUI_ProfileView_Alignment_length_is_invalid"));
                return;
            }

            if (this.profileView_MaxElevation <= this.profileView_MinElevation)
            {
                displayInCanvasErrorAndDisposeGraphics(
                    g,
                    this.preferencesStyle.ProfileViewTextColor.Color,
                    Localizer.GetString("EXUI_ProfileView_Invalid_elevation_range_detected"));
                return;
            }

            // Midpoints of the station and elevation ranges; the mapping calls measure from them.
            // Example: stations 1000..1500 give 1250, and elevations 90..110 give 100.
            double msStationMid = this.profileView_AlignmentStartStation + (
                this.profileView_AlignmentEndStation
                - this.profileView_AlignmentStartStation) / 2;
            double msElevationMid = this.profileView_MinElevation + (
                this.profileView_MaxElevation - this.profileView_MinElevation) / 2;

            int psCenterStationOrigin = pSpaceOrigin[0];
            int psCenterElevationOrigin = pSpaceOrigin[1];

            // Keeps 100 pixels of the box width out of the fit. Example: a box 1100 wide and a
            // length of 500 give 2 pixels per unit.
            double scaleFactor = (this.pBoxProfileView.Width - 100) / profileView_AlignmentLength;

            double psScaleFactorH = scaleFactor * profileView_HorizontalScale;
            // The vertical scale is the horizontal scale times the exaggeration preference.
            // Example: a horizontal scale of 2 with an exaggeration of 10 gives 20 pixels per
            // elevation unit.
            double psScaleFactorV = (scaleFactor * profileView_HorizontalScale)
                * preferencesStyle.ProfileViewScaleExaggeration;

            // Pixel bounds of the alignment's start and end stations and of its top elevation; the
            // fill and the axis lines use them, and the alignment-entity and cant highlights
            // receive them too.
            int plotStationStart = vt.PlotStationOrOffsetOnViewer(
                psCenterStationOrigin,
                this.profileView_AlignmentStartStation,
                msStationMid,
                psScaleFactorH);
            int plotStationEnd = vt.PlotStationOrOffsetOnViewer(
                psCenterStationOrigin,
                this.profileView_AlignmentEndStation,
                msStationMid,
                psScaleFactorH);
            int plotElevationMax = vt.PlotElevationOnViewer(
                psCenterElevationOrigin,
                this.profileView_MaxElevation,
                msElevationMid,
                psScaleFactorV);

            double requestedPlotSpacingPsH = preferencesStyle.ProfileViewGridSpacingHorizAxis;
            double requestedPlotSpacingPsV = preferencesStyle.ProfileViewGridSpacingVertAxis;

            // A box too narrow for the reserved width, or a non-positive spacing, leaves nothing to draw.
            if (!(psScaleFactorH > 0) || !(psScaleFactorV > 0)
                || !(requestedPlotSpacingPsH > 0) || !(requestedPlotSpacingPsV > 0))
            {
                // No plot is drawn on this path, and image is never assigned to the picture box.
                g.Dispose();
                return;
            }

            #region Handle grid density
            // Doubles both spacings together until each is at least 30 pixels on screen. Example:
            // H spacing 10 at scale 2 gives 20 px, and V spacing 5 at scale 4 gives 20 px, so one
            // doubling makes them 40 and 40. The positive checks above ensure this loop ends.
            while ((requestedPlotSpacingPsV * psScaleFactorV < 30) || (requestedPlotSpacingPsH * psScaleFactorH < 30))
            {
                requestedPlotSpacingPsH *= 2;
                requestedPlotSpacingPsV *= 2;
            }
            #endregion // Handle grid density

            // Get alignment points.
            List<PointF> alignmentEntityPoints = GetProfileViewAlignmentPoints(
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV);

            // Get elevation points.
            // Some points might be missing.
            List<List<PointF>> primaryPoints = new List<List<PointF>>()
            {
                new List<PointF>()
            };

            List<List<PointF>> primaryFills = new List<List<PointF>>();

            List<List<PointF>> secondaryPoints = new List<List<PointF>>()
            {
                new List<PointF>()
            };

            List<PointF> primaryFgCrestPoints = new List<PointF>();
            List<PointF> primaryFgSagPoints = new List<PointF>();
            List<PointF> primaryFgEntityPoints = new List<PointF>();
            List<PointF> secondaryFgCrestPoints = new List<PointF>();
            List<PointF> secondaryFgSagPoints = new List<PointF>();
            List<PointF> secondaryFgEntityPoints = new List<PointF>();

            GetProfileViewProfilePoints(
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV,
                ref primaryPoints,
                ref primaryFills,
                ref secondaryPoints,
                ref primaryFgCrestPoints,
                ref primaryFgSagPoints,
                ref primaryFgEntityPoints,
                ref secondaryFgCrestPoints,
                ref secondaryFgSagPoints,
                ref secondaryFgEntityPoints);

            // Get compared profile.
            List<List<PointF>> comparedPoints = GetProfileViewComparedPoints(
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV);

            // The grid comes first so that everything drawn afterwards paints over it; later calls
            // always cover earlier ones on the same Graphics.
            DrawProfileViewGrid(
                pSpaceOrigin,
                g,
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV,
                requestedPlotSpacingPsH,
                requestedPlotSpacingPsV);

            // Secondary and compared layers are drawn before the primary ordinates, fill, axes and
            // line, so the primary profile stays on top wherever they overlap.
            DrawProfileViewSecondaryOrdinates(g, secondaryFgEntityPoints);

            DrawProfileViewSecondaryPoints(g, secondaryFgCrestPoints, secondaryFgSagPoints);

            DrawProfileViewSecondaryProfiles(g, secondaryPoints);

            DrawProfileViewComparedProfile(g, comparedPoints);

            DrawProfileViewPrimaryProfileOrdinates(g, primaryFgEntityPoints);

            DrawProfileViewAlignmentOrdinates(g, alignmentEntityPoints);

            DrawProfileViewPrimaryFill(g, plotStationStart, plotStationEnd, plotElevationMax, primaryFills);

            DrawProfileViewAxisLines(g, plotStationStart, plotStationEnd);

            DrawProfileViewProfilePoints(g, primaryFgCrestPoints, primaryFgSagPoints, primaryFgEntityPoints);

            DrawProfileViewPrimaryLine(g, primaryPoints);

            // Selection highlights follow the base layers, so they paint over the profile lines.
            DrawProfileViewSelectedCalculatedStations(
                g,
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV);

            DrawProfileViewSelectedAlignmentEntities(g, msStationMid, psCenterStationOrigin, psScaleFactorH, plotStationStart, plotStationEnd);

            DrawProfileViewSelectedPIs(g, msStationMid, psCenterStationOrigin, psScaleFactorH);

            DrawProfileViewSelectedSuperelevationCurves(g, msStationMid, psCenterStationOrigin, psScaleFactorH);

            DrawProfileViewSelectedCantCurves(g, msStationMid, psCenterStationOrigin, psScaleFactorH, plotStationStart, plotStationEnd);

            DrawProfileViewSelectedProfileEntities(
                g,
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV,
                primaryPoints);

            DrawProfileViewSelectedProfilePVIs(
                g,
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV);

            // Text is drawn last so that labels sit above every line and fill. It gets the thinned
            // grid spacings, so the labels follow the grid.
            DrawProfileViewText(
                g,
                msStationMid,
                msElevationMid,
                psCenterStationOrigin,
                psCenterElevationOrigin,
                psScaleFactorH,
                psScaleFactorV,
                requestedPlotSpacingPsH,
                requestedPlotSpacingPsV);

            // Only for clipboard output is the bitmap handed to the picture box; otherwise g is
            // simply disposed below.
            if (isToClipboard)
            {
                this.pBoxProfileView.Image = image;
            }

            g.Dispose();
        }
        #endregion // redrawProfileView

        #endregion // Other Calculations for Profile Views
    }
}

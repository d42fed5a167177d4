/*
 * Draws a subassembly's geometry (points, links, shapes), a baseline and attachment-point marker,
 * and in layout runs its preview targets, onto a zoomable, pannable WPF canvas, and turns mouse
 * input into selection and link picking. Setting Subassembly snapshots raw coordinates and target
 * values into clone fields; AdjustDeviation then writes clone × _adjustment back into the live
 * geometry, so rescaling never compounds. Regen rebuilds GraphicsList from scratch, with pixel
 * sizes divided by zoomScale. Wheel, drag, resize and ZoomToExtent set a flag and queue Idle at
 * Render priority, which regenerates and restores selection by PreviewId. Three pick modes (shape,
 * offset, loop) are active while their user control is non-null and change what a mouse-up hit
 * test does.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor.Style;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Point = System.Windows.Point;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
    /// <summary>
    /// Keeps on-screen sizes (point radius, line width, font size, baseline and cross lengths)
    /// constant in pixels: the drawing transform multiplies world units by zoomScale, so each size
    /// is divided by zoomScale when Regen runs.
    /// </summary>
    public class PreviewControl : DrawingCanvas
    {
        #region Constants

        /// <summary>
        /// Label prefixes double as ids for drawn entities that have no geometry element; target
        /// ids are the prefix followed by the target name, so one target's shaft, barbs and label
        /// share a single id.
        /// </summary>
        public static string LABEL_ELEVATIONTARGET = "ElevationTarget";
        public static string LABEL_OFFSETTARGET = "OffsetTarget";
        public static string LABEL_SURFACETARGET = "SurfaceTarget";
        public static string LABEL_ATTCHMENTPOINT = "AttchmentPoint";
        public static string LABEL_BASELINE = "Baseline";

        /// <summary>
        /// Pixel sizes, not world units. With zoomScale 2 the point radius becomes 1.5 world units,
        /// which the transform renders as 3 pixels again.
        /// </summary>
        private readonly double PointRadius = 3f;
        private readonly double FontlSize = 10f;
        private readonly double LineWidth = 1f;

        private readonly Color BaselineColor = Colors.Red;
        private readonly Color AttachmentPointFillColor = Colors.Red;


        private readonly Color PointColor = Colors.Blue;
        private readonly Color LinkColor = Colors.Blue;
        private readonly Color TargetColor = Colors.Gray;
        private readonly Color AuxColor = Colors.Gray;
        private readonly Color MarkerColor = Colors.Red;
        private readonly SolidColorBrush TargetBrush = Brushes.Gray;
        private readonly SolidColorBrush TextBrush = Brushes.Green;

        /// <summary>
        /// Also in pixels: the attachment cross uses this as a half-arm length, the baseline as its
        /// full height, and the circle as its diameter, each divided by zoomScale at draw time.
        /// </summary>
        private readonly double ATTCHMENTPOINTLENGTH = 8;
        private readonly double BASELINELENGTH = 50;
        private readonly double BASELINECIRCLEDIAMETER = 10;

        #endregion Constants

        #region Fields
        /// <summary>
        /// Filled in by Regen before any draw helper runs; the helpers cast these with (double), so
        /// calling them before the first Regen would fail on the null value.
        /// </summary>
        private double? _fixedR;

        private double? _fixedLineWidth;

        private double _fixedFontSize;

        /// <summary>
        /// Fraction of the half-width or half-height at which elevation and offset target arrows
        /// are anchored; the arrows then span the remaining 0.3 of the half-size.
        /// </summary>
        private double globalScale_ForTarget = 0.7;

        /// <summary>
        /// Fraction of the view that ZoomToExtent fills with the geometry extents, leaving a margin
        /// around the drawing.
        /// </summary>
        private double globalScale_ForGeometry = 0.9;

        /// <summary>
        /// Set while the mouse is captured and moving. It makes Idle regenerate, and makes
        /// HandleHitResult defer to a redraw instead of clearing the selection when a click lands
        /// on nothing.
        /// </summary>
        private bool _mousedownDrag;

        /// <summary>
        /// Set by wheel, resize and ZoomToExtent; Idle regenerates only while this flag or
        /// _mousedownDrag is set, then clears both.
        /// </summary>
        private bool _mousewheeled;

        /// <summary>
        /// Screen-pixel anchor computed in Regen from the current pan and CenterPoint;
        /// DrawOffsetTarget divides it by zoomScale to get the world Y of the arrow base.
        /// </summary>
        private double offsetTargetY_ForTarget;

        /// <summary>
        /// Horizontal counterpart of offsetTargetY_ForTarget, used by DrawElevationTarget as the
        /// world X (after dividing by zoomScale) of the arrow base.
        /// </summary>
        private double elevationTargetX_ForTarget;

        private Dictionary<string, Entity2D> _geomList;

        /// <summary>
        /// Factor applied to every cloned coordinate and target value. It is recomputed only when
        /// _readjust is true, so a newly assigned Subassembly is drawn with the factor of the
        /// previous ZoomToExtent until the next one.
        /// </summary>
        private double _adjustment = 1;
        private bool _readjust;
        /// <summary>
        /// Raw X/Y snapshot matched to Subassembly.Geometries.Points by index, so the live point
        /// list must keep the same count and order it had when the snapshot was taken.
        /// </summary>
        private List<WorkflowEngine.Point> _clonePoints;
        /// <summary>
        /// Unscaled copies keyed by GeometryId; Regen looks up the cant rail points here rather
        /// than in the live, rescaled geometry.
        /// </summary>
        private Dictionary<string, WorkflowEngine.Point> _clonePointsForCant;
        /// <summary>
        /// Snapshots of target values; AdjustDeviation always rescales from these, so repeated
        /// calls give clone × factor instead of multiplying an already scaled value again.
        /// </summary>
        private Dictionary<string, PreviewElevationTarget> _cloneEleTarget;
        private Dictionary<string, PreviewOffsetTarget> _cloneOffTarget;
        private Dictionary<string, PreviewSurfaceTarget> _cloneSurTarget;
        #endregion Fields

        /// <summary>
        /// Sets the Subassembly instance, fires when a specific activity has been selected
        /// </summary>
        public SubassemblyDocument Subassembly
        {
            // Returns the current document; the setter does all the work of preparing it for
            // drawing.
            get => _subassembly;
            set
            {
                // reinitialize cloned instances
                _subassembly = value;
                // A new document keeps the old _adjustment until ZoomToExtent sets _readjust
                // again.
                _readjust = false;
                // Nulling every clone field makes AdjustDeviation take fresh snapshots from the
                // new document instead of reusing the previous one's coordinates.
                _clonePoints = null;
                _clonePointsForCant = null;
                _cloneEleTarget = null;
                _cloneOffTarget = null;
                _cloneSurTarget = null;

                // Runs before AdjustDeviation, which clones the target dictionaries, so whatever
                // this call writes into them is part of the snapshot.
                _subassembly.Workflow.WritePreviewTargetObjects(_subassembly.Geometries);
                // Overwrites the live point coordinates and target values with the scaled clones;
                // it does not redraw, so a Regen or ZoomToExtent is needed to show the result.
                AdjustDeviation(_subassembly.Geometries);
            }
        }
        private SubassemblyDocument _subassembly;

        /// <summary>
        /// Both flags only change GetLabel output, so toggling them takes effect at the next Regen.
        /// </summary>
        public bool ShowCode { get; set; }
        public bool ShowComment { get; set; }
        public GeometryStyles GeometryStyles { get; set; }

        #region Constructor
        /// <summary>
        /// Sets up the entity dictionary, the green-circle cursor and hides codes and comments in
        /// labels by default.
        /// </summary>
        public PreviewControl()
        {
            _geomList = new Dictionary<string, Entity2D>();
            Cursor = CreateCursor();
            ShowCode = false;
            ShowComment = false;
        }

        #endregion Construction

        #region Draw Functions public Fuctions

        /// <summary>
        /// Recomputes pixel-to-world sizes and the origin transform, then rebuilds every drawn
        /// entity: baseline, attachment cross, shapes, links, targets (layout runs only) and
        /// points, so points are added to GraphicsList last. Highlight is reapplied at the end
        /// because every entity is a new object.
        /// </summary>
        public void Regen()
        {
            // With no document nothing is cleared or drawn, so whatever was last drawn stays on
            // the canvas.
            if (Subassembly == null)
            {
                return;
            }

            // handle dynamic cant values
            var leftRail = LayoutCantData.LeftRail;
            var rightRail = LayoutCantData.RightRail;
            WorkflowEngine.Point lPoint = null, rPoint = null;
            if (leftRail != null && _clonePointsForCant.ContainsKey(leftRail))
            {
                lPoint = _clonePointsForCant[leftRail];
            }
            if (rightRail != null && _clonePointsForCant.ContainsKey(rightRail))
            {
                rPoint = _clonePointsForCant[rightRail];
            }

            // Superelevation is applied unless both rail points exist and the run mode is
            // LayoutMode. It changes the Y of non-auxiliary points in the live geometry, not the
            // clones.
            if (lPoint == null || rPoint == null || Subassembly.RunMode != SubassemblyRunMode.LayoutMode)
            {
                // Defaults when input parameters are missing: no AOR, zero slope, sloping away
                // from crown. calcMethod is 1 for roadway runs and 2 for every other run mode.
                var configAOR = false;
                var superslope = 0.0;
                var towardcrown = false;
                var calcMethod = (Subassembly.RunMode == SubassemblyRunMode.RoadwayMode) ? 1 : 2;

                // Each superelevation setting falls back to a default when the running workflow
                // host has no such input parameter.
                var supportAor = Resource.EnumItem_Unsupported;
                if (WorkflowHost.RunningWorkflowHost.InputParameters.ContainsKey(Resource.Superelevation_SupportAOR))
                {
                    supportAor = WorkflowHost.RunningWorkflowHost.InputParameters[Resource.Superelevation_SupportAOR].ParamValue;
                }

                var supported = Resource.EnumItem_None;
                if (WorkflowHost.RunningWorkflowHost.InputParameters.ContainsKey(Resource.Superelevation_UseSuperelevation))
                {
                    supported = WorkflowHost.RunningWorkflowHost.InputParameters[Resource.Superelevation_UseSuperelevation].ParamValue;
                }

                var drt = Resource.EnumItem_AwayFromCrown;
                if (WorkflowHost.RunningWorkflowHost.InputParameters.ContainsKey(Resource.Superelevation_SlopeDirection))
                {
                    drt = WorkflowHost.RunningWorkflowHost.InputParameters[Resource.Superelevation_SlopeDirection].ParamValue;
                }

                // AOR is configured only when the support parameter is Supported and
                // superelevation use is anything other than None.
                if (supportAor == Resource.EnumItem_Supported && supported != Resource.EnumItem_None)
                {
                    configAOR = true;
                }

                // The slope comes from the superelevation data for the cross segment type named by
                // the parameter; an undefined slope leaves superslope at 0.
                if (supported != Resource.EnumItem_None)
                {
                    var crossSlope = Superelevation.Data.GetSlopeAt(supported.GetCrossSegmentType());
                    if (crossSlope.IsDefined)
                    {
                        superslope = crossSlope.Slope;
                    }
                }

                if (drt == Resource.EnumItem_TowardsCrown)
                {
                    towardcrown = true;
                }

                // Towards-crown flips the sign, for example 0.02 becomes -0.02.
                if (towardcrown)
                {
                    superslope = -superslope;
                }

                // With calcMethod only ever 1 or 2, these two tests let the AOR step run exactly
                // when the slope is towards crown, or when calcMethod is 2 and AOR is configured;
                // roadway runs sloping away from crown skip it.
                if (calcMethod != 1 || towardcrown)
                {
                    if (calcMethod != 2 || configAOR || towardcrown)
                    {
                        var aorPoints = new Dictionary<string, WorkflowEngine.Point>();
                        // The dictionary created just above is replaced by the returned one.
                        aorPoints = GeometryMath.getAORPoints(Subassembly.Geometries.Links, calcMethod, configAOR, superslope, towardcrown);

                        foreach (WorkflowEngine.Point pt in Subassembly.Geometries.Points)
                        {
                            // Only non-auxiliary points whose id the calculation returned are
                            // changed, and only their Y. The clones stay untouched, so the next
                            // AdjustDeviation restores the unadjusted values.
                            if (!pt.IsAuxiliary && aorPoints.ContainsKey(pt.GeometryId))
                            {
                                pt.Y = aorPoints[pt.GeometryId].Y;
                            }
                        }
                    }
                }
            }                 

            // Example: PointRadius 3 at zoomScale 4 gives 0.75 world units, still 3 pixels on
            // screen.
            _fixedR = PointRadius / zoomScale;
            _fixedLineWidth = LineWidth / zoomScale;
            _fixedFontSize = FontlSize / zoomScale;

            // In the designer only the sizes are computed; nothing is cleared or drawn.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }
            // The bounding box restarts here and is regrown by the ExtendBoundingBox calls in the
            // draw helpers, so after Regen it covers only the points and links just drawn.
            Clear();
            _geomList.Clear();

            // Scales by zoomScale, flips Y so higher elevation is higher on screen, and moves the
            // world origin to originOffset plus pan. Example: zoomScale 2, origin (400, 300), no
            // pan: world point (10, 5) maps to screen (420, 290).
            Entity2D.OriginTranslate = new MatrixTransform(1 * zoomScale, 0, 0, -1 * zoomScale, originOffsetX + offsetX, originOffsetY + offsetY);

            DrawBaseline();
            DrawAttchmentPoint();
            DrawShapes();
            DrawLinks();

            // Only layout runs draw targets. The target anchor positions come from the current
            // pan and CenterPoint, so the arrows stay inside the inner globalScale_ForTarget (0.7)
            // part of the view.
            if (Subassembly.RunMode == SubassemblyRunMode.LayoutMode)
            {
                // Traced through the transform, the offset arrow base lands at screen Y =
                // CenterPoint.Y − 0.35 × ActualHeight and the elevation arrow base at screen X =
                // CenterPoint.X + 0.35 × ActualWidth, whatever the pan, because the
                // OriginTranslate offsets cancel out.
                offsetTargetY_ForTarget = ActualHeight / 2 * globalScale_ForTarget + (Entity2D.OriginTranslate.Value.OffsetY - CenterPoint.Y);
                elevationTargetX_ForTarget = ActualWidth / 2 * globalScale_ForTarget - (Entity2D.OriginTranslate.Value.OffsetX - CenterPoint.X);

                // Surface, offset and elevation targets come from the geometry dictionaries; the
                // activity's draft target is drawn on its own through the type dispatch in
                // DrawTarget.
                DrawSurfaceTargets();
                DrawOffsetTargets();
                DrawElevationTargets();
                DrawTarget(PreviewActivity.DraftTarget);
            }
            // Points are drawn after links and targets; their ExtendBoundingBox calls also add to
            // the extents.
            DrawPoints();
            // Reapplies the current activity highlight, since all entities were just recreated
            // unselected.
            RefreshHighlightGeom();
        }

        protected void DrawBaseline()
        {
            double length = BASELINELENGTH / zoomScale;

            Line2D Main = new Line2D(new Point(0, length / 2), new Point(0, -length / 2), BaselineColor, (double)_fixedLineWidth, LABEL_BASELINE);

            GraphicsList.Add(Main);
            double diameter = BASELINECIRCLEDIAMETER / zoomScale;
            Color color = BaselineColor;
            Ellipse2D MainPort = new Ellipse2D(new Point(0, 0), diameter / 2, diameter / 2, color, (double)_fixedLineWidth);

            GraphicsList.Add(MainPort);
            // draw side ports
            Line2D leftPort = new Line2D(new Point(-diameter, 0), new Point(diameter, 0), BaselineColor, (double)_fixedLineWidth, LABEL_BASELINE);
            GraphicsList.Add(leftPort);
        }

        /// <summary>
        /// Draws a red cross at the origin point's offset and elevation; each arm reaches 8 pixels
        /// from the centre, so the cross is 16 pixels across.
        /// </summary>
        protected void DrawAttchmentPoint()
        {
            double OffsetValue = WorkflowEngine.Point.Origin.Offset;
            double ElevationValue = WorkflowEngine.Point.Origin.Elevation;

            double length = ATTCHMENTPOINTLENGTH / zoomScale;

            Line2D Line1 = new Line2D(new Point(OffsetValue - length, ElevationValue), new Point(OffsetValue + length, ElevationValue), AttachmentPointFillColor, (double)_fixedLineWidth, LABEL_ATTCHMENTPOINT);
            GraphicsList.Add(Line1);
            Line2D Line2 = new Line2D(new Point(OffsetValue, ElevationValue + length), new Point(OffsetValue, ElevationValue - length), AttachmentPointFillColor, (double)_fixedLineWidth, LABEL_ATTCHMENTPOINT);
            GraphicsList.Add(Line2);
        }

        protected void DrawPoints()
        {
            // Used to decide which points get an extra marker.
            var pointMarkManager = Subassembly.Geometries.MarkPointManager as SACMarkPointManager;
            foreach (WorkflowEngine.Point point in Subassembly.Geometries.Points)
            {
                // Points without a GeometryId are neither drawn nor counted in the bounding box.
                if (string.IsNullOrEmpty(point.GeometryId))
                    continue;

                Point pP2D = new Point(point.Offset, point.Elevation);
                ExtendBoundingBox(pP2D);
                // Auxiliary points are grey and dashed; all others are solid blue.
                Color color = point.IsAuxiliary ? AuxColor : PointColor;
                DashStyle dashStyle = point.IsAuxiliary ? DashStyles.Dash : DashStyles.Solid;

                Ellipse2D Ellipse1 = new Ellipse2D(point, pP2D, (double)_fixedR, (double)_fixedR, color, (double)_fixedLineWidth, dashStyle);

                GraphicsList.Add(Ellipse1);

                // Auxiliary labels are raised by radius plus font size, 13 pixels, so they do not
                // sit on top of the point; upward on screen because the transform flips Y.
                double deltaHeigth = (PointRadius + FontlSize) / zoomScale;
                pP2D = point.IsAuxiliary ? new Point(pP2D.X, pP2D.Y + deltaHeigth) : pP2D;
                var Text = new Text2D(point, pP2D, GetLabel(point), _fixedFontSize, TextBrush);
                GraphicsList.Add(Text);


                // Mark points get a marker on top of the circle and label; the returned mark name
                // is not needed here.
                if (pointMarkManager.IsMarkPoint(point.GeometryId, out string pointMarkName))
                {
                    var markGeom = new Marker2D(point, (double)_fixedR, MarkerColor, (double)_fixedLineWidth);
                    GraphicsList.Add(markGeom);
                }

            }
        }

        /// <summary>
        /// Two-point links become single lines and longer ones polylines; a link with fewer than
        /// two points draws nothing and does not affect the extents.
        /// </summary>
        protected void DrawLinks()
        {
            // Draw Lines
            foreach (Link link in Subassembly.Geometries.Links)
            {
                if (link.Points.Count == 2)
                {
                    DrawLine(link);
                }
                else if (link.Points.Count > 2)
                {
                    DrawPolyline(link);
                }
            }
        }

        /// <summary>
        /// Called only for two-point links, so the loop runs once: one line plus one label at its
        /// midpoint.
        /// </summary>
        private void DrawLine(Link link)
        {
            for (int i = 0; i < link.Points.Count - 1; i++)
            {
                var StartPt = new Point(link.Points[i].Offset, link.Points[i].Elevation);
                var EndPt = new Point(link.Points[i + 1].Offset, link.Points[i + 1].Elevation);
                ExtendBoundingBox(StartPt);
                ExtendBoundingBox(EndPt);

                Color color = link.IsAuxiliary ? AuxColor : LinkColor;
                DashStyle dashStyle = link.IsAuxiliary ? DashStyles.Dash : DashStyles.Solid;

                if (!link.IsAuxiliary)
                {
                    // Non-auxiliary links take their colour from the line style matched to their
                    // codes, so GeometryStyles must be assigned before drawing; auxiliary links
                    // stay grey.
                    color = (this.GeometryStyles.GetStyle(StyleType.Line, link.Codes) as LineStyle).linkColor;
                }

                Line2D Line1 = new Line2D(link, StartPt, EndPt, color, (double)_fixedLineWidth, dashStyle);
                GraphicsList.Add(Line1);

                // Label sits at the segment midpoint; auxiliary labels are raised 13 pixels as for
                // points.
                Point TextPt = new Point((StartPt.X + EndPt.X) / 2, (StartPt.Y + EndPt.Y) / 2);
                double deltaHeigth = (PointRadius + FontlSize) / zoomScale;
                TextPt = link.IsAuxiliary ? new Point(TextPt.X, TextPt.Y + deltaHeigth) : TextPt;
                var Text = new Text2D(link, TextPt, GetLabel(link), _fixedFontSize, TextBrush);
                GraphicsList.Add(Text);
            }
        }

        /// <summary>
        /// Builds one PolyLine2D through all of the link's points and puts the label on a point
        /// near the middle of the list.
        /// </summary>
        private void DrawPolyline(Link link)
        {
            Point[] pl = new Point[link.Points.Count];
            for (int i = 0; i < link.Points.Count; i++)
            {
                var Pts = new Point(link.Points[i].Offset, link.Points[i].Elevation);
                ExtendBoundingBox(Pts);
                pl[i] = Pts;
            }

            DashStyle dashStyle = link.IsAuxiliary ? DashStyles.Dash : DashStyles.Solid;

            var color = AuxColor;

            if (!link.IsAuxiliary)
            {
                color = (this.GeometryStyles.GetStyle(StyleType.Line, link.Codes) as LineStyle).linkColor;
            }

            PolyLine2D pl2 = new PolyLine2D(link, pl, color, (double)_fixedLineWidth, dashStyle);
            GraphicsList.Add(pl2);

            // Integer division happens before + 0.5, so the cast gives Count / 2: five points give
            // index 2, four points give index 2. Count is at least 3 here, so the index is always
            // in range.
            int j = (int)((link.Points.Count / 2) + 0.5);
            Point Mid = pl[j];
            var Text = new Text2D(link, Mid, GetLabel(link), _fixedFontSize, TextBrush);
            GraphicsList.Add(Text);
        }

        /// <summary>
        /// Each internal shape becomes one PointCollection; a null point list still yields an empty
        /// collection so the collection count matches the internal-shape count.
        /// </summary>
        protected void DrawShapes()
        {
            foreach (Shape shape in Subassembly.Geometries.Shapes)
            {
                List<PointCollection> collections = new List<PointCollection>();
                foreach (Shape internalShape in shape.InternalShapes)
                {
                    PointCollection collection = new PointCollection();
                    if (internalShape.Points != null)
                    {
                        foreach (WorkflowEngine.Point point in internalShape.Points)
                        {
                            collection.Add(new System.Windows.Point(point.Offset, point.Elevation));
                        }
                    }
                    collections.Add(collection);
                }

                // Fill comes from the shape style matched to the shape's codes.
                ShapeStyle style = this.GeometryStyles.GetStyle(StyleType.Shape, shape.Codes) as ShapeStyle;

                // Dummy shapes are the candidates offered in shape pick mode; they carry their
                // link ids and get no label.
                if (shape is DummyShape)
                {
                    // The link ids are stored so that hovering this entity in pick mode can copy
                    // them into SelectedLinks.
                    DummyShape2D savedLink = new DummyShape2D(shape, collections, style.Brush);
                    foreach (Link linkId in shape.Links)
                    {
                        savedLink.Links.Add(linkId.GeometryId);
                    }
                    GraphicsList.Add(savedLink);
                }
                else
                {
                    Shape2D shape2D = new Shape2D(shape, collections, style.Brush);
                    GraphicsList.Add(shape2D);

                    // Real shapes are labelled at the position Shape2D computes for them.
                    var Text = new Text2D(shape, shape2D.TextPosition, GetLabel(shape), _fixedFontSize, TextBrush);
                    GraphicsList.Add(Text);

                }

            }
        }

        /// <summary>
        /// Draws every surface target in the live geometry, whose points AdjustDeviation has
        /// already scaled.
        /// </summary>
        protected void DrawSurfaceTargets()
        {
            foreach (PreviewSurfaceTarget surfaceTarget in Subassembly.Geometries.surfaceTargets.Values)
            {
                DrawSurfaceTarget(surfaceTarget);
            }
        }

        /// <summary>
        /// Draws every elevation target in the live geometry.
        /// </summary>
        protected void DrawElevationTargets()
        {
            foreach (PreviewElevationTarget elevationTarget in Subassembly.Geometries.elevationTargets.Values)
            {
                DrawElevationTarget(elevationTarget);
            }
        }

        /// <summary>
        /// Draws every offset target in the live geometry.
        /// </summary>
        protected void DrawOffsetTargets()
        {
            foreach (PreviewOffsetTarget offsetTarget in Subassembly.Geometries.offsetTargets.Values)
            {
                DrawOffsetTarget(offsetTarget);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type; null or any other Target type draws nothing.
        /// </summary>
        protected void DrawTarget(Target target)
        {
            if (target is PreviewSurfaceTarget)
            {
                DrawSurfaceTarget((PreviewSurfaceTarget)target);
            }
            else if (target is PreviewElevationTarget)
            {
                DrawElevationTarget((PreviewElevationTarget)target);
            }
            else if (target is PreviewOffsetTarget)
            {
                DrawOffsetTarget((PreviewOffsetTarget)target);
            }
        }

        /// <summary>
        /// Draws the target's surface as a dash-dot-dot polyline with its X clamped to the visible
        /// world range, and labels it at the left edge of the view.
        /// </summary>
        private void DrawSurfaceTarget(PreviewSurfaceTarget target)
        {
            if (target == null)
            {
                return;
            }
            List<WorkflowEngine.Point> points = target.SurfacePoints;
            // A surface needs at least one segment, so fewer than two points draws nothing.
            if (points.Count < 2)
            {
                return;
            }

            // Inverting the current transform on the screen corners (0, 0) and (ActualWidth,
            // ActualHeight) gives the world X range currently visible.
            Point lb = Entity2D.OriginTranslate.Inverse.Transform(new Point());
            var left = lb.X;
            Point rt = Entity2D.OriginTranslate.Inverse.Transform(new Point(this.ActualWidth, this.ActualHeight));
            var right = rt.X;
            string eleTargetId = LABEL_SURFACETARGET + target.Name;
            for (int i = 0; i < points.Count - 1; i++)
            {
                Point StartPt = new Point(points.ElementAt(i).Offset, points.ElementAt(i).Elevation);
                Point EndPt = new Point(points.ElementAt(i + 1).Offset, points.ElementAt(i + 1).Elevation);
                // Only X is clamped. A segment wholly left of the view, say from −50 to −30 with
                // left at −20, collapses onto X = −20 between its two elevations.
                StartPt.X = StartPt.X > left ? StartPt.X : left;
                StartPt.X = StartPt.X < right ? StartPt.X : right;
                EndPt.X = EndPt.X > left ? EndPt.X : left;
                EndPt.X = EndPt.X < right ? EndPt.X : right;
                Line2D Line1 = new Line2D(StartPt, EndPt, TargetColor, (double)_fixedLineWidth, DashStyles.DashDotDot, eleTargetId);
                GraphicsList.Add(Line1);
            }
            Point textPos = new Point(points.ElementAt(0).Offset, points.ElementAt(0).Elevation);
            // Label at the visible left edge, at the first surface point's elevation.
            Text2D Text = new Text2D(new Point(left, textPos.Y), target.Name, _fixedFontSize, TargetBrush, eleTargetId);
            GraphicsList.Add(Text);
        }

        /// <summary>
        /// Draws a horizontal dash-dot-dot arrow at the target elevation, starting at the anchor
        /// computed in Regen, with two barbs at its base and the name above it.
        /// </summary>
        private void DrawElevationTarget(PreviewElevationTarget target)
        {
            if (target == null)
            {
                return;
            }
            double elevationTargetValue = target.Value;
            // 0.15 of the view width in pixels, converted to world units: the part of the
            // half-width left beyond the 0.7 anchor.
            double right = ActualWidth*0.5*(1-globalScale_ForTarget) / zoomScale;

            Point targetCenter = (new Point(elevationTargetX_ForTarget / zoomScale, elevationTargetValue));
            Point targetTip = Utils2D.PolarPoint(targetCenter, 0, right);
            // Barbs use ±30 degrees and a tenth of the shaft length.
            Point p0 = Utils2D.PolarPoint(targetCenter, Utils2D.DegreeToRadian(30), right * 0.1);
            Point p1 = Utils2D.PolarPoint(targetCenter, Utils2D.DegreeToRadian(-30), right * 0.1);

            string eleTargetId = LABEL_ELEVATIONTARGET + target.Name;
            Line2D Line1 = new Line2D(targetCenter, targetTip, TargetColor, (double)_fixedLineWidth, DashStyles.DashDotDot, eleTargetId);
            GraphicsList.Add(Line1);

            Line2D arrow0 = new Line2D(targetCenter, p0, TargetColor, (double)_fixedLineWidth, eleTargetId);
            GraphicsList.Add(arrow0);
            Line2D arrow1 = new Line2D(targetCenter, p1, TargetColor, (double)_fixedLineWidth, eleTargetId);
            GraphicsList.Add(arrow1);

            // Label placed at 90 degrees from the base, twice the font size away.
            Text2D text = new Text2D(Utils2D.PolarPoint(targetCenter, Utils2D.DegreeToRadian(90), _fixedFontSize * 2), target.Name, _fixedFontSize, TargetBrush, eleTargetId);
            GraphicsList.Add(text);
        }

        /// <summary>
        /// Draws a vertical dash-dot-dot arrow at the target offset, starting at the anchor
        /// computed in Regen, with two barbs and a label.
        /// </summary>
        private void DrawOffsetTarget(PreviewOffsetTarget target)
        {
            if (target == null)
            {
                return;
            }
            double offsetTargetValue = target.Value;
            // 0.15 of the view height in pixels, converted to world units.
            double top = ActualHeight * 0.5 * (1 - globalScale_ForTarget) / zoomScale;

            Point arrowEnd = new Point(offsetTargetValue, offsetTargetY_ForTarget / zoomScale);
            Point arrowTip = Utils2D.PolarPoint(arrowEnd, Utils2D.DegreeToRadian(90), top);
            // At 60 and 120 degrees the barbs sit 30 degrees either side of the 90-degree shaft,
            // each a tenth of its length.
            Point p0 = Utils2D.PolarPoint(arrowEnd, Utils2D.DegreeToRadian(60), top * 0.1);
            Point p1 = Utils2D.PolarPoint(arrowEnd, Utils2D.DegreeToRadian(120), top * 0.1);

            string eleTargetId = LABEL_OFFSETTARGET + target.Name;
            Line2D Line1 = new Line2D(arrowEnd, arrowTip, TargetColor, (double)_fixedLineWidth, DashStyles.DashDotDot, eleTargetId);
            GraphicsList.Add(Line1);

            Line2D arrow0 = new Line2D(arrowEnd, p0, TargetColor, (double)_fixedLineWidth, eleTargetId);
            GraphicsList.Add(arrow0);
            Line2D arrow1 = new Line2D(arrowEnd, p1, TargetColor, (double)_fixedLineWidth, eleTargetId);
            GraphicsList.Add(arrow1);

            // Label offset from the first barb by half the shaft length at 90 degrees.
            Text2D text = new Text2D(Utils2D.PolarPoint(p0, Utils2D.DegreeToRadian(90), top * 0.5), target.Name, _fixedFontSize, TargetBrush, eleTargetId);
            GraphicsList.Add(text);
        }

        /// <summary>
        /// Builds the label as id, then comment in parentheses, then codes in brackets; for example
        /// id L1 with comment Top and codes Pave, Crown gives "L1(Top)[Pave,Crown]" when both flags
        /// are on.
        /// </summary>
        protected string GetLabel(GeometryElement element)
        {
            string label = element.GeometryId;

            // Append comment if showing comments.
            if (ShowComment)
            {
                // The comment is extracted from DisplayName; an empty result adds nothing.
                string comment = ActivityLibrary.PropertyEditor.CommentsConverter.ExtractComment(element.DisplayName);
                if (!string.IsNullOrEmpty(comment))
                {
                    label = $"{label}({comment})";
                }
            }

            // Append codes if showing codes.
            if (ShowCode)
            {
                StringBuilder builder = new StringBuilder();
                // Null or empty Codes add no brackets at all.
                if (element.Codes != null)
                {
                    foreach (string code in element.Codes)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append(code);
                    }

                    if (builder.ToString().Length > 0)
                    {
                        label = $"{label}[{builder.ToString()}]";
                    }
                }
            }

            return label;
        }

        #endregion Draw Functions public Fuctions

        #region Override Function

        /// <summary>
        /// Takes clones once per document, then writes clone × _adjustment into the live points and
        /// targets. When _readjust is set it first picks _adjustment from the unscaled extents; the
        /// final bounding box holds the scaled extents that ZoomToExtent reads.
        /// </summary>
        private void AdjustDeviation(WorkflowEngine.Geometry saGeometries)
        {
            // clone points from the original geometry
            if (_clonePoints == null)
            {
                // Each clone field is filled only while null; the Subassembly setter nulls them so
                // this happens once per document.
                _clonePoints = new List<WorkflowEngine.Point>();
                foreach (WorkflowEngine.Point point in saGeometries.Points)
                {
                    _clonePoints.Add(new WorkflowEngine.Point(point.X, point.Y));
                }
            }

            if (_clonePointsForCant == null)
            {
                _clonePointsForCant = new Dictionary<string, WorkflowEngine.Point>();
                foreach (WorkflowEngine.Point p in saGeometries.Points)
                {
                    // Points without an id are left out; a repeated id keeps the last point's
                    // coordinates.
                    if (p.GeometryId != "")
                        _clonePointsForCant[p.GeometryId] = new WorkflowEngine.Point(p.X, p.Y);
                }
            }


            if (_cloneEleTarget == null)
            {
                _cloneEleTarget = new Dictionary<string, PreviewElevationTarget>();
                foreach (var key in saGeometries.elevationTargets.Keys)
                {
                    // Only the name and value are copied into a new target object, so later writes
                    // to the live target do not reach the snapshot.
                    var target = new PreviewElevationTarget(key, true, saGeometries.elevationTargets[key].Value);
                    _cloneEleTarget.Add(key, target);
                }
            }

            if (_cloneOffTarget == null)
            {
                _cloneOffTarget = new Dictionary<string, PreviewOffsetTarget>();
                foreach (var key in saGeometries.offsetTargets.Keys)
                {
                    var target = new PreviewOffsetTarget(key, true, saGeometries.offsetTargets[key].Value);
                    _cloneOffTarget.Add(key, target);
                }
            }

            if (_cloneSurTarget == null)
            {
                _cloneSurTarget = new Dictionary<string, PreviewSurfaceTarget>();
                foreach (var key in saGeometries.surfaceTargets.Keys)
                {
                    var tg = saGeometries.surfaceTargets[key];
                    List<WorkflowEngine.Point> pts = new List<WorkflowEngine.Point>(); // Create a deep copy of the point list.
                    foreach (var point in tg.SurfacePoints)
                    {
                        pts.Add(new WorkflowEngine.Point(point.X, point.Y));
                    }
                    var target = new PreviewSurfaceTarget(key, pts);
                    _cloneSurTarget.Add(key, target);
                }
            }

            // get boundary box of points
            Clear();
            // Clear resets the bounding box, which ExtendBoundingBox then grows. An empty point list
            // leaves the extents at -infinity, which the check below detects.
            foreach (WorkflowEngine.Point point in _clonePoints)
            {
                // calculate the boundary for the current cloned points
                Point pP2D = new Point(point.Offset, point.Elevation);
                ExtendBoundingBox(pP2D);
            }
            // Extents of the unscaled clones.
            var deltaX = Right - Left;
            var deltaY = Top - Bottom;
            // in case of no points in the current subassemblyDocument.geometries
            if (double.IsNegativeInfinity(deltaX)
                || double.IsNegativeInfinity(deltaY)
                || (deltaX == 0 && deltaY == 0))
            {
                // Returning here leaves the live points and targets with whatever values they
                // already have.
                return;
            }

            // adjust the scaling
            if (_readjust == true)
            {
                // Brings the larger extent into the 1–1000 range: 0.25 gives a factor of 4, 5000
                // gives 0.2, and anything from 1 to 1000 gives 1.
                var maxBoundary = Math.Max(deltaX, deltaY);

                if (maxBoundary < 1)
                {
                    _adjustment = 1 / maxBoundary;
                }
                else if (maxBoundary > 1000)
                {
                    _adjustment = 1 / (maxBoundary / 1000);
                }
                else
                {
                    _adjustment = 1;
                }
            }

            // adjust according to the scale factor
            Clear();
            // The bounding box is rebuilt from the scaled live points. Points are paired with
            // _clonePoints by index, so the live list must not have gained entries since cloning.
            for (int i = 0; i < saGeometries.Points.Count; i++)
            {
                WorkflowEngine.Point point = saGeometries.Points[i];
                var clonedPoint = _clonePoints[i];
                point.X = clonedPoint.X * _adjustment;
                point.Y = clonedPoint.Y * _adjustment;
                // calculate the boundary for the current points
                Point pP2D = new Point(point.Offset, point.Elevation);
                ExtendBoundingBox(pP2D);
            }

            // Every key in the live target dictionaries must have existed when the clones were
            // taken, because the clone is fetched by that key.
            foreach (var key in saGeometries.elevationTargets.Keys)
            {
                var tg = _cloneEleTarget[key];
                saGeometries.elevationTargets[key].SetElevation(tg.Value * _adjustment);
            }

            foreach (var key in saGeometries.offsetTargets.Keys)
            {
                var tg = _cloneOffTarget[key];
                saGeometries.offsetTargets[key].SetOffset(tg.Value * _adjustment);
            }

            // Each surface target receives a new scaled point list, so the cloned list itself is
            // never changed.
            foreach (var key in saGeometries.surfaceTargets.Keys)
            {
                var ct = _cloneSurTarget[key];
                List<WorkflowEngine.Point> pts = new List<WorkflowEngine.Point>(); // Create a deep copy of the point list.
                foreach (var point in ct.SurfacePoints)
                {
                    pts.Add(new WorkflowEngine.Point(point.X * _adjustment, point.Y * _adjustment));
                }
                saGeometries.surfaceTargets[key].SurfacePoints = pts;
            }

        }

        /// <summary>
        /// The active preview tool sees the press first; when it returns false the canvas's own
        /// handling is skipped.
        /// </summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            var mousePt = e.GetPosition(this);
            if (!PreviewActivity.OnMouseLeftButtonDown(this, mousePt))
            {
                return;
            }

            base.OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// The tool handles the release first; when it returns false, neither base handling nor any
        /// hit testing happens.
        /// </summary>
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!PreviewActivity.OnMouseLeftButtonUp(Subassembly))
            {
                return;
            }

            base.OnMouseLeftButtonUp(e);
            // In normal mode a click selects geometry; a line under other entities is held back
            // and selected only if no point is found under it.
            if (!InSelectingLinksForShape && !InSelectingLinksForOffset && !InSelectingLinksForLoop)
            {
                PointHitTestParameters hitParams = new PointHitTestParameters(e.GetPosition(this));
                // HitLineTestResult may store a Line2D and keep going; if it is still stored when
                // the test ends, it is selected here.
                VisualTreeHelper.HitTest(this, null, HitLineTestResult, hitParams);
                if (storedHitEnt_ForShape != null)
                {
                    HandleHitResult(storedHitEnt_ForShape);
                    storedHitEnt_ForShape = null;
                }
            }

            // Offset and loop modes both append picked link names to their control's text instead
            // of selecting.
            if (InSelectingLinksForOffset)
            {
                PointHitTestParameters hitParams = new PointHitTestParameters(e.GetPosition(this));
                VisualTreeHelper.HitTest(this, null, PickLinkResult, hitParams);
            }

            if (InSelectingLinksForLoop)
            {
                PointHitTestParameters hitParams = new PointHitTestParameters(e.GetPosition(this));
                VisualTreeHelper.HitTest(this, null, PickLoopLinkResult, hitParams);
            }


        }

        /// <summary>
        /// Holds a Line2D seen during the current hit test so that a point or label at the same
        /// spot takes priority over it.
        /// </summary>
        Entity2D storedHitEnt_ForShape;
        /// <summary>
        /// Results arrive topmost first. A Line2D is stored and the test continues; the next hit is
        /// handled and stops it. If that hit is an Ellipse2D the stored line is dropped; otherwise
        /// the line is also selected after the test. A non-Entity2D visual reaches HandleHitResult
        /// as null.
        /// </summary>
        private HitTestResultBehavior HitLineTestResult(HitTestResult raw)
        {
            var e2D = ((PointHitTestResult)raw).VisualHit as Entity2D; // only one item (the top most item will sent to this func)
            if (e2D is Line2D)
            {
                storedHitEnt_ForShape = e2D;
                return HitTestResultBehavior.Continue;
            }

            HandleHitResult(e2D);
            if (e2D is Ellipse2D)
            {
                storedHitEnt_ForShape = null;
            }
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Selects the entity and highlights its activity in the workflow. A null entity clears
        /// every selection and the activity highlight, except during a drag, when a redraw is
        /// queued instead.
        /// </summary>
        private void HandleHitResult(Entity2D ent)
        {
            if (ent != null)
            {
                ent.IsSelected = true;
                if (ent.GeometryElement != null)
                {

                    HighlightActivity(ent.GeometryElement.ActivityId);
                }
            }
            else
            {
                // clear selection of links
                if (_mousedownDrag)
                {
                    // During a drag the selection is kept; Idle preserves it across Regen.
                    Dispatcher.CurrentDispatcher.BeginInvoke((DispatcherPriority.Render), (Action)(() => Idle()));
                }
                else
                {
                    Utils2D.UnselectAll(this);
                    HighlightActivity(0);
                }
            }
        }

        /// <summary>
        /// Marks a pending redraw before any test, then lets the base class handle the wheel unless
        /// a captured tool consumes it or the zoom is already at its limit in that direction.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
            _mousewheeled = true;

            // When active tool is enabled, don't response to mouse wheel.

            if (IsMouseCaptured && !PreviewActivity.OnMouseWheel())
            {
                return;
            }

            // Don't response in the extreme case (smaller than the minimum value or bigger than the maximum value)
            if ((e.Delta > 0 && zoomScale >= zoomScaleMax) || (e.Delta < 0 && zoomScale <= zoomScaleMin))
            {
                return;
            }

            // Regen runs later through Idle at Render priority, with selection kept by PreviewId.
            base.OnMouseWheel(e);

            Dispatcher.CurrentDispatcher.BeginInvoke((DispatcherPriority.Render), (Action)(() => Idle()));

        }

        /// <summary>
        /// While captured, a move that the preview tool consumes (returns false) is still treated
        /// as a drag and redrawn; otherwise the base class handles it first.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            var pos = e.GetPosition(this);
            if (IsMouseCaptured && !PreviewActivity.OnMouseMove(Subassembly, zoomScale, pos, lastMousePosition))
            {
                _mousedownDrag = true;
                Dispatcher.CurrentDispatcher.BeginInvoke((DispatcherPriority.Render), (Action)(() => Idle()));
                return;
            }

            // normal function
            base.OnMouseMove(e);
            if (IsMouseCaptured)
            {
                // Captured movement redraws after each move through Idle.
                _mousedownDrag = true;
                Dispatcher.CurrentDispatcher.BeginInvoke((DispatcherPriority.Render), (Action)(() => Idle()));
            }
            else
            {
                _mousedownDrag = false;
                // Outside a drag, shape pick mode updates the hovered dummy shape on every move.
                if (InSelectingLinksForShape)
                {
                    PointHitTestParameters hitParams = new PointHitTestParameters(pos);
                    VisualTreeHelper.HitTest(this, null, HTResultInSelecting, hitParams);
                }
            }
        }

        /// <summary>
        /// Only the topmost hit is used: a dummy shape becomes the only selected dummy, its
        /// activity is highlighted and its link ids become SelectedLinks; anything else clears
        /// both.
        /// </summary>
        private HitTestResultBehavior HTResultInSelecting(HitTestResult raw)
        {
            var e2D = ((PointHitTestResult)raw).VisualHit as Entity2D;
            if (InSelectingLinksForShape)
            {
                if (e2D is DummyShape2D dummy2D)
                {
                    UnSelectAllDummyShape2D();
                    dummy2D.IsSelected = true;
                    HighlightActivity(dummy2D.GeometryElement.ActivityId);
                    SelectedLinks = (e2D as DummyShape2D).Links;
                }
                else
                {
                    UnSelectAllDummyShape2D();
                    SelectedLinks = null;
                }
            }
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// A resize changes ActualWidth and ActualHeight, which the target anchors and clamping
        /// use, so a full redraw is queued.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            _mousewheeled = true;
            Dispatcher.CurrentDispatcher.BeginInvoke((DispatcherPriority.Render), (Action)(() => Idle()));

        }

        /// <summary>
        /// Regen creates new entities, so selected PreviewIds are collected first and reapplied
        /// afterwards; entities sharing an id, such as a target's lines and label, are all
        /// reselected.
        /// </summary>
        private void Idle()
        {
            if (_mousewheeled || _mousedownDrag)
            {
                var currentSelectedGeometries = new List<string>();
                foreach (Entity2D ent in GraphicsList)
                {
                    if (ent.IsSelected && !currentSelectedGeometries.Contains(ent.PreviewId))
                    {
                        currentSelectedGeometries.Add(ent.PreviewId);
                    }
                }

                Regen();

                foreach (Entity2D ent in GraphicsList)
                {
                    if (currentSelectedGeometries.Contains(ent.PreviewId))
                    {
                        ent.IsSelected = true;
                    }
                }

                _mousewheeled = false;
                _mousedownDrag = false;
            }
        }

        /// <summary>
        /// Rescales the geometry into a workable range, then sets zoomScale and the origin so the
        /// extents fill 90% of the view along the tighter axis, centred where the extents' centre
        /// sat on screen.
        /// </summary>
        public override void ZoomToExtent(bool bFirstTime = false)
        {
            _readjust = true;
            AdjustDeviation(Subassembly.Geometries);
            var WidthAB = Right - Left;
            var HeightAB = Top - Bottom;
            // Empty or point-sized extents just reset the view to scale 1 and redraw immediately.
            if (double.IsNegativeInfinity(WidthAB)
                || double.IsNegativeInfinity(HeightAB)
                || (WidthAB == 0 && HeightAB == 0))
            {
                RecoverOriginalScale();
                Regen();
                return;
            }
            // Resetting to scale 1 with no pan makes OriginTranslate a pure flip plus origin
            // shift, which the centring arithmetic below depends on.
            if (zoomScale != 1 || bFirstTime)
            {
                RecoverOriginalScale();
            }

            // CenterPoint is the world centre of the extents, then mapped to screen pixels; it is
            // kept and later used by Regen for the target anchors.
            CenterPoint = new Point(Left + WidthAB / 2.0, Bottom + HeightAB / 2.0);
            Point centerPos = new Point(originOffsetX, originOffsetY);
            CenterPoint = Entity2D.OriginTranslate.Transform(CenterPoint);

            Vector vectorDiff = CenterPoint - centerPos;
            // Compares aspect ratios: extents 100 × 50 (2.0) in an 800 × 600 view (1.33) are
            // width-limited, giving zoomScale = 800 × 0.9 / 100 = 7.2.
            double Scale_A = WidthAB / HeightAB;
            double Scale_B = ActualWidth / ActualHeight;
            if (Scale_A < Scale_B)
            {
                zoomScale = (ActualHeight * globalScale_ForGeometry) / HeightAB;
            }
            else
            {
                zoomScale = (ActualWidth * globalScale_ForGeometry) / WidthAB;
            }
            // At scale 1 the centre appears at origin + d on screen; after zooming it would appear
            // at origin + d × zoomScale, so moving the origin to origin − d × zoomScale brings it
            // back to the old origin, the view centre after a reset.
            vectorDiff *= zoomScale;
            Point Temp = centerPos - vectorDiff;
            originOffsetX = Temp.X;
            originOffsetY = Temp.Y;

            _mousewheeled = true;
            Dispatcher.CurrentDispatcher.BeginInvoke((DispatcherPriority.Render), (Action)(() => Idle()));
        }

        /// <summary>
        /// Scale 1, world origin at the view centre, no pan; the transform is rebuilt at once so
        /// code that follows can use it before the next Regen.
        /// </summary>
        private void RecoverOriginalScale()
        {
            zoomScale = 1;
            originOffsetX = ActualWidth / 2;
            originOffsetY = ActualHeight / 2;
            offsetX = 0;
            offsetY = 0;
            Entity2D.OriginTranslate = new MatrixTransform(1, 0, 0, -1, originOffsetX, originOffsetY);
        }

        /// <summary>
        /// Calls to this method are compiled only into DEBUG builds; it outlines the current
        /// bounding box and marks the given centre.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void DisplayBoundingBox(Point centerPt)
        {
            Point Pt1 = new Point(Left, Top);
            Point Pt2 = new Point(Right, Top);
            Point Pt3 = new Point(Right, Bottom);
            Point Pt4 = new Point(Left, Bottom);
            Line2D dLine = new Line2D(Pt1, Pt2, LinkColor, (double)_fixedLineWidth);
            GraphicsList.Add(dLine);
            dLine = new Line2D(Pt2, Pt3, LinkColor, (double)_fixedLineWidth);
            GraphicsList.Add(dLine);
            dLine = new Line2D(Pt3, Pt4, LinkColor, (double)_fixedLineWidth);
            GraphicsList.Add(dLine);
            dLine = new Line2D(Pt4, Pt1, LinkColor, (double)_fixedLineWidth);
            GraphicsList.Add(dLine);
            // Center point
            Ellipse2D ellipse = new Ellipse2D(centerPt, (double)_fixedR, (double)_fixedR, PointColor, (double)_fixedLineWidth);
            GraphicsList.Add(ellipse);
        }

        #endregion Override Function

        #region High light highlight
        /// <summary>
        /// Forwards the activity id to the workflow; HandleHitResult passes the default 0 when a
        /// click clears the selection.
        /// </summary>
        public void HighlightActivity(int activityId = 0)
        {
            if (Subassembly != null)
            {
                Subassembly.Workflow.HighlightActivity(activityId);
            }
        }

        /// <summary>
        /// Activity ids whose geometry is drawn selected; RefreshHighlightGeom reapplies them after
        /// each Regen.
        /// </summary>
        List<int> _selectionIds = new List<int>();

        /// <summary>
        /// Replaces any earlier highlight with this single activity.
        /// </summary>
        public void HighlightGeom(int activityId)
        {
            _selectionIds.Clear();
            _selectionIds.Add(activityId);
            RefreshHighlightGeom();
        }

        public void UnHighlightAllGeom()
        {
            _selectionIds.Clear();
            RefreshHighlightGeom();
        }

        /// <summary>
        /// Entities belonging to a listed activity are selected unless they are dummies, which keep
        /// their current state; every other entity is deselected.
        /// </summary>
        private void RefreshHighlightGeom()
        {
            foreach (Entity2D entity in GraphicsList)
            {
                if (entity.GeometryElement != null && _selectionIds.Contains(entity.GeometryElement.ActivityId))
                {
                    if (!entity.IsDummy)
                    {
                        entity.IsSelected = true;
                    }
                }
                else
                {
                    entity.IsSelected = false;
                }
            }
        }
        #endregion High light highlight

        #region Shape Tool in Preview

        /// <summary>
        /// Shape pick mode is on exactly while a LinksUserCtrl is assigned.
        /// </summary>
        bool InSelectingLinksForShape => SelectingLinksUserCtrl != null;

        LinksUserCtrl SelectingLinksUserCtrl { get; set; }

        List<string> SelectedLinks { get; set; }

        /// <summary>
        /// One saved cursor serves all three pick modes; each Begin call overwrites it.
        /// </summary>
        Cursor BakCursor { get; set; }

        /// <summary>
        /// Offers candidate closed shapes built from the valid links, plus loops assembled from
        /// their segments, as dummy shapes the user can hover and pick.
        /// </summary>
        public void BeginSelectLinksForShape(LinksUserCtrl linksUserCtrl, string geometryName, int activityId, List<string> validLinksName)
        {
            if (InSelectingLinksForShape)
            {
                clearInSelectLinksForShape();
            }

            if (Subassembly != null && Subassembly.Geometries != null)
            {
                // Candidates are existing links whose id is in the valid list.
                List<Link> possibleLinks = new List<Link>();
                foreach (Link lk in Subassembly.Geometries.Links)
                {
                    if (validLinksName.Contains(lk.GeometryId))
                    {
                        possibleLinks.Add(lk);
                    }
                }

                foreach (string validLinkName in validLinksName)
                {
                    // Segments of a loop are links named loopName + "L" + number,
                    // case-insensitive, ordered by numeric suffix, so suffixes 1, 2, 10 stay in
                    // that order; a non-numeric suffix sorts as 0.
                    if (GeometryNamePatterns.IsLoopName(validLinkName))
                    {
                        string prefix = validLinkName + "L";
                        var loopSegNameAsPossibleLinks = Subassembly.Geometries.Links.Where(lk => lk.GeometryId.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                            .OrderBy(lk =>
                            {
                                var suffix = lk.GeometryId.Substring(prefix.Length);
                                return int.TryParse(suffix, out int idx) ? idx : 0;
                            }).ToList();
                        // Create clone.
                        if (loopSegNameAsPossibleLinks.Count > 0)
                        {
                            // The assembled loop is a new Link with the segments' points joined;
                            // it is passed only to GenerateDummyShapes and never added to the
                            // geometry.
                            Link loop = new Link();
                            loop.GeometryId = validLinkName;
                            loop.Points.AddRange(loopSegNameAsPossibleLinks[0].Points);
                            for (int i = 1; i < loopSegNameAsPossibleLinks.Count; i++)
                            {
                                // Don't add the first point. It should be the same as last point of the previous one.
                                for (int j = 1; j < loopSegNameAsPossibleLinks[i].Points.Count; j++)
                                {
                                    loop.Points.Add(loopSegNameAsPossibleLinks[i].Points[j]);
                                }
                            }
                            possibleLinks.Add(loop);
                        }
                    }
                }

                // The mode is entered only if at least one dummy shape was generated; otherwise it
                // stays off, with any earlier pick already cleared.
                if (Subassembly.Geometries.GenerateDummyShapes(geometryName, activityId, possibleLinks) > 0)
                {
                    SelectingLinksUserCtrl = linksUserCtrl;
                    // Redraws so the new dummy shapes appear as hover targets.
                    Regen();
                    // The cursor is saved before switching to the hand so End can restore it.
                    BakCursor = Cursor;
                    Cursor = System.Windows.Input.Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Unless cancelled, the links of the last hovered dummy shape are written to the control;
        /// nothing is written if no dummy shape was hovered.
        /// </summary>
        public void EndSelectLinksForShape(bool cancel = false)
        {
            if (InSelectingLinksForShape)
            {
                if (!cancel && SelectingLinksUserCtrl != null && SelectedLinks != null)
                {
                    SelectingLinksUserCtrl.SetStringValue(SelectedLinks);
                }
                clearInSelectLinksForShape();
                Cursor = BakCursor;
            }
        }

        /// <summary>
        /// Removes dummy shapes from the geometry and their entities from GraphicsList without a
        /// Regen, and leaves shape pick mode.
        /// </summary>
        private void clearInSelectLinksForShape()
        {
            Subassembly.Geometries.RemoveDummyShapes();

            List<Entity2D> dummies = new List<Entity2D>();
            // Dummies are gathered into a separate list first so GraphicsList is not changed while
            // it is being enumerated.
            foreach (Entity2D e2D in GraphicsList)
            {
                if (e2D is DummyShape2D)
                {
                    dummies.Add(e2D);
                }
            }

            foreach (Entity2D e2D in dummies)
            {
                GraphicsList.Remove(e2D);
            }

            SelectingLinksUserCtrl = null;
        }

        private void UnSelectAllDummyShape2D()
        {
            foreach (Entity2D e2D in GraphicsList)
            {
                if (e2D is DummyShape2D && e2D.IsSelected)
                {
                    e2D.IsSelected = false;
                }
            }
        }
        #endregion Shape Tool in Preview

        #region OffsetforAOR Tool in Preview

        /// <summary>
        /// Offset pick mode is on exactly while an OffsetLinksUserCtrl is assigned.
        /// </summary>
        bool InSelectingLinksForOffset => SelectingOffsetLinksUserCtrl != null;

        OffsetLinksUserCtrl SelectingOffsetLinksUserCtrl { get; set; }

        List<string> SelectedOffsetLinks { get; set; }

        /// <summary>
        /// Returns Continue for every Entity2D so all stacked visuals under the click are checked,
        /// and several links can be added in one click. A hit must be a valid link name for the
        /// selected activity; names are appended comma-separated and repeats are skipped: "L1",
        /// then "L1,L2", and clicking L1 again changes nothing.
        /// </summary>
        private HitTestResultBehavior PickLinkResult(HitTestResult raw)
        {
            // only one item (the top most item will sent to this func)
            if (((PointHitTestResult)raw).VisualHit is Entity2D e2D)
            {
                string id = null;
                if (e2D is Line2D)
                {
                    id = e2D.PreviewId;
                }
                else if (e2D is Text2D && e2D.GeometryElement != null && e2D.GeometryElement.GetType().Name == "Link")
                {
                    // Labels count when their element's runtime type is named Link.
                    id = e2D.GeometryElement.GeometryId;
                }

                if (!string.IsNullOrEmpty(id))
                {
                    var actId = ActivityHelpers.GetActivityId(ActivityDesigntime.Instance.Selection.SelectedModelItem);
                    var linksNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, actId);

                    if (linksNames.Contains(id))
                    {
                        if (!string.IsNullOrEmpty(SelectingOffsetLinksUserCtrl.StringValue))
                        {
                            var dupe = false;
                            foreach (var str in SelectingOffsetLinksUserCtrl.StringValue.Split(','))
                            {
                                if (str.Equals(id))
                                {
                                    dupe = true;
                                    break;
                                }
                            }
                            if (!dupe)
                            {
                                SelectingOffsetLinksUserCtrl.StringValue += ("," + id);
                            }
                        }
                        else
                        {
                            // An empty or null value gets the name with no leading comma.
                            SelectingOffsetLinksUserCtrl.StringValue += id;
                        }
                    }
                }
                return HitTestResultBehavior.Continue;
            }
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Enters offset pick mode: picks are written straight into the control, so ending the mode
        /// only restores the cursor.
        /// </summary>
        public void BeginSelectLinksForOffset(OffsetLinksUserCtrl offsetlinksUserCtrl, string geometryName, int activityId, List<string> validLinksName)
        {
            if (InSelectingLinksForOffset)
            {
                clearInSelectLinksForOffset();
            }
            SelectingOffsetLinksUserCtrl = offsetlinksUserCtrl;
            Regen();
            BakCursor = Cursor;
            Cursor = System.Windows.Input.Cursors.Cross;
        }

        /// <summary>
        /// Leaves offset pick mode; names already appended stay in the control.
        /// </summary>
        public void EndSelectLinksForOffset(bool cancel = false)
        {
            if (InSelectingLinksForOffset)
            {
                clearInSelectLinksForOffset();
            }
        }

        /// <summary>
        /// Clearing the control turns the mode off; the cursor saved by Begin is restored.
        /// </summary>
        private void clearInSelectLinksForOffset()
        {
            SelectingOffsetLinksUserCtrl = null;
            Cursor = BakCursor;
        }
        #endregion OffsetforAOR Tool in Preview

        #region SelectLinksForLoop Tool in Preview

        /// <summary>
        /// Loop pick mode is on exactly while a LoopLinksUserCtrl is assigned.
        /// </summary>
        bool InSelectingLinksForLoop => SelectingLoopLinksUserCtrl != null;

        LoopLinksUserCtrl SelectingLoopLinksUserCtrl { get; set; }

        List<string> SelectedLoopLinks { get; set; }

        /// <summary>
        /// Like PickLinkResult, but the hit must have a non-auxiliary geometry element, and a label
        /// is accepted only for a two-point Link. Any other visual stops the test.
        /// </summary>
        private HitTestResultBehavior PickLoopLinkResult(HitTestResult raw)
        {
            // only one item (the top most item will sent to this func)
            if (((PointHitTestResult)raw).VisualHit is Entity2D e2D && e2D.GeometryElement != null && !e2D.GeometryElement.IsAuxiliary)
            {
                string id = null;
                if (e2D is Line2D)
                {
                    id = e2D.PreviewId;
                }
                else if (e2D is Text2D && e2D.GeometryElement.GetType().Name == "Link" && (e2D.GeometryElement as Link).Points.Count == 2)
                {
                    id = e2D.GeometryElement.GeometryId;
                }

                if (!string.IsNullOrEmpty(id))
                {
                    int activityId = ActivityHelpers.GetActivityId(ActivityDesigntime.Instance.Selection.SelectedModelItem);
                    var validGeomNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);

                    if (validGeomNames.Contains(id))
                    {
                        if (!string.IsNullOrEmpty(SelectingLoopLinksUserCtrl.StringValue))
                        {
                            var dupe = false;
                            foreach (var str in SelectingLoopLinksUserCtrl.StringValue.Split(','))
                            {
                                if (str.Equals(id))
                                {
                                    dupe = true;
                                    break;
                                }
                            }
                            if (!dupe)
                            {
                                SelectingLoopLinksUserCtrl.StringValue += ("," + id);
                            }
                        }
                        else
                        {
                            SelectingLoopLinksUserCtrl.StringValue += id;
                        }
                    }
                }
                return HitTestResultBehavior.Continue;
            }
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Enters loop pick mode with a cross cursor, redrawing first; picks go straight into the
        /// control.
        /// </summary>
        public void BeginSelectLinksForLoop(LoopLinksUserCtrl looplinksUserCtrl, string geometryName, int activityId, List<string> validLinksName)
        {
            if (InSelectingLinksForLoop)
            {
                clearInSelectLinksForLoop();
            }
            SelectingLoopLinksUserCtrl = looplinksUserCtrl;
            Regen();
            BakCursor = Cursor;
            Cursor = System.Windows.Input.Cursors.Cross;
        }

        /// <summary>
        /// Leaves loop pick mode; picked names stay in the control.
        /// </summary>
        public void EndSelectLinksForLoop(bool cancel = false)
        {
            if (InSelectingLinksForLoop)
            {
                clearInSelectLinksForLoop();
            }
        }

        /// <summary>
        /// Turns the mode off and restores the cursor saved by BeginSelectLinksForLoop.
        /// </summary>
        private void clearInSelectLinksForLoop()
        {
            SelectingLoopLinksUserCtrl = null;
            Cursor = BakCursor;
        }

        #endregion SelectLinksForLoop Tool in Preview

        #region Private Utility Functions
        /// <summary>
        /// Draws a 1-pixel green circle, 8 pixels wide at (2, 2), on a 12 × 12 bitmap; the graphics
        /// and pen are disposed before the bitmap is turned into a WPF cursor.
        /// </summary>
        private System.Windows.Input.Cursor CreateCursor()
        {
            System.Drawing.Bitmap bitmap;
            System.Drawing.Graphics graphics;
            bitmap = new System.Drawing.Bitmap(12, 12);
            graphics = System.Drawing.Graphics.FromImage(bitmap);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            var pen = new System.Drawing.Pen(System.Drawing.Brushes.Green, 1);
            graphics.DrawEllipse(pen, new System.Drawing.Rectangle(2, 2, 8, 8));
            graphics.Flush();
            graphics.Dispose();
            pen.Dispose();
            return BitmapCursor.CreateBmpCursor(bitmap);
        }
        #endregion Private Utility Functions

    }
}

/*
 * Draws a single closed polygon from a point list as a translucent, hit-testable region and finds
 * a spot inside it for a label. The geometry is built on the first read of Geometry, frozen, and
 * then reused for hit testing, bounds, label placement and drawing. Because of this, the points
 * given to the constructor fix the outline for good. Highlight fills with the highlight color at
 * OffsetOpacity, while UnHighlight fills with UnHighLightBrush.
 */
using System.Windows;
using System.Windows.Media;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Point = System.Windows.Point;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview {
    internal class Offset2D : Entity2D {
        public Offset2D(GeometryElement element, PointCollection points, Brush unHighlight) : base(element) {
            _points = points;
            UnHighLightBrush = unHighlight;
            RefreshDrawing();
        }

        /// <summary>
        /// Only the first read builds the geometry; every later read returns the same frozen
        /// instance.
        /// </summary>
        public StreamGeometry Geometry {
            get {
                GeometryHelper();
                return _streamGeometry;
            }
        }

        /// <summary>
        /// Picks a label point inside the fill. It first tries the center of the bounds. If a small
        /// square around the center is not fully inside, it tries points halfway from the center
        /// toward the bottom-left, bottom-right, top-left and top-right corners, in that order, and
        /// returns the first that passes. If none passes, it falls back to the center.
        /// </summary>
        public Point TextPosition {
            get {
                var bounds = Geometry.Bounds;
                double x = (bounds.BottomLeft.X + bounds.BottomRight.X) / 2;
                // In WPF the bottom corners carry the larger Y. For bounds from (0,0) to (10,20),
                // the center is (5,10) and the bottom-left candidate is (2.5,15).
                double y = (bounds.BottomLeft.Y + bounds.TopLeft.Y) / 2;
                var centerPoint = new Point(x, y);
                double tolerance = 1;
                if (!CanCoverTextAtPoint(centerPoint, tolerance)) {
                    var bottomLeft = new Point((bounds.BottomLeft.X + centerPoint.X) / 2, (bounds.BottomLeft.Y + centerPoint.Y) / 2);
                    var bottomRight = new Point((bounds.BottomRight.X + centerPoint.X) / 2, (bounds.BottomRight.Y + centerPoint.Y) / 2);
                    var topRight = new Point((bounds.TopRight.X + centerPoint.X) / 2, (bounds.TopRight.Y + centerPoint.Y) / 2);
                    var topLeft = new Point((bounds.TopLeft.X + centerPoint.X) / 2, (bounds.TopLeft.Y + centerPoint.Y) / 2);
                    if (CanCoverTextAtPoint(bottomLeft, tolerance)) {
                        return bottomLeft;
                    }

                    if (CanCoverTextAtPoint(bottomRight, tolerance)) {
                        return bottomRight;
                    }

                    if (CanCoverTextAtPoint(topLeft, tolerance)) {
                        return topLeft;
                    }

                    if (CanCoverTextAtPoint(topRight, tolerance)) {
                        return topRight;
                    }

                    return centerPoint;
                }
                return centerPoint;
            }
        }

        /// <summary>
        /// Tests the four corners of a square that reaches tolerance in each direction from the
        /// point, so a tolerance of 1 checks a 2 by 2 square. The point passes only when all four
        /// corners lie inside the fill.
        /// </summary>
        private bool CanCoverTextAtPoint(Point point, double tolerance) {
            var topLeft = new Point(point.X - tolerance, point.Y + tolerance);
            var bottomLeft = new Point(point.X - tolerance, point.Y - tolerance);
            var topRight = new Point(point.X + tolerance, point.Y + tolerance);
            var bottomRight = new Point(point.X + tolerance, point.Y - tolerance);
            return Contains(topLeft) && Contains(bottomLeft) && Contains(topRight) && Contains(bottomRight);
        }

        #region override

        /// <summary>The bounds of the filled figures.</summary>
        protected override Rect HitRegion {
            get { return Geometry.Bounds; }
        }

        public override bool Contains(Point point) {
            // A relative tolerance of 0.0005 is a fraction of the geometry's overall size, not a
            // fixed distance.
            return Geometry.FillContains(point, 0.0005, ToleranceType.Relative);
        }

        public override void Highlight(DrawingContext drawingContext) {
            var offsetHighlight = new SolidColorBrush() {
                Color = HighlightBackgroundBrush.Color,
                Opacity = OffsetOpacity
            };
            DrawOffset(drawingContext, offsetHighlight);
        }

        public override void UnHighlight(DrawingContext drawingContext) {
            DrawOffset(drawingContext, UnHighLightBrush);
        }
        #endregion

        #region Shape Function
        /// <summary>
        /// Nothing is drawn when there are no points.
        /// </summary>
        protected void DrawOffset(DrawingContext drawingContext, Brush brush, Pen pen = null) {
            if (_points != null && _points.Count > 0) {
                drawingContext.DrawGeometry(brush, pen, Geometry);
            }
        }
        #endregion

        #region Geometry Helper
        /// <summary>
        /// With no points the geometry stays empty. Nonzero fill
        /// makes self-overlapping parts stay filled.
        /// </summary>
        protected void GeometryHelper() {
            if (_streamGeometry == null) {
                _streamGeometry = new StreamGeometry {
                    FillRule = FillRule.Nonzero
                };
                using (var streamGeometryContext = _streamGeometry.Open()) {
                    if (_points != null && _points.Count > 0) {
                        // The figure is filled and closed, so the last point joins back to the
                        // first without an explicit segment.
                        streamGeometryContext.BeginFigure(_points[0], true, true);
                        for (int i = 1; i < _points.Count; i++) {
                            streamGeometryContext.LineTo(_points[i], true, false);
                        }
                    }
                }
                _streamGeometry.Freeze();
            }
        }
        #endregion

        /// <summary>
        /// Holds the fill used when not highlighted; it starts as the constructor's brush and can
        /// be swapped later.
        /// </summary>
        public Brush UnHighLightBrush { get; set; }

        public static readonly double OffsetOpacity = 0.4;
        /// <summary>
        /// Set only by the constructor. It is read when the geometry is first built and by
        /// DrawOffset to skip drawing when there are no points.
        /// </summary>
        private PointCollection _points;
        private StreamGeometry _streamGeometry;
    }
}

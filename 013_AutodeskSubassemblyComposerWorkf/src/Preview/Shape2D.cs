/*
 * Draws a region made of several point lists, each becoming one closed figure, as a translucent,
 * hit-testable area, and finds a spot inside it for a label. Figures are filled with the even-odd
 * rule, so a ring lying inside another ring cuts a hole. The geometry is built on the first read
 * of Geometry, frozen, and reused for hit testing, bounds, label placement and drawing. Highlight
 * uses the highlight color at ShapeOpacity, while UnHighlight uses UnHighLightBrush.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Point = System.Windows.Point;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview {
    internal class Shape2D : Entity2D {
        public Shape2D(GeometryElement element, List<PointCollection> points, Brush unHighlight) : base(element) {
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
        /// Looks for a label point inside the fill, which matters when holes leave the center
        /// empty. It tries the bounds center first, then points halfway toward the bottom-left,
        /// bottom-right, top-left and top-right corners, in that order. If none passes, it returns
        /// the center.
        /// </summary>
        public Point TextPosition {
            get {
                var bounds = Geometry.Bounds;
                double x = (bounds.BottomLeft.X + bounds.BottomRight.X) / 2;
                // For bounds from (0,0) to (10,20), the center is (5,10); the top-right candidate
                // is ((10+5)/2,(0+10)/2) = (7.5,5).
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
        /// A point passes only when all four corners of a square extending tolerance in each
        /// direction from it lie inside the fill.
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
            // Because the fill is even-odd, points inside a hole are reported as outside.
            return Geometry.FillContains(point, 0.0005, ToleranceType.Relative);
        }

        public override void Highlight(DrawingContext drawingContext) {
            var shapeHighlight = new SolidColorBrush {
                Color = HighlightBackgroundBrush.Color,
                Opacity = ShapeOpacity
            };
            DrawShape(drawingContext, shapeHighlight);
        }

        public override void UnHighlight(DrawingContext drawingContext) {
            DrawShape(drawingContext, UnHighLightBrush);
        }
        #endregion

        #region Shape Function
        /// <summary>
        /// Draws nothing when the list of figures is null or empty; a list holding only empty point
        /// lists still reaches DrawGeometry.
        /// </summary>
        protected void DrawShape(DrawingContext drawingContext, Brush brush, Pen pen = null) {
            if (_points != null && _points.Count > 0) {
                drawingContext.DrawGeometry(brush, pen, Geometry);
            }
        }
        #endregion

        #region Geometry Helper
        protected void GeometryHelper() {
            if (_streamGeometry == null) {
                _streamGeometry = new StreamGeometry {
                    FillRule = FillRule.EvenOdd
                };
                using (var streamGeometryContext = _streamGeometry.Open()) {
                    // Point lists with no points are skipped. A one-point list still opens a
                    // closed figure with no segments.
                    foreach (var pts in _points) {
                        if (pts.Count >= 1) {
                            streamGeometryContext.BeginFigure(pts[0], true /* is filled */, true /* is closed */);
                            for (var i = 1; i < pts.Count; i++) {
                                streamGeometryContext.LineTo(pts[i], true /* is stroked */, false);
                            }
                        }
                    }
                }
                // Freeze the geometry (make it unmodifiable)
                _streamGeometry.Freeze();
            }
        }
        #endregion

        /// <summary>
        /// Holds the fill used when not highlighted; it starts as the constructor's brush and can
        /// be swapped later.
        /// </summary>
        public Brush UnHighLightBrush { get; set; }

        public static readonly double ShapeOpacity = 0.4;
        /// <summary>
        /// The list of figures, each list giving one closed outline, in the order they are added to
        /// the geometry.
        /// </summary>
        private List<PointCollection> _points;
        private StreamGeometry _streamGeometry;
    }
}

/*
 * Draws an ellipse entity for the preview from a centre, two radii, a color, a line width and a
 * dash style. It is hit-tested against a padded bounding rectangle rather than the curve itself.
 * Highlight fills that rectangle with the highlight brush before redrawing the outline.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Point = System.Windows.Point;
using GeometryElement = Autodesk.SubassemblyComposer.WorkflowEngine.GeometryElement;


namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
    class Ellipse2D : Entity2D
    {
        public Ellipse2D(GeometryElement element, Point center, double radiusX, double radiusY, Color objectColor, double lineWidth, DashStyle dash) : base(element)
        {
            Center = center;
            RadiusX = radiusX;
            RadiusY = radiusY;
            DashStyle = dash;
            LineWidth = lineWidth;
            Color = objectColor;
            // Called last so every shape and pen property is already set; the previewId overload
            // assigns PreviewId only after this call.
            RefreshDrawing();
        }
        public Ellipse2D(Point center, double radiusX, double radiusY, Color objectColor, double lineWidth) : this(null, center, radiusX, radiusY, objectColor, lineWidth, DashStyles.Solid)
        {
        }

        public Ellipse2D(Point center, double radiusX, double radiusY, Color objectColor, double lineWidth, string previewId) 
            : this(null, center, radiusX, radiusY, objectColor, lineWidth, DashStyles.Solid)
        {
            PreviewId = previewId;
        }

        public DashStyle DashStyle
        {
            get;
            set;
        }

        public Point Center
        {
            get;
            set;
        }

        public double RadiusX
        {
            get;
            set;
        }

        public double RadiusY
        {
            get;
            set;
        }

        protected override Rect HitRegion
        {
            get
            {
                // The padding is 4 units divided by ZoomScale. Example: ZoomScale 2, centre (0,0)
                // and radii 10 and 5 give a rectangle from (-12,-7) to (12,7).
                double distance = 4.0 / ZoomScale;
                Point point1 = new Point(Center.X + (RadiusX + distance),
                    Center.Y + (RadiusY + distance));
                Point point2 = new Point(Center.X - (RadiusX + distance),
                    Center.Y - (RadiusY + distance));
                return new Rect(point1, point2);
            }
        }
        public override bool Contains(Point point)
        {
            // Any point inside the padded rectangle counts as a hit, including its corners outside
            // the ellipse.
            return HitRegion.Contains(point);
        }
        public override void Highlight(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(HighlightBackgroundBrush, null, HitRegion);
            DrawPoint(drawingContext, Pen);
        }

        public override void UnHighlight(DrawingContext drawingContext)
        {
            DrawPoint(drawingContext, Pen);
        }

        private void DrawPoint(DrawingContext drawingContext, Pen pen)
        {
            // A fresh pen keeps the given pen's brush and thickness but takes this entity's
            // DashStyle.
            Pen solidPen = new Pen(pen.Brush, pen.Thickness);
            solidPen.DashStyle = DashStyle;
            drawingContext.DrawEllipse(null, solidPen, Center, RadiusX, RadiusY);
        }
    }
}

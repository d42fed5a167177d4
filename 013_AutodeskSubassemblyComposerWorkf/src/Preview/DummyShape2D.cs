/*
 * Shape variant flagged as a dummy, which stays invisible until highlighted. Unhighlighted, it
 * fills with a transparent brush and no outline. Highlighted, it draws a green outline over the
 * translucent highlight fill at ShapeOpacity.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview {
    internal class DummyShape2D : Shape2D {
        public DummyShape2D(GeometryElement element, List<PointCollection> points, Brush unHighlight) : base(element, points, unHighlight) {
            // Links starts empty, and because its setter is private only this class can replace
            // the list.
            Links = new List<string>();
        }

        public override bool IsDummy => true;
        public List<string> Links { get; private set; }

        #region override
        public override void Highlight(DrawingContext drawingContext) {
            // The pen width is HitTestLineWidth divided by twice ZoomScale, so a width of 4 at
            // zoom 2 gives a 1-unit pen.
            var pen = new Pen(Brushes.Green, HitTestLineWidth / (2 * ZoomScale));
            var shapeHighlight = new SolidColorBrush {
                Color = HighlightBackgroundBrush.Color,
                Opacity = ShapeOpacity
            };
            DrawShape(drawingContext, shapeHighlight, pen);
        }

        public override void UnHighlight(DrawingContext drawingContext) {
            DrawShape(drawingContext, Brushes.Transparent);
        }
        #endregion
    }
}

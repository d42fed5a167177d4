/*
 * Places formatted text at a model point as a selectable, hit-testable entity. Some constructors
 * take prebuilt FormattedText. Others build the text from a string in Verdana and also make a copy
 * in the highlight brush. The text's measured width and height, starting at the position, form the
 * rectangle used for clipping and hit testing. Each draw picks the copy that matches the selection
 * state, draws it clipped, and then sets Transform so that a vertical flip about the rectangle's
 * top-left corner comes first.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Point = System.Windows.Point;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview {
    internal class Text2D : Entity2D {
        private const string TypefaceName = "Verdana";

        #region Constructors

        public Text2D(GeometryElement element, Point position, FormattedText formattedText)
            : base(element) {
            _position = position;
            _formattedText = formattedText;
            // The rectangle spans from the position by the measured text size.
            _rectangle = new Rect(_position, new Size(_formattedText.Width, _formattedText.Height));

            RefreshDrawing();
        }

        /// <summary>
        /// The element is null here, and with prebuilt text there is no highlight copy, so
        /// selection does not change the color.
        /// </summary>
        public Text2D(Point position, FormattedText formattedText)
            : this(null, position, formattedText) {
        }

        public Text2D(Point position, FormattedText formattedText, string previewId)
            : this(null, position, formattedText) {
            PreviewId = previewId;
        }

        public Text2D(GeometryElement element, Point position, string textToFormat, double emSize, Brush foreground)
            : base(element) {
            _position = position;
            _formattedText = new FormattedText(
                textToFormat,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(TypefaceName),
                emSize,
                foreground);
            // The same text in HighlightForegroundBrush, which DrawText swaps in while the entity
            // is selected.
            _formattedTextHighlight = new FormattedText(
                textToFormat,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(TypefaceName),
                emSize,
                HighlightForegroundBrush);

            _rectangle = new Rect(_position, new Size(_formattedText.Width, _formattedText.Height));
            RefreshDrawing();
        }

        public Text2D(Point position, string textToFormat, double emSize, Brush foreground)
            : this(null, position, textToFormat, emSize, foreground) {
        }

        public Text2D(Point position, string textToFormat, double emSize, Brush foreground, string previewId)
            : this(null, position, textToFormat, emSize, foreground) {
            PreviewId = previewId;
        }

        #endregion

        #region Properties

        protected override Rect HitRegion {
            get {
                // Adds a margin of 2 divided by ZoomScale on every side; at ZoomScale 4 the
                // rectangle grows by 0.5 each way.
                double l = 2.0 / ZoomScale;
                var topLeft = new Point(_rectangle.Left - l, _rectangle.Top - l);
                var bottomRight = new Point(_rectangle.Right + l, _rectangle.Bottom + l);
                return new Rect(topLeft, bottomRight);
            }
        }

        /// <summary>
        /// Mirrors Y about the rectangle's top edge, so a point at Top + 3 maps to Top - 3, while X
        /// is unchanged.
        /// </summary>
        protected Transform TextTransform => new ScaleTransform(1.0, -1.0, _rectangle.Left, _rectangle.Top);
        #endregion

        #region Methods

        /// <summary>
        /// Uses the enlarged rectangle rather than the glyph outlines, so clicks just beside the
        /// text still hit it.
        /// </summary>
        public override bool Contains(Point point) {
            return HitRegion.Contains(point);
        }

        public override void Highlight(DrawingContext drawingContext) {
            DrawText(drawingContext);
        }

        /// <summary>
        /// Highlight and UnHighlight share this drawing; the look differs only through IsSelected.
        /// </summary>
        public override void UnHighlight(DrawingContext drawingContext) {
            DrawText(drawingContext);
        }

        private void DrawText(DrawingContext drawingContext) {
            FormattedText text = IsSelected && _formattedTextHighlight != null ? _formattedTextHighlight : _formattedText;
            // The clip keeps the text inside its measured rectangle, and Pop removes it so later
            // drawing is not clipped.
            drawingContext.PushClip(new RectangleGeometry(_rectangle));
            drawingContext.DrawText(text, _position);
            drawingContext.Pop();

            // Draw has just reset Transform to OriginTranslate, so the flip is applied once on top
            // of the model-to-screen transform.
            Matrix m = TextTransform.Value * Transform.Value;
            // In this matrix product the flip is applied first, then the existing transform.
            var transform = new MatrixTransform(m.M11, m.M12, m.M21, m.M22, m.OffsetX, m.OffsetY);
            Transform = transform;
        }

        #endregion

        #region Fields

        private Rect _rectangle;
        private Point _position;
        private FormattedText _formattedText;
        private FormattedText _formattedTextHighlight;

        #endregion
    }
}

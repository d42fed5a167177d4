// Stand-in for the civil layer's report canvas: a text fitted into a box whose upper-left corner is given.
using System.Drawing;
using System.Drawing.Drawing2D;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil
{
    public class TextCanvasItem : CanvasItem
    {
        public TextCanvasItem(Point2d upperLeft, string text, float width, float height)
        {
            UpperLeft = upperLeft;
            Text = text;
            Width = width;
            Height = height;
        }

        public Point2d UpperLeft { get; }

        public string Text { get; }

        public float Width { get; }

        public float Height { get; }

        public override RectangleF BoundingBox() =>
            new RectangleF((float)UpperLeft.X, (float)UpperLeft.Y - Height, Width, Height);

        public override void draw(Graphics g, Matrix trans)
        {
            PointF[] p = Transform(trans, new PointF((float)UpperLeft.X, (float)UpperLeft.Y),
                new PointF((float)UpperLeft.X + Width, (float)UpperLeft.Y - Height));
            float h = System.Math.Abs(p[1].Y - p[0].Y);
            if (h <= 0 || string.IsNullOrEmpty(Text))
                return;
            using (Font font = new Font(FontFamily.GenericSansSerif, h, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(Icolor))
                g.DrawString(Text, font, brush, System.Math.Min(p[0].X, p[1].X), System.Math.Min(p[0].Y, p[1].Y));
        }
    }
}

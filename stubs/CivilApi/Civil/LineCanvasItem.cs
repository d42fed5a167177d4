// Stand-in for the civil layer's report canvas: a line segment.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Autodesk.Civil
{
    public class LineCanvasItem : CanvasItem
    {
        public LineCanvasItem(float x1, float y1, float x2, float y2)
        {
            Start = new PointF(x1, y1);
            End = new PointF(x2, y2);
        }

        public PointF Start { get; }

        public PointF End { get; }

        public override RectangleF BoundingBox() => Bounds(new[] { Start, End });

        public override void draw(Graphics g, Matrix trans)
        {
            PointF[] p = Transform(trans, Start, End);
            using (Pen pen = new Pen(Icolor))
                g.DrawLine(pen, p[0], p[1]);
        }
    }
}

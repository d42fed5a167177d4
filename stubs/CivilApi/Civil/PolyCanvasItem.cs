// Stand-in for the civil layer's report canvas: a polyline through a list of PointF.
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Autodesk.Civil
{
    public class PolyCanvasItem : CanvasItem
    {
        public PolyCanvasItem(ArrayList points, bool closed)
        {
            Points = (PointF[])points.ToArray(typeof(PointF));
            Closed = closed;
        }

        public PointF[] Points { get; }

        public bool Closed { get; }

        public override RectangleF BoundingBox() => Bounds(Points);

        public override void draw(Graphics g, Matrix trans)
        {
            if (Points.Length < 2)
                return;
            PointF[] p = Transform(trans, Points);
            using (Pen pen = new Pen(Icolor))
            {
                if (Closed)
                    g.DrawPolygon(pen, p);
                else
                    g.DrawLines(pen, p);
            }
        }
    }
}

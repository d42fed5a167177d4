// Stand-in for the civil layer's report canvas: the background grid behind a section preview.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil
{
    public class BackgroudGridCanvasItem : CanvasItem
    {
        private const int Divisions = 10;

        public BackgroudGridCanvasItem(RectangleF extents, Point2d center, int width, int height)
        {
            Extents = extents;
            Center = center;
            PixelWidth = width;
            PixelHeight = height;
            Icolor = Color.LightGray;
        }

        public RectangleF Extents { get; }

        public Point2d Center { get; }

        public int PixelWidth { get; }

        public int PixelHeight { get; }

        public override RectangleF BoundingBox() => Extents;

        public override void draw(Graphics g, Matrix trans)
        {
            using (Pen pen = new Pen(Icolor))
            {
                float dx = Extents.Width / Divisions, dy = Extents.Height / Divisions;
                for (int i = 0; i <= Divisions; i++)
                {
                    PointF[] v = Transform(trans, new PointF(Extents.Left + i * dx, Extents.Top), new PointF(Extents.Left + i * dx, Extents.Bottom));
                    g.DrawLine(pen, v[0], v[1]);
                    PointF[] h = Transform(trans, new PointF(Extents.Left, Extents.Top + i * dy), new PointF(Extents.Right, Extents.Top + i * dy));
                    g.DrawLine(pen, h[0], h[1]);
                }
            }
        }
    }
}

// Stand-in for the civil layer's report canvas: one drawable item of a section preview.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Autodesk.Civil
{
    public abstract class CanvasItem
    {
        public Color Icolor { get; set; } = Color.Black;

        public abstract RectangleF BoundingBox();

        public abstract void draw(Graphics g, Matrix trans);

        protected static PointF[] Transform(Matrix trans, params PointF[] points)
        {
            PointF[] result = (PointF[])points.Clone();
            if (trans != null && result.Length > 0)
                trans.TransformPoints(result);
            return result;
        }

        protected static RectangleF Bounds(PointF[] points)
        {
            if (points.Length == 0)
                return RectangleF.Empty;
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (PointF p in points)
            {
                if (p.X < minX) minX = p.X;
                if (p.Y < minY) minY = p.Y;
                if (p.X > maxX) maxX = p.X;
                if (p.Y > maxY) maxY = p.Y;
            }
            return new RectangleF(minX, minY, maxX - minX, maxY - minY);
        }
    }
}

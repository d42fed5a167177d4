// Stand-in for the civil layer's report canvas: a filled, outlined polygon.
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Autodesk.Civil
{
    public class HatchCanvasItem : PolyCanvasItem
    {
        public HatchCanvasItem(ArrayList points) : base(points, true)
        {
        }

        public Color FillColor { get; set; } = Color.Gray;

        public override void draw(Graphics g, Matrix trans)
        {
            if (Points.Length >= 3)
            {
                using (Brush brush = new SolidBrush(FillColor))
                    g.FillPolygon(brush, Transform(trans, Points));
            }
            base.draw(g, trans);
        }
    }
}

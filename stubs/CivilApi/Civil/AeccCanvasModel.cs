// Stand-in for the civil layer's report canvas: a group of items drawn together.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Autodesk.Civil
{
    public class AeccCanvasModel : CanvasItem
    {
        private readonly List<CanvasItem> _items = new List<CanvasItem>();

        public IList<CanvasItem> Items => _items;

        public void Add(CanvasItem item)
        {
            if (item != null)
                _items.Add(item);
        }

        public override RectangleF BoundingBox()
        {
            bool any = false;
            RectangleF box = RectangleF.Empty;
            foreach (CanvasItem item in _items)
            {
                if (item is BackgroudGridCanvasItem)
                    continue;
                RectangleF b = item.BoundingBox();
                box = any ? RectangleF.Union(box, b) : b;
                any = true;
            }
            return box;
        }

        public override void draw(Graphics g, Matrix trans)
        {
            foreach (CanvasItem item in _items)
                item.draw(g, trans);
        }
    }
}

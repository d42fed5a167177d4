/*
 * Draws a translucent green-yellow rectangle with a 1-pixel navy border over a DataGridCell. The
 * rectangle is stretched vertically by the offset: a positive offset extends it below the cell,
 * and a negative one extends it above.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    public class DataGridCellRectangleAdorner : Adorner
    {
        public DataGridCellRectangleAdorner(DataGridCell cell, double offset)
            : base(cell)
        {
            this.offset = offset;
        }

        double offset;

        protected override void OnRender(DrawingContext drawingContext)
        {
            var cell = AdornedElement as DataGridCell;
            Point p1, p2;
            // For example, on a cell 30 high, an offset of 20 spans y 0 to 50, and an offset of
            // -20 spans y -20 to 30.
            if (offset >= 0)
            {
                p1 = new Point(0, 0);
                p2 = new Point(cell.ActualWidth, cell.ActualHeight + offset);
            }
            else
            {
                p1 = new Point(0, offset);
                p2 = new Point(cell.ActualWidth, cell.ActualHeight);
            }

            Rect rect = new Rect(p1, p2);
            SolidColorBrush brush = new SolidColorBrush(Colors.GreenYellow);
            brush.Opacity = .1;
            Pen p = new Pen(new SolidColorBrush(Colors.Navy), 1);
            drawingContext.DrawRectangle(brush, p, rect);
        }  
    }
}

/*
 * Draws a triangle marker around a workflow point, and uses a padded box around that triangle for
 * hits and highlighting. The constructor computes the three corners once, then sets LineWidth and
 * Color through their properties. Each of those setters redraws, so the corners must exist first.
 * When the marker is selected, the box is filled with the highlight brush before the triangle is
 * stroked.
 */
using System.Windows;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
  internal class Marker2D : Entity2D
  {
    #region construction
    public Marker2D(WorkflowEngine.Point element, double innerRadius, System.Windows.Media.Color objectColor, double lineWidth)
        : base(element)
    {
      vertexes = CalculateTriangle(element, innerRadius);
      LineWidth = lineWidth;
      Color = objectColor;
    }

    #endregion

    protected override Rect HitRegion
    {
      get
      {
        //the radiation is used to control the padding of the rect
        //based on the drawing size
        double radiation = 4.0 / ZoomScale;

        // Left and top come from the 7π/6 corner, right from the 11π/6 corner and the other y from
        // the π/2 corner; Rect orders the corners. At zoom 2 the padding is 4 / 2 = 2 units.
        Point ltPoint = new Point(vertexes[1].X - radiation, vertexes[1].Y - radiation);
        Point rbPoint = new Point(vertexes[2].X + radiation, vertexes[0].Y + radiation);

        return new Rect(ltPoint, rbPoint);
      }
    }

    public override bool Contains(Point point)
    {
      return HitRegion.Contains(point);
    }

    public override void Highlight(System.Windows.Media.DrawingContext drawingContext)
    {
      drawingContext.DrawRectangle(HighlightBackgroundBrush, null, HitRegion);
      DrawTriangle(drawingContext, Pen);
    }

    public override void UnHighlight(System.Windows.Media.DrawingContext drawingContext)
    {
      DrawTriangle(drawingContext, Pen);
    }

    private void DrawTriangle(System.Windows.Media.DrawingContext drawingContext, Pen pen)
    {
      drawingContext.DrawLine(pen, vertexes[0], vertexes[1]);
      drawingContext.DrawLine(pen, vertexes[0], vertexes[2]);
      drawingContext.DrawLine(pen, vertexes[1], vertexes[2]);
    }

    private System.Windows.Point[] vertexes;

    private static System.Windows.Point[] CalculateTriangle(WorkflowEngine.Point center, double innerRadius)
    {
      // An equilateral triangle's corners lie at twice its inner radius. They sit at 90, 210 and
      // 330 degrees around the centre, so an inner radius of 1 puts each corner 2 away.
      double outerRadius = innerRadius * 2;
      System.Windows.Point[] p = new System.Windows.Point[3];
      WorkflowEngine.Point p1 = WorkflowEngine.GeometryUtility.PolarPoint(center, System.Math.PI / 2, outerRadius);
      // Offset becomes x and Elevation becomes y.
      p[0] = new Point(p1.Offset, p1.Elevation);
      p1 = WorkflowEngine.GeometryUtility.PolarPoint(center, 7 * System.Math.PI / 6, outerRadius);
      p[1] = new Point(p1.Offset, p1.Elevation);
      p1 = WorkflowEngine.GeometryUtility.PolarPoint(center, 11 * System.Math.PI / 6, outerRadius);
      p[2] = new Point(p1.Offset, p1.Elevation);
      return p;
    }
  }
}

/*
 * Draws an open chain of segments through a point array and tests hits one segment at a time. The
 * constructor keeps the array and builds a PathGeometry from it before the first draw, because
 * drawing strokes that geometry rather than the points. Later edits to the array's elements reach
 * Contains but not the drawn path. When selected, a wide highlight stroke is drawn under the
 * normal one.
 */
using System;

using System.Windows;
using System.Windows.Media;
using Autodesk.SubassemblyComposer.GeomMath;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
  internal class PolyLine2D : Entity2D
  {
    public Point[] Points
    {
      get { return points; }
    }

    public PolyLine2D(WorkflowEngine.GeometryElement element, Point[] points, System.Windows.Media.Color objectColor, double lineWidth, DashStyle dash)
        : base(element)
    {
      _dashStyle = dash;
      this.points = points;
      _lineWidth = lineWidth;
      _color = objectColor;

      MakeGeometryFromPoints(ref points);
      RefreshDrawing();
    }

    protected override Rect HitRegion
    {
      get { throw new NotSupportedException(); }
    }

    public override bool Contains(Point point)
    {
      // A null array is a miss. A single point forms no segment, so the loop never runs and the
      // result is false.
      if (Points == null)
        return false;
      GeomPoint gp = new GeomPoint(point.X, point.Y);
      for (int i = 0; i < Points.Length - 1; i++)
      {
        Point p1 = Points[i];
        Point p2 = Points[i + 1];
        // Each consecutive pair of points forms one segment. A point hits when it projects inside
        // the segment and lies closer than HitTestLineWidth / ZoomScale: within 3 units at zoom 2.
        GeomLine line = new GeomLine(p1.X, p1.Y, p2.X, p2.Y);
        double distance = gp.Distance(line.ProjectionPoint(gp));
        double width = HitTestLineWidth / ZoomScale;
        if (line.IsPointInSegment(gp) && distance < width)
          return true;
      }
      return false;
    }
    public override void Highlight(System.Windows.Media.DrawingContext drawingContext)
    {
      System.Windows.Media.Pen highlightPen = new System.Windows.Media.Pen(HighlightBackgroundBrush, HitTestLineWidth / ZoomScale);
      DrawPolyline(drawingContext, highlightPen);
      DrawPolyline(drawingContext, Pen);
    }

    public override void UnHighlight(System.Windows.Media.DrawingContext drawingContext)
    {
      DrawPolyline(drawingContext, Pen);
    }

    private void DrawPolyline(System.Windows.Media.DrawingContext drawingContext, System.Windows.Media.Pen pen)
    {
      if (drawingContext == null)
      {
        throw new ArgumentNullException("drawingContext");
      }

      // Sets the dash style on the pen it receives. Both callers pass a pen built for this call.
      pen.DashStyle = _dashStyle;
      drawingContext.DrawGeometry(null, pen, pathGeometry);
    }

    private void MakeGeometryFromPoints(ref Point[] points)
    {
      PathFigure pathFigure = new PathFigure();
      // An empty array gives a figure with no segments at the default start point.
      if (points.Length >= 1)
      {
        pathFigure.StartPoint = points[0];
      }

      for (int i = 1; i < points.Length; i++)
      {
        LineSegment seg = new LineSegment(points[i], true);
        seg.IsSmoothJoin = true;
        pathFigure.Segments.Add(seg);
      }
      pathGeometry = new PathGeometry();
      pathGeometry.Figures.Add(pathFigure);
    }

    #region private_features_list

    protected System.Windows.Media.PathGeometry pathGeometry;
    protected Point[] points;
    private DashStyle _dashStyle;

    #endregion
  }
}

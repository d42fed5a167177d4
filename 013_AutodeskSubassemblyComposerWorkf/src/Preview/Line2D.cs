/*
 * Draws a straight segment between two points with a dash pattern, and a wide highlight stroke
 * underneath when selected. Every constructor chains to the one taking an element and a dash
 * style, which stores the fields and draws once. The overloads without an element leave
 * GeometryElement null, and the previewId overloads set PreviewId after that first draw. When
 * OriginTranslate is set, Contains maps the endpoints and the probe point through it before
 * testing.
 */
using System;

using System.Windows;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
  internal class Line2D : Entity2D
  {
    #region construction
    public Line2D(WorkflowEngine.GeometryElement element, Point start, Point end, System.Windows.Media.Color objectColor, double lineWidth, DashStyle dash)
        : base(element)
    {
      // Fields are set directly rather than through LineWidth and Color, so the line is drawn only
      // once, by the RefreshDrawing call at the end.
      _dashStyle = dash;
      _startPoint = start;
      _endPoint = end;
      _lineWidth = lineWidth;
      _color = objectColor;
      RefreshDrawing();
    }

    public Line2D(WorkflowEngine.GeometryElement element, Point start, Point end
                , System.Windows.Media.Color objectColor, double lineWidth)
        : this(element, start, end, objectColor, lineWidth, DashStyles.Solid) { }

    public Line2D(Point start, Point end, System.Windows.Media.Color objectColor, double lineWidth, DashStyle dash)
        : this(null, start, end, objectColor, lineWidth, dash) { }

    public Line2D(Point start, Point end, System.Windows.Media.Color objectColor, double lineWidth)
        : this(null, start, end, objectColor, lineWidth, DashStyles.Solid) { }

    public Line2D(Point start, Point end, System.Windows.Media.Color objectColor, double lineWidth, DashStyle dash, string previewId)
        : this(null, start, end, objectColor, lineWidth, dash)
    {
      PreviewId = previewId;
    }

    public Line2D(Point start, Point end, System.Windows.Media.Color objectColor, double lineWidth, string previewId)
        : this(null, start, end, objectColor, lineWidth, DashStyles.Solid)
    {
      PreviewId = previewId;
    }
    #endregion

    /// <summary>
    /// These setters do not redraw. RefreshDrawing must be called before a changed dash style or
    /// endpoint appears.
    /// </summary>
    public DashStyle DashStyle { get => _dashStyle; set => _dashStyle = value; }

    public Point StartPoint { get => _startPoint; set => _startPoint = value; }

    public Point EndPoint { get => _endPoint; set => _endPoint = value; }

    /// <summary>
    /// Contains does not use a hit region, and reading this property throws.
    /// </summary>
    protected override Rect HitRegion { get => throw new NotSupportedException(); }

    public override bool Contains(Point point)
    {
      if (OriginTranslate != null)
      {
        Point tp0 = OriginTranslate.Transform(StartPoint);
        Point tp1 = OriginTranslate.Transform(EndPoint);
        Point tp2 = OriginTranslate.Transform(point);
        double width = HitTestLineWidth;
        // Near-vertical line: the hit area is a rectangle the hit width wide, centred on the x
        // coordinate and spanning both endpoints' y values. Rect orders its two corners itself, so
        // endpoint order does not matter.
        if (Math.Abs(tp0.X - tp1.X) < 0.00000001)
        {
          Rect rect = new Rect(new Point(tp0.X - width / 2, tp0.Y), new Point(tp1.X + width / 2, tp1.Y));
          return rect.Contains(tp2);
        }
        else if (Math.Abs(tp0.Y - tp1.Y) < 0.00000001)
        {
          // Near-horizontal line: same rectangle test, with the padding applied to y instead.
          Rect rect = new Rect(new Point(tp0.X, tp0.Y - width / 2), new Point(tp1.X, tp1.Y + width / 2));
          return rect.Contains(tp2);
        }
        else
        {
          // Slanted lines use WPF's stroke test with a transparent pen of the hit width. It
          // matches points within half that width of the segment.
          LineGeometry geometry = new LineGeometry(tp0, tp1);
          return geometry.StrokeContains(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Transparent, width), tp2);
        }
      }
      else
      {
        // Without a transform, the stroke test runs on the raw coordinates and the undivided hit
        // width.
        LineGeometry geometry = new LineGeometry(StartPoint, EndPoint);
        return geometry.StrokeContains(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Transparent, HitTestLineWidth), point);
      }
    }

    public override void Highlight(System.Windows.Media.DrawingContext drawingContext)
    {
      // The translucent yellow pen is drawn first so the normal pen lies on top. Dividing by
      // ZoomScale means a hit width of 6 at zoom 2 strokes 3 units wide in drawing space.
      System.Windows.Media.Pen highlightPen = new System.Windows.Media.Pen(HighlightBackgroundBrush, HitTestLineWidth / ZoomScale);
      DrawLine(drawingContext, highlightPen);
      DrawLine(drawingContext, Pen);
    }

    public override void UnHighlight(System.Windows.Media.DrawingContext drawingContext)
    {
      DrawLine(drawingContext, Pen);
    }

    private void DrawLine(System.Windows.Media.DrawingContext drawingContext, System.Windows.Media.Pen pen)
    {
      // Copies the pen so the dash style can be set without changing the pen that was passed in.
      System.Windows.Media.Pen p = new System.Windows.Media.Pen(pen.Brush, pen.Thickness);
      p.DashStyle = _dashStyle;
      drawingContext.DrawLine(p, StartPoint, EndPoint);
    }

    #region private_features_list

    private DashStyle _dashStyle;
    private Point _startPoint;
    private Point _endPoint;

    #endregion
  }
}

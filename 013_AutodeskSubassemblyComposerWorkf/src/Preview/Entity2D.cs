/*
 * Draws one preview shape as a WPF drawing visual and answers hit tests for it. Setting
 * IsSelected, LineWidth or Color calls RefreshDrawing, which reopens the visual's drawing, applies
 * the shared static OriginTranslate as its transform and calls the subclass's Highlight or
 * UnHighlight. WPF hit testing reaches HitTestCore, which passes the point to the subclass's
 * Contains. Stroke widths are divided by ActualScale when it is positive.
 */
using System;

using System.Windows;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
  public abstract class Entity2D : DrawingVisual
  {
    #region public_fields_items

    /// <summary>
    /// Starts as the instance hash code, assigned in the constructor. Any value can replace it
    /// later.
    /// </summary>
    public int ObjectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }

    public WorkflowEngine.GeometryElement GeometryElement { get; private set; }
    public string PreviewId { get; set; }

    /// <summary>
    /// Redraws only when the value actually changes, so assigning the same state again does
    /// nothing.
    /// </summary>
    public bool IsSelected
    {
      get { return _isSelected; }
      set
      {
        if (_isSelected != value)
        {
          _isSelected = value;
          RefreshDrawing();
        }
      }
    }

    /// <summary>
    /// Unlike IsSelected, this redraws on every assignment, even when the value is the same.
    /// </summary>
    public Double LineWidth
    {
      get { return _lineWidth; }
      set
      {
        _lineWidth = value;
        RefreshDrawing();
      }
    }

    public System.Windows.Media.Color Color
    {
      get { return _color; }
      set
      {
        _color = value;
        RefreshDrawing();
      }
    }

    /// <summary>
    /// Builds a new pen from Color and ActualLineWidth on each read. When selected, its brush is
    /// swapped for HighlightForegroundBrush. Changing the returned pen does not affect later reads.
    /// </summary>
    public System.Windows.Media.Pen Pen
    {
      get
      {
        System.Windows.Media.Pen returnPen = new System.Windows.Media.Pen(new SolidColorBrush(Color), ActualLineWidth);

        if (_isSelected)
          returnPen.Brush = HighlightForegroundBrush;
        return returnPen;
      }
    }

    public double ActualScale
    {
      get { return _actualScale; }
      set { _actualScale = value; }
    }

    /// <summary>
    /// Divides the width by ActualScale: a width of 2 at scale 4 gives 0.5. A zero or negative
    /// scale leaves the width unscaled.
    /// </summary>
    public double ActualLineWidth
    {
      get
      {
        if (_actualScale > 0)
          return _lineWidth / _actualScale;
        return _lineWidth;
      }
    }

    /// <summary>
    /// Never smaller than HitTestWidth, so thin strokes stay easy to hit: an ActualLineWidth of 0.5
    /// gives 6.
    /// </summary>
    public double HitTestLineWidth
    {
      get
      {
        return Math.Max(HitTestWidth, ActualLineWidth);
      }
    }

    public Rect BoundingBox { get { return ContentBounds; } }

    /// <summary>
    /// Static and shared by every entity. Draw copies it onto each visual's Transform, and
    /// ZoomScale reads its horizontal scale factor M11 as an absolute value.
    /// </summary>
    public static MatrixTransform OriginTranslate { get; set; }
    public double ZoomScale => Math.Abs(OriginTranslate.Value.M11);

    #endregion

    #region public_METHODS_LIST

    public abstract bool Contains(Point point);
    public abstract void Highlight(System.Windows.Media.DrawingContext drawingContext);
    public abstract void UnHighlight(System.Windows.Media.DrawingContext drawingContext);
    public virtual bool IsDummy => false;

    #endregion

    #region protected_methods_List

    /// <summary>
    /// PreviewId copies the element's GeometryId when an element is given; otherwise it stays null
    /// until assigned.
    /// </summary>
    protected Entity2D(WorkflowEngine.GeometryElement element)
    {
      GeometryElement = element;
      _objectId = GetHashCode();
      _isSelected = false;
      if (GeometryElement != null)
        PreviewId = GeometryElement.GeometryId;
    }

    #endregion

    #region private_methods_list

    /// <summary>
    /// Runs only inside RefreshDrawing with a freshly opened context. The selection state picks
    /// which subclass drawing routine fills it.
    /// </summary>
    private void Draw(System.Windows.Media.DrawingContext drawingContext)
    {
      if (drawingContext == null)
      {
        throw new ArgumentNullException("drawingContext");
      }

      if (OriginTranslate != null)
        Transform = OriginTranslate;

      if (IsSelected)
      {
        Highlight(drawingContext);
      }
      else
      {
        UnHighlight(drawingContext);
      }
    }

    /// <summary>
    /// RenderOpen discards the visual's previous content. Disposing the context at the end of the
    /// using block commits the new drawing.
    /// </summary>
    public void RefreshDrawing()
    {
      using (System.Windows.Media.DrawingContext drawingContext = RenderOpen())
      {
        Draw(drawingContext);
      }
    }

    /// <summary>
    /// Determines whether the specified point is hit by the current element.
    /// </summary>
    protected override System.Windows.Media.HitTestResult HitTestCore(System.Windows.Media.PointHitTestParameters hitTestParameters)
    {
      Point hitPoint = hitTestParameters.HitPoint;
      // Returning null reports a miss for this visual.
      return Contains(hitPoint) ? new System.Windows.Media.PointHitTestResult(this, hitPoint) : null;
    }

    #endregion

    #region protected_features_list

    protected double _lineWidth;
    protected Color _color;
    protected bool _isSelected;
    protected int _objectId;

    /// <summary>
    /// Minimum stroke width used for hit testing, compared against ActualLineWidth.
    /// </summary>
    protected const double HitTestWidth = 6d;

    protected System.Windows.Media.SolidColorBrush HighlightBackgroundBrush =
        new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(200, 255, 255, 0));
    protected System.Windows.Media.SolidColorBrush HighlightForegroundBrush = System.Windows.Media.Brushes.Red;

    protected abstract Rect HitRegion { get; }
    /// <summary>
    /// Starts at 1, so ActualLineWidth equals the line width until another scale is assigned.
    /// </summary>
    protected double _actualScale = 1;

    #endregion
  }
}

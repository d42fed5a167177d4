/*
 * Hosts a list of Entity2D visuals as the canvas's own visual children and keeps the view state
 * for panning and zooming them. A left-button press or a single middle-button press captures the
 * mouse and records the press point. While the middle button is held, moves update a temporary
 * offset, and mouse-up folds that offset into the origin offset and releases capture. The wheel
 * scales zoomScale by five percent per notch and shifts the origin in proportion.
 * ExtendBoundingBox grows the Top/Bottom/Left/Right bounds, Clear resets them, and each OnRender
 * re-centres the origin and zeros the drag offset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.Preview
{
    public class DrawingCanvas : Canvas
    {
        #region Field region
        /// <summary>
        /// Created with VisualCollection(this), so its visuals become this canvas's visual children
        /// rather than Panel.Children.
        /// </summary>
        VisualCollection graphicsList;
        protected Point lastMousePosition;
        protected double offsetX;
        protected double offsetY;
        protected double originOffsetX;
        protected double originOffsetY;
        /// <summary>
        /// Current zoom factor; the wheel handler multiplies it by 1.05 or 0.95 and keeps it at or
        /// above zoomScaleMin.
        /// </summary>
        protected double zoomScale = 1.0;
        protected double zoomScaleMax = 1000.0;
        protected double zoomScaleMin = 0.001;
        #endregion

        #region Constructors region
        /// <summary>
        /// The bounds start inverted, so the first point given to ExtendBoundingBox sets all four
        /// sides.
        /// </summary>
        public DrawingCanvas()
        {
            graphicsList = new VisualCollection(this);
            Top = double.MinValue;
            Bottom = double.MaxValue;
            Right = double.MinValue;
            Left = double.MaxValue;
        }
        #endregion

        #region Public Properties region
        public double Top
        {
            get;
            set;
        }

        public double Bottom
        {
            get;
            set;
        }

        public double Left
        {
            get;
            set;
        }

        public double Right
        {
            get;
            set;
        }

        public Point CenterPoint
        {
            get;
            set;
        }

        public VisualCollection GraphicsList
        {
            get { return graphicsList; }
        }
        public int Count
        {
            get { return graphicsList.Count; }
        }

        public Entity2D this[int index]
        {
            get
            {
                // An out-of-range index gives null instead of throwing; an in-range child that
                // isn't an Entity2D makes the cast throw.
                if (index >= 0 && index < Count)
                {
                    return (Entity2D)graphicsList[index];
                }

                return null;
            }
        }

        #endregion

        #region Override
        protected override int VisualChildrenCount
        {
            get
            {
                return graphicsList.Count;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return graphicsList[index];
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            // Each render puts the origin back at the canvas centre and drops any pending drag
            // offset, overwriting shifts that mouse-up or the wheel added to originOffsetX/Y.
            originOffsetX = this.ActualWidth / 2.0;
            originOffsetY = this.ActualHeight / 2.0;

            offsetX = 0;
            offsetY = 0;

            CenterPoint = new Point(originOffsetX, originOffsetY);
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
        }
        #endregion
        #region public Function
        public void Clear()
        {
            Top = double.MinValue;
            Bottom = double.MaxValue;
            Right = double.MinValue;
            Left = double.MaxValue;
            graphicsList.Clear();
        }
        #endregion

        #region protected Function
        protected void ExtendBoundingBox(Point pt)
        {
            // Top holds the largest Y and Bottom the smallest. Example: after Clear, point (3,5)
            // sets Top=Bottom=5 and Left=Right=3; then (1,8) gives Top=8, Bottom=5, Left=1,
            // Right=3.
            Top = (pt.Y > Top) ? pt.Y : Top;
            Bottom = (pt.Y) < Bottom ? (pt.Y) : Bottom;
            Right = (pt.X > Right) ? (pt.X) : Right;
            Left = (pt.X) < Left ? (pt.X) : Left;
        }
        #endregion

        #region Event Function
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.ChangedButton == MouseButton.Left)
            {
                this.CaptureMouse();
                lastMousePosition = e.GetPosition(this);
            }
            else if (e.ChangedButton == MouseButton.Middle)
            {
                if (e.ClickCount == 1)
                {
                    this.CaptureMouse();
                    lastMousePosition = e.GetPosition(this);
                }
                else if(e.ClickCount == 2)
                {
                    // A middle double-click calls ZoomToExtent, which does nothing here unless a
                    // subclass overrides it.
                    ZoomToExtent();
                }
            }
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            // check if the mouse is captured
            if (this.IsMouseCaptured)
            {
                // Commit the drag: the offset measured since the press joins the origin offset and
                // is zeroed, so the next drag starts from zero.
                originOffsetX += offsetX;
                originOffsetY += offsetY;
                offsetX = 0;
                offsetY = 0;
                // release the mouse
                this.ReleaseMouseCapture();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // check if the mouse is captured
            if (!this.IsMouseCaptured || e.MiddleButton != MouseButtonState.Pressed)
                return;
            // get the current position of the mouse
            Point mouseDragPos = e.GetPosition(this);
            // The press point is not updated during the move, so the offset is the total drag.
            // Example: press at (100,50) and mouse at (130,40) give (30,-10). Only middle-button
            // drags reach this point.
            offsetX = mouseDragPos.X - lastMousePosition.X;
            offsetY = mouseDragPos.Y - lastMousePosition.Y;
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            double m_dScaleFactor = 0.5;
            // Each notch changes the scale by a twentieth of itself: from 1.0, a forward notch
            // gives 1.05 and a backward one gives 0.95. Only zoomScaleMin is applied as a bound
            // here.
            double scale = zoomScale + ((e.Delta > 0) ? m_dScaleFactor : -m_dScaleFactor) * (zoomScale / 10);
            scale = scale < zoomScaleMin ? zoomScaleMin : scale;
            if (Math.Abs(scale - zoomScale) < 0.000001)
                return;

            Point mousePos = e.GetPosition(this);
            // The cursor is mapped through the inverse of Entity2D.OriginTranslate. The origin
            // then moves by that point times the change in scale, subtracted on X and added on Y.
            Point p = Entity2D.OriginTranslate.Inverse.Transform(mousePos);
            originOffsetX -= p.X * (scale - zoomScale);
            originOffsetY += p.Y * (scale - zoomScale);

            zoomScale = scale;
        }
        #endregion

        public virtual void ZoomToExtent(bool bFirstTime = false)
        {

        }
    }
}

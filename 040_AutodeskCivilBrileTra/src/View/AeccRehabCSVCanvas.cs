/*
 * Draws the geometry model of the first entry in the current region's cross-slope correction
 * report, scaled to fit this control. LoadData runs Build, which takes the model from
 * RehabManager's current state, then fitToWidget, which computes a world-to-screen matrix and adds
 * a background grid item to the model. OnPaint draws the model with that matrix, which only
 * fitToWidget recomputes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.BrileTra.ViewModel;
using System.ComponentModel;
using Autodesk.Civil.BrileTra.Properties;
using System.Drawing.Drawing2D;
using System.Drawing;
using Autodesk.Civil.Rehab;

namespace Autodesk.Civil.BrileTra.View
{
    public class AeccRehabCSVCanvas : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Margin added on each side of the bounding box, as a fraction of its width or height.
        /// </summary>
        readonly double extendPercentage = 0.1;
        Matrix m_trans = new Matrix();
        AeccCanvasModel m_geom_model = new AeccCanvasModel();

        public AeccRehabCSVCanvas()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            Build();
            fitToWidget();
        }

        /// <summary>
        /// With any current rehab object missing, an alert is shown and the previous model stays; a
        /// missing or empty report also leaves the model unchanged.
        /// </summary>
        private void Build()
        {
            if (RehabManager.Instance.CurrentRehabDB == null ||
                RehabManager.Instance.CurrentCorridor == null ||
                RehabManager.Instance.CurrentBaseline == null ||
                RehabManager.Instance.CurrentRegionHasRehab == null)
            {
                MessageBox.Show(Resources.MsgNoCurrentRehab, Resources.CpAlert);
                return;
            }
            RehabManager.Instance.CurrentRegionHasRehab.BaselineRegion.SortedStations();
            RegionReportCrossSlopeCorrection regionReport = RehabManager.Instance.CurrentRegionHasRehab.GetRegionReport(ReportType.CrossSlopeCorrection) as RegionReportCrossSlopeCorrection;
            if (regionReport!=null && regionReport.RehabInfoAtStationList.Count> 0)
            {
                RehabInfoAtStation rehabInfoAtStation = regionReport.RehabInfoAtStationList[0];
                rehabInfoAtStation.GetGeomModel();
                m_geom_model = rehabInfoAtStation.m_geom_model;
            }
        }
        
        /// <summary>
        /// Fits the bounding box, widened by 10% per side, into the control with equal x and y
        /// scales. Example: a 100 by 50 box at 0,0 becomes 120 by 60 at -10,-5. A box with zero
        /// width or height leaves the transform and the model as they were.
        /// </summary>
        public void fitToWidget()
        {
            RectangleF rOri = m_geom_model.BoundingBox();
            if (rOri.Width == 0 || rOri.Height == 0)
            {
                return;
            }

            //Extend
            rOri.X -= (float)(rOri.Width * extendPercentage);
            rOri.Y -= (float)(rOri.Height * extendPercentage);
            rOri.Height += (float)(rOri.Height * extendPercentage * 2);
            rOri.Width += (float)(rOri.Width * extendPercentage * 2);

            //Adjust for Aspect ratio
            if (this.Width / rOri.Width < this.Height / rOri.Height)
            {
                // Enlarges the box along the axis with spare room so it takes the control's aspect
                // ratio, and recentres it by moving its origin back half the added length.
                float nHeight = rOri.Height * ((float)this.Height / rOri.Height) / ((float)this.Width / rOri.Width);
                rOri.Y -= (nHeight - rOri.Height) / 2f;
                rOri.Height = nHeight;
            }
            else
            {
                float nWidth = rOri.Width * (this.Width / rOri.Width) / (this.Height / rOri.Height);
                rOri.X -= (nWidth - rOri.Width) / 2f;
                rOri.Width = nWidth;
            }

            // After the aspect adjustment both ratios match, so s maps the whole box onto the
            // control.
            float s = Math.Min(this.Width / rOri.Width, this.Height / rOri.Height);
            m_trans.Reset();

            //    //Move to Left and Buttom
            m_trans.Translate(-rOri.X, -rOri.Y);

            //    //Scale
            m_trans.Scale(s, s, MatrixOrder.Append);

            //    //-y と y 軸を翻すために使われます.
            Matrix newMatrix = new Matrix(1, 0, 0, -1, 0, 0);
            m_trans.Multiply(newMatrix, MatrixOrder.Append);

            //flip and Up
            m_trans.Translate(0, this.Height, MatrixOrder.Append);

            // The point passed to the grid item is the centre of the fitted box, and the item is
            // added to the model so it is drawn with the same transform.
            Autodesk.AutoCAD.Geometry.Point2d left_buttom = new Point2d(rOri.X + rOri.Width / 2d, rOri.Y + rOri.Height / 2d);
            m_geom_model.Add(new BackgroudGridCanvasItem(rOri, left_buttom, Width, Height));
            this.Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Draws through a new Graphics with an identity transform, clipped to the invalidated
            // rectangle; the model applies m_trans itself.
            using (System.Drawing.Graphics gr = this.CreateGraphics())
            using (Region clip = new Region(e.ClipRectangle))
            {
                gr.Transform = new Matrix();
                gr.Clip = clip;
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                m_geom_model.draw(gr, m_trans);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AeccRehabCSVCanvas));
            this.SuspendLayout();
            // 
            // AeccRehabCSVCanvas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.Name = "AeccRehabCSVCanvas";
            this.ResumeLayout(false);
        }
    }
}

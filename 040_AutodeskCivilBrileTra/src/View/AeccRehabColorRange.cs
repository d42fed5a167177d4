/*
 * Shows a horizontal strip of colour cells running from red on the cut side through pale shades to
 * green on the fill side, with two triangular markers above it and two limit labels.
 * ColorRangeCount sets the number of steps per side and rebuilds the colours through
 * CreateColorRanges. SetCutFillLimits stores the limits, moves the markers through CalcColorIndex
 * and rewrites the labels. The paint handler derives all geometry from the client size on every
 * repaint. The static GetColorSamples uses the same colour list to turn a cut/fill range into
 * colour bands with value bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Civil.BrileTra.View
{
    public class AeccRehabColorRange : UserControl
    {
        private static readonly int BorderThickness = 2;
        private static readonly int IndicatorHeight = 10;
        /// <summary>
        /// Markers are 10 by 10 pixels; the half width is used to centre them and to inset the
        /// strip.
        /// </summary>
        private static readonly int IndicatorWidth = AeccRehabColorRange.IndicatorHeight;
        private static readonly int IndicatorSemiWidth = AeccRehabColorRange.IndicatorWidth / 2;

        private static readonly int Transparency = 128;  // 0 for full transparance, 255 for full opacity
        private static readonly double FullColorComponent = 255;
        
        /// <summary>
        /// Steps per side; the strip holds twice this many colours.
        /// </summary>
        private int _colorRangeCount = 20;

        private Rectangle _ColorBound;
        private Rectangle _startIndicatorBound;
        private Rectangle _endIndicatorBound;

        /// <summary>
        /// Cell indices under the two markers, kept within 0 to colorCount - 1 by their setters.
        /// </summary>
        private int _startColorIndex;
        private int _endColorIndex;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;

        #region Public Properties
        [DefaultValue(-10)]
        public double MaxCut { get; set; } = -10;
        
        [DefaultValue(10)]
        public double MaxFill { get; set; } = 10;
        #endregion


        private List<Color> _slideColors = new List<Color>();



        /// <summary>
        /// Number of colours in _slideColors, replaced once the constructor sets ColorRangeCount.
        /// </summary>
        private int colorCount = 10;
        public AeccRehabColorRange()
        {
            InitializeComponent();
            // Assigning the current value still builds the colours, because the setter skips an
            // unchanged count only once _slideColors is non-empty.
            ColorRangeCount = _colorRangeCount;
        }

        private void AeccRehabColorRange_Paint(object sender, PaintEventArgs e)
        {
            //calculate indicator positions;

            _ColorBound = new Rectangle(ClientRectangle.X, ClientRectangle.Y + IndicatorHeight, ClientRectangle.Width, ClientRectangle.Height - IndicatorHeight - tableLayoutPanel1.Height);

            // The horizontal inset of half a marker width keeps a marker centred on an end cell
            // inside the control.
            _ColorBound.Inflate(-IndicatorSemiWidth, -BorderThickness);


            Pen p = new Pen(Color.Black, (float)BorderThickness);
            e.Graphics.DrawRectangle(p, _ColorBound);
            // Shrinks by half the pen width so the colour cells fill inside the drawn border.
            _ColorBound.Inflate(-BorderThickness / 2, -BorderThickness / 2);
            //2 colorss colorscount = 2* ranges
            float colorWidth = _ColorBound.Width * 1.0f / colorCount;
            // A marker is centred over the middle of its cell: with a 400-pixel strip of 40 cells,
            // index 0 gives X + 5 - 5, so its left edge is at X.
            _startIndicatorBound = new Rectangle((int)(_ColorBound.Location.X + (StartColorIndex + .5) * colorWidth - IndicatorSemiWidth), 0, IndicatorWidth, IndicatorHeight);
            
            _endIndicatorBound = new Rectangle((int)(_ColorBound.Location.X + (EndColorIndex + .5) * colorWidth - IndicatorSemiWidth), 0, IndicatorWidth, IndicatorHeight);
            Point[] pointsFillArrows = new Point[3];
            // Each triangle points down, its tip at the bottom centre of the marker box and its
            // base along the top.
            pointsFillArrows[0].X = (_startIndicatorBound.X + _startIndicatorBound.Right) / 2;
            pointsFillArrows[0].Y = _startIndicatorBound.Bottom;
            pointsFillArrows[1].X = _startIndicatorBound.X;
            pointsFillArrows[1].Y = _startIndicatorBound.Top;
            pointsFillArrows[2].X = _startIndicatorBound.Right;
            pointsFillArrows[2].Y = _startIndicatorBound.Top;

            Point[] pointsCutArrows = new Point[3];
            pointsCutArrows[0].X = (_endIndicatorBound.X + _endIndicatorBound.Right) / 2;
            pointsCutArrows[0].Y = _endIndicatorBound.Bottom;
            pointsCutArrows[1].X = _endIndicatorBound.X; 
            pointsCutArrows[1].Y = _endIndicatorBound.Top;
            pointsCutArrows[2].X = _endIndicatorBound.Right;
            pointsCutArrows[2].Y = _endIndicatorBound.Top;

            SolidBrush b = new SolidBrush(Color.Black); 
            e.Graphics.DrawPolygon(p, pointsFillArrows);
            e.Graphics.FillPolygon(b, pointsFillArrows);

            e.Graphics.DrawPolygon(p, pointsCutArrows);
            e.Graphics.FillPolygon(b, pointsCutArrows);

            for (int i = 0; i < colorCount; i++)
            {
                SolidBrush fillBrush = new SolidBrush(_slideColors[i]);
                RectangleF singleColorRegion = new RectangleF(_ColorBound.Left + i * colorWidth, _ColorBound.Top, colorWidth, _ColorBound.Height);
                e.Graphics.FillRectangle(fillBrush, singleColorRegion);
            }
        }

        /// <summary>
        /// All geometry is recomputed when painting, so a resize only needs a repaint.
        /// </summary>
        private void AeccRehabColorRange_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        
        [DefaultValue(20)]
        public int ColorRangeCount
        {
            get
            {
                return _colorRangeCount;
            }
            set
            {
                // Counts below 1 are ignored; a rebuild sets colorCount to twice the count and
                // moves the markers before repainting.
                if (value < 1 || (_colorRangeCount == value && _slideColors.Count > 0)) return;
                _colorRangeCount = value;
                _slideColors = CreateColorRanges(_colorRangeCount);
                colorCount = _slideColors.Count;
                CalcColorIndex();
                this.Invalidate();
            }
        }

        

        [DefaultValue(0)]
        public int StartColorIndex
        {
            get
            {
                return _startColorIndex;
            }
            set
            {
                // Out-of-range values are dropped, keeping the previous index; the control
                // repaints only on a real change.
                if (value < 0 || value >= colorCount) return;

                if (_startColorIndex != value)
                {
                    _startColorIndex = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(0)]
        public int EndColorIndex
        {
            get
            {
                return _endColorIndex;
            }
            set
            {
                if (value < 0 || value >= colorCount) return;
                if (_endColorIndex != value)
                {
                    _endColorIndex = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Splits maxCut to maxFill into bands of width max(|maxCut|, |maxFill|) / colorRanges over
        /// the CreateColorRanges list, with index colorRanges as the band starting at zero.
        /// </summary>
        public static List<Tuple<Color, double, double>>  GetColorSamples(double maxCut, double maxFill, int colorRanges)
        {
            //TupleItem1 = Color, Tuple Item2 = cut min value, Tuple Item3 = cut max value
            if (double.IsNaN(maxCut) || double.IsNaN(maxFill)) return null;
            List<Tuple<Color, double, double>> samplesList = new List<Tuple<Color, double, double>>();
            if (colorRanges <= 0) return samplesList;

            List<Color> sampleColorsList = CreateColorRanges(colorRanges);

            double cutColorInterval = Math.Max(Math.Abs(maxCut), Math.Abs(maxFill)) / colorRanges;
            
            // maxCut / interval is never below -colorRanges, so the start index is at least 0.
            // When both limits are zero the interval is zero and one band at index colorRanges
            // results, bounded 0 to 0.
            int cutStartColor = cutColorInterval == 0 ? colorRanges : colorRanges + (int)Math.Floor(maxCut / cutColorInterval);      // Get Start Color
            int fillEndColor = cutColorInterval == 0 ? colorRanges : colorRanges + (int)Math.Floor(maxFill / cutColorInterval);      // Get End Color

            // A maxFill equal to the larger magnitude would land one past the list (5 + 5 = 10
            // with 10 colours), so it is clamped to the last colour.
            if (fillEndColor >= sampleColorsList.Count) fillEndColor = sampleColorsList.Count - 1; // truncate the ends
            
            // Inner bands span interval*(i-n) to interval*(i-n+1); the first band's lower bound
            // and the last band's upper bound are pushed further out. Example: maxCut -10, maxFill
            // 5 and n 5 give interval 2 and indices 0 to 7. The first band runs from -14 to -8,
            // band 6 from 2 to 4, and the last from 4 to 10.
            for (int colorIndex = cutStartColor; colorIndex <= fillEndColor; colorIndex++)
            {
                if (colorIndex == cutStartColor)
                {
                    if (colorIndex == fillEndColor)
                        samplesList.Add(new Tuple<Color, double, double>(sampleColorsList[colorIndex], (cutColorInterval * (colorIndex - colorRanges - 1) - cutColorInterval), (cutColorInterval * (colorIndex - colorRanges + 1) + cutColorInterval)));
                    else
                        samplesList.Add(new Tuple<Color, double, double>(sampleColorsList[colorIndex], (cutColorInterval * (colorIndex - colorRanges - 1) - cutColorInterval), cutColorInterval * (colorIndex - colorRanges + 1)));
                }
                else if (colorIndex == fillEndColor)
                    samplesList.Add(new Tuple<Color, double, double>(sampleColorsList[colorIndex], (cutColorInterval * (colorIndex - colorRanges)), (cutColorInterval *( colorIndex- colorRanges + 1 + 1) + cutColorInterval)));
                else
                    samplesList.Add(new Tuple<Color, double, double>(sampleColorsList[colorIndex], cutColorInterval * (colorIndex - colorRanges), cutColorInterval * (colorIndex - colorRanges + 1)));
            }
            
            return samplesList;
        }
        
        /// <summary>
        /// The labels start as max cut and max fill. With cut at or above zero and fill positive
        /// they become min and max fill. With cut negative and fill at or below zero they become
        /// min and max cut, the value nearer zero being the min cut. Cut at or above zero with fill
        /// at or below zero keeps the first texts.
        /// </summary>
        public void SetCutFillLimits(double maxCut, double maxFill)
        {
            MaxCut = maxCut;
            MaxFill = maxFill;
            CalcColorIndex();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AeccRehabColorRange));
            AeccReportElevationCellFormatter _aeccReportElevationCellFormatter = new AeccReportElevationCellFormatter("");
            this.label1.Text = resources.GetString("MaxCutValueString") + _aeccReportElevationCellFormatter.AsString(maxCut);
            this.label2.Text = resources.GetString("MaxFillValueString") + _aeccReportElevationCellFormatter.AsString(maxFill);
            if (maxCut < 0 && maxFill > 0)
            {
                this.label1.Text = resources.GetString("MaxCutValueString") + _aeccReportElevationCellFormatter.AsString(maxCut);
                this.label2.Text = resources.GetString("MaxFillValueString") + _aeccReportElevationCellFormatter.AsString(maxFill);
            }
            else if (maxCut >= 0 && maxFill > 0)
            {
                this.label1.Text = resources.GetString("MinFillValueString") + _aeccReportElevationCellFormatter.AsString(Math.Min(maxCut, maxFill));
                this.label2.Text = resources.GetString("MaxFillValueString") + _aeccReportElevationCellFormatter.AsString(Math.Max(maxCut, maxFill));
            }else if (maxCut < 0 && maxFill <= 0)
            {
                this.label1.Text = resources.GetString("MinCutValueString") + _aeccReportElevationCellFormatter.AsString(Math.Max(maxCut, maxFill));
                this.label2.Text = resources.GetString("MaxCutValueString") + _aeccReportElevationCellFormatter.AsString(Math.Min(maxCut, maxFill));
            }
        }

        /// <summary>
        /// Returns 2 * colorRanges colours at alpha 128: red with green and blue rising 255 /
        /// colorRanges per step, then the same steps mirrored onto green. Example with 5: (255,0,0)
        /// up to (255,204,204), then (204,255,204) down to (0,255,0).
        /// </summary>
        protected static List<Color> CreateColorRanges(int colorRanges)
        {
            List<Color> sampleColorsList = new List<Color>();

            for (int stepIndex = 0; stepIndex < colorRanges; stepIndex++)  // Cut part
            {

                sampleColorsList.Add(Color.FromArgb(Transparency, (int)FullColorComponent, (byte)(FullColorComponent * stepIndex / colorRanges), (byte)(FullColorComponent * stepIndex / colorRanges)));
            }

            for (int stepIndex = colorRanges - 1; stepIndex >= 0; stepIndex--) // Fill part
            {
                sampleColorsList.Add(Color.FromArgb(Transparency, (byte)(FullColorComponent * stepIndex / colorRanges), (int)FullColorComponent, (byte)(FullColorComponent * stepIndex / colorRanges)));
            }
            return sampleColorsList;
        }

        /// <summary>
        /// Sets the markers apart by MaxFill - MaxCut measured in cells sized by the larger limit.
        /// With 20 ranges, -10 and 5 give a cell size of 0.5, a start of 0 and an end of 30. With
        /// -5 and 10 the end is the last cell, 39, and the start is 39 - 30 = 9.
        /// </summary>
        private void CalcColorIndex()
        {
            if (Math.Abs(MaxCut) > Math.Abs(MaxFill))
            {
                StartColorIndex = 0;
                var colorSize = Math.Abs(MaxCut) / ColorRangeCount;
                EndColorIndex = StartColorIndex + (int)((MaxFill - MaxCut) / colorSize);
                
            }
            else
            {
                EndColorIndex = colorCount - 1;
                var colorSize = Math.Abs(MaxFill) / ColorRangeCount;
                StartColorIndex = Math.Max(0, EndColorIndex - (int)((MaxFill - MaxCut) / colorSize));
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

        /// <summary>
        /// Lays out the label panel and wires the paint and resize handlers; texts and sizes come
        /// from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AeccRehabColorRange));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // AeccRehabColorRange
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AeccRehabColorRange";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AeccRehabColorRange_Paint);
            this.Resize += new System.EventHandler(this.AeccRehabColorRange_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

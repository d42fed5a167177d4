/*
 * Draws a channel's flow-versus-depth curve into Pic1, with flow on the horizontal axis and depth
 * on the vertical. ChPCurvePlot reads the points held in Module1, using entries 1 through
 * ChNPoints for the curve and entry 0 for the grade-line point. It picks tick steps from the data
 * range, passes them through CoordinateConverter with the flow and length factors, and keeps the
 * resulting limits and window in shared fields. ConvertToPixels depends on that window (SX1, SY1,
 * SX2, SY2), so it is meaningful only after a plot has set it.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Express
{
    public partial class MainMenu : System.Windows.Forms.UserControl
    {
        #region Procedures

        /// <summary>
        /// Redraws the whole plot from scratch, including the grid, labels, curve, grade line and
        /// legend. It also resizes Pic1 and the scroll bars for the current zoom state.
        /// </summary>
        public void ChPCurvePlot()
        {
            // These per-plot values are reset first so that nothing from a previous plot is
            // carried into this one.
            InterYScale = 0f;
            PADX = 0f;
            YScaleTicks = 0;
            Bottom_Renamed = 0f;
            DATUM = 0f;
            HT = 0f;
            IncV = 0f;
            LIMIT = 0;

            this.Pic1.CreateHydroGraphics();

            Pic1.Cls();

            // A curve needs at least two points. With fewer, a centred message is printed on a
            // 0–100 scale and nothing else is drawn.
            if (ChNPoints < 2)
            {
                Pic1.Scale(0, 0, 100, 100);
                Pic1.ForeColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                GridText = My.Resources.Resources.MainMenu_Plot_not_available;
                Pic1.CurrentX = (float)(50f - 0.5 * Pic1.TextWidth(GridText));
                Pic1.CurrentY = 50f;
                Pic1.Print(ref GridText);
                return;
            }

            // Sc selects the entry of ChInvEl that is added to the depth labels further down, so
            // it is forced to at least 1.
            if (Module1.Sc == 0)
                Module1.Sc = 1;

            // The depth range is taken from the first and last points, so the points are expected
            // in ascending depth order.
            YMAXV = Module1.ChDepth[ChNPoints].EngValue;
            YMINV = Module1.ChDepth[1].EngValue;

            // Fix truncates toward zero, so for example depths 0.5 to 4.3 give YMINV = Fix(0.5) =
            // 0 and YMAXV = Fix(5.3) = 5.
            YMAXV = Conversion.Fix(YMAXV + 1f);
            YMINV = Conversion.Fix(YMINV);
            DATUM = YMINV;
            HT = YMAXV;

            XMAXV = 0f;

            // The largest flow sets the right-hand end of the axis, and the left-hand end stays at
            // zero.
            for (var I = 1; I <= ChNPoints; I++)
            {
                if (Module1.ChQ[I].EngValue > XMAXV)
                    XMAXV = Module1.ChQ[I].EngValue;
            }

            XMINV = 0f;

            Pic1.FontSize = 8f;
            Pic1.DrawWidth = 2;
            Pic1.DrawStyle = 0; // Solid Line
            Pic1.FillStyle = 0;
            Pic1.FillColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
            PADX = XMAXV - XMINV;
            Pic1.DrawStyle = 0; // Solid Line
            Pic1.DrawWidth = 1;

            // This table picks the step between vertical grid lines from the flow span. Boundary
            // values match the first band they fall in, so a span of exactly 20 gives 1. A span
            // below 1 falls through to the final else and gets 10.
            var ScRange = XMAXV - XMINV;
            if (ScRange >= 1f & ScRange <= 20f)
            {
                SCX = 1f;
            }
            else if (ScRange >= 20f & ScRange <= 50f)
            {
                SCX = 2f;
            }
            else if (ScRange >= 50f & ScRange <= 100f)
            {
                SCX = 5f;
            }
            else if (ScRange >= 100f & ScRange <= 200f)
            {
                SCX = 10f;
            }
            else if (ScRange >= 200f & ScRange <= 500f)
            {
                SCX = 25f;
            }
            else if (ScRange >= 500f & ScRange <= 1000f)
            {
                SCX = 50f;
            }
            else if (ScRange >= 1000f & ScRange <= 2000f)
            {
                SCX = 200f;
            }
            else if (ScRange >= 2000f & ScRange <= 5000f)
            {
                SCX = 500f;
            }
            else if (ScRange >= 5000f & ScRange <= 10000f)
            {
                SCX = 1000f;
            }
            else if (ScRange >= 10000f & ScRange <= 20000f)
            {
                SCX = 2000f;
            }
            else if (ScRange >= 20000f & ScRange <= 50000f)
            {
                SCX = 5000f;
            }
            else if (ScRange >= 50000f & ScRange <= 100000f)
            {
                SCX = 10000f;
            }
            else if (ScRange > 100000f)
            {
                SCX = 20000f;
            }
            else
            {
                SCX = 10f;
            }

            // Major depth ticks start at the rounded depth span, halved at most twice when above
            // 10. For example, a span of 36 gives 18 and then 9.
            YScaleTicks = (short)Math.Round(YMAXV - YMINV);
            if (YScaleTicks > 10)
                YScaleTicks = (short)Math.Round(YScaleTicks / 2.0);
            if (YScaleTicks > 10)
                YScaleTicks = (short)Math.Round(YScaleTicks / 2.0);

            StartY = DATUM;
            // The step is truncated and then bumped by one if the ticks would fall short of HT.
            // For example, span 5 with 5 ticks gives step 1, which covers it; span 7 with 4 ticks
            // gives Fix(1.75) = 1, bumped to 2.
            YSCALE = Conversion.Fix((HT - StartY) / YScaleTicks);

            if (YSCALE * YScaleTicks < HT - StartY)
                YSCALE += 1f;

            // The flow tick count is rounded up the same way. For example, span 37 with step 2
            // gives Int(18.5) = 18, and 0 + 36 < 37 raises it to 19.
            LIMIT = (short)Conversion.Int((XMAXV - XMINV) / SCX);

            if (XMINV + LIMIT * SCX < XMAXV)
                LIMIT = (short)(LIMIT + 1);

            InterYScale = YSCALE * 5f;

            // update values
            var ScCV = new CoordinateConverter(FlowCfs2Cms.Factor, XMINV, SCX, (ushort)LIMIT);

            SCX = ScCV.NewIncrement;
            LIMIT = (short)ScCV.NewNumOfTicks;
            XMINV = ScCV.NewStartValue;

            var LenCV = new CoordinateConverter(LengthFt2M.Factor, StartY, YSCALE, (ushort)YScaleTicks);

            YSCALE = LenCV.NewIncrement;
            YScaleTicks = (short)LenCV.NewNumOfTicks;
            StartY = LenCV.NewStartValue;
            XMAXV = XMINV + LIMIT * SCX;
            PADX = XMAXV - XMINV;

            // This simplifies to StartY minus 0.22 times the depth span, leaving room below the
            // grid for flow labels and the legend.
            Bottom_Renamed = (float)(StartY - 0.11 * (StartY + 2f * (YSCALE * YScaleTicks) - StartY));

            // The user window gets margins of 16% of the flow span on the left, 18% on the right
            // and 20% of the depth span above the top. It is only recomputed when not zooming, so
            // a zoomed window set elsewhere survives a redraw.
            if (!this.ZoomOn & !this.ImZoomed)
            {
                SX1 = (float)(XMINV - 0.16 * PADX);
                SY1 = (float)(StartY + 1.2 * (YSCALE * YScaleTicks));
                SX2 = (float)(XMAXV + 0.18 * PADX);
                SY2 = Bottom_Renamed;
                this.SetScroll();
            }

            // Outside zoom, Pic1 fills the panel width. When zoomed, Pic1 is narrowed to leave
            // room for the grid and a vertical scroll bar, and both scroll bars are placed on its
            // right and bottom edges.
            if (!this.ImZoomed)
            {
                Pic1.Width = Panel.Width;
                Pic1.Height = (int)Math.Round(VB6Compatability.TwipsToPixelsY(Pic1Ht));
            }
            else
            {
                Pic1.Width = (int)Math.Round(VB6Compatability.TwipsToPixelsX(VB6Compatability.PixelsToTwipsX(this.Width) - VB6Compatability.PixelsToTwipsX(this.Grid.Left) - VB6Compatability.PixelsToTwipsX(this.Grid.Width) * 1.05d - 1.5d * VB6Compatability.PixelsToTwipsX(this.SCROLLY.Width)));
                Pic1.Height = (int)Math.Round(VB6Compatability.TwipsToPixelsY(Pic1Ht - VB6Compatability.PixelsToTwipsY(this.SCROLLX.Height)));
                SCROLLY.Left = (int)Math.Round(VB6Compatability.TwipsToPixelsX(VB6Compatability.PixelsToTwipsX(this.Pic1.Left) + VB6Compatability.PixelsToTwipsX(this.Pic1.Width)));
                SCROLLY.Top = this.Pic1.Top;
                SCROLLY.Height = this.Pic1.Height;
                SCROLLX.Left = this.Pic1.Left;
                SCROLLX.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(this.Pic1.Top) + VB6Compatability.PixelsToTwipsY(this.Pic1.Height)));
                SCROLLX.Width = this.Pic1.Width;
            }

            this.SCROLLX.Visible = this.ImZoomed;
            this.SCROLLY.Visible = this.ImZoomed;
            // ScrollPanel sits in the corner where the two scroll bars meet and is shown only
            // while zoomed.
            this.ScrollPanel.Top = this.SCROLLX.Top;
            this.ScrollPanel.Left = this.SCROLLY.Left;
            this.ScrollPanel.Width = this.SCROLLY.Width;
            this.ScrollPanel.Height = this.SCROLLX.Height;
            this.ScrollPanel.Visible = this.ImZoomed;
            Pic1.Scale(SX1, SY1, SX2, SY2);
            Pic1.ForeColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
            Pic1.DrawWidth = 1;
            Pic1.FillStyle = 1;

            // InterYScale is the number of light minor lines per major depth step. For example,
            // step 1 gives 5, step 3 gives 6, and step 4 gives 20, which is halved to 10 and then
            // capped to 5.
            if (YSCALE == 3)
            {
                InterYScale = YSCALE * 2f;
            }

            if (InterYScale > 10f)
            {
                InterYScale = InterYScale / 2f;
            }

            if (InterYScale >= 10f)
            {
                InterYScale = 5f;
            }

            // Each pass draws minor lines at fractions of the step up to the next major tick. The
            // last one lands on the next major line, which is drawn over it later in black.
            for (var J = 0; J <= YScaleTicks - 1; J++)
            {
                IncV = J;

                var loopTo = (short)Math.Round(InterYScale);
                for (short I = 1; I <= loopTo; I++)
                {
                    IncV = IncV + 1f / InterYScale;
                    Pic1.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Microsoft.VisualBasic.Information.RGB(200, 200, 200), false, false);
                }
            }

            Pic1.ForeColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
            Pic1.DrawWidth = 1;
            var loopTo1 = LIMIT;
            // This loop draws one vertical line per flow tick, LIMIT + 1 in all, each with a
            // centred label under the grid's base.
            for (var J = 0; J <= loopTo1; J++)
            {
                Pic1.Line(XMINV + J * SCX, StartY, XMINV + J * SCX, StartY + YSCALE * YScaleTicks, Microsoft.VisualBasic.Information.RGB(0, 0, 0), false, false);

                Pic1.CurrentX = (float)(XMINV + J * SCX);

                // Labels show the value times the flow factor. Values of 1000 or more get
                // thousands separators, values up to 10 get one decimal place, and other values
                // are shown as whole numbers.
                var X = (float)((XMINV + J * SCX) * FlowCfs2Cms.Factor);

                if (X >= 1000f)
                {
                    GridText = X.ToString("#,##0");
                }
                else if (X <= 10f)
                {
                    GridText = X.ToString("0.0");
                }
                else
                {
                    GridText = X.ToString("0");
                }

                Pic1.CurrentY = (float)(StartY - 0.5 * Math.Abs(Pic1.TextHeight(GridText)));
                Pic1.CurrentX = (float)(Pic1.CurrentX - 0.5 * Pic1.TextWidth(GridText));
                Pic1.Print(ref GridText);
            }

            // The depth and elevation titles sit above the left and right label columns, two text
            // heights over the top of the grid, with the channel name centred between them in
            // bold.
            GridText = string.Format(My.Resources.Resources.ExpressApp_Depth_format_0, Module1.UnitFeet);
            Pic1.CurrentY = (float)(StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Pic1.TextHeight(GridText)));
            Pic1.CurrentX = (float)(XMINV - 1.25 * Math.Abs(Pic1.TextWidth(GridText)));
            Pic1.Print(ref GridText);
            GridText = string.Format(My.Resources.Resources.ExpressApp_Elev_format_0, Module1.UnitFeet);
            Pic1.CurrentY = (float)(StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Pic1.TextHeight(GridText)));
            Pic1.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Pic1.ScaleWidth + 0.15 * Math.Abs(Pic1.TextWidth(GridText)));
            Pic1.Print(ref GridText);
            GridText = Module1.ChannelName;
            Pic1.FontBold = true;
            Pic1.FontSize = 10f;
            Pic1.CurrentY = (float)(StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Pic1.TextHeight(GridText)));
            Pic1.CurrentX = (float)(XMINV + (XMAXV - XMINV) * 0.5d - 0.5d * Math.Abs(Pic1.TextWidth(GridText)));
            Pic1.Print(ref GridText);
            Pic1.FontSize = 8f;
            Pic1.FontBold = false;
            var loopTo2 = YScaleTicks;
            // Each major depth line overhangs the grid by 2% of the scale width on both sides. The
            // left label is the converted depth truncated to two decimals. The right label adds
            // that depth to the invert elevation selected by Sc.
            for (var J = 0; J <= loopTo2; J++)
            {
                Pic1.Line((double)(XMINV - 0.02 * Pic1.ScaleWidth), (double)(StartY + J * YSCALE), (double)(XMINV + LIMIT * SCX + 0.02 * Pic1.ScaleWidth), (double)(StartY + J * YSCALE), Microsoft.VisualBasic.Information.RGB(0, 0, 0), false, false);
                var Y = (float)((StartY + J * YSCALE) * LengthFt2M.Factor);
                Y = (float)(Conversion.Fix(Y * 100f) / 100.0d);
                GridText = Y.ToString(Module1.UnitFormat);
                Pic1.CurrentY = (float)(StartY + J * YSCALE + 0.5 * Math.Abs(Pic1.TextHeight(GridText)));
                Pic1.CurrentX = (float)(XMINV - 0.02 * Pic1.ScaleWidth - 1.25 * Pic1.TextWidth(GridText));
                Pic1.Print(ref GridText);
                Pic1.CurrentY = (float)(StartY + J * YSCALE + 0.5 * Math.Abs(Pic1.TextHeight(GridText)));
                Pic1.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Pic1.ScaleWidth + Pic1.TextWidth("A"));
                GridText = (Module1.ChInvEl[Module1.Sc].Value + Y).ToString(Module1.UnitFormat);
                Pic1.Print(ref GridText);
            }

            GridText = string.Format(My.Resources.Resources.ExpressApp_Q_format_0, Module1.UnitQ);
            Pic1.CurrentX = (float)(XMINV + (XMAXV - XMINV));
            Pic1.CurrentY = (float)(YMINV + 1.5 * Pic1.TextHeight(GridText));
            Pic1.Print(ref GridText);
            // Pen sets the start point. If the lowest point sits exactly on YMINV, the curve
            // starts there; otherwise it starts at zero flow on YMINV. Each Line call then
            // continues from the previous point to the next pair in ChQ and ChDepth.
            Pic1.ForeColor = this.PCurveOcColor;
            Pic1.DrawWidth = 1;
            Pic1.DrawStyle = 0;
            H = XMINV;
            K = YMINV;
            if (K == Module1.ChDepth[1].EngValue)
                H = Module1.ChQ[1].EngValue;
            Pic1.PSet(H, K);
            Pic1.DrawWidth = 2;
            var loopTo3 = ChNPoints;
            for (var I = 1; I <= loopTo3; I++)
            {
                H = Module1.ChQ[I].EngValue;
                K = Module1.ChDepth[I].EngValue;
                Pic1.Line(H, K, -1);
            }

            // HGL
            if (!ErrorHGL)
            {
                Pic1.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
                Pic1.DrawWidth = 1;
                Pic1.DrawStyle = 2;
                H = (float)(XMINV - 0.01 * Pic1.ScaleWidth);
                K = Module1.ChDepth[0].EngValue;
                Pic1.PSet(H, K);
                H = (float)(XMINV + LIMIT * SCX + 0.01 * Pic1.ScaleWidth);
                Pic1.Line(H, K, -1);
                H = Module1.ChQ[0].EngValue;
                Pic1.PSet(H, K);
                K = (float)(YMINV + 0.02 * Pic1.ScaleHeight);
                Pic1.Line(H, K, -1);
                H = Module1.ChQ[0].EngValue;
                K = Module1.ChDepth[0].EngValue;
                Pic1.DrawWidth = 3;
                Pic1.FillColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                Pic1.FillStyle = 0;
                Pic1.Circle(H, K, (float)(0.004 * Pic1.ScaleWidth), VB6Constants.vbRed, float.NaN, float.NaN, 1f);
                Pic1.DrawStyle = 0;
            }

            var ScaleLen = (float)(0.05 * Pic1.ScaleWidth);
            GridText = My.Resources.Resources.MainMenu___Normal_Depth;
            Pic1.ForeColor = this.PCurveOcColor;
            Pic1.DrawWidth = 2;
            Pic1.DrawStyle = 0;
            H = XMINV;
            K = (float)(StartY + 2.5 * Pic1.TextHeight(GridText));
            Pic1.Line(H, K, H + ScaleLen, K, -1, false, false);
            Pic1.CurrentY = (float)(K - 0.5 * Pic1.TextHeight(GridText));
            Pic1.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
            Pic1.Print(ref GridText);
        }

        /// <summary>
        /// Turns the user-unit point in H and K into pixel offsets within Pic1, measuring H from
        /// SX1 and K from the top edge. The scale mode is temporarily switched to pixels to read
        /// the pixel height, so the user window is restored afterwards for later drawing in user
        /// units.
        /// </summary>
        private void ConvertToPixels()
        {
            H = Pic1.ScaleX(H, (short)VB6Constants.vbUser, (short)VB6Constants.vbPixels);
            H -= Pic1.ScaleX(SX1, (short)VB6Constants.vbUser, (short)VB6Constants.vbPixels);
            K = Math.Abs(Pic1.ScaleY(K, (short)VB6Constants.vbUser, (short)VB6Constants.vbPixels));
            K += Pic1.ScaleY(SY2, (short)VB6Constants.vbUser, (short)VB6Constants.vbPixels);
            Pic1.ScaleMode = (short)VB6Constants.vbPixels;
            K = Math.Abs(Pic1.ScaleHeight) - K;
            Pic1.Scale(SX1, SY1, SX2, SY2);
        }

        #endregion
    }
}

/*
 * Draws the results plots and fills the results table for the menu control. Each plot method
 * checks that results are current, copies 1-based point arrays from Module1 into lists, calls
 * PlotFrame to set the scale and draw the axes, draws its series with PlotLine, then calls
 * EndDraw. GridText is the shared buffer passed by ref to Print. SX1–SY2 keep the plot window,
 * which is left unchanged while ImZoomed is set. The selected GridCR row chooses the point shown
 * in the culvert and channel plots, and FillReport lays the table out to match that row mapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

namespace Express
{
    public partial class MainMenu : UserControl
    {
        /// <summary>Prints a centred message on an empty plot.</summary>
        private void PlotMessage(string message)
        {
            // Fixed 0–100 scale on both axes, so x = 50 minus half the text width centres the
            // message horizontally.
            Pic1.CreateHydroGraphics();
            Pic1.Cls();
            Pic1.Scale(0, 0, 100, 100);
            Pic1.ForeColor = ColorTranslator.ToOle(Color.Black);
            GridText = message;
            Pic1.CurrentX = (float)(50f - 0.5 * Pic1.TextWidth(GridText));
            Pic1.CurrentY = 50f;
            Pic1.Print(ref GridText);
        }

        /// <summary>Sets the plot window around the extents given (unless zoomed) and draws a labelled frame.</summary>
        private void PlotFrame(float xMin, float xMax, float yMin, float yMax, string xLabel, string yLabel)
        {
            // A zero or inverted span is widened to 1 so the padding and tick steps stay non-zero.
            // For example, xMin = xMax = 5 gives an x range of 5 to 6.
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;
            if (!ImZoomed)
            {
                // Example: x from 0 to 100 gives padX = 12, so SX1 = -12 and SX2 = 106. The left
                // margin is twice the right one, leaving room for the y tick labels. SY1 is taken
                // from the top of the range and SY2 from the bottom.
                float padX = (xMax - xMin) * 0.12f, padY = (yMax - yMin) * 0.15f;
                SX1 = xMin - padX;
                SX2 = xMax + padX * 0.5f;
                SY1 = yMax + padY;
                SY2 = yMin - padY;
            }
            Pic1.CreateHydroGraphics();
            Pic1.Cls();
            Pic1.Scale(SX1, SY1, SX2, SY2);
            Pic1.DrawWidth = 1;
            Pic1.DrawStyle = 0;
            Pic1.ForeColor = ColorTranslator.ToOle(Color.Black);
            Pic1.Line(xMin, yMin, xMax, yMax, ColorTranslator.ToOle(Color.Gray), true, false);
            // Six ticks per axis, at 0%, 20%, and so on up to 100% of the span, each with a grid
            // line and a label of up to two decimals.
            for (int i = 0; i <= 5; i++)
            {
                float x = xMin + (xMax - xMin) * i / 5f;
                float y = yMin + (yMax - yMin) * i / 5f;
                Pic1.Line(x, yMin, x, yMax, ColorTranslator.ToOle(Color.Gainsboro));
                Pic1.Line(xMin, y, xMax, y, ColorTranslator.ToOle(Color.Gainsboro));
                GridText = x.ToString("0.##");
                Pic1.CurrentX = x - 0.5f * Pic1.TextWidth(GridText);
                Pic1.CurrentY = yMin;
                Pic1.Print(ref GridText);
                GridText = y.ToString("0.##");
                // Starting 1.1 label widths left of xMin places the y labels just outside the left
                // edge of the frame.
                Pic1.CurrentX = xMin - 1.1f * Pic1.TextWidth(GridText);
                Pic1.CurrentY = y;
                Pic1.Print(ref GridText);
            }
            GridText = xLabel;
            Pic1.CurrentX = (xMin + xMax) / 2f - 0.5f * Pic1.TextWidth(GridText);
            // The x label sits 7% of the y span below the axis and the y label 10% above the top.
            // Both fit inside the 15% vertical padding.
            Pic1.CurrentY = yMin - (yMax - yMin) * 0.07f;
            Pic1.Print(ref GridText);
            GridText = yLabel;
            Pic1.CurrentX = xMin;
            Pic1.CurrentY = yMax + (yMax - yMin) * 0.1f;
            Pic1.Print(ref GridText);
        }

        /// <summary>Draws a polyline in the colour given.</summary>
        private void PlotLine(IList<float> xs, IList<float> ys, int color)
        {
            // Joins consecutive points. A list with fewer than two points draws nothing, and ys
            // must be at least as long as xs.
            for (int i = 1; i < xs.Count; i++)
            {
                Pic1.Line(xs[i - 1], ys[i - 1], xs[i], ys[i], color);
            }
        }

        /// <summary>Culvert profile: invert, crown, embankment and the hydraulic grade of the flow shown.</summary>
        public void PlotCulv()
        {
            int sc = Module1.Sc;
            // Drawing is refused when results are stale, when there are no points, or while
            // DiagBut is checked.
            if (!Module1.CurrentCalc[sc] || NPoints < 1 || DiagBut.Checked)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            // Maps the selected grid row to a 1-based point, clamped to 1..NPoints. For example,
            // Row 2 with FixedRows 2 gives point 1.
            int point = Math.Max(1, Math.Min(NPoints, GridCR.Row - GridCR.FixedRows + 1));
            float length = Module1.RLC[sc].Value;
            float up = Module1.INVU[sc].Value, dn = Module1.INVD[sc].Value, rise = Module1.PRISE[sc].Value;
            // Raising the top to the headwater elevation keeps the grade line inside the frame.
            float top = Math.Max(Module1.TOPELEV[sc].Value, Module1.HGE[point].Value);
            // The frame extends a quarter of the barrel length beyond each end, giving room for
            // the approach and exit segments of the grade line.
            float xUp = -0.25f * length, xEnd = 1.25f * length;
            PlotFrame(xUp, xEnd, Math.Min(dn, up) - rise * 0.5f, top + rise * 0.5f, LengthFt2M.Unit, LengthFt2M.Unit);
            // Invert line from the upstream to the downstream invert; the next line is the crown,
            // one rise above it.
            PlotLine(new[] { 0f, length }, new[] { up, dn }, ColorTranslator.ToOle(Color.Black));
            PlotLine(new[] { 0f, length }, new[] { up + rise, dn + rise }, ColorTranslator.ToOle(Color.Black));
            float topWidth = Module1.TOPWIDTH[sc].Value;
            // Centres the crest on the barrel. Example: length 100 and top width 40 give a crest
            // from 30 to 70 at TOPELEV, sloping down to the crown at each end.
            float crestStart = (length - topWidth) / 2f;
            PlotLine(new[] { 0f, crestStart, crestStart + topWidth, length }, new[] { up + rise, Module1.TOPELEV[sc].Value, Module1.TOPELEV[sc].Value, dn + rise }, ColorTranslator.ToOle(Color.SaddleBrown));
            Pic1.DrawWidth = 2;
            // Grade line: headwater HGE at the left edge, HGU at the inlet, HGD at the outlet,
            // then flat at HGD to the right edge.
            PlotLine(new[] { xUp, 0f, length, xEnd }, new[] { Module1.HGE[point].Value, Module1.HGU[point].Value, Module1.HGD[point].Value, Module1.HGD[point].Value }, ColorTranslator.ToOle(Color.Blue));
            Pic1.DrawWidth = 1;
            Pic1.EndDraw();
        }

        /// <summary>Channel section with the water surface of the flow shown.</summary>
        public void PlotChannel()
        {
            int sc = Module1.Sc;
            if (!Module1.ChCurrentCalc[sc] || ChNPoints < 1 || DiagBut.Checked || Module1.StaEl == null)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            var xs = new List<float>();
            var ys = new List<float>();
            // Station/elevation pairs start at index 1.
            for (int h = 1; h < Module1.StaEl.GetLength(0); h++)
            {
                // The first all-zero pair after the first point ends the section. The first point
                // itself may be (0, 0).
                if (h > 1 && Module1.StaEl[h, 0, sc].EngValue == 0 && Module1.StaEl[h, 1, sc].EngValue == 0) break;
                xs.Add(Module1.StaEl[h, 0, sc].Value);
                ys.Add(Module1.StaEl[h, 1, sc].Value);
            }
            // At least two points are needed to form a segment.
            if (xs.Count < 2)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            PlotFrame(Min(xs), Max(xs), Min(ys), Max(ys), LengthFt2M.Unit, LengthFt2M.Unit);
            Pic1.DrawWidth = 2;
            PlotLine(xs, ys, ColorTranslator.ToOle(Color.Black));
            int point = Math.Max(1, Math.Min(ChNPoints, GridCR.Row - GridCR.FixedRows + 1));
            // Water surface elevation is the channel invert plus the depth at the selected point.
            float wse = Module1.ChInvEl[sc].Value + Module1.ChDepth[point].Value;
            var wx = WaterEdges(xs, ys, wse);
            // Only the outermost crossings are joined, so one level line spans from the first edge
            // to the last.
            if (wx.Count >= 2)
            {
                PlotLine(new[] { wx[0], wx[wx.Count - 1] }, new[] { wse, wse }, ColorTranslator.ToOle(Color.Blue));
            }
            Pic1.DrawWidth = 1;
            Pic1.EndDraw();
        }

        /// <summary>Stations where the section crosses a water surface elevation.</summary>
        private static List<float> WaterEdges(IList<float> xs, IList<float> ys, float wse)
        {
            var edges = new List<float>();
            for (int i = 1; i < xs.Count; i++)
            {
                // A product of zero or less means the segment touches or crosses the surface. Flat
                // segments are skipped because the interpolation would divide by zero. A vertex
                // lying exactly on the surface is added by both segments that meet at it.
                if ((ys[i - 1] - wse) * (ys[i] - wse) <= 0 && ys[i - 1] != ys[i])
                {
                    // Linear interpolation. Example: stations 0→10, elevations 5→1, surface 3
                    // gives 0 + 10·(3−5)/(1−5) = 5.
                    edges.Add(xs[i - 1] + (xs[i] - xs[i - 1]) * (wse - ys[i - 1]) / (ys[i] - ys[i - 1]));
                }
            }
            return edges;
        }

        /// <summary>
        /// An empty list returns float.MaxValue.
        /// </summary>
        private static float Min(IList<float> values)
        {
            float m = float.MaxValue;
            foreach (float v in values) m = Math.Min(m, v);
            return m;
        }

        /// <summary>
        /// An empty list returns float.MinValue. The 0.1 floors used by callers then keep the range
        /// positive.
        /// </summary>
        private static float Max(IList<float> values)
        {
            float m = float.MinValue;
            foreach (float v in values) m = Math.Max(m, v);
            return m;
        }

        /// <summary>Inlet rating: intercepted and bypass flow against the approach flow.</summary>
        public void PlotInlet()
        {
            int sc = Module1.Sc;
            // The InlQ null check guards the loop below, which reads InlQ, InlQC and InlQBY by
            // index.
            if (!Module1.InCurrentCalc[sc] || InlNPoints < 1 || DiagBut.Checked || Module1.InlQ == null)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            var q = new List<float>();
            var qc = new List<float>();
            var qby = new List<float>();
            // Stops at whichever is smaller, the point count or the array length, so it never
            // reads past the end of InlQ.
            for (int i = 1; i <= InlNPoints && i < Module1.InlQ.Length; i++)
            {
                q.Add(Module1.InlQ[i].Value);
                qc.Add(Module1.InlQC[i].Value);
                qby.Add(Module1.InlQBY[i].Value);
            }
            // Both axes run from 0 to the largest approach flow, so intercepted and bypass flow
            // (blue and red) are on the same scale as the flow along x.
            PlotFrame(0, Math.Max(Max(q), 0.1f), 0, Math.Max(Max(q), 0.1f), FlowCfs2Cms.Unit, FlowCfs2Cms.Unit);
            Pic1.DrawWidth = 2;
            PlotLine(q, qc, ColorTranslator.ToOle(Color.Blue));
            PlotLine(q, qby, ColorTranslator.ToOle(Color.Red));
            Pic1.DrawWidth = 1;
            Pic1.EndDraw();
        }

        /// <summary>Runoff hydrograph, with the outflow when a target flow is set.</summary>
        public void PlotHyd()
        {
            int sc = Module1.Sc;
            if (!Module1.HydCurrentCalc[sc] || Module1.HydNPoints < 2 || DiagBut.Checked || Module1.Hyd == null)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            var t = new List<float>();
            var q = new List<float>();
            var o = new List<float>();
            // DUR sets the time between samples, never less than 1.
            float step = Math.Max((short)1, Module1.DUR[sc]);
            // Samples run from 0 to HydNPoints inclusive, giving HydNPoints + 1 points.
            for (int i = 0; i <= Module1.HydNPoints && i < Module1.Hyd.Length; i++)
            {
                t.Add(i * step);
                // Hyd and HOut hold plain numbers, so they are converted with the flow factor
                // here, unlike the .Value fields used elsewhere.
                q.Add(Module1.Hyd[i] * FlowCfs2Cms.Factor);
                // A missing or short outflow array plots as zero flow.
                o.Add(Module1.HOut != null && i < Module1.HOut.Length ? Module1.HOut[i] * FlowCfs2Cms.Factor : 0f);
            }
            PlotFrame(0, Max(t), 0, Math.Max(Max(q), 0.1f), Module1.UnitTime, FlowCfs2Cms.Unit);
            Pic1.DrawWidth = 2;
            // A stored colour of 0 means none was chosen, so the default is used; the same rule
            // applies to the other curve colours.
            PlotLine(t, q, HydColorIn == 0 ? ColorTranslator.ToOle(Color.Blue) : HydColorIn);
            // Outflow is drawn only when a positive target flow is set.
            if (Module1.QTarget[sc].EngValue > 0)
            {
                PlotLine(t, o, HydColorOut == 0 ? ColorTranslator.ToOle(Color.Red) : HydColorOut);
            }
            Pic1.DrawWidth = 1;
            Pic1.EndDraw();
        }

        /// <summary>Culvert rating: headwater elevation against flow.</summary>
        public void PCurvePlot()
        {
            int sc = Module1.Sc;
            // Unlike the other plots, this one does not check whether results are current.
            if (NPoints < 2 || Module1.Q == null)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            var q = new List<float>();
            var hw = new List<float>();
            for (int i = 1; i <= NPoints && i < Module1.Q.Length; i++)
            {
                q.Add(Module1.Q[i].Value);
                hw.Add(Module1.HGE[i].Value);
            }
            // The y range starts at the upstream invert and reaches at least 0.1 above it, so a
            // headwater at or below the invert still gives a valid frame.
            PlotFrame(Min(q), Max(q), Module1.INVU[sc].Value, Math.Max(Max(hw), Module1.INVU[sc].Value + 0.1f), FlowCfs2Cms.Unit, LengthFt2M.Unit);
            Pic1.DrawWidth = 2;
            PlotLine(q, hw, PCurveOcColor == 0 ? ColorTranslator.ToOle(Color.Blue) : PCurveOcColor);
            Pic1.DrawWidth = 1;
            Pic1.EndDraw();
        }

        /// <summary>Weir rating: head against flow.</summary>
        public void WeirPCurvePlot()
        {
            if (WeirNPoints < 2 || Module1.WeirQ == null)
            {
                PlotMessage(My.Resources.Resources.MainMenu_Plot_not_available);
                return;
            }
            var q = new List<float>();
            var d = new List<float>();
            for (int i = 1; i <= WeirNPoints && i < Module1.WeirQ.Length; i++)
            {
                q.Add(Module1.WeirQ[i].Value);
                d.Add(Module1.WeirDepth[i].Value);
            }
            // Both axes start at zero, with a 0.1 floor on each maximum.
            PlotFrame(0, Math.Max(Max(q), 0.1f), 0, Math.Max(Max(d), 0.1f), FlowCfs2Cms.Unit, LengthFt2M.Unit);
            Pic1.DrawWidth = 2;
            PlotLine(q, d, WeirColor == 0 ? ColorTranslator.ToOle(Color.Blue) : WeirColor);
            Pic1.DrawWidth = 1;
            Pic1.EndDraw();
        }

        /// <summary>Fills the results table: a heading row, a unit row and one row per point.</summary>
        private void FillReport(string[] headings, string[] units, int points, Func<int, int, string> cell)
        {
            // Redraw is turned off while cells are filled and restored at the end, so the table
            // repaints once.
            GridCR.Redraw = RedrawSettings.flexRDNone;
            GridCR.Clear();
            GridCR.Cols = headings.Length;
            GridCR.FixedCols = 0;
            // At least 10 rows are kept even with few points. The first two rows are fixed
            // headings and units.
            GridCR.Rows = Math.Max(10, points + 2);
            GridCR.FixedRows = 2;
            for (int c = 0; c < headings.Length; c++)
            {
                GridCR.set_ColAlignment(c, AlignmentSettings.flexAlignCenterCenter);
                GridCR.SetCellText(0, c, headings[c]);
                GridCR.SetCellText(1, c, units[c]);
                for (int r = 1; r <= points; r++)
                {
                    // cell receives the 1-based point index and the column, and point r is written
                    // to grid row r + 1.
                    GridCR.SetCellText(r + 1, c, cell(r, c));
                }
            }
            // Selecting row 2 maps to point 1 under the row-to-point rule used by the plots.
            GridCR.Row = 2;
            GridCR.Redraw = RedrawSettings.flexRDDirect;
        }

        /// <summary>Weir results: depth, flow, area, velocity, top width and energy per point.</summary>
        public void WeirReport()
        {
            // Zero points, giving headings only, when weir results are stale or absent. Otherwise
            // the count is capped at the array length minus one because index 0 is unused.
            int points = Module1.WeirCurrentCalc[Module1.Sc] && Module1.WeirQ != null ? Math.Min(WeirNPoints, (short)(Module1.WeirQ.Length - 1)) : 0;
            FillReport(
                new[] { My.Resources.Resources.MainMenu_Depth, My.Resources.Resources.MainMenu_Q, My.Resources.Resources.MainMenu_Area, My.Resources.Resources.MainMenu_Veloc, My.Resources.Resources.MainMenu_TopWidth, My.Resources.Resources.MainMenu_Energy },
                new[] { Module1.UnitFeet, Module1.UnitQ, Module1.UnitArea, Module1.UnitVel, Module1.UnitFeet, Module1.UnitFeet },
                points,
                (r, c) =>
                {
                    switch (c)
                    {
                        case 0: return Module1.WeirDepth[r].Value.ToString(Module1.UnitFormat);
                        case 1: return Module1.WeirQ[r].Value.ToString(Module1.UnitFormat);
                        case 2: return Module1.WeirArea[r].Value.ToString(Module1.UnitFormat);
                        case 3: return Module1.WeirVel[r].Value.ToString(Module1.UnitFormat);
                        case 4: return Module1.WeirTopWid[r].Value.ToString(Module1.UnitFormat);
                        default: return Module1.WeirEGL[r].Value.ToString(Module1.UnitFormat);
                    }
                });
        }

        /// <summary>Inlet results: approach, intercepted and bypass flow, spread, depth and efficiency per point.</summary>
        public void InletReport()
        {
            // Same capping as the weir table, against the InlQ array.
            int points = Module1.InCurrentCalc[Module1.Sc] && Module1.InlQ != null ? Math.Min(InlNPoints, (short)(Module1.InlQ.Length - 1)) : 0;
            FillReport(
                new[] { My.Resources.Resources.MainMenu_Q, "Q " + My.Resources.Resources.MainMenu_Intercept, "Q " + My.Resources.Resources.MainMenu_Bypass, My.Resources.Resources.MainMenu_Spread, My.Resources.Resources.MainMenu_Depth, My.Resources.Resources.MainMenu_Efficiency },
                new[] { Module1.UnitQ, Module1.UnitQ, Module1.UnitQ, Module1.UnitFeet, Module1.UnitIn, "%" },
                points,
                (r, c) =>
                {
                    switch (c)
                    {
                        case 0: return Module1.InlQ[r].Value.ToString(Module1.UnitFormat);
                        case 1: return Module1.InlQC[r].Value.ToString(Module1.UnitFormat);
                        case 2: return Module1.InlQBY[r].Value.ToString(Module1.UnitFormat);
                        // Spread is stored unconverted and is scaled by the length factor here.
                        case 3: return (Module1.InlISpread[r] * LengthFt2M.Factor).ToString(Module1.UnitFormat);
                        // Depth is converted from feet to inches and then by the
                        // inch-to-millimetre factor.
                        case 4: return (Module1.InlIDepth[r].EngValue * Module1.InchPerFt * LengthIn2MM.Factor).ToString(Module1.UnitFormat);
                        // Efficiency is shown as a whole-number percentage.
                        default: return Module1.InlEff[r].ToString("0");
                    }
                });
        }
    }
}

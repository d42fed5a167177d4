using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using System;
using System.Windows.Forms;

namespace Express
{
    public partial class MainMenu : System.Windows.Forms.UserControl
    {

        public void PrintPCurve()
        {
            // Scale takes the upper-left corner first. The top edge lies 70 percent of the SY1–SY2
            // span beyond SY1, leaving a band past the grid, and the 0f terms add nothing. With
            // SY1 = 10 and SY2 = 0 the top is 17.
            Printer.Scale(SX1 - (SX2 - SX1) * 0f, (float)(SY1 + (SY1 - SY2) * 0.7), SX2, SY2 - (SY1 - SY2) * 0f);
            Printer.FontSize = 10f;
            Printer.ForeColor = Information.QBColor(0);
            Printer.DrawWidth = IntGridLineWidth;
            Printer.FillStyle = 1;

            for (var v = (short)0; v <= (short)(YScaleTicks - 1); v = (short)unchecked(v + 1))
            {
                IncV = v;
                // Math.Round rounds halves to even, so InterYScale 2.5 gives two minor lines and
                // 3.5 gives four. IncV grows by 1 / InterYScale each step: with 4 the lines fall
                // at v + 0.25, 0.5, 0.75 and 1.0, the last on the next major line; with 2.5 they
                // fall at v + 0.4 and 0.8.
                int steps = (int)Math.Round((double)InterYScale);
                for (int y = 1; y <= steps; y++)
                {
                    IncV += 1f / InterYScale;
                    Printer.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Information.RGB(0xc8, 0xc8, 0xc8), false, false);
                }
            }

            Printer.ForeColor = Information.QBColor(0);
            Printer.DrawWidth = GridLineWidth;
            for (var v = (short)0; v <= LIMIT; v = (short)unchecked(v + 1))
            {
                Printer.Line(XMINV + v * SCX, StartY, XMINV + v * SCX, StartY + YSCALE * YScaleTicks, Information.RGB(0, 0, 0), false, false);

                Printer.CurrentX = XMINV + v * SCX;

                if (UnitConvertersManager.IsSI)
                    GridText = ((XMINV + v * SCX) * FlowCfs2Cms.Factor).ToString("0.00#");
                else
                    GridText = (XMINV + v * SCX).ToString("0");

                // Abs keeps the offset in one direction whatever sign TextHeight takes under the
                // custom scale; the next line centres the label on its tick.
                Printer.CurrentY = (float)(StartY - 0.5 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(Printer.CurrentX - 0.5 * Printer.TextWidth(GridText));
                Printer.Write(GridText);
            }

            GridText = string.Format(My.Resources.Resources.ExpressApp_Hw_format_0, Module1.UnitFeet);
            Printer.CurrentY = YSCALE * YScaleTicks + StartY + 2f * Math.Abs(Printer.TextHeight(GridText));
            Printer.CurrentX = (float)(XMINV - 1.5 * Math.Abs(Printer.TextWidth(GridText)));
            Printer.Write(GridText);

            GridText = string.Format(My.Resources.Resources.ExpressApp_Hw_Depth_format_0, Module1.UnitFeet);
            Printer.CurrentY = YSCALE * YScaleTicks + StartY + 2f * Math.Abs(Printer.TextHeight(GridText));
            Printer.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth - 0.25 * Math.Abs(Printer.TextWidth(GridText)));
            Printer.Write(GridText);

            GridText = My.Resources.Resources.MainMenu_Performance_Curve;
            Printer.FontBold = true;
            Printer.FontSize = 12f;
            Printer.CurrentY = YSCALE * YScaleTicks + StartY + 2f * Math.Abs(Printer.TextHeight(GridText));
            Printer.CurrentX = (float)(XMINV + (XMAXV - XMINV) * 0.5 - 0.5 * Math.Abs(Printer.TextWidth(GridText)));
            Printer.Write(GridText);
            Printer.FontSize = 10f;
            Printer.FontBold = false;

            // Major lines run from 0 to YScaleTicks inclusive and extend 2 percent of the scale
            // width past each side of the grid.
            for (var v = (short)0; v <= (short)YScaleTicks; v = (short)unchecked(v + 1))
            {
                Printer.Line((float)(XMINV - 0.02 * Printer.ScaleWidth), StartY + v * YSCALE, (float)(XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth), StartY + v * YSCALE, Information.RGB(0, 0, 0), false, false);
                
                float v2 = StartY + v * YSCALE;
                // Fix truncates toward zero at two decimals after converting: 12.3456 becomes
                // Fix(1234.56) / 100 = 12.34, printed as "12.3".
                v2 = Microsoft.VisualBasic.Conversion.Fix(v2 * LengthFt2M.Factor * 100f) / 100f;

                GridText = v2.ToString("0.0");
                Printer.CurrentY = (float)(StartY + v * YSCALE + 0.5 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(XMINV - 0.02 * Printer.ScaleWidth - 1.25 * Printer.TextWidth(GridText));
                Printer.Write(GridText);

                Printer.CurrentY = (float)(StartY + v * YSCALE + 0.5 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + Printer.TextWidth("A"));
                // The right axis subtracts the upstream invert's Value from the already converted
                // label, so it reads relative to that invert.
                GridText = (v2 - Module1.INVU[Module1.Sc].Value).ToString(Module1.UnitFormat);
                Printer.Write(GridText);
            }

            GridText = string.Format(My.Resources.Resources.ExpressApp_Q_format_0, Module1.UnitQ);
            Printer.CurrentX = XMINV + (XMAXV - XMINV);
            Printer.CurrentY = (float)(StartY + 1.5 * Printer.TextHeight(GridText));
            Printer.Write(GridText);

            // Add Top of Embankment
            if (Module1.TOPELEV[Module1.Sc].EngValue <= YMAXV)
            {
                Printer.ForeColor = EmbankColor;
                Printer.DrawWidth = 6;
                Printer.DrawStyle = 0;

                H = (float)(XMINV - 0.01 * Printer.ScaleWidth);
                K = Module1.TOPELEV[Module1.Sc].EngValue;
                // PSet sets the current point, so the one-point Line below draws from it to the
                // right edge at the same height.
                Printer.PSet(H, K);
                Printer.DrawWidth = 6;
                H = (float)(XMINV + LIMIT * SCX + 0.01 * Printer.ScaleWidth);
                Printer.Line(H, K);
                Printer.ForeColor = Information.QBColor(0);

                GridText = My.Resources.Resources.MainMenu_Top_of_Embankment;
                Printer.CurrentY = (float)(K + 1.25 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(XMINV + 0.02 * Printer.ScaleWidth);
                Printer.Write(GridText);
            }

            // Add Top of Pipe
            if (Module1.INVU[Module1.Sc].EngValue + Module1.PRISE[Module1.Sc].EngValue > StartY)
            {
                Printer.ForeColor = PipeOutline;
                Printer.DrawWidth = 6;
                Printer.DrawStyle = 0;

                H = (float)(XMINV - 0.01 * Printer.ScaleWidth);
                K = Module1.INVU[Module1.Sc].EngValue + Module1.PRISE[Module1.Sc].EngValue;
                Printer.PSet(H, K);
                Printer.DrawWidth = 6;
                H = (float)(XMINV + LIMIT * SCX + 0.01 * Printer.ScaleWidth);
                Printer.Line(H, K);
                Printer.ForeColor = Information.QBColor(0);

                GridText = My.Resources.Resources.MainMenu_Top_of_Culvert;
                Printer.CurrentY = (float)(K + 1.25 * Math.Abs(Printer.TextHeight(GridText)));
                // H is the right end of the line here, so the label ends short of the right edge.
                Printer.CurrentX = (float)(H - 1.5 * Math.Abs(Printer.TextWidth(GridText)));
                Printer.Write(GridText);
            }

            Printer.ForeColor = PCurveIcColor;
            Printer.DrawWidth = LineWidth;
            Printer.DrawStyle = 0;
            // FillStyle 0 makes the circles drawn on outlet-control points filled.
            Printer.FillStyle = 0;

            // The curve reads the data arrays from index 1.
            H = Module1.Q[1].EngValue;
            K = Module1.HGE[1].EngValue;
            // set the control at the first data point

            Printer.DrawStyle = 0;

            int color;
            if (Module1.InlCtl[1] == true )
                color = PCurveIcColor;
            else
                color = PCurveOcColor;

            if (Module1.QT[1].EngValue > 0)
                // set to red if conduit is overtopped
                color = Information.RGB(153, 0, 0);

            Printer.PSet(H, K, color);

            if (!Module1.InlCtl[1])
                // circle the data points for OC-Control data  
                Printer.Circle(H, K, (float)(0.003 * Printer.ScaleWidth), color);

            for (var v = (short)2; v <= NPoints; v = (short)unchecked(v + 1))
            {
                // loop through the rest of the data points
                H = Module1.Q[v].EngValue;
                K = Module1.HGE[v].EngValue;
                // line to each point
                Printer.Line(true, 0f, 0f, false, H, K, color, false, false);

                // Whether this point is circled depends on the previous point's flag, the same
                // flag that set this segment's colour.
                if (!Module1.InlCtl[v - 1])
                    // circle the data points for OC-Control data 
                    Printer.Circle(H, K, (float)(0.003 * Printer.ScaleWidth), color);

                // The colour is chosen after the segment is drawn, so each segment takes the
                // colour of the point it starts from, not the point it ends at.
                if (Module1.InlCtl[v])
                    color = PCurveIcColor;
                else
                    color = PCurveOcColor;

                // Inside the loop, red also applies when headwater is above the embankment top;
                // the first point checks only QT.
                if (Module1.QT[v].EngValue > 0 | Module1.HGE[v].EngValue > Module1.TOPELEV[Module1.Sc].EngValue)
                    // set to red if conduit is overtopped
                    color = Information.RGB(153, 0, 0);
            }

            // print the HGL, if applicable
            if (!ErrorHGL)
            {
                Printer.ForeColor = Information.QBColor(0);
                Printer.DrawWidth = 1;
                Printer.DrawStyle = 2;

                // A dotted horizontal line (DrawStyle 2) marks HGJ across the grid, then a
                // vertical one drops from QCH to just above YMINV.
                H = (float)(XMINV - 0.01 * Printer.ScaleWidth);
                K = Module1.HGJ[Module1.Sc].EngValue;
                Printer.PSet(H, K, Information.QBColor(0));
                H = (float)(XMINV + LIMIT * SCX + 0.01 * Printer.ScaleWidth);
                Printer.Line(true, 0f, 0f, false, H, K, Information.QBColor(0));

                H = Module1.QCH[Module1.Sc].EngValue;
                Printer.PSet(H, K, Information.QBColor(0));
                K = (float)(YMINV + 0.01 * Printer.ScaleHeight);
                Printer.Line(true, 0f, 0f, false, H, K, Information.QBColor(0));
                Printer.DrawStyle = 0;
            }

            // FillStyle 0 makes the legend marker circle filled; 1 is restored afterwards so later
            // shapes are not filled.
            Printer.FillStyle = 0;

            var width = (float)(0.05 * Printer.ScaleWidth);

            GridText = My.Resources.Resources.MainMenu___Outlet_Control;
            color = PCurveOcColor;
            Printer.DrawWidth = LineWidth;
            Printer.DrawStyle = 0;
            H = XMINV;
            K = StartY + 3f * Printer.TextHeight(GridText);
            Printer.Circle((float)(H + width * 0.5), K, (float)(0.003 * Printer.ScaleWidth), color);
            Printer.Line(H, K, H + width, K, color);
            // The explicit Line left the current point at its end, so the text starts right after
            // the sample line; only CurrentY is moved to centre the text on it.
            Printer.CurrentY = (float)(K - 0.5 * Printer.TextHeight(GridText));
            Printer.ForeColor = Information.QBColor(0);
            Printer.Write(GridText);

            Printer.FillStyle = 1;

            color = PCurveIcColor;
            Printer.DrawWidth = LineWidth;
            Printer.DrawStyle = 0;
            // The inlet sample starts one sample width past the end of the outlet text, which
            // itself began one sample width from XMINV.
            H = XMINV + width + Printer.TextWidth(GridText) + 1f * width;
            K = StartY + 3f * Printer.TextHeight(GridText);
            Printer.Line(H, K, H + width, K, color);
            Printer.CurrentY = (float)(K - 0.5 * Printer.TextHeight(GridText));
            Printer.ForeColor = Information.QBColor(0);

            GridText = My.Resources.Resources.MainMenu___Inlet_Control;
            Printer.Write(GridText);

            // Only points 2 to NPoints are scanned, and the break writes the overtopping entry at
            // most once.
            for (var v = (short)2; v <= NPoints; v = (short)unchecked(v + 1))
            {
                if (Module1.QT[v].EngValue > 0)
                {
                    // Both offsets use the width of the inlet text that GridText holds at this
                    // point, not the width of the outlet text.
                    H = XMINV + width + Printer.TextWidth(GridText) + 1f * width;
                    H = H + width + Printer.TextWidth(GridText) + 1f * width;
                    K = StartY + 3f * Printer.TextHeight(GridText);
                    Printer.Line(H, K, H + width, K, Information.RGB(153, 0, 0));
                    Printer.CurrentY = (float)(K - 0.5 * Printer.TextHeight(GridText));
                    Printer.ForeColor = Information.QBColor(0);
                    GridText = My.Resources.Resources.MainMenu___Overtopping;
                    Printer.Write(GridText);
                    break;
                }
            }


        }

        public void PrintWeirPCurve()
        {
            Printer.Scale(SX1 - (SX2 - SX1) * 0f, (float)(SY1 + (SY1 - SY2) * 0.7), SX2, SY2 - (SY1 - SY2) * 0f);
            Printer.FontSize = 10f;
            Printer.ForeColor = Information.QBColor(0);
            Printer.DrawWidth = IntGridLineWidth;
            Printer.FillStyle = 1;

            for (var v = (short)0; v <= (short)(YScaleTicks - 1); v = (short)unchecked(v + 1))
            {
                IncV = v;
                // Minor lines follow the same rounding rule as the culvert plot.
                short steps = (short)Math.Round((double)InterYScale);
                for (short y = 1; y <= steps; y = (short)unchecked(y + 1))
                {
                    IncV += 1f / InterYScale;
                    Printer.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Information.RGB(200, 200, 200), false, false);
                }
            }

            Printer.ForeColor = Information.QBColor(0);
            Printer.DrawWidth = GridLineWidth;
            for (var v = (short)0; v <= LIMIT; v = (short)unchecked(v + 1))
            {
                Printer.Line(XMINV + v * SCX, StartY, XMINV + v * SCX, StartY + YSCALE * YScaleTicks, Information.RGB(0, 0, 0), false, false);

                Printer.CurrentX = XMINV + v * SCX;

                if (UnitConvertersManager.IsSI)
                    GridText = ((XMINV + v * SCX) * FlowCfs2Cms.Factor).ToString("0.00");
                else
                    GridText = (XMINV + v * SCX).ToString("0");

                Printer.CurrentY = (float)(StartY - 0.5 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(Printer.CurrentX - 0.5 * Printer.TextWidth(GridText));
                Printer.Write(GridText);
            }

            Printer.FontSize = 12f;
            GridText = string.Format(My.Resources.Resources.ExpressApp_Depth_format_0, Module1.UnitFeet);
            Printer.CurrentY = StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Printer.TextHeight(GridText));
            Printer.CurrentX = (float)(XMINV - 1.25 * Math.Abs(Printer.TextWidth(GridText)));
            Printer.Write(GridText);

            Printer.CurrentY = StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Printer.TextHeight(GridText));
            Printer.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + 0.15 * Math.Abs(Printer.TextWidth(GridText)));
            Printer.Write(GridText);

            GridText = My.Resources.Resources.MainMenu_Performance_Curve;
            Printer.FontBold = true;
            Printer.CurrentY = StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Printer.TextHeight(GridText));
            Printer.CurrentX = (float)(XMINV + (XMAXV - XMINV) * 0.5 - 0.5 * Math.Abs(Printer.TextWidth(GridText)));
            Printer.Write(GridText);
            Printer.FontSize = 10f;
            Printer.FontBold = false;

            for (var v = (short)0; v <= (short)YScaleTicks; v = (short)unchecked(v + 1))
            {
                var s = (float)(XMINV - 0.02 * Printer.ScaleWidth);
                var f = (float)(XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth);
                Printer.Line(s, StartY + v * YSCALE, f, StartY + v * YSCALE, Information.RGB(0, 0, 0), false, false);
                var scaledY = StartY + v * YSCALE;
                scaledY = Microsoft.VisualBasic.Conversion.Fix(scaledY * LengthFt2M.Factor * 100f) / 100f;
                GridText = scaledY.ToString(Module1.UnitFormat);
                Printer.CurrentY = (float)(StartY + v * YSCALE + 0.5 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(XMINV - 0.02 * Printer.ScaleWidth - 1.25 * Printer.TextWidth(GridText));
                Printer.Write(GridText);

                Printer.CurrentY = (float)(StartY + v * YSCALE + 0.5 * Math.Abs(Printer.TextHeight(GridText)));
                Printer.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + Printer.TextWidth("A"));
                // Both axes print the same truncated depth value.
                GridText = scaledY.ToString(Module1.UnitFormat);
                Printer.Write(GridText);
            }

            Printer.FontSize = 12f;
            GridText = string.Format(My.Resources.Resources.ExpressApp_Q_format_0, Module1.UnitQ);

            Printer.CurrentX = XMINV + (XMAXV - XMINV);
            Printer.CurrentY = (float)(YMINV + 1.5 * Printer.TextHeight(GridText));
            Printer.Write(GridText);
            Printer.FontSize = 10f;

            Printer.DrawWidth = (short)1;
            Printer.DrawStyle = 0;

            H = XMINV;
            K = YMINV;
            // The curve starts at the lower-left corner unless the first depth equals YMINV
            // exactly, in which case it starts at the first flow. The loop then draws to point 1
            // as well.
            if (K == Module1.WeirDepth[1].EngValue)
                H = Module1.WeirQ[1].EngValue;

            Printer.PSet(H, K, PCurveOcColor);
            Printer.DrawWidth = LineWidth;

            for (var v = (short)1; v <= WeirNPoints; v = (short)unchecked(v + 1))
            {
                H = Module1.WeirQ[v].EngValue;
                K = Module1.WeirDepth[v].EngValue;
                Printer.Line(true, 0f, 0f, false, H, K, PCurveOcColor, false, false);
            }

            // print the HGL, if applicable
            if (!ErrorHGL)
            {
                Printer.ForeColor = Information.QBColor(0);
                Printer.DrawWidth = 1;
                Printer.DrawStyle = 2;

                H = (float)(XMINV - 0.01 * Printer.ScaleWidth);
                // Slot 0 holds the point marked by the dotted lines; the curve itself uses slots 1
                // through WeirNPoints.
                K = (float)Module1.WeirDepth[0].EngValue;
                Printer.PSet(H, K, Information.QBColor(0));
                H = (float)(XMINV + LIMIT * SCX + 0.01 * Printer.ScaleWidth);
                Printer.Line(true, 0f, 0f, false, H, K, Information.QBColor(0));

                H = (float)Module1.WeirQ[0].EngValue;
                Printer.PSet(H, K, Information.QBColor(0));
                K = (float)(YMINV + 0.02 * Printer.ScaleHeight);
                Printer.Line(true, 0f, 0f, false, H, K, Information.QBColor(0));
                Printer.DrawStyle = 0;
            }

            var width = (float)(0.05 * Printer.ScaleWidth);
            var color = PCurveOcColor;

            // For a V-notch, the WeirL value with no decimals is placed in front of the weir
            // label.
            if (Module1.WeirType[Module1.Sc] == ExpressEnums.EnumWeirType.ExpressApp_V_Notch)
                GridText = "  " + Module1.WeirL[Module1.Sc].EngValue.ToString("0") + string.Format(My.Resources.Resources.MainMenu__Deg__0__Weir, (object)EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), (object)Module1.WeirType[Module1.Sc], true));
            else
                GridText = string.Format(My.Resources.Resources.MainMenu____0__Weir, EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), Module1.WeirType[Module1.Sc], true));

            Printer.DrawWidth = LineWidth;
            Printer.DrawStyle = 0;
            H = (float)XMINV;
            K = (float)(StartY + 2.5 * Printer.TextHeight(GridText));
            Printer.Line(H, K, H + width, K, color);
            Printer.CurrentY = (float)(K - 0.5 * Printer.TextHeight(GridText));
            Printer.ForeColor = Information.QBColor(0);
            Printer.Write(GridText);

            // DrawWidth is left at 1 for whatever prints next.
            Printer.DrawWidth = (short)1;
        }

    }
}

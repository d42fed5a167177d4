using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Express;

public partial class MainMenu : UserControl
{
	public void PrintChPCurve()
	{
		float legendWidth;
		short point;
		float yLabel;
		short subTick;
		short tick;
		Printer.Scale(SX1 - (SX2 - SX1) * 0f, (float)((double)SY1 + (double)((SY1 - SY2)) * 0.7), SX2, SY2 - (SY1 - SY2) * 0f);
		Printer.FontSize = 10f;
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.DrawWidth = IntGridLineWidth;
		Printer.FillStyle = 1;
		// Checked casts throw OverflowException rather than wrapping if a count leaves the short
		// range. The same holds for the loop increment if a limit equals short.MaxValue.
		short lastTick = checked((short)(YScaleTicks - 1));
		for (tick = 0; tick <= lastTick; tick = checked((short)unchecked(tick + 1)))
		{
			IncV = tick;
			short subTicks = checked((short)System.Math.Round(InterYScale));
			for (subTick = 1; subTick <= subTicks; subTick = checked((short)unchecked(subTick + 1)))
			{
				IncV += 1f / InterYScale;
				{ var withBlock = Printer; withBlock.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Microsoft.VisualBasic.Information.RGB(200, 200, 200)); }
			}
		}
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.DrawWidth = GridLineWidth;
		short xTicks = LIMIT;
		for (tick = 0; tick <= xTicks; tick = checked((short)unchecked(tick + 1)))
		{
			{ var withBlock = Printer; withBlock.Line(XMINV + tick * SCX, StartY, XMINV + tick * SCX, StartY + YSCALE * YScaleTicks, Microsoft.VisualBasic.Information.RGB(0, 0, 0)); }
			Printer.CurrentX = XMINV + tick * SCX;
			// Flow labels here are always multiplied by FlowCfs2Cms.Factor, with no IsSI test, and
			// formatted by size: 1234.5 shows "1,235", 7.24 shows "7.2", and 42.6 shows "43".
			float xLabel = (XMINV + tick * SCX) * FlowCfs2Cms.Factor;
			if (xLabel >= 1000f)
			{
				GridText = xLabel.ToString("#,##0");
			}
			else if (xLabel <= 10f)
			{
				GridText = xLabel.ToString("0.0");
			}
			else
			{
				GridText = xLabel.ToString("0");
			}
			Printer.CurrentY = (float)((double)StartY - 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)Printer.CurrentX - 0.5 * Printer.TextWidth(GridText));
			Printer.Write(GridText);
		}
		Printer.FontSize = 12f;
		GridText = string.Format(Express.My.Resources.Resources.ExpressApp_Depth_format_0, Module1.UnitFeet);
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.25 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV - 1.25 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		// CurrentX is set from the depth text's width before GridText changes to the elevation
		// text, so the right title's position follows the depth text.
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.25 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + 0.15 * System.Math.Abs(Printer.TextWidth(GridText)));
		GridText = string.Format(Express.My.Resources.Resources.ExpressApp_Elev_format_0, Module1.UnitFeet);
		Printer.Write(GridText);
		GridText = Express.My.Resources.Resources.MainMenu_Performance_Curve;
		Printer.FontBold = true;
		Printer.FontSize = 12f;
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.5 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV + (XMAXV - XMINV) * 0.5 - 0.5 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		Printer.FontSize = 10f;
		Printer.FontBold = false;
		short yTicks = YScaleTicks;
		for (tick = 0; tick <= yTicks; tick = checked((short)unchecked(tick + 1)))
		{
			{ var withBlock = Printer; withBlock.Line((float)((double)XMINV - 0.02 * Printer.ScaleWidth), StartY + tick * YSCALE, (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth), StartY + tick * YSCALE, Microsoft.VisualBasic.Information.RGB(0, 0, 0)); }
			yLabel = StartY + tick * YSCALE;
			yLabel = Microsoft.VisualBasic.Conversion.Fix(yLabel * LengthFt2M.Factor * 100f) / 100f;
			GridText = yLabel.ToString(Module1.UnitFormat);
			Printer.CurrentY = (float)((double)StartY + tick * YSCALE + 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)XMINV - 0.02 * Printer.ScaleWidth - 1.25 * Printer.TextWidth(GridText));
			Printer.Write(GridText);
			Printer.CurrentY = (float)((double)StartY + tick * YSCALE + 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + Printer.TextWidth("A"));
			// Adding the channel invert to the truncated depth label gives an elevation on the
			// right axis.
			GridText = (Module1.ChInvEl[Module1.Sc].Value + yLabel).ToString(Module1.UnitFormat);
			Printer.Write(GridText);
		}
		GridText = string.Format(Express.My.Resources.Resources.ExpressApp_Q_format_0, Module1.UnitQ);
		Printer.CurrentX = XMINV + (XMAXV - XMINV);
		Printer.CurrentY = YMINV + 2f * Printer.TextHeight(GridText);
		Printer.Write(GridText);
		Printer.ForeColor = PCurveOcColor;
		Printer.DrawWidth = GridLineWidth;
		Printer.DrawStyle = 0;
		H = XMINV;
		K = YMINV;
		// The curve starts at the lower-left corner unless the first depth equals YMINV exactly.
		if (K == Module1.ChDepth[1].EngValue)
		{
			H = Module1.ChQ[1].EngValue;
		}
		Printer.PSet(H, K);
		Printer.DrawWidth = LineWidth;
		short pointCount = ChNPoints;
		for (point = 1; point <= pointCount; point = checked((short)unchecked(point + 1)))
		{
			H = Module1.ChQ[point].EngValue;
			K = Module1.ChDepth[point].EngValue;
			{ var withBlock = Printer; withBlock.Line(true, 0, 0, false, H, K, PCurveOcColor); }
		}
		if (!ErrorHGL)
		{
			Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
			Printer.DrawWidth = (short)1;
			Printer.DrawStyle = 2;
			H = (float)((double)XMINV - 0.01 * Printer.ScaleWidth);
			// Slot 0 of ChDepth and ChQ holds the point marked by the dotted lines; the curve uses
			// 1 through ChNPoints.
			K = Module1.ChDepth[0].EngValue;
			Printer.PSet(H, K, Microsoft.VisualBasic.Information.QBColor(0));
			H = (float)((double)XMINV + LIMIT * SCX + 0.01 * Printer.ScaleWidth);
			{ var withBlock = Printer; withBlock.Line(true, 0, 0, false, H, K, Microsoft.VisualBasic.Information.QBColor(0)); }
			H = Module1.ChQ[0].EngValue;
			Printer.PSet(H, K, Microsoft.VisualBasic.Information.QBColor(0));
			K = (float)((double)YMINV + 0.02 * Printer.ScaleHeight);
			{ var withBlock = Printer; withBlock.Line(true, 0, 0, false, H, K, Microsoft.VisualBasic.Information.QBColor(0)); }
			Printer.DrawStyle = 0;
		}
		legendWidth = (float)(0.05 * Printer.ScaleWidth);
		GridText = Express.My.Resources.Resources.MainMenu___Normal_Depth;
		Printer.DrawWidth = LineWidth;
		Printer.DrawStyle = 0;
		H = XMINV;
		K = (float)((double)StartY + 2.5 * Printer.TextHeight(GridText));
		{ var withBlock = Printer; withBlock.Line(H, K, H + legendWidth, K, PCurveOcColor); }
		Printer.CurrentY = (float)((double)K - 0.5 * Printer.TextHeight(GridText));
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.Write(GridText);
		Printer.DrawWidth = (short)1;
	}

	public void PrintHydPCurvePlot()
	{
		short stage;
		// Without a positive target flow, only a centred message is printed on a 0–100 scale and
		// the method returns.
		if (Module1.QTarget[Module1.Sc].EngValue <= 0.0)
		{
			Printer.Scale(0f, 0f, 100f, 100f);
			GridText = Express.My.Resources.Resources.MainMenu_Plot_not_available__Target_Q_must_be_greater_than_0_;
			Printer.CurrentX = (float)(50.0 - Printer.TextWidth(GridText) * 0.5);
			Printer.CurrentY = 50f;
			Printer.Write(GridText);
			return;
		}
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.DrawWidth = (short)1;
		Printer.DrawWidth = IntGridLineWidth;
		Printer.FillStyle = 1;
		Printer.DrawStyle = 0;
		Printer.FontSize = 10f;
		// Here the top edge extends half the SY1–SY2 span beyond SY1, and the bottom is SY2
		// itself.
		Printer.Scale(SX1, (float)((double)SY1 + (double)((SY1 - SY2)) * 0.5), SX2, SY2);
		float legendWidth;
		short subTick, tick;
		short lastTick = checked((short)(YScaleTicks - 1));
		for (tick = 0; tick <= lastTick; tick = checked((short)unchecked(tick + 1)))
		{
			IncV = tick;
			short subTicks = checked((short)System.Math.Round(InterYScale));
			for (subTick = 1; subTick <= subTicks; subTick = checked((short)unchecked(subTick + 1)))
			{
				IncV += 1f / InterYScale;
				{ var withBlock = Printer; withBlock.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Microsoft.VisualBasic.Information.RGB(200, 200, 200)); }
			}
		}
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.DrawWidth = GridLineWidth;
		short xTicks = LIMIT;
		for (tick = 0; tick <= xTicks; tick = checked((short)unchecked(tick + 1)))
		{
			{ var withBlock = Printer; withBlock.Line(XMINV + tick * SCX, StartY, XMINV + tick * SCX, StartY + YSCALE * YScaleTicks, Microsoft.VisualBasic.Information.RGB(0, 0, 0)); }
			Printer.CurrentX = XMINV + tick * SCX;
			// X labels are multiplied by LengthIn2MM.Factor and shown as whole numbers.
			GridText = ((XMINV + tick * SCX) * LengthIn2MM.Factor).ToString("0");
			Printer.CurrentY = (float)((double)StartY - 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)Printer.CurrentX - 0.5 * Printer.TextWidth(GridText));
			Printer.Write(GridText);
		}
		GridText = string.Format(Express.My.Resources.Resources.MainMenu_Pond_Depth__0_, Module1.UnitFeet);
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.0 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV - 0.75 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		GridText = string.Format(Express.My.Resources.Resources.MainMenu_Drawdown__0_, Module1.UnitTime);
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.0 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth - 0.4 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		GridText = Express.My.Resources.Resources.MainMenu_Pond_Depth_vs_Orifice_Diameter;
		Printer.FontBold = true;
		Printer.FontSize = 12f;
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 3.0 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV + (XMAXV - XMINV) * 0.5 - 0.5 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		Printer.FontSize = 10f;
		Printer.FontBold = false;
		short yTicks = YScaleTicks;
		for (tick = 0; tick <= yTicks; tick = checked((short)unchecked(tick + 1)))
		{
			{ var withBlock = Printer; withBlock.Line((float)((double)XMINV - 0.02 * Printer.ScaleWidth), StartY + tick * YSCALE, (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth), StartY + tick * YSCALE, Microsoft.VisualBasic.Information.RGB(0, 0, 0)); }
			float yLabel = StartY + tick * YSCALE;
			// Truncation comes before conversion here, unlike the other plots: 3.456 becomes 3.45,
			// which is then multiplied by LengthFt2M.Factor and shown with up to two decimals.
			yLabel = Microsoft.VisualBasic.Conversion.Fix(yLabel * 100f) / 100f;
			GridText = (yLabel * LengthFt2M.Factor).ToString("0.0#");
			Printer.CurrentY = (float)((double)StartY + tick * YSCALE + 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)XMINV - 0.02 * Printer.ScaleWidth - 1.25 * Printer.TextWidth(GridText));
			Printer.Write(GridText);
			Printer.CurrentY = (float)((double)StartY + tick * YSCALE + 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + Printer.TextWidth("A"));
			// This is a binary, case-sensitive comparison. When the time unit equals the hours
			// resource text, ReqTime is divided by 60.
			if (Operators.CompareString(Module1.UnitTime, Express.My.Resources.Resources.ExpressApp__hrs_, false) == 0)
			{
				GridText = (Module1.ReqTime[StageIndexAtHeight(StartY + tick * YSCALE)] / 60f).ToString("0.00");
			}
			else
			{
				GridText = Module1.ReqTime[StageIndexAtHeight(StartY + tick * YSCALE)].ToString("0.0");
			}
			Printer.Write(GridText);
		}
		GridText = string.Format(Express.My.Resources.Resources.MainMenu_Req__Orifice_Dia__0_, Module1.UnitIn);
		Printer.CurrentX = (float)((double)XMINV + (XMAXV - XMINV) - 0.5 * Printer.TextWidth(GridText));
		Printer.CurrentY = (float)((double)YMINV + 1.75 * Printer.TextHeight(GridText));
		Printer.Write(GridText);
		Printer.ForeColor = PCurveOcColor;
		Printer.DrawWidth = (short)1;
		Printer.DrawStyle = 0;
		short stageMax = Module1.StageMax;
		// This finds the first stage with a positive required diameter. If none exists, H and K
		// keep the values they held before the call, and the drawing loop below starts past
		// StageMax and does not run.
		for (stage = 1; stage <= stageMax; stage = checked((short)unchecked(stage + 1)))
		{
			if (Module1.ReqDia[stage] > 0f)
			{
				H = Module1.ReqDia[stage];
				K = Module1.PStage[stage];
				break;
			}
		}
		Printer.PSet(H, K);
		Printer.DrawWidth = LineWidth;
		short firstStage = stage;
		short lastStage = Module1.StageMax;
		// The loop starts at the found stage, so the first segment has zero length. Later stages
		// are drawn even if their diameter is not positive.
		for (stage = firstStage; stage <= lastStage; stage = checked((short)unchecked(stage + 1)))
		{
			H = Module1.ReqDia[stage];
			K = Module1.PStage[stage];
			{ var withBlock = Printer; withBlock.Line(true, 0, 0, false, H, K, PCurveOcColor); }
		}
		legendWidth = (float)(0.05 * Printer.ScaleWidth);
		// Target flow and required storage share one legend string.
		GridText = Express.My.Resources.Resources.MainMenu___Target_Q___ + Module1.QTarget[Module1.Sc].Value.ToString(Module1.UnitFormat) + " " + Module1.UnitQ;
		GridText = GridText + Express.My.Resources.Resources.MainMenu___Req_Stor___ + Module1.MSTOR[Module1.Sc].Value.ToString("#,##0") + " " + Module1.UnitVol;
		Printer.DrawWidth = LineWidth;
		Printer.DrawStyle = 0;
		H = XMINV;
		K = (float)((double)StartY + 2.5 * Printer.TextHeight(GridText));
		{ var withBlock = Printer; withBlock.Line(H, K, H + legendWidth, K, PCurveOcColor); }
		Printer.CurrentY = (float)((double)K - 0.5 * Printer.TextHeight(GridText));
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.Write(GridText);
	}

	public void PrintPictureToFitPage()
	{
		// The picture may use 94 percent of the page width and half the page height.
		const double PAGE_X_RATIO = 0.94;

		const double PAGE_Y_RATIO = 0.5;
		My.MyProject.Computer.Clipboard.Clear();
		// The picture's aspect ratio is taken in twips converted from its pixel size.
		double PicAspectRatio = VB6Compatability.PixelsToTwipsX(Pic1.Width) / VB6Compatability.PixelsToTwipsY(Pic1.Height);
		// Scale mode 8 is HiMetric in VB6, so the page limits are compared in one fixed unit
		// whatever ScaleMode the printer uses.
		double MaxWidthPageScale = Printer.ScaleX((float)Printer.ScaleWidth, Printer.ScaleMode, (short)8);
		MaxWidthPageScale *= PAGE_X_RATIO;
		double MaxHeightPageScale = Printer.ScaleY((float)Printer.ScaleHeight, Printer.ScaleMode, (short)8) * PAGE_Y_RATIO;
		double MaxPageAspectRatio = MaxWidthPageScale / MaxHeightPageScale;
		double ScaledPicWidth;
		double ScaledPicHeight;
		// A picture whose width-to-height ratio is at least that of the box is fitted to the box
		// width; otherwise it is fitted to the box height. With a box of 18800 by 13500 HiMetric
		// (ratio about 1.39), a picture with ratio 2 gets 18800 by 9400.
		if (PicAspectRatio >= MaxPageAspectRatio)
		{
			ScaledPicWidth = Printer.ScaleX((float)MaxWidthPageScale, (short)8, Printer.ScaleMode);
			ScaledPicHeight = Printer.ScaleY((float)(MaxWidthPageScale / PicAspectRatio), (short)8, Printer.ScaleMode);
		}
		else
		{
			ScaledPicHeight = Printer.ScaleY((float)MaxHeightPageScale, (short)8, Printer.ScaleMode);
			ScaledPicWidth = Printer.ScaleX((float)(MaxHeightPageScale * PicAspectRatio), (short)8, Printer.ScaleMode);
		}
		// The image is placed 2 units from the left edge and starts halfway down the page.
		Printer.PaintPicture(Pic1.Image, 2f, (float)(0.0 + 0.5 * Printer.ScaleHeight), (float)ScaledPicWidth, (float)ScaledPicHeight);
	}

	public void PrintInlPCurve()
	{
		float legendWidth;
		short point;
		float yLabel;
		short subTick, tick;
		// Fewer than two points cannot form a segment, so only a message is printed on a 0–100
		// scale.
		if (InlNPoints < 2)
		{
			Printer.Scale(0f, 0f, 100f, 100f);
			Pic1.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
			GridText = Express.My.Resources.Resources.MainMenu_Plot_not_available;
			Printer.CurrentX = (float)((double)XRightLabel - Printer.TextWidth(GridText) * 0.5);
			Printer.CurrentY = 50f;
			Printer.Write(GridText);
			return;
		}
		if (Module1.Sc == 0)
		{
			Module1.Sc = 1;     // Error - this should never occur!
		}
		Printer.DrawStyle = 0;
		Printer.FillStyle = 0;
		Printer.FillColor = Microsoft.VisualBasic.Information.RGB(0, 0, 255);   // solid blue fill
		Printer.Scale(SX1 - (SX2 - SX1) * 0f, (float)((double)SY1 + (double)((SY1 - SY2)) * 0.7), SX2, SY2 - (SY1 - SY2) * 0f);
		Printer.FontSize = 10f;
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.DrawWidth = IntGridLineWidth;
		Printer.FillStyle = 1;
		short lastTick = checked((short)(YScaleTicks - 1));
		for (tick = 0; tick <= lastTick; tick = checked((short)unchecked(tick + 1)))
		{
			IncV = tick;
			short subTicks = checked((short)System.Math.Round(InterYScale));
			for (subTick = 1; subTick <= subTicks; subTick = checked((short)unchecked(subTick + 1)))
			{
				IncV += 1f / InterYScale;
				{ var withBlock = Printer; withBlock.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Microsoft.VisualBasic.Information.RGB(200, 200, 200)); }
			}
		}
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.DrawWidth = GridLineWidth;
		short xTicks = LIMIT;
		for (tick = 0; tick <= xTicks; tick = checked((short)unchecked(tick + 1)))
		{
			{ var withBlock = Printer; withBlock.Line(XMINV + tick * SCX, StartY, XMINV + tick * SCX, StartY + YSCALE * YScaleTicks, Microsoft.VisualBasic.Information.RGB(0, 0, 0)); }
			Printer.CurrentX = XMINV + tick * SCX;
			if (UnitConvertersManager.IsSI)
			{
				GridText = ((XMINV + tick * SCX) * FlowCfs2Cms.Factor).ToString("0.00#");
			}
			else
			{
				GridText = (XMINV + tick * SCX).ToString("0");
			}
			Printer.CurrentY = (float)((double)StartY - 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)Printer.CurrentX - 0.5 * Printer.TextWidth(GridText));
			Printer.Write(GridText);
		}
		GridText = string.Format(Express.My.Resources.Resources.MainMenu_Spread_format_0, Module1.UnitFeet);
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.0 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV - 1.25 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		// On grade, GridText becomes the efficiency title; otherwise it still holds the spread
		// title, which is written again on the right.
		if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.MainMenu_On_grade)
		{
			GridText = Express.My.Resources.Resources.MainMenu_Efficiency____;
		}
		Printer.CurrentY = (float)((double)StartY + (double)(YSCALE * YScaleTicks) + 2.0 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = XMINV + LIMIT * SCX;
		Printer.Write(GridText);
		GridText = Express.My.Resources.Resources.MainMenu_Performance_Curve;
		Printer.FontBold = true;
		Printer.FontSize = 12f;
		// The title is placed from YMAXV rather than from the grid top used by the other plots.
		Printer.CurrentY = (float)((double)YMAXV + 2.0 * System.Math.Abs(Printer.TextHeight(GridText)));
		Printer.CurrentX = (float)((double)XMINV + (XMAXV - XMINV) * 0.5 - 0.5 * System.Math.Abs(Printer.TextWidth(GridText)));
		Printer.Write(GridText);
		Printer.FontSize = 10f;
		Printer.FontBold = false;
		if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.MainMenu_On_grade)
		{
			// SFactor stretches efficiencies from the last point's value up to 100 over the full
			// grid height. With a height of 10 and a last efficiency of 60, SFactor is 0.25, and
			// 80 percent plots at (80 − 60) × 0.25 = 5. If that last efficiency is 100, the float
			// division gives infinity rather than throwing.
			SFactor = YSCALE * YScaleTicks / (100f - Module1.InlEff[InlNPoints]);
		}
		else
		{
			SFactor = 1f;
		}
		short yTicks = YScaleTicks;
		for (tick = 0; tick <= yTicks; tick = checked((short)unchecked(tick + 1)))
		{
			{ var withBlock = Printer; withBlock.Line((float)((double)XMINV - 0.02 * Printer.ScaleWidth), StartY + tick * YSCALE, (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth), StartY + tick * YSCALE, Microsoft.VisualBasic.Information.RGB(0, 0, 0)); }
			yLabel = StartY + tick * YSCALE;
			yLabel = Microsoft.VisualBasic.Conversion.Fix(yLabel * LengthFt2M.Factor * 100f) / 100f;
			GridText = yLabel.ToString("0.0#");
			Printer.CurrentY = (float)((double)StartY + tick * YSCALE + 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)XMINV - 0.02 * Printer.ScaleWidth - 1.25 * Printer.TextWidth(GridText));
			Printer.Write(GridText);
			Printer.CurrentY = (float)((double)StartY + tick * YSCALE + 0.5 * System.Math.Abs(Printer.TextHeight(GridText)));
			Printer.CurrentX = (float)((double)XMINV + LIMIT * SCX + 0.02 * Printer.ScaleWidth + Printer.TextWidth("A"));
			if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.MainMenu_On_grade)
			{
				// This inverts the mapping above: with a factor of 1, a label of 5 reads 5 / 0.25
				// + 60 = 80. Otherwise the right label repeats the left label's text.
				GridText = (yLabel / (SFactor * LengthFt2M.Factor) + Module1.InlEff[InlNPoints]).ToString("0");
			}
			Printer.Write(GridText);
		}
		GridText = string.Format(Express.My.Resources.Resources.ExpressApp_Q_format_0, Module1.UnitQ);
		Printer.CurrentX = XMINV + (XMAXV - XMINV);
		Printer.CurrentY = (float)((double)YMINV + 1.5 * Printer.TextHeight(GridText));
		Printer.Write(GridText);
		Printer.DrawWidth = GridLineWidth;
		Printer.DrawStyle = 0;
		H = XMINV;
		K = YMINV;
		if (K == Module1.InlGSpread[1].EngValue)
		{
			H = Module1.InlQ[1].EngValue;
		}
		Printer.PSet(H, K, PCurveOcColor);
		Printer.DrawWidth = LineWidth;
		short pointCount = InlNPoints;
		for (point = 1; point <= pointCount; point = checked((short)unchecked(point + 1)))
		{
			H = Module1.InlQ[point].EngValue;
			K = Module1.InlGSpread[point].EngValue;
			{ var withBlock = Printer; withBlock.Line(true, 0, 0, false, H, K, PCurveOcColor); }
		}
		if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.MainMenu_On_grade)
		{
			Printer.DrawWidth = GridLineWidth;
			Printer.DrawStyle = 0;
			H = XMINV;
			// The efficiency curve starts at XMINV at the first point's height, giving a flat
			// lead-in to the first flow.
			K = (Module1.InlEff[1] - Module1.InlEff[InlNPoints]) * SFactor;
			Printer.PSet(H, K, WaterColor);
			Printer.DrawWidth = LineWidth;
			short effPointCount = InlNPoints;
			for (point = 1; point <= effPointCount; point = checked((short)unchecked(point + 1)))
			{
				H = Module1.InlQ[point].EngValue;
				K = (Module1.InlEff[point] - Module1.InlEff[InlNPoints]) * SFactor;
				{ var withBlock = Printer; withBlock.Line(true, 0, 0, false, H, K, WaterColor); }
			}
		}
		if (!ErrorHGL)
		{
			Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
			Printer.DrawWidth = (short)1;
			Printer.DrawStyle = 2;
			// The dotted lines run from the left edge to the slot-0 point and down from it; each
			// one-point Line draws from the point PSet leaves.
			H = (float)((double)XMINV - 0.01 * Printer.ScaleWidth);
			K = Module1.InlGSpread[0].EngValue;
			Printer.PSet(H, K);
			H = Module1.InlQ[0].EngValue;
			Printer.Line(H, K);
			Printer.PSet(H, K);
			K = (float)((double)YMINV + 0.02 * Printer.ScaleHeight);
			Printer.Line(H, K);
			Printer.DrawStyle = 0;
		}
		legendWidth = (float)(0.05 * Printer.ScaleWidth);
		GridText = Express.My.Resources.Resources.MainMenu___Q_vs_Spread;
		Printer.DrawWidth = LineWidth;
		Printer.DrawStyle = 0;
		H = XMINV;
		K = (float)((double)StartY + 2.5 * Printer.TextHeight(GridText));
		{ var withBlock = Printer; withBlock.Line(H, K, H + legendWidth, K, PCurveOcColor); }
		Printer.CurrentY = (float)((double)K - 0.5 * Printer.TextHeight(GridText));
		Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
		Printer.Write(GridText);
		if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.MainMenu_On_grade)
		{
			GridText = Express.My.Resources.Resources.MainMenu___Q_vs_Efficiency;
			Printer.DrawWidth = LineWidth;
			Printer.DrawStyle = 0;
			// Write leaves CurrentX at the end of the text, so the efficiency sample starts after
			// the spread entry, 5 percent of PADX further on.
			H = (float)((double)Printer.CurrentX + 0.05 * PADX);
			K = (float)((double)StartY + 2.5 * Printer.TextHeight(GridText));
			{ var withBlock = Printer; withBlock.Line(H, K, H + legendWidth, K, WaterColor); }
			Printer.CurrentY = (float)((double)K - 0.5 * Printer.TextHeight(GridText));
			Printer.ForeColor = Microsoft.VisualBasic.Information.QBColor(0);
			Printer.Write(GridText);
		}
		Printer.DrawWidth = (short)1;
	}
}

/*
 * Fills in defaults for the current section's hydrograph inputs, shows them in an 11-row input
 * grid, and draws a plot of required orifice diameter against pond depth. All inputs live in
 * Module1 arrays indexed by Module1.Sc. HydGridSet first corrects missing or out-of-range values
 * in place, then rebuilds Grid from them, so other code reading those arrays afterwards sees the
 * corrected values. HydPCurvePlot scales its axes from PStage and ReqDia over stages 1..StageMax.
 * It draws the curve and marks the stage picked in GridCR. StageIndexAtHeight turns each depth
 * tick into a stage index for its drawdown-time label.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Express
{
	public partial class MainMenu : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Runs in two phases. First it normalises the section's inputs, then it rebuilds Grid
		/// through the classic FlexGrid cursor model: setting Row and Col picks the cell that Text,
		/// CellFontBold and the colour properties apply to.
		/// </summary>
		public void HydGridSet()
		{
			// Sc is forced into 1..Max before any array is indexed with it; 0 is read as "no
			// section chosen".
			if (Module1.Sc == 0)
			{
				Module1.Sc = 1;
			}
			if ((int)Module1.Sc > Module1.Max)
			{
				Module1.Sc = Module1.Max;
			}
			// A zero enum value means unset, so it is replaced with a default before the grid
			// shows it.
			if (Module1.HydType[(int)Module1.Sc] == 0)
			{
				Module1.HydType[(int)Module1.Sc] = ExpressEnums.EnumHydType.ExpressApp_Rational;
			}
			if (Module1.TcMethod[(int)Module1.Sc] == 0)
			{
				Module1.TcMethod[(int)Module1.Sc] = ExpressEnums.EnumTcMethod.MainMenu_User;
			}
			// These two pairings of hydrograph type and Tc method are not kept; either one falls
			// back to the User Tc method.
			if (Module1.HydType[(int)Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS && Module1.TcMethod[(int)Module1.Sc] == ExpressEnums.EnumTcMethod.MainMenu_FAA)
			{
				Module1.TcMethod[(int)Module1.Sc] = ExpressEnums.EnumTcMethod.MainMenu_User;
			}
			if (Module1.HydType[(int)Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_Rational && Module1.TcMethod[(int)Module1.Sc] == ExpressEnums.EnumTcMethod.ExpressApp_Lag)
			{
				Module1.TcMethod[(int)Module1.Sc] = ExpressEnums.EnumTcMethod.MainMenu_User;
			}
			// A distribution of NONE or the "unnecessary input" marker becomes Synthetic, so row 6
			// has a real distribution to show when the type is SCS.
			if (Module1.DIST[(int)Module1.Sc] == ExpressEnums.EnumDIST.NONE || Module1.DIST[(int)Module1.Sc] == ExpressEnums.EnumDIST.ExpressApp_Unnecessay_Input)
			{
				Module1.DIST[(int)Module1.Sc] = ExpressEnums.EnumDIST.ExpressApp_Synthetic;
			}
			// The accepted SHF range depends on the type: open interval (0,20) for Mod Rational,
			// (0,10) for Rational, (0,1000) otherwise. For example, a Rational section with SHF 12
			// is reset to 1, and an SCS section with SHF 0 becomes 484.
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational:
					if (Module1.SHF[(int)Module1.Sc] <= 0f | Module1.SHF[(int)Module1.Sc] >= 20f)
					{
						Module1.SHF[(int)Module1.Sc] = 1f;
					}
					break;
				case ExpressEnums.EnumHydType.ExpressApp_Rational:
					if (Module1.SHF[(int)Module1.Sc] <= 0f | Module1.SHF[(int)Module1.Sc] >= 10f)
					{
						Module1.SHF[(int)Module1.Sc] = 1f;
					}
					break;
				default:
					if (Module1.SHF[(int)Module1.Sc] <= 0f | Module1.SHF[(int)Module1.Sc] >= 1000f)
					{
						Module1.SHF[(int)Module1.Sc] = 484f;
					}
					break;
			}
			// A frequency of 0 is treated as unset and defaults to 2.
			if (Module1.FI[(int)Module1.Sc] == 0)
			{
				Module1.FI[(int)Module1.Sc] = 2;
			}
			// Repainting is suspended during the rebuild and turned back on as the last step of
			// the method.
			Grid.Redraw = RedrawSettings.flexRDNone;
			// Clear runs both before and after the fixed row and column counts are set, so no old
			// content is left under the new layout.
			Grid.Clear();
			Grid.FixedRows = 1;
			Grid.FixedCols = 2;
			Grid.Clear();
			Grid.Cols = 3;
			// Merging column 0 joins neighbouring cells with the same group label into one block:
			// five Basin rows, three Storm rows and two Calcs rows.
			Grid.set_MergeCol(0, true);
			Grid.Rows = 11;
			// The header row height comes from the control's height in twips; every data row below
			// it uses GridRowHt scaled by HMDFfactor.
			Grid.set_RowHeight(0, (int)Math.Round(0.044 * VB6Compatability.PixelsToTwipsY(Height) * 0.075f));
			short i;
			for (i = 1; i <= Grid.Rows - 1; i++)
			{
				Grid.set_RowHeight(i, (int)Math.Round((double)(GridRowHt * HMDFfactor)));
			}
			// Sizes the grid to fit the header plus ten equal data rows plus 4 pixels, so no
			// vertical scrolling is needed.
			Grid.Height = (int)(Grid.get_RowHeight(0) + (Grid.Rows - 1) * Grid.get_RowHeight(1) + 4);
			Grid.Row = 0;
			Grid.Col = 0;
			Grid.set_ColAlignment(0, AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(0, AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = My.Resources.Resources.MainMenu_Section;
			// Column widths are fractions of the primary screen width in twips, not of this
			// control's width.
			Grid.set_ColWidth(0, (int)Math.Round(0.063 * VB6Compatability.PixelsToTwipsX((int) Screen.PrimaryScreen.Bounds.Width) * 0.06f));
			Grid.CellFontBold = true;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 1;
			Grid.set_ColAlignment(1, AlignmentSettings.flexAlignRightCenter);
			Grid.set_FixedAlignment(1, AlignmentSettings.flexAlignCenterCenter);
			Grid.set_ColWidth(1, (int)Math.Round(0.12 * VB6Compatability.PixelsToTwipsX((int) Screen.PrimaryScreen.Bounds.Width) * 0.06f));
			Grid.Text = My.Resources.Resources.MainMenu_Item;
			Grid.CellFontBold = true;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 2;
			Grid.set_ColAlignment(2, AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(2, AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = My.Resources.Resources.MainMenu_Input;
			Grid.CellFontBold = true;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 0;
			// Group labels in column 0: rows 1-5 Basin, 6-8 Storm, 9-10 Calcs. The labels in
			// column 1 and the values in column 2 follow the same row order.
			for (i = 1; i <= 5; i++)
			{
				Grid.Row = i;
				Grid.Text = My.Resources.Resources.MainMenu_Basin;
			}
			for (i = 6; i <= 8; i++)
			{
				Grid.Row = i;
				Grid.Text = My.Resources.Resources.MainMenu_Storm;
			}
			for (i = 9; i <= Grid.Rows - 1; i++)
			{
				Grid.Row = i;
				Grid.Text = My.Resources.Resources.MainMenu_Calcs;
			}
			Grid.Col = 1;
			Grid.Row = 1;
			Grid.Text = My.Resources.Resources.MainMenu_Hyd_Type___;
			Grid.Row = 2;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Area__0____, Module1.UnitAcre);
			Grid.Row = 3;
			// Row 3 is labelled as a runoff coefficient for both rational types and as a curve
			// number otherwise. The value written at row 3 below uses UnitFormat or a whole number
			// to match.
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_Rational:
				case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational:
					Grid.Text = My.Resources.Resources.MainMenu_Runoff_Coeff__C____;
					break;
				default:
					Grid.Text = My.Resources.Resources.MainMenu_Curve_No___CN____;
					break;
			}
			Grid.Row = 4;
			Grid.Text = My.Resources.Resources.MainMenu_Tc_Method___;
			Grid.Row = 5;
			Grid.Text = My.Resources.Resources.MainMenu_Tc__min____;
			Grid.Row = 6;
			Grid.Text = My.Resources.Resources.MainMenu_Distribution___;
			Grid.Row = 7;
			Grid.Text = My.Resources.Resources.MainMenu_Duration__hrs____;
			Grid.Row = 8;
			// The meaning of SHF in row 8 depends on the type, so only its label changes here; the
			// range check above matches each meaning.
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_Rational:
					Grid.Text = My.Resources.Resources.MainMenu_Rec_Limb_Factor___;
					break;
				case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational:
					Grid.Text = My.Resources.Resources.MainMenu_Storm_Dur_Fact___;
					break;
				default:
					Grid.Text = My.Resources.Resources.MainMenu_Shape_Factor___;
					break;
			}
			Grid.Row = 9;
			Grid.Text = My.Resources.Resources.MainMenu_Frequency__yrs____;
			Grid.Row = 10;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Target_Q__0____, Module1.UnitQ);
			Grid.Col = 2;
			Grid.Row = 1;
			// Column 2 holds the values. Enum values are shown through EnumFuncs.EnumToString, and
			// numbers through UnitFormat or fixed formats.
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumHydType), Module1.HydType[(int)Module1.Sc], true);
			Grid.Row = 2;
			Grid.Text = Module1.AR[(int)Module1.Sc].Value.ToString(Module1.UnitFormat);
			Grid.Row = 3;
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_Rational:
				case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational:
					Grid.Text = Module1.CN[(int)Module1.Sc].ToString(Module1.UnitFormat);
					break;
				default:
					Grid.Text = Module1.CN[(int)Module1.Sc].ToString("0");
					break;
			}
			Grid.Row = 4;
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumTcMethod), Module1.TcMethod[(int)Module1.Sc], true);
			Grid.Row = 5;
			Grid.Text = Module1.TC[(int)Module1.Sc].ToString("0");
			Grid.Row = 6;
			// Distribution and duration apply only to SCS. For any other type, rows 6 and 7 show
			// the "unnecessary input" text instead of the stored values.
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_SCS:
					Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumDIST), Module1.DIST[(int) Module1.Sc], true);
					break;
				default:
					Grid.Text = My.Resources.Resources.ExpressApp_Unnecessay_Input;
					break;
			}
			Grid.Row = 7;
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_SCS:
					Grid.Text = Module1.STDUR[(int)Module1.Sc].ToString("0.00");
					break;
				default:
					Grid.Text = My.Resources.Resources.ExpressApp_Unnecessay_Input;
					break;
			}
			Grid.Row = 8;
			// SHF is shown as a whole number for SCS and with two decimals for the rational types,
			// whose accepted ranges are much smaller.
			switch (Module1.HydType[(int)Module1.Sc])
			{
				case ExpressEnums.EnumHydType.ExpressApp_SCS:
					Grid.Text = Module1.SHF[(int)Module1.Sc].ToString("0");
					break;
				default:
					Grid.Text = Module1.SHF[(int)Module1.Sc].ToString("0.00");
					break;
			}
			Grid.Row = 9;
			Grid.Text = Module1.FI[(int)Module1.Sc].ToString("0");
			Grid.Row = 10;
			Grid.Text = Module1.QTarget[(int)Module1.Sc].Value.ToString(Module1.UnitFormat);
			// After a return from channel data entry, both flags are cleared and the cursor moves
			// to the row after the one that was being edited (SaveRow). For example, SaveRow 5
			// with a non-SCS type goes to row 8, skipping rows 6 and 7, which are unused for that
			// type. SaveRow 3 goes to row 4. Any other SaveRow leaves the cursor on row 10, the
			// last row written above.
			if (GetChannelData)
			{
				GetChannelData = false;
				Activate_Renamed = false;
				switch (SaveRow)
				{
					case 3:
						Grid.Row = SaveRow + 1;
						break;
					case 5:
						switch (Module1.HydType[(int)Module1.Sc])
						{
							case ExpressEnums.EnumHydType.ExpressApp_SCS:
								Grid.Row = SaveRow + 1;
								break;
							default:
								Grid.Row = SaveRow + 3;
								break;
						}
						break;
				}
			}
			else
			{
				Grid.Row = 1;
			}
			Grid.Focus();
			// On activation, row 1 is selected and its tip is shown. The tip text is placed above
			// ProgressBar with a gap of a quarter of the bar's height. GetTips takes its row by
			// ref, so it gets a local copy.
			if (Activate_Renamed)
			{
				Grid.Row = 1;
				short tipRow = (short)Grid.Row;
				Tips.Text = GetTips(ref tipRow);
				Tips.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6Compatability.PixelsToTwipsY(Tips.Height)));
			}
			Grid.Redraw = RedrawSettings.flexRDDirect;
		}

		/// <summary>
		/// Works in several passes: it computes the axis ranges and tick spacing, sets the drawing
		/// window, draws the grid lines and labels, then draws the stage-versus-diameter curve, the
		/// marker for the selected row and a legend.
		/// </summary>
		public void HydPCurvePlot()
		{
			// Clears the scale fields so that the early return below does not leave values from an
			// earlier plot.
			InterYScale = 0f;
			PADX = 0f;
			YScaleTicks = 0;
			Bottom_Renamed = 0f;
			DATUM = 0f;
			HT = 0f;
			IncV = 0f;
			LIMIT = 0;
			Pic1.CreateHydroGraphics();
			Pic1.Cls();
			// Without a positive target flow there is nothing to plot. A message is centred on a
			// 0..100 scale and the method returns before touching Sc, the units or the scroll
			// state.
			if (Module1.QTarget[(int)Module1.Sc].EngValue <= 0f)
			{
				Pic1.Scale(0f, 0f, 100f, 100f);
				GridText = My.Resources.Resources.MainMenu_Plot_not_available__Target_Q_must_be_greater_than_0_;
				Pic1.CurrentX = (float)(50 - Pic1.TextWidth(GridText) * 0.5);
				Pic1.CurrentY = (float)50;
				Pic1.Print(ref GridText);
				return;
			}
			if (Module1.Sc == 0) Module1.Sc = 1;
			// In SI mode increm scales the depth labels and mdf adds a per-stage vertical offset
			// to curve points. In other modes the labels are unscaled and there is no offset.
			if (UnitConvertersManager.IsSI)
			{
				Module1.increm = 0.3f;
				Module1.mdf = 0.016748f;
			}
			else
			{
				Module1.mdf = 0f;
				Module1.increm = 1f;
			}
			// The depth axis runs from 0 to the stage stored at StageMax.
			YMAXV = Module1.PStage[(int)Module1.StageMax];
			YMINV = 0f;
			DATUM = YMINV;
			HT = YMAXV;
			XMAXV = 0f;
			short v, x, i;
			// XMAXV is the largest required diameter. XMINV is the smallest positive one, starting
			// from 1000 and then truncated toward zero.
			for (v = 1, x = Module1.StageMax; v <= x; v++)
				if (Module1.ReqDia[(int)v] > XMAXV) XMAXV = Module1.ReqDia[(int)v];
			XMINV = 1000f;
			for (v = 1, x = Module1.StageMax; v <= x; v++)
				if (Module1.ReqDia[(int)v] < XMINV & Module1.ReqDia[(int)v] > 0f) XMINV = Module1.ReqDia[(int)v];
			XMINV = (float)Conversion.Fix(XMINV);
			Pic1.FontSize = 8f;
			Pic1.DrawWidth = 2;
			Pic1.DrawStyle = 0;
			Pic1.FillStyle = 0;
			Pic1.FillColor = Information.RGB(0, 0, 255);
			PADX = XMAXV - XMINV;
			Pic1.DrawStyle = 0;
			Pic1.DrawWidth = 1;
			// The x tick spacing is roughly a tenth of the span, rounded to an even number, at
			// least 1. Example: span 37 gives 3.7, rounded to 4, halved to 2, rounded to 2,
			// doubled to 4. Math.Round rounds halves to even.
			SCX = (float)Conversion.Fix((XMAXV - XMINV) / 1.0);
			SCX = (short)(1 * (short)Math.Round((short)Math.Round((double)(SCX / 10f)) / 2.0) * 2);
			if (SCX <= 1) SCX = 1;
			// The number of depth ticks is halved at most twice. Example: StageMax 45 gives 22
			// (22.5 rounds to even), then 11, so more than 10 ticks can remain.
			YScaleTicks = Module1.StageMax;
			if (YScaleTicks > 10) YScaleTicks = (short)Math.Round((double)YScaleTicks / 2.0);
			if (YScaleTicks > 10) YScaleTicks = (short)Math.Round((double)YScaleTicks / 2.0);
			StartY = DATUM;
			// The depth step is truncated, then raised by one if the ticks would not reach HT.
			// Example: HT 7.5 with 5 ticks gives 1.5, truncated to 1; 5 < 7.5, so the step becomes
			// 2.
			YSCALE = (float)Conversion.Fix((HT - StartY) / YScaleTicks);
			if (YSCALE * YScaleTicks < HT - StartY) YSCALE = YSCALE + 1;
			// The tick count is raised by one when the last tick falls short. Example: XMINV 2,
			// XMAXV 39, SCX 4 gives 9 ticks; 2+36=38 < 39, so 10.
			LIMIT = (short)Conversion.Int((XMAXV - XMINV) / SCX);
			if (XMINV + LIMIT * SCX < XMAXV) LIMIT = (short)(LIMIT + 1);
			InterYScale = (float)YSCALE * 2;
			// The converter re-derives the start, step and tick count using LengthIn2MM.Factor.
			// XMAXV and PADX are then recomputed so the axis ends exactly on a tick.
			CoordinateConverter LengthConv = new CoordinateConverter(LengthIn2MM.Factor, XMINV, SCX, (ushort)LIMIT);
			SCX = (float)LengthConv.NewIncrement;
			LIMIT = (short)LengthConv.NewNumOfTicks;
			XMINV = (float)LengthConv.NewStartValue;
			XMAXV = XMINV + LIMIT * SCX;
			PADX = XMAXV - XMINV;
			// Simplifies to StartY minus 0.22 of the depth span, which leaves room below the axis.
			Bottom_Renamed = (float)(StartY - 0.11 * (StartY + 2 * (YSCALE * YScaleTicks) - StartY));
			// The drawing window gets margins of 16% to the left, 18% to the right and 20% above
			// the span. It is recomputed only when not zoomed, so a zoomed view keeps its own
			// window.
			if (!ZoomOn & !ImZoomed)
			{
				SX1 = (float)(XMINV - 0.16 * PADX);
				SY1 = (float)(StartY + 1.2 * (YSCALE * YScaleTicks));
				SX2 = (float)(XMAXV + 0.18 * PADX);
				SY2 = Bottom_Renamed;
				SetScroll();
			}
			Pic1.Scale();
			// When not zoomed the picture fills Panel. When zoomed it shrinks to make room for the
			// scroll bars along its right and bottom edges, and ScrollPanel fills the corner
			// between them.
			if (!ImZoomed)
			{
				Pic1.Width = Panel.Width;
				Pic1.Height = (int)Math.Round(VB6Compatability.TwipsToPixelsY(Pic1Ht));
			}
			else
			{
				Pic1.Width = (int)Math.Round(VB6Compatability.TwipsToPixelsX(VB6Compatability.PixelsToTwipsX(this.Width) - VB6Compatability.PixelsToTwipsX(Grid.Left) - VB6Compatability.PixelsToTwipsX(Grid.Width) * 1.05 - 1.5 * VB6Compatability.PixelsToTwipsX(SCROLLY.Width)));
				Pic1.Height = (int)Math.Round(VB6Compatability.TwipsToPixelsY(Pic1Ht - VB6Compatability.PixelsToTwipsY(SCROLLX.Height)));
				SCROLLY.Left = (int)Math.Round(VB6Compatability.TwipsToPixelsX(VB6Compatability.PixelsToTwipsX(Pic1.Left) + VB6Compatability.PixelsToTwipsX(Pic1.Width)));
				SCROLLY.Top = Pic1.Top;
				SCROLLY.Height = Pic1.Height;
				SCROLLX.Left = Pic1.Left;
				SCROLLX.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(Pic1.Top) + VB6Compatability.PixelsToTwipsY(Pic1.Height)));
				SCROLLX.Width = Pic1.Width;
			}
			SCROLLX.Visible = ImZoomed;
			SCROLLY.Visible = ImZoomed;
			ScrollPanel.Top = SCROLLX.Top;
			ScrollPanel.Left = SCROLLY.Left;
			ScrollPanel.Width = SCROLLY.Width;
			ScrollPanel.Height = SCROLLX.Height;
			ScrollPanel.Visible = ImZoomed;
			Pic1.Scale(SX1, SY1, SX2, SY2);
			Pic1.ForeColor = Information.QBColor(0);
			Pic1.DrawWidth = 1;
			Pic1.FillStyle = 1;
			// Minor lines per depth step start at twice YSCALE. Example: YSCALE 8 gives 16, halved
			// to 8. YSCALE 10 gives 20, halved to 10, then capped at 5.
			if (InterYScale > 10) InterYScale = InterYScale / 2;
			if (InterYScale >= 10) InterYScale = 5;


			short y3;
			// Each band adds 1/InterYScale per minor line, so the last minor line of a band lands
			// on the next major tick.
			for (v = 0, x = (short)(YScaleTicks - 1); v <= x; v++)
			{
				IncV = v;
				for (i = 1, y3 = (short)Math.Round(InterYScale); i <= y3; i++)
				{
					IncV = IncV + 1 / InterYScale;
					Pic1.Line(XMINV, StartY + IncV * YSCALE, XMINV + LIMIT * SCX, StartY + IncV * YSCALE, Information.RGB(200, 200, 200), false, false);
				}
			}
			Pic1.ForeColor = Information.QBColor(0);
			Pic1.DrawWidth = 1;
			// Vertical lines go at every x tick. Each label is converted by LengthIn2MM.Factor and
			// formatted by FormatTable for its size.
			for (v = 0, x = LIMIT; v <= x; v++)
			{
				Pic1.Line(XMINV + v * SCX, StartY, XMINV + v * SCX, StartY + YSCALE * YScaleTicks, 0, false, false);
				Pic1.CurrentX = XMINV + v * SCX;
				float tickValue = (XMINV + v * SCX) * LengthIn2MM.Factor;
				GridText = ((XMINV + v * SCX) * LengthIn2MM.Factor).ToString(ModuleH.FormatTable(ref tickValue));
				Pic1.CurrentY = (float)(StartY - 0.5 * Math.Abs(Pic1.TextHeight(GridText)));
				Pic1.CurrentX = (float)(Pic1.CurrentX - 0.5 * Pic1.TextWidth(GridText));
				Pic1.Print(ref GridText);
			}
			// The three titles, depth, drawdown and hydrograph name, are placed two text heights
			// beyond the top depth tick. They sit at the left edge, the right edge and the centre.
			GridText = string.Format(My.Resources.Resources.MainMenu_Pond_Depth__0_, Module1.UnitFeet);
			Pic1.CurrentY = StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Pic1.TextHeight(GridText));
			Pic1.CurrentX = (float)(XMINV - 0.75 * Math.Abs(Pic1.TextWidth(GridText)));
			Pic1.Print(ref GridText);
			GridText = string.Format(My.Resources.Resources.MainMenu_Drawdown__0_, Module1.UnitTime);
			Pic1.CurrentY = StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Pic1.TextHeight(GridText));
			Pic1.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Pic1.ScaleWidth - 0.4 * Math.Abs(Pic1.TextWidth(GridText)));
			Pic1.Print(ref GridText);
			GridText = Module1.HydName;
			Pic1.FontBold = true;
			Pic1.FontSize = 10f;
			Pic1.CurrentY = StartY + YSCALE * YScaleTicks + 2f * Math.Abs(Pic1.TextHeight(GridText));
			Pic1.CurrentX = (float)(XMINV + (XMAXV - XMINV) * 0.5 - 0.5 * Math.Abs(Pic1.TextWidth(GridText)));
			Pic1.Print(ref GridText);
			Pic1.FontSize = 8f;
			Pic1.FontBold = false;
			// Major depth lines extend 2% of the plot width past each side. The left label is the
			// depth truncated to two decimals times increm. The right label is the drawdown time
			// of the first stage that reaches that depth, divided by 60 when the time unit is
			// hours.
			for (v = 0, x = YScaleTicks; v <= x; v++)
			{
				Pic1.Line(XMINV - 0.02 * Pic1.ScaleWidth, (double)(StartY + v * YSCALE), XMINV + LIMIT * SCX + 0.02 * Pic1.ScaleWidth, (double)(StartY + v * YSCALE), 0, false, false);
				GridText = ((float)Conversion.Fix((StartY + v * YSCALE) * 100) / 100 * Module1.increm).ToString("0.0#");
				Pic1.CurrentY = (float)(StartY + v * YSCALE + 0.5 * Math.Abs(Pic1.TextHeight(GridText)));
				Pic1.CurrentX = (float)(XMINV - 0.02 * Pic1.ScaleWidth - 1.25 * Pic1.TextWidth(GridText));
				Pic1.Print(ref GridText);
				short stageIdx = StageIndexAtHeight(StartY + v * YSCALE);
				if (Module1.UnitTime == My.Resources.Resources.ExpressApp__hrs_)
				{
					GridText = (Module1.ReqTime[(int)stageIdx] / 60).ToString("0.00");
				}
				else
				{
					GridText = Module1.ReqTime[(int)stageIdx].ToString("0.0");
				}
				Pic1.CurrentY = (float)(StartY + v * YSCALE + 0.5 * Math.Abs(Pic1.TextHeight(GridText)));
				Pic1.CurrentX = (float)(XMINV + LIMIT * SCX + 0.02 * Pic1.ScaleWidth + Pic1.TextWidth("A"));
				Pic1.Print(ref GridText);
			}
			GridText = string.Format(My.Resources.Resources.MainMenu_Req__Orifice_Dia__0_, Module1.UnitIn);
			Pic1.CurrentX = (float)(XMINV + (XMAXV - XMINV) - 0.5 * Pic1.TextWidth(GridText));
			Pic1.CurrentY = (float)(YMINV + 1.75 * Pic1.TextHeight(GridText));
			Pic1.Print(ref GridText);
			Pic1.ForeColor = PCurveOcColor;
			Pic1.DrawWidth = 1;
			Pic1.DrawStyle = 0;
			// The curve starts at the first stage with a positive diameter. The connecting loop
			// continues from that same v, drawing each Line from the previous point.
			for (v = 1; v <= Module1.StageMax; v++)
			{
				if (Module1.ReqDia[(int)v] > 0f)
				{
					H = Module1.ReqDia[(int)v];
					K = Module1.PStage[(int)v] + v * Module1.mdf;
					break;
				}
			}
			Pic1.PSet(H, K);
			Pic1.DrawWidth = 2;
			short n;
			for (n = Module1.StageMax; v <= n; v++)
			{
				H = Module1.ReqDia[(int)v];
				K = Module1.PStage[(int)v] + v * Module1.mdf;
				Pic1.Line(H, K, -1);
			}
			// Marks the stage of the row selected in GridCR (row minus fixed rows plus one). It
			// draws a dashed line across the plot at that stage, a line down to near the bottom in
			// HydColorOut, and a filled circle at the point. The vertical offset uses the grid row
			// times mdf.
			if (!ErrorHGL)
			{
				Pic1.ForeColor = Information.QBColor(0);
				Pic1.DrawWidth = 1;
				Pic1.DrawStyle = 2;
				H = (float)(XMINV - 0.01 * Pic1.ScaleWidth);
				K = Module1.PStage[GridCR.Row - GridCR.FixedRows + 1];
				Pic1.PSet(H, K + GridCR.Row * Module1.mdf);
				H = (float)(XMINV + LIMIT * SCX + 0.01 * Pic1.ScaleWidth);
				Pic1.Line(H, K + GridCR.Row * Module1.mdf, -1);
				H = Module1.ReqDia[GridCR.Row - GridCR.FixedRows + 1];
				Pic1.PSet(H, K + GridCR.Row * Module1.mdf);
				K = (float)(YMINV + 0.02 * Pic1.ScaleHeight);
				Pic1.ForeColor = HydColorOut;
				Pic1.Line(H, K + GridCR.Row * Module1.mdf, -1);
				Pic1.DrawStyle = 0;
				H = Module1.ReqDia[GridCR.Row - GridCR.FixedRows + 1];
				K = Module1.PStage[GridCR.Row - GridCR.FixedRows + 1] + GridCR.Row * Module1.mdf;
				Pic1.DrawWidth = 3;
				Pic1.FillColor = HydColorOut;
				Pic1.FillStyle = 0;
				Pic1.Circle(H, K, (float)(0.004 * Pic1.ScaleWidth), HydColorOut, float.NaN, float.NaN, 1f);
				Pic1.ForeColor = Information.QBColor(0);
			}
			// The legend is a short line, 5% of the plot width long, at the left edge in the curve
			// colour. It is followed by text combining target flow and required storage.
			float legendLength = (float)(0.05 * Pic1.ScaleWidth);
			GridText = string.Format(My.Resources.Resources.MainMenu___Target_Q____0___1_, Module1.QTarget[(int)Module1.Sc].Value.ToString(Module1.UnitFormat), Module1.UnitQ);
			GridText = string.Format(My.Resources.Resources.MainMenu__0___Req_Stor____1___2_, GridText, Module1.MSTOR[(int)Module1.Sc].Value.ToString("#,##0"), Module1.UnitVol);
			Pic1.ForeColor = PCurveOcColor;
			Pic1.DrawWidth = 2;
			Pic1.DrawStyle = 0;
			H = XMINV;
			K = (float)(StartY + 2.5 * Pic1.TextHeight(GridText));
			Pic1.Line(H, K, H + legendLength, K, -1, false, false);
			Pic1.CurrentY = (float)(K - 0.5 * Pic1.TextHeight(GridText));
			Pic1.ForeColor = Information.QBColor(0);
			Pic1.Print(ref GridText);
		}

		// Returns the first stage index whose stage is at or above `height`, or `StageMax`
		// when no stage reaches it.
		private short StageIndexAtHeight(float height)
		{
			short s;
			// Starts at index 0. Because PStage[StageMax] is never compared, StageMax is returned
			// both when only that stage reaches height and when none do. Example: stages 0,1,2,3
			// with height 1.5 return 2.
			for (s = 0; s < Module1.StageMax; s++)
			{
				if (Module1.PStage[(int)s] >= height) break;
			}
			return s;
		}

	}
}

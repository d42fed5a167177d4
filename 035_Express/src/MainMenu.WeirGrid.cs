/*
 * Rebuilds the weir input grid for the current section from the per-section arrays in Module1.
 * WeirGridSet first forces Sc into 1..Max and fills a zero weir type, method or crest with a
 * default. It then lays out a 3-column, 10-row grid: column 0 holds merged group labels, column 1
 * holds captions and column 2 holds values. The captions and values in rows 3 to 6 depend on the
 * weir type, and row 9 depends on the computation method. Drawing is switched off while the grid
 * is rebuilt and switched back on at the end. When Activate_Renamed is set, the tip for the
 * current row is also loaded.
 */
using C1.Win.C1FlexGrid.Classic;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace Express
{
	public partial class MainMenu : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Every Grid.Text, CellFontBold and CellBackColor assignment goes to the cell at the
		/// current Row and Col. Each Row or Col assignment before one of these is therefore what
		/// picks the target cell, and reordering those lines moves text into the wrong cell.
		/// Module1 is only written to fill in defaults; everything else is read.
		/// </summary>
		public void WeirGridSet()
		{
			//---------------------------------------------------------------------------------
			//WeirGridSet()
			//
			//Uses a grid rather than text boxes and combo boxes to do the main input. This
			//will make it so that data input is uniform and easier to modify later.
			//---------------------------------------------------------------------------------
			if (Module1.Sc == 0)
				Module1.Sc = 1;
			// Sc indexes every per-section array below, so a zero Sc becomes section 1 and an Sc
			// above Max becomes Max before any array is read.
			if (Module1.Sc > Module1.Max)
				Module1.Sc = Module1.Max;

			// Only a zero entry is replaced, so a section that already has a type, method or crest
			// keeps it. The defaults are written back into Module1, so they stay after the grid is
			// shown.
			if (Module1.WeirType[Module1.Sc] == 0)
				Module1.WeirType[Module1.Sc] = ExpressEnums.EnumWeirType.ExpressApp_Rectangular;
			if (Module1.WeirMethod[Module1.Sc] == 0)
				Module1.WeirMethod[Module1.Sc] = ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth;
			if (Module1.WeirCrest[Module1.Sc] == 0)
				Module1.WeirCrest[Module1.Sc] = ExpressEnums.EnumWeirCrest.ExpressApp_Sharp;
			//dress and populate the grid
			Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
			Grid.Clear();
			// One fixed header row and two fixed columns leave column 2 as the only non-fixed
			// column below the header.
			Grid.FixedRows = 1;
			Grid.FixedCols = 2;
			Grid.Clear();
			// Rows 1 to 6 are the weir geometry rows and rows 7 to 9 are the calculation rows. Row
			// 0 is the header.
			Grid.Cols = 3;
			Grid.Rows = 10;
			// With merging on for column 0 only, neighbouring cells there with identical text
			// display as one block. That is how rows 1 to 6 and rows 7 to 9 each show a single
			// group label.
			Grid.set_MergeCol(0, true);
			Grid.set_MergeCol(1, false);
			Grid.set_MergeCol(2, false);
			// The header height scales with the control height, while the body rows use the fixed
			// GridRowHt. Both are multiplied by HMDFfactor.
			Grid.set_RowHeight(0, (int)Math.Round(0.044 * VB6Compatability.PixelsToTwipsY(Height) * HMDFfactor));
			var loopTo = (short)(Grid.Rows - 1);
			// Every body row gets the same height. The control height computed next relies on
			// that, because it multiplies row 1's height by the row count.
			for (short i = (short)1; i <= loopTo; i++)
				Grid.set_RowHeight(i, (int)Math.Round((double)(GridRowHt * HMDFfactor)));
			((Control)Grid).Height = Grid.get_RowHeight(0) + (Grid.Rows - 1) * Grid.get_RowHeight(1) + 4;
			((Control)Grid).Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(WeirPanelGrid.Top) + VB6Compatability.PixelsToTwipsY(WeirPanelGrid.Height)));
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)0L;
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)0L;
			// Row and Col are both 0 here, so the caption and the bold white-on-blue styling below
			// apply to the header cell of column 0.
			Grid.set_ColAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Section);
			// The width comes from the primary screen width, not from the control. For example, if
			// PixelsToTwipsX returns 28800, then round(0.066 * 28800 * 0.06) = round(114.048) =
			// 114.
			Grid.set_ColWidth(0, (int)Math.Round(0.066 * VB6Compatability.PixelsToTwipsX(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) * 0.06f));
			Grid.CellFontBold = true;
			// Information.RGB packs the colour in the red, green, blue byte order used by OLE
			// colours, which FromOle then decodes.
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = System.Drawing.Color.White;
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)1L;
			Grid.set_ColAlignment(1, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter);
			Grid.set_FixedAlignment(1, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			// With the same assumed 28800, round(0.11 * 28800 * 0.06) = round(190.08) = 190.
			// Column 2's width is not set anywhere in this method.
			Grid.set_ColWidth(1, (int)Math.Round(0.11 * VB6Compatability.PixelsToTwipsX(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) * 0.06f));
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Item);
			Grid.CellFontBold = true;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = System.Drawing.Color.White;
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)2L;
			Grid.set_ColAlignment(2, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(2, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Input);
			Grid.CellFontBold = true;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = System.Drawing.Color.White;
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)0L;
			// Rows 1 to 6 get identical text so the column 0 merge joins them into one label.
			for (short i = (short)1; i <= (short)6; i++)
			{
				((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
				Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Weir);
			}
			var loopTo1 = (short)(Grid.Rows - 1);
			// The loop runs to Rows - 1, so with 10 rows it labels rows 7, 8 and 9.
			for (short i = (short)7; i <= loopTo1; i++)
			{
				((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
				Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Calcs);
			}
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)1L;
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)1L;
			// Column 1 captions begin here. Captions that carry a unit insert Module1.UnitFeet or
			// UnitQ through the {0} placeholder of the resource format string.
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Weir_Type___);
			// This switch has no default. For a type not listed, rows 2 to 6 of column 1 keep
			// whatever Clear left.
			switch (Module1.WeirType[Module1.Sc])
			{
				// A rectangular weir uses only rows 2 to 4, so rows 5 and 6 are blanked.
				case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Crest___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Bottom_Len__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Total_Depth__0____, Module1.UnitFeet);
						for (short i = (short)5; i <= (short)6; i++)
						{
							((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
							Grid.Text = string.Empty;
						}
						break;
					}

				// A compound weir is the only type that fills all of rows 2 to 6. The extra rows 5
				// and 6 get the x length and the a depth.
				case ExpressEnums.EnumWeirType.ExpressApp_Compound:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Crest___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Bottom_Len__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Total_Depth__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)5L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Length__x__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)6L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Depth__a__0____, Module1.UnitFeet);
						break;
					}

				// For a circular weir, row 3 shows a diameter caption instead of a bottom length.
				case ExpressEnums.EnumWeirType.ExpressApp_Circular:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Crest___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Diameter__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Total_Depth__0____, Module1.UnitFeet);
						for (short i = (short)5; i <= (short)6; i++)
						{
							((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
							Grid.Text = string.Empty;
						}
						break;
					}

				// For a V-notch weir, row 3 holds an angle, so its caption takes no length unit.
				case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Crest___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Angle__deg____);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Total_Depth__0____, Module1.UnitFeet);
						for (short i = (short)5; i <= (short)6; i++)
						{
							((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
							Grid.Text = string.Empty;
						}
						break;
					}

				// For a trapezoidal weir, row 5 holds a side slope with no unit, and row 6 is
				// blanked.
				case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Crest___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Bottom_Len__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Total_Depth__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)5L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Side_Slope__z_1___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)6L;
						Grid.Text = string.Empty;
						break;
					}

				// For a proportional weir, row 5 holds the a depth, and row 6 is blanked.
				case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Crest___);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Bottom_Len__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Total_Depth__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)5L;
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Depth__a__0____, Module1.UnitFeet);
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)6L;
						Grid.Text = string.Empty;
						break;
					}
			}

			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)7L;
			// Rows 7 and 8 have the same captions for every weir type.
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Weir_Coeff___);
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)8L;
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Compute_by___);
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)9L;
			// Row 9's caption follows the method. This switch also has no default, so any other
			// method leaves row 9 of column 1 as Clear left it.
			switch (Module1.WeirMethod[Module1.Sc])
			{
				case ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth:
					{
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Express.My.Resources.Resources.MainMenu_Increments___);
						break;
					}

				case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Q:
					{
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Q__0____, Module1.UnitQ);
						break;
					}

				case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Depth:
					{
						Grid.Text = string.Format(global::Express.My.Resources.Resources.MainMenu_Depth__0____, Module1.UnitFeet);
						break;
					}
			}

			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)2L;
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)1L;
			// Column 2 values begin here. Rows 1 and 2 show the type and crest as text converted
			// from the enum values.
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirType), Module1.WeirType[Module1.Sc], true);
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirCrest), Module1.WeirCrest[Module1.Sc], true);
			// Row 3 always shows WeirL and row 4 always shows WeirD. WeirL is displayed as a
			// bottom length, a diameter or an angle depending on the type, matching the caption
			// chosen above.
			switch (Module1.WeirType[Module1.Sc])
			{
				case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						// Lengths are formatted with Module1.UnitFormat so they match the unit
						// shown in the caption.
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirL[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat));
						for (short i = (short)5; i <= (short)6; i++)
						{
							((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
							Grid.Text = string.Empty;
						}
						break;
					}

				case ExpressEnums.EnumWeirType.ExpressApp_Compound:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirL[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)5L;
						// For a compound weir, Weirx goes in row 5 and Weira in row 6, matching
						// the captions written earlier for this type.
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.Weirx[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)6L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.Weira[Module1.Sc].Value.ToString(Module1.UnitFormat));
						break;
					}

				case ExpressEnums.EnumWeirType.ExpressApp_Circular:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirL[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat));
						for (short i = (short)5; i <= (short)6; i++)
						{
							((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
							Grid.Text = string.Empty;
						}
						break;
					}

				case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						// For a V-notch weir, the angle uses EngValue with the "0" format, so it
						// shows as a whole number, for example 90. The other types show WeirL's
						// Value in UnitFormat.
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirL[Module1.Sc].EngValue.ToString("0"));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat));
						for (short i = (short)5; i <= (short)6; i++)
						{
							((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)i;
							Grid.Text = string.Empty;
						}
						break;
					}

				case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirL[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)5L;
						// Weirz is formatted directly rather than through .Value like the other
						// measurements.
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.Weirz[Module1.Sc].ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)6L;
						Grid.Text = string.Empty;
						break;
					}

				case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirL[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)4L;
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)5L;
						// For a proportional weir, Weira goes in row 5, while a compound weir puts
						// it in row 6. Each matches its own caption.
						Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.Weira[Module1.Sc].Value.ToString(Module1.UnitFormat));
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)6L;
						Grid.Text = string.Empty;
						break;
					}
			}

			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)7L;
			// Row 7 shows the coefficient with UnitFormat for every weir type.
			Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirCoeff[Module1.Sc].ToString(Module1.UnitFormat));
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)8L;
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumWeirMethod), Module1.WeirMethod[Module1.Sc], true);
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)9L;
			// The row 9 value follows the method. Increments are whole numbers. The else branch
			// covers Known_Depth and also any other method value, so in those cases it shows
			// WeirKnownD.
			if (Module1.WeirMethod[Module1.Sc] == ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth)
			{
				Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirQINCR[Module1.Sc].ToString("0"));
			}
			else if (Module1.WeirMethod[Module1.Sc] == ExpressEnums.EnumWeirMethod.ExpressApp_Known_Q)
			{
				Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirQMax[Module1.Sc].Value.ToString(Module1.UnitFormat));
			}
			else
			{
				Grid.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Module1.WeirKnownD[Module1.Sc].Value.ToString(Module1.UnitFormat));
			}
			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Col = (int)2L;
			switch (Module1.WeirType[Module1.Sc])
			{
				case ExpressEnums.EnumWeirType.ExpressApp_Circular:
				case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
				case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)3L;
						break;
					}

				default:
					{
						((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)2L;
						break;
					}
			}

			((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row = (int)1L;
			// At this point the current cell is row 1, column 2, the weir type value, so focus
			// lands there.
			Grid.Focus();
			// Tips are updated only when Activate_Renamed is set. Otherwise Tips keeps its
			// previous text and position.
			if (Activate_Renamed)
			{
				// GetTips takes the row by ref, so the current row is copied into a local short
				// first.
				short tipRow = (short)((C1.Win.C1FlexGrid.C1FlexGridBase)Grid).Row;
				Tips.Text = GetTips(ref tipRow);
				// The bottom of Tips is placed a quarter of the progress bar's height above the
				// bar's top. For example, with a bar top of 6000, a bar height of 300 and a Tips
				// height of 600 (in twips), the result is 6000 - 75 - 600 = 5325.
				Tips.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6Compatability.PixelsToTwipsY(Tips.Height)));
			}
			// Drawing resumes only after every cell is set, so the grid repaints once in its
			// finished state.
			Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDDirect;
		}
	}
}

/*
 * Fills two C1 FlexGrid controls on the main menu from the per-section channel data in Module1's
 * shared arrays. ChannelGridSet builds the input grid for section Module1.Sc. It clamps the index
 * and defaults an unset type or method, lays out a 10-row, 3-column grid of headers, labels and
 * values, and then makes per-type changes that mark unused inputs and zero their stored values.
 * ChannelReport builds the results grid from ChNPoints computed points and then calls
 * GridCR_ClickEvent as if the user had clicked. Both methods turn redraw off while writing and
 * back on at the end. Every cell write sets Row and Col and then Text, so the order of assignments
 * decides which cell each Text lands in.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;


namespace Express
{
    public partial class MainMenu : UserControl
	{
		/// <summary>
		/// Rebuilds the input grid for section Module1.Sc. It writes defaults and zeroed values
		/// back into Module1, so a call changes shared data as well as the display.
		/// </summary>
		public void ChannelGridSet()
		{
			// An Sc of 0 becomes 1, and an Sc above Max is cut to Max (Sc = 12 with Max = 10 gives
			// 10). This is done before any array below is indexed by Sc.
			if (Module1.Sc == 0) {
				Module1.Sc = 1;
			}

			if (Module1.Sc > Module1.Max) {
				Module1.Sc = Module1.Max;
			}

			// A zero type or method counts as unset. The defaults, Rectangular and Q vs Depth, are
			// stored back into the arrays, so later code sees them too.
			if (Module1.ChType[Module1.Sc] == 0) {
				Module1.ChType[Module1.Sc] = ExpressEnums.EnumChType.ExpressApp_Rectangular;
			}

			if (Module1.ChMethod[Module1.Sc] == 0) {
				Module1.ChMethod[Module1.Sc] = ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth;
			}

			// Painting stays off while the grid is cleared and rebuilt, and is switched back on at
			// the end of the method.
			Grid.Redraw = RedrawSettings.flexRDNone;
			Grid.Clear();
			// Row 0 is the header row, and columns 0 and 1 are fixed label columns, so only column
			// 2 holds input values. Column 0 is flagged for merging of equal adjacent cells.
			Grid.FixedRows = 1;
			Grid.FixedCols = 2;
			Grid.Clear();
			Grid.Cols = 3;
			Grid.set_MergeCol(0, true);
			Grid.Rows = 10;
			// The header row height scales with this control's height. Rows 1 to 9 all get
			// GridRowHt times HMDFfactor in the loop below.
			Grid.set_RowHeight(0, (int)Math.Round((0.044 * VB6Compatability.PixelsToTwipsY(this.Height) * 0.07500000298023224)));
			for (var Row = 1; Row <= Grid.Rows - 1; Row++)
			{
				Grid.set_RowHeight(Row, (int)Math.Round((GridRowHt * HMDFfactor)));
            }
			// The grid is sized to the header plus nine rows of row 1's height, plus 4 pixels.
			// This relies on all data rows sharing one height.
			Grid.Height = Grid.get_RowHeight(0) + (Grid.Rows - 1) * Grid.get_RowHeight(1) + 4;
			// Places the grid directly under ChPanelGrid by converting its bottom edge to twips
			// and back to pixels.
			Grid.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ChPanelGrid.Top) + VB6Compatability.PixelsToTwipsY(ChPanelGrid.Height)));
			Grid.Row = 0;
			Grid.Col = 0;
			Grid.set_ColAlignment(0, AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(0, AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = Express.My.Resources.Resources.MainMenu_Section;
			// Column widths follow the primary screen's width, not this control's width.
			Grid.set_ColWidth(0, (int)Math.Round(0.066 * VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) * 0.05999999865889549));
			Grid.CellFontBold = true;
			Grid.CellBackColor = System.Drawing.ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 1;
			Grid.set_ColAlignment(1, AlignmentSettings.flexAlignRightCenter);
			Grid.set_FixedAlignment(1, AlignmentSettings.flexAlignCenterCenter);
			Grid.set_ColWidth(1, (int)Math.Round(0.11 * VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) * 0.05999999865889549));
			Grid.Text =Express.My.Resources.Resources.MainMenu_Item;
			Grid.CellFontBold = true;
			Grid.CellBackColor = System.Drawing.ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 2;
			Grid.set_ColAlignment(2, AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(2, AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = Express.My.Resources.Resources.MainMenu_Input;
			Grid.CellFontBold = true;
			Grid.CellBackColor = System.Drawing.ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.Col = 0;
			// Column 0 groups rows 1 to 7 under the channel label and rows 8 and 9 under the calcs
			// label.
			for (var Row = 1; Row <= 7; Row++)
			{
				Grid.Row = Row;
				Grid.Text = Express.My.Resources.Resources.MainMenu_Channel;
			}
			for (var Row = 8; Row <= Grid.Rows - 1; Row++)
			{
				Grid.Row = Row;
				Grid.Text = Express.My.Resources.Resources.MainMenu_Calcs;
            }
			Grid.Col = 1;
            Grid.Row = 1;
			Grid.Text = Express.My.Resources.Resources.MainMenu_Section_Type___;
			Grid.Row = 2;
			Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Btm_Width__0____, Module1.UnitFeet);
			Grid.Row = 3;
			Grid.Text = Express.My.Resources.Resources.MainMenu_Side_Slope__z_1___;
			Grid.Row = 4;
			// The row 4 label depends on the section type. Triangular, Rectangular and Trapezoidal
			// use the default total-depth label, and the per-type switch further down writes this
			// label again.
			switch (Module1.ChType[Module1.Sc])
			{
				case ExpressEnums.EnumChType.ExpressApp_Circular:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Diameter__0____, Module1.UnitFeet);

					break;
				case ExpressEnums.EnumChType.ExpressApp_User_defined:
					Grid.Text = Express.My.Resources.Resources.MainMenu_Sta_Elev___;

					break;
				case ExpressEnums.EnumChType.ExpressApp_Gutter:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Gutter_Wid__0____, Module1.UnitFeet);

					break;
				default:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Tot_Depth__0____, Module1.UnitFeet);
					break;

			}
			Grid.Row = 5;
			Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Inv_Elev__0____, Module1.UnitFeet);
			Grid.Row = 6;
			Grid.Text = Express.My.Resources.Resources.MainMenu_Slope_______;
			Grid.Row = 7;
			Grid.Text = Express.My.Resources.Resources.MainMenu_n_value___;
			Grid.Row = 8;
			Grid.Text = Express.My.Resources.Resources.MainMenu_Compute_by___;
			Grid.Row = 9;
			// The row 9 label follows the compute method. A method outside these three cases
			// leaves the cell empty after Clear.
			switch (Module1.ChMethod[Module1.Sc])
			{
				case ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth:
					Grid.Text = Express.My.Resources.Resources.MainMenu_Increments___;

					break;
				case ExpressEnums.EnumChMethod.ExpressApp_Known_Q:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Q__0____, Module1.UnitQ);

					break;
				case ExpressEnums.EnumChMethod.ExpressApp_Known_Depth:
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Depth__0____, Module1.UnitFeet);

					break;
			}
			Grid.Col = 2;
			Grid.Row = 1;
			// Column 2 values start here. For Gutter, rows 2 and 3 show Sx and Sw with three
			// decimals instead of bottom width and side slope.
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChType), Module1.ChType[Module1.Sc], true);
            Grid.Row = 2;
			if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
			{
				Grid.Text = Module1.Sx[Module1.Sc].ToString("0.000");
			}
			else
			{
				Grid.Text = Module1.BWidth[Module1.Sc].Value.ToString(Module1.UnitFormat);
			}
			Grid.Row = 3;
			// Triangular and Trapezoidal show the left and right slopes joined by "; ". The other
			// non-gutter types show only the left slope.
			if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Triangular | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Trapezoidal)
			{
				Grid.Text = Module1.SideSlopeL[Module1.Sc].ToString(Module1.UnitFormat) + "; " + Module1.SideSlopeR[Module1.Sc].ToString(Module1.UnitFormat);
			}
			else if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
			{
				Grid.Text = Module1.Sw[Module1.Sc].ToString("0.000");
			}
			else
			{
				Grid.Text = Module1.SideSlopeL[Module1.Sc].ToString(Module1.UnitFormat);
			}
			Grid.Row = 4;
			if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined)
			{
				Grid.Text = Express.My.Resources.Resources.MainMenu_Data;
			}
			else if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
			{
				Grid.Text = Module1.GutterWidth[Module1.Sc].Value.ToString(Module1.UnitFormat);
			}
			else
			{
				Grid.Text = Module1.DepthDia[Module1.Sc].Value.ToString(Module1.UnitFormat);
			}
			Grid.Row = 5;
			// An EngValue of exactly 100000 is replaced by 0 in the shared data before Value is
			// formatted for display.
			if (Module1.ChInvEl[Module1.Sc].EngValue == 100000f)
			{
				Module1.ChInvEl[Module1.Sc].EngValue = 0.0f;
			}
			Grid.Text = Module1.ChInvEl[Module1.Sc].Value.ToString(Module1.UnitFormat);
			Grid.Row = 6;
			Grid.Text = Module1.ChSLINV[Module1.Sc].ToString(Module1.UnitFormat);
			Grid.Row = 7;
			Grid.Text = Module1.ChNVC[Module1.Sc].ToString("0.000");
			Grid.Row = 8;
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumChMethod), Module1.ChMethod[Module1.Sc], true);
			Grid.Row = 9;
			// Row 9 shows the increment count with no decimals for Q vs Depth and ChQMax for Known
			// Q. Any other method shows ChKnownD.
			if (Module1.ChMethod[Module1.Sc] == ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth)
			{
				Grid.Text = Module1.ChQINCR[Module1.Sc].ToString("0");
			}
			else if (Module1.ChMethod[Module1.Sc] == ExpressEnums.EnumChMethod.ExpressApp_Known_Q)
			{
				Grid.Text = Module1.ChQMax[Module1.Sc].Value.ToString(Module1.UnitFormat);
			}
			else
			{
				Grid.Text = Module1.ChKnownD[Module1.Sc].Value.ToString(Module1.UnitFormat);
			}
			Grid.Col = 2;
			// Second pass by type. Inputs that do not apply get the unnecessary-input text and
			// their Module1 values set to 0, the row 4 label is set again, and the last Row
			// assignment picks the cell left selected, which is the first input that applies.
			switch (Module1.ChType[Module1.Sc])
			{
				case ExpressEnums.EnumChType.ExpressApp_Triangular:
					Grid.Row = 2;
					Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
                    Module1.BWidth[Module1.Sc].Value = 0.0f;
					Grid.Col = 1;
					Grid.Row = 4;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Tot_Depth__0____, Module1.UnitFeet);
					Grid.Col = 2;
					Grid.Row = 4;
					// If row 4 still shows the user-defined Data marker from an earlier type, it
					// is blanked. The comparison is case-sensitive (textCompare false).
					if (Operators.CompareString(Grid.Text, Express.My.Resources.Resources.MainMenu_Data, false) == 0)
					{
						Grid.Text = string.Empty;
					}
					Grid.Row = 3;
					break;
				case ExpressEnums.EnumChType.ExpressApp_Rectangular:
					Grid.Row = 3;
					Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
                    Module1.SideSlopeL[Module1.Sc] = 0.0f;
                    Module1.SideSlopeR[Module1.Sc] = 0.0f;
					Grid.Col = 1;
					Grid.Row = 4;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Tot_Depth__0____, Module1.UnitFeet);
					Grid.Col = 2;
					Grid.Row = 4;
					if (Operators.CompareString(Grid.Text, Express.My.Resources.Resources.MainMenu_Data, false) == 0)
					{
						Grid.Text = string.Empty;
					}
					Grid.Row = 2;
					break;
				case ExpressEnums.EnumChType.ExpressApp_Circular:
					Grid.Row = 2;
					Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
                    Module1.BWidth[Module1.Sc].Value = 0.0f;
					Grid.Row = 3;
					Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
					Module1.SideSlopeL[Module1.Sc] = 0.0f;
					Module1.SideSlopeR[Module1.Sc] = 0.0f;
					Grid.Col = 1;
					Grid.Row = 4;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Diameter__0____, Module1.UnitFeet);
					Grid.Col = 2;
					Grid.Row = 4;
					if (Operators.CompareString(Grid.Text, Express.My.Resources.Resources.MainMenu_Data, false) == 0)
					{
						Grid.Text = string.Empty;
					}
					Grid.Row = 4;
					break;
				case ExpressEnums.EnumChType.ExpressApp_Trapezoidal:
					Grid.Col = 1;
					Grid.Row = 4;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Tot_Depth__0____, Module1.UnitFeet);
					Grid.Col = 2;
					Grid.Row = 4;
					if (Operators.CompareString(Grid.Text, Express.My.Resources.Resources.MainMenu_Data, false) == 0)
					{
						Grid.Text = string.Empty;
					}
					Grid.Col = 2;
					Grid.Row = 2;
					break;
				case ExpressEnums.EnumChType.ExpressApp_Gutter:
					Grid.Col = 1;
					Grid.Row = 2;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Sx__0____, Module1.UnitSlope);
					Grid.Row = 3;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Sw__0____, Module1.UnitSlope);
					Grid.Row = 4;
					Grid.Text = string.Format(Express.My.Resources.Resources.MainMenu_Gutter_Wid__0____, Module1.UnitFeet);
					Grid.Col = 2;
					Grid.Row = 4;
					if (Operators.CompareString(Grid.Text, Express.My.Resources.Resources.MainMenu_Data, false) == 0)
					{
						Grid.Text = string.Empty;
					}
					Grid.Col = 2;
					Grid.Row = 2;
					break;
				// User-defined keeps the Data marker in row 4 and leaves the cursor there, since
				// the station and elevation data is entered elsewhere.
				case ExpressEnums.EnumChType.ExpressApp_User_defined:
					Grid.Row = 2;
					Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
                    Module1.BWidth[Module1.Sc].Value = 0.0f;
					Grid.Row = 3;
					Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
					Module1.SideSlopeL[Module1.Sc] = 0.0f;
					Module1.SideSlopeR[Module1.Sc] = 0.0f;
					Grid.Col = 1;
					Grid.Row = 4;
					Grid.Text = Express.My.Resources.Resources.MainMenu_Sta_Elev___;
					Grid.Col = 2;
					Grid.Row = 4;
					break;
			}
			// When returning from channel data entry, the row after SaveRow is selected. Both
			// flags are cleared, so the tip block below is skipped.
			if (GetChannelData == true)
			{
				Grid.Row = SaveRow + 1;
				GetChannelData = false;
				Activate_Renamed = false;
			}
			Grid.Col = 2;
			Grid.Focus();
			// On activation, row 1 is selected and its tip is shown. The tip's top is set to
			// ProgressBar.Top minus a quarter of the bar's height minus the tip's own height.
			if (Activate_Renamed == true)
			{
				Grid.Row = 1;
				// GetTips takes a short by ref, so the row is copied into a local first.
				var argz = (short)Grid.Row;
				Tips.Text = GetTips(ref argz);
				Tips.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6Compatability.PixelsToTwipsY(Tips.Height)));
            }

            Grid.Redraw = RedrawSettings.flexRDDirect;
		}

		/// <summary>
		/// Fills the results table with one row per computed point whose flow is positive. Row 0
		/// holds the headers and row 1 holds the units.
		/// </summary>
		public void ChannelReport()
		{
			GridCR.Redraw = RedrawSettings.flexRDNone;
			GridCR.Clear();
			GridCR.Cols = 8;
			GridCR.FixedCols = 0;
			// Fewer than 5 points gives a fixed 10 rows. Otherwise the count is two header rows
			// plus ChNPoints, so 12 points gives 14 rows.
			if (ChNPoints < 5)
			{
				GridCR.Rows = 10;
			}
			else
			{
				GridCR.Rows = (short)(ChNPoints + 2);
			}
			GridCR.FixedRows = 2;
			// The grid takes 80% of the height between Pic1's bottom and this control's bottom.
			GridCR.Height = (int)Math.Round((this.Bottom - Pic1.Bottom) * 0.8);

			GridCR.Row = 0;
			for (var i = 0; i <= GridCR.Cols - 1; i++)
			{
				GridCR.set_ColAlignment(i, AlignmentSettings.flexAlignCenterCenter);
				GridCR.set_FixedAlignment(i, AlignmentSettings.flexAlignCenterCenter);
				// Each of the eight columns gets Pic1's width divided by 8.5, which leaves half a
				// column width of slack.
				GridCR.set_ColWidth(i, (int)Math.Round(VB6Compatability.PixelsToTwipsX(Pic1.Width) / (GridCR.Cols + 0.5) * 0.05999999865889549));
			}
			// Free merging is enabled but switched off for row 0 and column 0, so the header cells
			// stay separate.
			GridCR.MergeCells = MergeSettings.flexMergeFree;
			GridCR.set_MergeRow(0, false);
			GridCR.set_MergeCol(0, false);
			GridCR.set_RowHeight(0, (int)Math.Round((GridRowHt * HMDFfactor)));
			GridCR.Col = 0;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Depth;
			GridCR.Col = 1;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Q;
			GridCR.Col = 2;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Area;
			GridCR.Col = 3;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Veloc;
			GridCR.Col = 4;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Wp;
			GridCR.Col = 5;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Yc;
			GridCR.Col = 6;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_TopWidth;
			GridCR.Col = 7;
			GridCR.Text = Express.My.Resources.Resources.MainMenu_Energy;
			// Row 1 shows the units under each header. The last four columns all use the length
			// unit.
			GridCR.Row = 1;
			GridCR.set_RowHeight(1, (int)Math.Round((GridRowHt * HMDFfactor)));
			GridCR.Col = 0;
			GridCR.Text = Module1.UnitFeet;
			GridCR.Col = 1;
			GridCR.Text = Module1.UnitQ;
			GridCR.Col = 2;
			GridCR.Text = Module1.UnitArea;
			GridCR.Col = 3;
			GridCR.Text = Module1.UnitVel;
			GridCR.Col = 4;
			GridCR.Text = Module1.UnitFeet;
			GridCR.Col = 5;
			GridCR.Text = Module1.UnitFeet;
			GridCR.Col = 6;
			GridCR.Text = Module1.UnitFeet;
			GridCR.Col = 7;
			GridCR.Text = Module1.UnitFeet;

            // The row cursor starts at 1 and advances only when a point is written. This packs
            // shown points from row 2 down with no gaps for skipped points and leaves the trailing
            // rows blank.
            GridCR.Row = 1;
			if (ChNPoints != 0)
			{
				// The point arrays are read from index 1 to ChNPoints. Row i+1 gets its height
				// even when point i is skipped.
				for (var i = 1; i <= ChNPoints; i++)
				{
					GridCR.set_RowHeight(i + 1, (int)Math.Round((GridRowHt * HMDFfactor)));
					if (Module1.ChQ[i].Value > 0.0f)
					{
						GridCR.Row = GridCR.Row + 1;
						GridCR.Col = 0;
						GridCR.Text = Module1.ChDepth[i].Value.ToString(Module1.UnitFormat);
						GridCR.Col = 1;
						// FormatTable takes the value by ref. Whatever it leaves there is stored
						// back into ChQ, while the cell shows the value read before the call,
						// formatted with the returned string.
						float flow = Module1.ChQ[i].Value;
						float flowRef = Module1.ChQ[i].Value;
						string flowFormat = ModuleH.FormatTable(ref flowRef);
						Module1.ChQ[i].Value = flowRef;
						GridCR.Text = flow.ToString(flowFormat);
						GridCR.Col = 2;
						// Area follows the same pattern: the pre-call value is displayed and
						// FormatTable's ref result is written back into ChArea.
						float area = Module1.ChArea[i].Value;
						float areaRef = Module1.ChArea[i].Value;
						string areaFormat = ModuleH.FormatTable(ref areaRef);
						Module1.ChArea[i].Value = areaRef;
						GridCR.Text = area.ToString(areaFormat);
						GridCR.Col = 3;
						GridCR.Text = Module1.ChVel[i].Value.ToString(Module1.UnitFormat);
						GridCR.Col = 4;
						GridCR.Text = Module1.ChWp[i].Value.ToString(Module1.UnitFormat);
						GridCR.Col = 5;
						GridCR.Text = Module1.ChYc[i].Value.ToString(Module1.UnitFormat);
						GridCR.Col = 6;
						GridCR.Text = Module1.ChTopWid[i].Value.ToString(Module1.UnitFormat);
                        GridCR.Col = 7;
						GridCR.Text = Module1.ChEGL[i].Value.ToString(Module1.UnitFormat);
					}
				}
			}
			// Selects the first flow cell (row 2, column 1) and runs the grid's click handler
			// before redraw is restored.
			GridCR.Col = 1;
			GridCR.Row = 2;
            GridCR_ClickEvent(GridCR, new EventArgs());
            GridCR.Redraw = RedrawSettings.flexRDDirect;
		}
	}
}

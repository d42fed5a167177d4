/*
 * Handles the main grid's cell and focus events, clicks on the results grid, the culvert input
 * grid setup and several menu commands. Entering a Grid cell puts that row's tip above the
 * progress bar and sets editability from Task and the row. For tasks 3 and 4 it also centres one
 * picture from Pic2 inside Pic1. Clicking GridCR copies the chosen result row into slot Sc or slot
 * 0 of the shared Module1 arrays, and the plot routines then redraw from those slots. CulvGridSet
 * fills Grid with labels and the stored values of section Sc, writing defaults back where data is
 * missing.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;
using System.Windows.Forms;
using System.Management;
using System.Security.Principal;

namespace Express
{
	public partial class MainMenu : UserControl
	{
		/// <summary>
		/// Does nothing while Activate_Renamed is set. Otherwise it refreshes the tip, the
		/// editability and the picture for the entered row.
		/// </summary>
		private void Grid_EnterCell(object eventSender, EventArgs eventArgs)
		{
			if (!Activate_Renamed)
			{
				// Grid.Row is copied into a short local because GetTips takes its argument by ref.
				short row = Convert.ToInt16(Grid.Row);
				Tips.Text = GetTips(ref row);
				// Places the bottom of Tips a quarter of the progress bar's height above the bar.
				// For example, bar Top 500, bar Height 20 and Tips Height 30 give 500 - 5 - 30 =
				// 465.
				Tips.Top = (int) Math.Round((double) ProgressBar.Top - ProgressBar.Height * 0.25 - Tips.Height);
				// First editability pass: task 3 locks rows 1 and 11, tasks 2, 4 and 5 lock row 1,
				// and any other task leaves every row editable.
				switch (Task)
				{
					case "3":
						if (Grid.Row == 1 | Grid.Row == 11)
						{
							Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDNone;
						}
						else
						{
							Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
						}
						break;
					case "2":

					case "4":

					case "5":
						if (Grid.Row == 1)
						{
							Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDNone;
						}
						else
						{
							Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
						}
						break;
					default:
						Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
						break;
				}
				//Extra protection 04.22.2010
				if (Convert.ToDouble(Task) == 5.0 & Grid.Row == 2)
				{
					switch (Module1.WeirType[(int) (Module1.Sc)])
					{
						case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:

						case ExpressEnums.EnumWeirType.ExpressApp_C_SHAPED:

						case ExpressEnums.EnumWeirType.ExpressApp_USER:
							Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
							break;
						default:
							Grid.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDNone;
							break;
					}
				}
				switch (Task)
				{
					case "3":
						// For task 3 with a curb, grate or combination inlet, rows 4 and 8 to 13
						// show Pic2[15]; all other rows show Pic2[PictureIndex]. Each branch hides
						// the other picture so only one is visible at a time.
						if ((Module1.InlType[(int) (Module1.Sc)] == ExpressEnums.EnumInlType.ExpressApp_Curb | Module1.InlType[(int) (Module1.Sc)] == ExpressEnums.EnumInlType.ExpressApp_Grate | Module1.InlType[(int) (Module1.Sc)] == ExpressEnums.EnumInlType.ExpressApp_Combination) & (Grid.Row >= 8 & Grid.Row <= 13 | Grid.Row == 4))
						{
							Pic2[15].Left = (int) Math.Round((Pic1.Width - Pic2[15].Width) * 0.5);
							Pic2[15].Top = (int) Math.Round((Pic1.Height - Pic2[15].Height) * 0.5);
							Pic2[PictureIndex].Visible = false;
							// The picture shows only while section Sc has no current inlet
							// calculation.
							Pic2[15].Visible = !Module1.InCurrentCalc[(int) (Module1.Sc)];
						}
						else
						{
							Pic2[PictureIndex].Left = (int) Math.Round((Pic1.Width - Pic2[PictureIndex].Width) * 0.5);
							Pic2[PictureIndex].Top = (int) Math.Round((Pic1.Height - Pic2[PictureIndex].Height) * 0.5);
							Pic2[15].Visible = false;
							Pic2[PictureIndex].Visible = !Module1.InCurrentCalc[(int) (Module1.Sc)];
						}
						break;
					case "4":
						// Task 4 swaps pictures only while PCBut is unchecked. Picture 18 is used
						// for the SCS hydrograph type and 19 for any other type, and it appears
						// only on row 10.
						if (!PCBut.Checked)
						{
							short j;
							if (Module1.HydType[(int) (Module1.Sc)] == ExpressEnums.EnumHydType.ExpressApp_SCS)
							{
								j = 18;
							}
							else
							{
								j = 19;
							}
							if (Grid.Row == 10)
							{
								Pic2[j].Left = (int) Math.Round((Pic1.Width - Pic2[j].Width) * 0.5);
								Pic2[j].Top = (int) Math.Round((Pic1.Height - Pic2[j].Height) * 0.5);
								Pic2[PictureIndex].Visible = false;
								Pic2[j].Visible = !Module1.HydCurrentCalc[(int) (Module1.Sc)];
							}
							else
							{
								Pic2[PictureIndex].Left = (int) Math.Round((Pic1.Width - Pic2[PictureIndex].Width) * 0.5);
								Pic2[PictureIndex].Top = (int) Math.Round((Pic1.Height - Pic2[PictureIndex].Height) * 0.5);
								Pic2[j].Visible = false;
								Pic2[PictureIndex].Visible = !Module1.HydCurrentCalc[(int) (Module1.Sc)];
							}
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// Unlike Grid_EnterCell, this sets only the tip text and position, not editability or
		/// pictures. The position goes through twips conversions but uses the same quarter-bar
		/// offset.
		/// </summary>
		private void Grid_Enter(object eventSender, EventArgs eventArgs)
		{
			if (!Activate_Renamed)
			{
				short row = Convert.ToInt16(Grid.Row);
				Tips.Text = GetTips(ref row);
				Tips.Top = (int) Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6Compatability.PixelsToTwipsY(Tips.Height)));
			}
		}
		
		private void Grid_Leave(object eventSender, EventArgs eventArgs)
		{
			// Clears the tip when focus leaves the grid, so no stale text remains.
			Tips.Text = string.Empty;
		}
		
		/// <summary>
		/// Turns the selected GridCR row into a result index r. Tasks 1 and 3 subtract 2 and tasks
		/// 2 and 5 subtract 1, and negative values clamp to 0. The method then copies result r into
		/// the slot the plot routine reads.
		/// </summary>
		private void GridCR_ClickEvent(object eventSender, EventArgs eventArgs)
		{
			short e, r;
			switch (Task)
			{
				case "1":
					r = 0;
					if (Module1.CurrentCalc[(int) (Module1.Sc)])
					{
						// Example: RowSel 5 gives r = 3, while RowSel 0 or 1 gives 0.
						r = (short) (GridCR.RowSel - 2);
						if (r < 0)
						{
							r = 0;
						}
						// An r past NPoints copies nothing and sets ErrorHGL instead, but PlotCulv
						// still runs.
						if (r <= NPoints)
						{
							// Task 1 copies into index Sc of the per-section arrays, taking values
							// from the result arrays at row r.
							Module1.QTop[(int) (Module1.Sc)].EngValue = Module1.QT[(int) r].EngValue;
							Module1.QCH[(int) (Module1.Sc)].EngValue = Module1.Q[(int) r].EngValue;
							Module1.HGDN[(int) (Module1.Sc)].EngValue = Module1.HGD[(int) r].EngValue;
							Module1.HGUP[(int) (Module1.Sc)].EngValue = Module1.HGU[(int) r].EngValue;
							Module1.HGJ[(int) (Module1.Sc)].EngValue = Module1.HGE[(int) r].EngValue;
							Module1.HGJ1[(int) (Module1.Sc)] = Module1.HJ1[(int) r];
							Module1.HGJ2[(int) (Module1.Sc)] = Module1.HJ2[(int) r];
							Module1.VDN[(int) (Module1.Sc)].EngValue = Module1.VelD[(int) r].EngValue;
							Module1.VUP[(int) (Module1.Sc)].EngValue = Module1.VelU[(int) r].EngValue;
							Module1.DEPD[(int) (Module1.Sc)] = Module1.DD[(int) r].EngValue;
							Module1.DEPU[(int) (Module1.Sc)] = Module1.DU[(int) r].EngValue;
							Module1.EGD[(int) (Module1.Sc)] = Module1.ED[(int) r];
							Module1.EGU[(int) (Module1.Sc)] = Module1.EU[(int) r];
							Module1.EGJ[(int) (Module1.Sc)] = Module1.EJ[(int) r];
							Module1.HVJ1[(int) (Module1.Sc)] = Module1.VHJ1[(int) r];
							Module1.HVJ2[(int) (Module1.Sc)] = Module1.VHJ2[(int) r];
							Module1.Jump[(int) (Module1.Sc)] = Module1.Jmp[(int) r];
							Module1.InlControl[(int) (Module1.Sc)] = Module1.InlCtl[(int) r];
							Module1.InletControl[(int) (Module1.Sc)] = Module1.InletCtl[(int) r];
							Module1.JmpLoc[(int) (Module1.Sc)] = Module1.JmpL[(int) r];
							Module1.JmpLen[(int) (Module1.Sc)] = Module1.JmpTh[(int) r];
							// The row's NoHGL flag decides whether the plot treats the hydraulic
							// grade line as an error.
							ErrorHGL = NoHGL[(int) r];
						}
						else
						{
							ErrorHGL = true;
						}
						PlotCulv();
						return;
					}
					// Reached only when CurrentCalc is false for section Sc, so task 1 then draws
					// no plot.
					break;
				case "2":
					r = 0;
					if (Module1.ChCurrentCalc[(int) (Module1.Sc)])
					{
						r = (short) (GridCR.RowSel - 1);
						if (r < 0)
						{
							r = 0;
						}
						if (r <= ChNPoints)
						{
							// Slot 0 of the channel arrays holds the point being displayed; r = 0
							// copies slot 0 onto itself. When r exceeds ChNPoints nothing is
							// copied and no plot is drawn.
							Module1.ChQ[0] = Module1.ChQ[(int) r];
							Module1.ChDepth[0] = Module1.ChDepth[(int) r];
							Module1.ChArea[0] = Module1.ChArea[(int) r];
							Module1.ChVel[0] = Module1.ChVel[(int) r];
							Module1.ChWp[0] = Module1.ChWp[(int) r];
							Module1.ChYc[0] = Module1.ChYc[(int) r];
							Module1.ChTopWid[0] = Module1.ChTopWid[(int) r];
							Module1.ChEGL[0] = Module1.ChEGL[(int) r];
							PlotChannel();
							return;
						}
					}
					else
					{
						PlotChannel();
						return;
					}
					break;
					
				case "3":
					r = 0;
					if (Module1.InCurrentCalc[(int) (Module1.Sc)])
					{
						r = (short) (GridCR.RowSel - 2);
						if (r < 0)
						{
							r = 0;
						}
						if (r <= InlNPoints)
						{
							// Inlet results use the same slot 0 scheme as the channel. Without a
							// current calculation, PlotInlet runs on whatever slot 0 already
							// holds.
							Module1.InlQ[0].EngValue = Module1.InlQ[(int) r].EngValue;
							Module1.InlQC[0].EngValue = Module1.InlQC[(int) r].EngValue;
							Module1.InlQBY[0].EngValue = Module1.InlQBY[(int) r].EngValue;
							Module1.InlISpread[0] = Module1.InlISpread[(int) r];
							Module1.InlIDepth[0].EngValue = Module1.InlIDepth[(int) r].EngValue;
							Module1.InlWeirControl[0] = Module1.InlWeirControl[(int) r];
							Module1.InlGSpread[0].EngValue = Module1.InlGSpread[(int) r].EngValue;
							Module1.InlGDepth[0] = Module1.InlGDepth[(int) r];
							Module1.InlBypDepth[0].EngValue = Module1.InlBypDepth[(int) r].EngValue;
							Module1.InlBypSpread[0].EngValue = Module1.InlBypSpread[(int) r].EngValue;
							Module1.InlGVel[0].EngValue = Module1.InlGVel[(int) r].EngValue;
							Module1.InlSplashOverVel[0].EngValue = Module1.InlSplashOverVel[(int) r].EngValue;
							Module1.InlEff[0] = Module1.InlEff[(int) r];
							PlotInlet();
							return;
						}
					}
					else
					{
						PlotInlet();
					}
					break;
				case "4":
					// Task 4 plots the hydrograph whether or not it is calculated; no row is
					// copied.
					if (Module1.HydCurrentCalc[(int) (Module1.Sc)])
					{
						PlotHyd();
					}
					else
					{
						PlotHyd();
					}
					break;
				case "5":
					r = 0;
					if (Module1.WeirCurrentCalc[(int) (Module1.Sc)])
					{
						r = (short) (GridCR.RowSel - 1);
						if (r < 0)
						{
							r = 0;
						}
						// Skips leading non-positive flows: e counts consecutive WeirQ entries
						// from index 1 with EngValue <= 0 and is added to r. Example: WeirQ[1] = 0
						// and WeirQ[2] = 5 give e = 1, so RowSel 2 maps to r = 1 + 1 = 2.
						if (Module1.WeirQ.Length > 1)
						{
							for (e = 0; Module1.WeirQ[(int) (e + 1)].EngValue <= 0; e = (short) (e + 1))
							{
								;
							}
							r = (short) (r + e);
						}
						// As with the other tasks, an r past WeirNPoints skips both the copy and
						// the plot; PlotWeir still runs when there is no current calculation.
						if (r <= WeirNPoints)
						{
							Module1.WeirQ[0].EngValue = Module1.WeirQ[(int) r].EngValue;
							Module1.WeirDepth[0].EngValue = Module1.WeirDepth[(int) r].EngValue;
							Module1.WeirArea[0].EngValue = Module1.WeirArea[(int) r].EngValue;
							Module1.WeirVel[0].EngValue = Module1.WeirVel[(int) r].EngValue;
							Module1.WeirTopWid[0].EngValue = Module1.WeirTopWid[(int) r].EngValue;
							Module1.WeirEGL[0].EngValue = Module1.WeirEGL[(int) r].EngValue;
							PlotWeir();
							return;
						}
					}
					else
					{
						PlotWeir();
					}
					break;
			}
		}
		public void MNUExit_Click(object eventSender, EventArgs eventArgs)
		{
			// Closes the form that hosts this control.
			ParentForm.Close();
		}
		public void CulvGridSet()
		{
			// Clamps Sc into 1..Max before it indexes the Module1 arrays; a 0 becomes 1.
			if (Module1.Sc == 0)
			{
				Module1.Sc = 1;
			}
			if (Module1.Sc > Module1.Max)
			{
				Module1.Sc = Module1.Max;
			}
			// Redrawing stays off until the final line so the many cell writes below do not
			// repaint one by one.
			Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
			Grid.Clear();
			Grid.FixedRows = 1;
			Grid.FixedCols = 2;
			Grid.Clear();
			Grid.Cols = 3;
			Grid.set_MergeCol(0, true);
			Grid.Rows = 19;
			// The header row height is scaled from the control's height in twips. Data rows use
			// GridRowHt times HMDFfactor.
			Grid.set_RowHeight(0, (int) Math.Round(0.044 * VB6Compatability.PixelsToTwipsY(Height) * 0.075f));
			short q = (short) (Grid.Rows - 1);
			for (short p = 1; p <= q; p = (short) unchecked(p + 1))
			{
				Grid.set_RowHeight(p, (int) Math.Round((double) (GridRowHt * HMDFfactor)));
			}
			// The grid is sized to the header plus 18 data rows at row 1's height, plus 4 for the
			// border.
			Grid.Height = Grid.get_RowHeight(0) + (Grid.Rows - 1) * Grid.get_RowHeight(1) + 4;
			Grid.Row = 0;
			// Text and the Cell* properties write to the current cell, so every write below is
			// preceded by setting Row and Col.
			Grid.Col = 0;
			Grid.set_ColAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(0, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = My.Resources.Resources.MainMenu_Section;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			// Column widths are fractions of the primary screen's width in twips, not of the
			// control's width.
			Grid.set_ColWidth(0, (int) Math.Round(0.066 * VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) * 0.06f));
			Grid.CellFontBold = true;
			Grid.Col = 1;
			Grid.set_ColAlignment(1, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignRightCenter);
			Grid.set_FixedAlignment(1, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.set_ColWidth(1, (int) Math.Round(0.11 * VB6Compatability.PixelsToTwipsX(Screen.PrimaryScreen.Bounds.Width) * 0.06f));
			Grid.Text = My.Resources.Resources.MainMenu_Item;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.CellFontBold = true;
			Grid.Col = 2;
			Grid.set_ColAlignment(2, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.set_FixedAlignment(2, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
			Grid.Text = My.Resources.Resources.MainMenu_Input;
			Grid.CellBackColor = ColorTranslator.FromOle(Information.RGB(134, 142, 180));
			Grid.CellForeColor = Color.White;
			Grid.CellFontBold = true;
			// Column 0 holds group labels: rows 1 to 11 for the pipe, 12 to 14 for the embankment
			// and 15 to 18 for calculations. MergeCol(0) merges the repeated labels into one cell
			// per group.
			Grid.Col = 0;
			Grid.Row = 1;
			Grid.Text = My.Resources.Resources.MainMenu_Pipe;
			for (short i = 2; i <= 11; i = (short) unchecked(i + 1))
			{
				Grid.Row = i;
				Grid.Text = My.Resources.Resources.MainMenu_Pipe;
			}
			for (short i = 12; i <= 14; i = (short) unchecked(i + 1))
			{
				Grid.Row = i;
				Grid.Text = My.Resources.Resources.MainMenu_Embank;
			}
			short normalRows = (short) (Grid.Rows - 1);
			for (short i = 15; i <= normalRows; i = (short) unchecked(i + 1))
			{
				Grid.Row = i;
				Grid.Text = My.Resources.Resources.MainMenu_Calcs;
			}
			// Column 1 holds item labels; the format arguments insert the current length or flow
			// unit text.
			Grid.Col = 1;
			Grid.Row = 1;
			Grid.Text = My.Resources.Resources.MainMenu_Inv_Elev_Dn___;
			Grid.Row = 2;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Length, LengthFt2M.Unit);
			Grid.Row = 3;
			Grid.Text = My.Resources.Resources.MainMenu_Slope_______;
			Grid.Row = 4;
			Grid.Text = My.Resources.Resources.MainMenu_Inv_Elev_Up___;
			Grid.Row = 5;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Rise, LengthIn2MM.Unit);
			Grid.Row = 6;
			Grid.Text = My.Resources.Resources.MainMenu_Shape___;
			Grid.Row = 7;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Span, LengthIn2MM.Unit);
			Grid.Row = 8;
			Grid.Text = My.Resources.Resources.MainMenu_No__Barrels___;
			Grid.Row = 9;
			Grid.Text = My.Resources.Resources.MainMenu_n_value___;
			Grid.Row = 10;
			Grid.Text = My.Resources.Resources.MainMenu_Culvert_Type___;
			Grid.Row = 11;
			Grid.Text = My.Resources.Resources.MainMenu_Culvert_Entrance___;
			Grid.Row = 12;
			Grid.Text = My.Resources.Resources.MainMenu_Top_Elev___;
			Grid.Row = 13;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Top_Width, LengthFt2M.Unit);
			Grid.Row = 14;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Crest_Len, LengthFt2M.Unit);
			Grid.Row = 15;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Q_Min, FlowCfs2Cms.Unit);
			Grid.Row = 16;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Q_Max, FlowCfs2Cms.Unit);
			Grid.Row = 17;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Q_Incr, FlowCfs2Cms.Unit);
			Grid.Row = 18;
			Grid.Text = string.Format(My.Resources.Resources.MainMenu_Tailwater, LengthFt2M.Unit);
			Grid.Col = 2;
			Grid.Row = 1;
			Grid.Text = Module1.INVD[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 2;
			Grid.Text = Module1.RLC[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 3;
			// The slope is stored as a fraction and shown as a percent, so 0.02 displays as 2.
			Grid.Text = (Module1.SLINV[(int) (Module1.Sc)] * 100f).ToString(Module1.UnitFormat);
			Grid.Row = 4;
			Grid.Text = Module1.INVU[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 5;
			// Rise and span are stored in feet. They are multiplied by InchPerFt and the
			// LengthIn2MM factor, then shown in the display unit with one decimal.
			Grid.Text = (Module1.PRISE[(int) (Module1.Sc)].EngValue * Module1.InchPerFt * LengthIn2MM.Factor).ToString("0.0");
			Grid.Row = 6;
			// Defaults are written back into Module1, not just displayed. A shape of 0 becomes
			// circular, a barrel count <= 0 becomes 1, an n value <= 0 becomes 0.012, and an empty
			// tailwater takes a resource default.
			if ((int) (Module1.LType[(int) (Module1.Sc)]) == 0)
			{
				Module1.LType[(int) (Module1.Sc)] = ExpressEnums.EnumLType.ExpressApp_Circular;
			}
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumLType), Module1.LType[(int) (Module1.Sc)], true);
			Grid.Row = 7;
			Grid.Text = (Module1.PSPAN[(int) (Module1.Sc)].EngValue * Module1.InchPerFt * LengthIn2MM.Factor).ToString("0.0");
			Grid.Row = 8;
			if (Module1.NB[(int) (Module1.Sc)] <= 0)
			{
				Module1.NB[(int) (Module1.Sc)] = 1;
			}
			Grid.Text = Module1.NB[(int) (Module1.Sc)].ToString("0");
			Grid.Row = 9;
			if (Module1.NVC[(int) (Module1.Sc)] <= 0)
			{
				Module1.NVC[(int) (Module1.Sc)] = 0.012f;
			}
			Grid.Text = Module1.NVC[(int) (Module1.Sc)].ToString("0.000");
			Grid.Row = 10;
			// The culvert type is corrected against the shape first, then the entrance against
			// that corrected type. The entrance step depends on the type already being adjusted.
			Module1.CulvertType[(int) (Module1.Sc)] = EnumFuncs.ModifyEnumCulvertType(Module1.LType[(int) (Module1.Sc)], Module1.CulvertType[(int) (Module1.Sc)]);
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumCulvertType), Module1.CulvertType[(int) (Module1.Sc)], true);
			Grid.Row = 11;
			Module1.CulvertEntrance[(int) (Module1.Sc)] = EnumFuncs.ModifyEnumCulvertEntrance(Module1.CulvertType[(int) (Module1.Sc)], Module1.CulvertEntrance[(int) (Module1.Sc)]);
			Grid.Text = EnumFuncs.EnumToString(typeof(ExpressEnums.EnumCulvertEntrance), Module1.CulvertEntrance[(int) (Module1.Sc)], true);
			Grid.Row = 12;
			Grid.Text = Module1.TOPELEV[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 13;
			Grid.Text = Module1.TOPWIDTH[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 14;
			Grid.Text = Module1.CRESTWIDTH[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 15;
			Grid.Text = Module1.QMIN[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 16;
			Grid.Text = Module1.QMax[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 17;
			Grid.Text = Module1.QINCR[(int) (Module1.Sc)].Value.ToString(Module1.UnitFormat);
			Grid.Row = 18;
			if (string.IsNullOrEmpty(Module1.StartHG[(int) (Module1.Sc)]))
			{
				Module1.StartHG[(int) (Module1.Sc)] = My.Resources.Resources.ExpressApp__dc_D__2;
			}
			Grid.Text = Module1.StartHG[(int) (Module1.Sc)];
			Grid.Focus();
			Grid.Row = 1;
			// Here the tip is refreshed only when Activate_Renamed is set, the reverse of the
			// event handlers' condition. This covers the case where those handlers skip the tip.
			if (Activate_Renamed)
			{
				short row = Convert.ToInt16(Grid.Row);
				Tips.Text = GetTips(ref row);
				Tips.Top = (int) Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25 - VB6Compatability.PixelsToTwipsY(Tips.Height)));
			}
			Grid.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDDirect;
		}
		
		public void MNUhydroWEB_Click(object eventSender, EventArgs eventArgs)
		{
			// Opens the web page through Explorer.exe without waiting for it to finish.
			Interaction.Shell("Explorer.exe http://www.vendor.example/stormwater", AppWinStyle.NormalFocus, false, -1);
		}
		
		public void MNUIDFEastern_Click(object eventSender, EventArgs eventArgs)
		{
			// The two regional IDF dialogs set ImPrinting before opening modally; the coefficient
			// viewer below does not.
			ImPrinting = true;
			My.MyProject.Forms.IDFH35.ShowDialog();
		}
		
		public void MNUIDFView_Click(object eventSender, EventArgs eventArgs)
		{
			My.MyProject.Forms.IDFCOEFF.ShowDialog();
		}
		
		public void MNUIDFWestern_Click(object eventSender, EventArgs eventArgs)
		{
			ImPrinting = true;
			My.MyProject.Forms.IDFWEST.ShowDialog();
		}
		
		public void MNUMANUAL_Click(object eventSender, EventArgs eventArgs)
		{
			string Regis = null;
			// The user's guide PDF is expected in the application's own directory; if it is
			// missing, a warning is shown and nothing is launched.
			string ManualPath = My.MyProject.Application.Info.DirectoryPath + "\\Civil_Express.pdf";
			if (System.IO.File.Exists(ManualPath) == false)
			{
				MessageBox.Show(My.Resources.Resources.ExpressApp_Users_Guide_dosent_exist, My.Resources.Resources.ExpressApp_Warning, MessageBoxButtons.OK);
				return;
			}
			try
			{
				// Reads the default value of the browser's App Paths registry key, which holds its
				// executable path, and opens the guide with that program. An exception from the
				// read or the launch ends the method without a message.
				Regis = Convert.ToString(My.MyProject.Computer.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\IEXPLORE.EXE", "", null));
				// Launches only when the registry value is neither null nor empty; the guide path
				// is quoted so spaces in it survive the command line.
				if (string.Compare(null, Regis) != 0 & string.Compare(string.Empty, Regis) != 0)
				{
					Interaction.Shell(Regis + " \"" + ManualPath + "\"", AppWinStyle.NormalFocus, false, -1);
				}
				
			}
			catch (Exception)
			{
				
			}
		}
	} //end
}

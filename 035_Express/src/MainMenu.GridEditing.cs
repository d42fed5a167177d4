/*
 * Handles the main input grid, whose column 2 holds the values for the current Task ("1" to "5").
 * Just before a column-2 cell opens for editing, Grid_BeforeEdit chooses its editor through
 * Grid.ComboList: a pipe-separated drop-down list, "..." for an ellipsis button, or empty for
 * plain text. It also fills empty cells with defaults read from the Module1 arrays at index Sc,
 * and for some rows stores the result through Module1.SaveVariables. An ellipsis button then leads
 * to Grid_CellButtonClick, which opens a modal dialog for that row. Grid_ClickEvent shows the tip
 * for the clicked row.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Express
{
	public partial class MainMenu
	{
		/// <summary>
		/// Sets the editor and any default value for a column-2 cell before it enters edit mode,
		/// based on Task and the row being edited. Each row branch sets Grid.ComboList, except Task
		/// 4 row 4 when HydType matches none of its cases, so the list left from an earlier cell
		/// would stay.
		/// </summary>
		private void Grid_BeforeEdit(object eventSender, C1.Win.C1FlexGrid.RowColEventArgs eventArgs)
		{
			// Columns other than 2 get no special handling and edit with whatever editor the grid
			// already has.
			if (eventArgs.Col == 2)
			{
				// Makes the edited cell the current cell, so the Grid.Text reads and writes below
				// act on that cell and not on the previous selection.
				Grid.Row = eventArgs.Row;
				Grid.Col = eventArgs.Col;

				// A null Task becomes "", which matches none of the cases, so nothing is changed.
				// Each case compares Task with the digit string of one task number.
				switch (Task ?? "")
				{
					case var @case when @case == 1.ToString():
						{
							switch (eventArgs.Row)
							{
								case 1:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 2:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 3:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 4:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 5:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 6:
									{
										// Offers four shapes. The shape picked here is held in
										// Module1.LType, which rows 7 and 10 read.
										Grid.ComboList = Express.My.Resources.Resources.ExpressApp_Arch + "|" + Express.My.Resources.Resources.ExpressApp_Box + "|" + Express.My.Resources.Resources.ExpressApp_Circular + "|" + Express.My.Resources.Resources.ExpressApp_Elliptical;

										break;
									}

								case 7:
									{
										Grid.ComboList = string.Empty;

										// Sets the span from the rise for fixed-proportion shapes:
										// a circular span equals the rise, and an arch span is
										// twice the rise, so a rise of 3 gives an arch span of 6.
										if (Module1.LType[Module1.Sc] == ExpressEnums.EnumLType.ExpressApp_Circular)
										{
											Module1.PSPAN[Module1.Sc].EngValue = Module1.PRISE[Module1.Sc].EngValue;
										}

										if (Module1.LType[Module1.Sc] == ExpressEnums.EnumLType.ExpressApp_Arch)
										{
											Module1.PSPAN[Module1.Sc].EngValue = 2f * Module1.PRISE[Module1.Sc].EngValue;
										}

										// A circular shape with zero span shows the Design text
										// both in this cell and in row 5 of column 2.
										if (Module1.PSPAN[Module1.Sc].EngValue == 0d & Module1.LType[Module1.Sc] == ExpressEnums.EnumLType.ExpressApp_Circular)
										{
											Grid.Text = Express.My.Resources.Resources.MainMenu_Design;
											Grid.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, 5, 2, Express.My.Resources.Resources.MainMenu_Design);
										}
										else
										{
											// Otherwise the stored span is multiplied by
											// Module1.InchPerFt and LengthIn2MM.Factor, then
											// formatted with Module1.UnitFormat for display.
											Grid.Text = (Module1.PSPAN[Module1.Sc].EngValue * Module1.InchPerFt * LengthIn2MM.Factor).ToString(Module1.UnitFormat);
										}

										break;
									}

								case 8:
									{
										Grid.ComboList = "1|2|3|4";

										break;
									}

								case 9:
									{
										// The leading pipe makes the list editable in C1FlexGrid,
										// so a value outside the list can be typed. The list has
										// 16 values from 0.009 to 0.024 in steps of 0.001, each
										// shown with three decimals.
										Grid.ComboList = "|" + string.Format("{0:F3}|{1:F3}|{2:F3}|{3:F3}|{4:F3}|{5:F3}|{6:F3}|{7:F3}|{8:F3}|{9:F3}|{10:F3}|{11:F3}|{12:F3}|{13:F3}|{14:F3}|{15:F3}", 0.009d, 0.01d, 0.011d, 0.012d, 0.013d, 0.014d, 0.015d, 0.016d, 0.017d, 0.018d, 0.019d, 0.02d, 0.021d, 0.022d, 0.023d, 0.024d);

										break;
									}

								case 10:
									{
										string TEMPCT = string.Empty;
										// Lists only the culvert types allowed for the current
										// shape in LType. Each name is followed by a pipe, and the
										// last pipe is removed below so the list has no empty
										// final item. If no types come back, the list stays empty
										// and the cell edits as plain text.
										var enumerator = EnumFuncs.GetEnumCulvertTypesByEnumLType(Module1.LType[Module1.Sc]).GetEnumerator();
										try
										{
											while (enumerator.MoveNext())
											{
												var CulvertType = enumerator.Current;
												TEMPCT = TEMPCT + EnumFuncs.EnumToString(typeof(ExpressEnums.EnumCulvertType), CulvertType, true) + "|";
											}
										}
										finally
										{
											enumerator.Dispose();
										}

										if (TEMPCT.EndsWith("|"))
										{
											TEMPCT = TEMPCT.Remove(TEMPCT.Length - 1);
										}

										Grid.ComboList = TEMPCT;

										break;
									}

								case 11:
									{
										string TMP = string.Empty;
										// The entrance list depends on the culvert type in
										// CulvertType[Sc], so its choices follow the type that row
										// 10 sets.
										var enumerator1 = EnumFuncs.GetEnumCulvertEntrancesByEnumCulvertType(Module1.CulvertType[Module1.Sc]).GetEnumerator();
										try
										{
											while (enumerator1.MoveNext())
											{
												var CulvertEntrance = enumerator1.Current;
												TMP = TMP + EnumFuncs.EnumToString(typeof(ExpressEnums.EnumCulvertEntrance), CulvertEntrance, true) + "|";
											}
										}
										finally
										{
											enumerator1.Dispose();
										}

										if (TMP.EndsWith("|"))
										{
											TMP = TMP.Remove(TMP.Length - 1);
										}

										Grid.ComboList = TMP;

										break;
									}

								case 12:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 13:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 14:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 15:
									{
										Grid.ComboList = string.Empty;

										// A cell that reads as zero (Module1.HHVal gives 0) is
										// filled with the peak flow QPK[Sc] as the default.
										if (Module1.HHVal(Grid.Text) == 0f)
										{
											Grid.Text = Module1.QPK[Module1.Sc].Value.ToString(Module1.UnitFormat);
										}

										break;
									}

								case 16:
									{
										Grid.ComboList = string.Empty;

										// First falls back to QMIN[Sc]. If that is also zero, it
										// falls back to QPK[Sc].
										if (Module1.HHVal(Grid.Text) == 0f)
											Grid.Text = Module1.QMIN[Module1.Sc].Value.ToString(Module1.UnitFormat);

										if (Module1.HHVal(Grid.Text) == 0d)
											Grid.Text = Module1.QPK[Module1.Sc].Value.ToString(Module1.UnitFormat);

										break;
									}

								case 17:
									{
										Grid.ComboList = string.Empty;
										if (Module1.HHVal(Grid.Text) == 0f)
										{
											// An empty or zero cell defaults to "1.0".
											Grid.Text = 1d.ToString("0.0");
										}

										break;
									}

								case 18:
									{
										// The editable list starts with 0.00, followed by four
										// named choices, and the user can still type a value.
										Grid.ComboList = "|" + string.Format("{0:F2}|", 0d) + Express.My.Resources.Resources.ExpressApp_Crown + "|" + Express.My.Resources.Resources.MainMenu_Normal + "|" + Express.My.Resources.Resources.MainMenu__dc_D__2 + "|" + Express.My.Resources.Resources.ExpressApp_Critical;

										break;
									}
							}

							break;
						}

					case var case1 when case1 == 2.ToString():
						{
							switch (eventArgs.Row)
							{
								case 1:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 2:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 3:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 4:
									{
										// For a user-defined channel, rows 4 and 7 show an
										// ellipsis button and the Data label. The button then
										// opens the StaElev dialog through Grid_CellButtonClick.
										// Other channel types edit these rows as plain text.
										if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined)
										{
											Grid.ComboList = "...";
											Grid.Text = Express.My.Resources.Resources.MainMenu_Data;
										}
										else
										{
											Grid.ComboList = string.Empty;
										}

										break;
									}

								case 5:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 6:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 7:
									{
										if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined)
										{
											Grid.ComboList = "...";
											Grid.Text = Express.My.Resources.Resources.MainMenu_Data;
										}
										else
										{
											Grid.ComboList = string.Empty;
										}

										break;
									}

								case 8:
									{
										Grid.ComboList = Express.My.Resources.Resources.MainMenu_Q_vs_Depth + "|" + Express.My.Resources.Resources.ExpressApp_Known_Q + "|" + Express.My.Resources.Resources.ExpressApp_Known_Depth;

										break;
									}

								case 9:
									{
										Grid.ComboList = string.Empty;

										// Chooses the row 9 default by channel method. For Q vs
										// Depth, a value of zero or less becomes 10, and its
										// integer part goes into ChQINCR. For Known Q, an empty
										// value takes QPK, then ChQMIN if QPK is zero. Any other
										// method falls back to ChQMIN.
										switch (Module1.ChMethod[Module1.Sc])
										{
											case ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth:
												{
													if (Module1.HHVal(Grid.Text) <= 0f)
													{
														Grid.Text = Conversions.ToString(10);
														Module1.ChQINCR[Module1.Sc] = Conversion.Int(Module1.HHVal(Grid.Text));
													}

													break;
												}

											case ExpressEnums.EnumChMethod.ExpressApp_Known_Q:
												{
													if (Module1.HHVal(Grid.Text) == 0f)
													{
														Grid.Text = Module1.QPK[Module1.Sc].Value.ToString(Module1.UnitFormat);
													}

													if (Module1.HHVal(Grid.Text) == 0f)
													{
														Grid.Text = Module1.ChQMIN[Module1.Sc].Value.ToString(Module1.UnitFormat);
													}

													break;
												}

											default:
												{
													if (Module1.HHVal(Grid.Text) == 0f)
													{
														Grid.Text = Module1.ChQMIN[Module1.Sc].Value.ToString(Module1.UnitFormat);
													}

													break;
												}
										}

										// Stores the task-2 variables every time row 9 opens for
										// editing, whether or not a default was applied. The radio
										// index comes from the current channel type.
										Module1.SaveVariables((short)2, GetRadioIndex((short)2, (short)Module1.ChType[Module1.Sc]));

										break;
									}
							}

							break;
						}

					case var case2 when case2 == 3.ToString():
						{
							switch (eventArgs.Row)
							{
								case 1:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 2:
									{
										// Two choices: Sag or On grade.
										Grid.ComboList = Express.My.Resources.Resources.MainMenu_Sag + "|" + Express.My.Resources.Resources.MainMenu_On_grade;

										break;
									}

								case 3:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 4:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 5:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 6:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 7:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 8:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 9:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 10:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 11:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 12:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 13:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 14:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 15:
									{
										// Task 3 offers only two methods, without the Known Depth
										// option that tasks 2 and 5 offer.
										Grid.ComboList = Express.My.Resources.Resources.MainMenu_Q_vs_Depth + "|" + Express.My.Resources.Resources.ExpressApp_Known_Q;

										break;
									}

								case 16:
									{
										Grid.ComboList = string.Empty;
										// For Q vs Depth, a value of zero or less defaults to 6,
										// and the cell value is copied into InlMaxD[Sc].
										// Otherwise, a zero cell takes QPK, then InlQMIN, and
										// InlQMax[Sc] is set from InlQMIN[Sc], not from the cell.
										var InlMethodTemp = Module1.InlMethod[Module1.Sc];

										if (InlMethodTemp == ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth)
										{
											if (Module1.HHVal(Grid.Text) <= 0f)
											{
												Grid.Text = Conversions.ToString(6);
											}

											Module1.InlMaxD[Module1.Sc].Value = Module1.HHVal(Grid.Text);
										}
										else
										{
											if (Module1.HHVal(Grid.Text) == 0f)
											{
												Grid.Text = Module1.QPK[Module1.Sc].Value.ToString(Module1.UnitFormat);
											}

											if (Module1.HHVal(Grid.Text) == 0f)
											{
												Grid.Text = Module1.InlQMIN[Module1.Sc].Value.ToString(Module1.UnitFormat);
											}

											Module1.InlQMax[Module1.Sc].Value = Module1.InlQMIN[Module1.Sc].Value;
										}

										Module1.SaveVariables((short)3, GetRadioIndex((short)3, (short)Module1.InlType[Module1.Sc]));

										break;
									}
							}

							break;
						}

					case var case3 when case3 == 4.ToString():
						{
							switch (eventArgs.Row)
							{
								case 1:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 2:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 3:
									{
										// C# gives & a higher precedence than |, so the button
										// shows when AR is zero, or when both the first CompCN and
										// the first CompA are positive. The button opens COMPC. An
										// SCS hydrograph shows the curve number as a whole number;
										// other types show two decimals.
										if (Module1.AR[Module1.Sc].EngValue == 0f | Module1.CompCN[Module1.Sc, 1] > 0f & Module1.CompA[Module1.Sc, 1].EngValue > 0f)
										{
											Grid.ComboList = "...";
											if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
											{
												Grid.Text = Module1.CN[Module1.Sc].ToString("0");
											}
											else
											{
												Grid.Text = Module1.CN[Module1.Sc].ToString("0.00");
											}
										}
										else
										{
											Grid.ComboList = string.Empty;
										}

										break;
									}

								case 4:
									{
										// The Tc method list depends on the hydrograph type: SCS
										// offers Lag, while NRCS and WinTR20 offer FAA in the same
										// place.
										switch (Module1.HydType[Module1.Sc])
										{
											case ExpressEnums.EnumHydType.ExpressApp_SCS:
												{
													Grid.ComboList = Express.My.Resources.Resources.MainMenu_User + "|" + Express.My.Resources.Resources.ExpressApp_Lag + "|" + Express.My.Resources.Resources.ExpressApp_TR55 + "|" + Express.My.Resources.Resources.MainMenu_Kirpich;
													break;
												}

											case ExpressEnums.EnumHydType.ExpressApp_NRCS:
											case ExpressEnums.EnumHydType.ExpressApp_WinTR20:
												{
													Grid.ComboList = Express.My.Resources.Resources.MainMenu_User + "|" + Express.My.Resources.Resources.MainMenu_FAA + "|" + Express.My.Resources.Resources.ExpressApp_TR55 + "|" + Express.My.Resources.Resources.MainMenu_Kirpich;
													break;
												}
										}

										break;
									}

								case 5:
									{
										// A user-entered Tc is typed directly. Every other method
										// gets an ellipsis button that opens that method's dialog,
										// and the current TC is shown as a whole number in both
										// cases.
										if (Module1.TcMethod[Module1.Sc] == ExpressEnums.EnumTcMethod.MainMenu_User)
										{
											Grid.ComboList = string.Empty;
											Grid.Text = Module1.TC[Module1.Sc].ToString("0");
										}
										else
										{
											Grid.ComboList = "...";
											Grid.Text = Module1.TC[Module1.Sc].ToString("0");
										}

										break;
									}

								case 6:
									{
										// Only an SCS hydrograph uses a storm distribution. Other
										// types lock the cell with the Unnecessay_Input text and
										// give no list.
										if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
										{
											Grid.ComboList = Express.My.Resources.Resources.MainMenu_Synthetic + "|" + Express.My.Resources.Resources.ExpressApp_SCS_6_Hr + "|" + Express.My.Resources.Resources.ExpressApp_Type_I + "|" + Express.My.Resources.Resources.ExpressApp_Type_IA + "|" + Express.My.Resources.Resources.ExpressApp_Type_II + "|" + Express.My.Resources.Resources.ExpressApp_Type_III;
										}
										else
										{
											Grid.ComboList = string.Empty;
											Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
										}

										break;
									}

								case 7:
									{
										Grid.ComboList = string.Empty;

										if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
										{
											Grid.Text = Module1.STDUR[Module1.Sc].ToString("0.00");
										}
										else
										{
											Grid.Text = Express.My.Resources.Resources.ExpressApp_Unnecessay_Input;
										}

										break;
									}

								case 8:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 9:
									{
										// Fixed choices from 1 to 100.
										Grid.ComboList = "1|2|3|5|10|25|50|100";

										break;
									}
								case 10:
									{
										Grid.ComboList = string.Empty;

										break;
									}
							}

							break;
						}

					case var case4 when case4 == 5.ToString():
						{
							switch (eventArgs.Row)
							{
								case 1:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 2:
									{
										// Only rectangular, Sutro and proportional weirs can
										// choose between sharp and broad crest. Every other weir
										// type is fixed to Sharp with no list.
										var WeirTypeTemp = Module1.WeirType[Module1.Sc];

										if (WeirTypeTemp == ExpressEnums.EnumWeirType.ExpressApp_Rectangular || WeirTypeTemp == ExpressEnums.EnumWeirType.ExpressApp_Sutro || WeirTypeTemp == ExpressEnums.EnumWeirType.ExpressApp_Proportional)
										{
											Grid.ComboList = Express.My.Resources.Resources.ExpressApp_Sharp + "|" + Express.My.Resources.Resources.MainMenu_Broad;
										}
										else
										{
											Grid.ComboList = string.Empty;
											Grid.Text = Express.My.Resources.Resources.ExpressApp_Sharp;
										}

										break;
									}

								case 3:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 4:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 5:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 6:
									{
										Grid.ComboList = string.Empty;

										break;
									}

								case 7:
									{
										Grid.ComboList = string.Empty;

										// A coefficient of zero or less is replaced by
										// Module5.GetWeirCoeff, shown in the cell, and saved at
										// once.
										if (Module1.HHVal(Grid.Text) <= 0f)
										{
											Module1.WeirCoeff[Module1.Sc] = Module5.GetWeirCoeff();
											Grid.Text = Module1.WeirCoeff[Module1.Sc].ToString(Module1.UnitFormat);
											Module1.SaveVariables((short)5, GetRadioIndex((short)5, (short)Module1.WeirType[Module1.Sc]));
										}

										break;
									}

								case 8:
									{
										Grid.ComboList = Express.My.Resources.Resources.MainMenu_Q_vs_Depth + "|" + Express.My.Resources.Resources.ExpressApp_Known_Q + "|" + Express.My.Resources.Resources.ExpressApp_Known_Depth;

										break;
									}

								case 9:
									{
										Grid.ComboList = string.Empty;
										Grid.Col = 2;

										// Follows the same default rules as the channel row 9. For
										// Q vs Depth, a value of zero or less sets WeirQINCR and
										// the cell to 10. For Known Q, the fallback order is QPK
										// then WeirQMax. Any other method uses WeirQMax.
										switch (Module1.WeirMethod[Module1.Sc])
										{
											case ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth:
												{
													if (Module1.HHVal(Grid.Text) <= 0f)
													{
														Module1.WeirQINCR[Module1.Sc] = (short)Conversions.ToDecimal(10);
														Grid.Text = Conversions.ToString(10);
													}

													break;
												}

											case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Q:
												{
													if (Module1.HHVal(Grid.Text) == 0f)
													{
														Grid.Text = Module1.QPK[Module1.Sc].Value.ToString(Module1.UnitFormat);
													}

													if (Module1.HHVal(Grid.Text) == 0f)
													{
														Grid.Text = Module1.WeirQMax[Module1.Sc].Value.ToString(Module1.UnitFormat);
													}

													break;
												}

											default:
												{
													if (Module1.HHVal(Grid.Text) == 0f)
													{
														Grid.Text = Module1.WeirQMax[Module1.Sc].Value.ToString(Module1.UnitFormat);
													}

													break;
												}
										}

										// Stores the task-5 variables every time row 9 opens,
										// using the radio index of the current weir type.
										Module1.SaveVariables((short)5, GetRadioIndex((short)5, (short)Module1.WeirType[Module1.Sc]));

										break;
									}
							}

							break;
						}
				}
			}
		}

		/// <summary>
		/// Opens the modal dialog behind an ellipsis button. Before ShowDialog it sets
		/// GetChannelData and stores the grid row in SaveRow, so both are in place while the dialog
		/// runs. Tasks other than 2 and 4 do nothing.
		/// </summary>
		private void Grid_CellButtonClick(object eventSender, C1.Win.C1FlexGrid.RowColEventArgs eventArgs)
		{
			switch (Task ?? "")
			{
				case var @case when @case == 2.ToString():
					{
						// In task 2 the row is not checked: any button click opens StaElev when
						// the channel is user-defined, which matches the rows 4 and 7 that
						// BeforeEdit gives a button.
						if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined)
						{
							GetChannelData = true;
							SaveRow = (short)Grid.Row;

							Express.My.MyProject.Forms.StaElev.ShowDialog();
						}

						break;
					}

				case var case1 when case1 == 4.ToString():
					{
						switch (eventArgs.Row)
						{
							case 3:
								{
									SaveRow = (short)Grid.Row;
									GetChannelData = true;

									Express.My.MyProject.Forms.COMPC.ShowDialog();

									break;
								}
							case 5:
								{
									switch (Module1.TcMethod[Module1.Sc])
									{
										// A user-entered Tc has no dialog. BeforeEdit shows no
										// button for it anyway.
										case ExpressEnums.EnumTcMethod.MainMenu_User:
											{
												break;
											}

										case ExpressEnums.EnumTcMethod.MainMenu_FAA:
											{
												SaveRow = (short)Grid.Row;
												GetChannelData = true;

												Express.My.MyProject.Forms.FAA.ShowDialog();

												break;
											}

										case ExpressEnums.EnumTcMethod.ExpressApp_TR55:
											{
												GetChannelData = true;
												SaveRow = (short)Grid.Row;
												Express.My.MyProject.Forms.TR55.ShowDialog();

												break;
											}

										case ExpressEnums.EnumTcMethod.MainMenu_Kirpich:
											{
												GetChannelData = true;
												SaveRow = (short)Grid.Row;

												Express.My.MyProject.Forms.LagKirpich.ShowDialog();

												break;
											}

										case ExpressEnums.EnumTcMethod.ExpressApp_Lag:
											{
												// The Lag method needs a curve number strictly
												// between 0 and 100: 75 opens the dialog, while 0 or
												// 100 shows an error and moves focus to row 3,
												// column 2, where the curve number is edited.
												if (Module1.CN[Module1.Sc] <= 0f | Module1.CN[Module1.Sc] >= 100f)
												{
													Module1.Msg = Express.My.Resources.Resources.MainMenu_Valid_Curve_Number_is_required_for_Lag_Method;
													Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, Express.My.Resources.Resources.ExpressApp_Data_Error);
													Grid.Col = 2;
													Grid.Row = 3;
													Grid.Focus();
												}
												else
												{
													GetChannelData = true;
													SaveRow = (short)Grid.Row;

													Express.My.MyProject.Forms.LagKirpich.ShowDialog();
												}

												break;
											}
									}

									break;
								}
						}

						break;
					}
			}
		}

		/// <summary>
		/// Shows the tip for the clicked row and places the Tips label just above the progress bar.
		/// </summary>
		private void Grid_ClickEvent(object eventSender, EventArgs eventArgs)
		{
			// GetTips takes the row by reference, so the row goes through a local short variable
			// rather than straight from Grid.Row.
			short row = (short)Grid.Row;
			Tips.Text = GetTips(ref row);
			// The pixel-to-twip conversions cancel out, so in pixels Top = ProgressBar.Top − a
			// quarter of ProgressBar.Height − Tips.Height. With a bar Top of 400, a bar Height of
			// 20 and a Tips Height of 40, that gives 400 − 5 − 40 = 355.
			Tips.Top = (int)Math.Round(VB6Compatability.TwipsToPixelsY(VB6Compatability.PixelsToTwipsY(ProgressBar.Top) - VB6Compatability.PixelsToTwipsY(ProgressBar.Height) * 0.25d - VB6Compatability.PixelsToTwipsY(Tips.Height)));
		}
	}
}

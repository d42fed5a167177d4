using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace Express
{
    public partial class MainMenu : System.Windows.Forms.UserControl
    {
        #region Event Methods

        // Event method for RunBut.Click
        private void RunBut_Click(object eventSender, EventArgs eventArgs)
        {
            // Reads the grid rows of the current Task ("1" to "5") in order, stores them in
            // Module1 at index Sc, runs the matching calculation and fills the report and result
            // grid. A refused row shows a message, focuses the grid and returns at once. Later
            // rows then stay unread, the task's result flag stays false and DiagBut stays
            // disabled.
            Tips.Text = "";
            Activate_Renamed = true;
            // DiagBut is unchecked and disabled while Activate_Renamed is raised. Only a run whose
            // result counts as current enables it again.
            DiagBut.Checked = false;
            DiagBut.Enabled = false;
            Activate_Renamed = false;
            if (Task == "1")
            {
                Module1.CurrentCalc[Module1.Sc] = false;
                Grid.Col = 2;
                short tempLoopVar_R = unchecked((short)(Grid.Rows - 1));
                // Rows are read in order from 1 and several rely on earlier ones: row 3 on 1 and
                // 2, row 6 on 4 and 5, row 10 on 6, row 11 on 10, row 12 on 4 and 5, row 13 on 2,
                // rows 16 and 17 on 15, row 18 on 12.
                int R = 1;
                while (R <= tempLoopVar_R)
                {
                    // Activate_Renamed is true only while Grid.Row moves. It is false again before
                    // the row text is read or a message box can appear.
                    Activate_Renamed = true;
                    Grid.Row = R;
                    Activate_Renamed = false;
                    switch (R)
                    {
                        case 1:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Invert_Elev_Dn_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.INVD[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 2:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Length_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.RLC[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 3:
                            {
                                // Row 3 is output, not input: its text is overwritten with the
                                // slope times 100. It uses INVU as it stands before row 4 is read
                                // in this pass, and row 4 recomputes SLINV, so the stored slope
                                // follows row 4. RLC was checked positive at row 2, so the divisor
                                // is not zero here. E.g. INVU 105, INVD 100, RLC 250 give 0.02,
                                // shown as 2.
                                Module1.SLINV[Module1.Sc] = (Module1.INVU[Module1.Sc].EngValue - Module1.INVD[Module1.Sc].EngValue) / Module1.RLC[Module1.Sc].EngValue;
                                Grid.Text = (Module1.SLINV[Module1.Sc] * 100).ToString(Module1.UnitFormat);
                                break;
                            }

                        case 4:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    // EngValue 0 marks the value as not given. Row 6 refuses a
                                    // non-circular shape while it stays 0, and row 12 skips its
                                    // crown check.
                                    Module1.INVU[Module1.Sc].EngValue = 0;
                                }
                                else
                                {
                                    Module1.INVU[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                // Recomputed once INVU is updated, so SLINV matches the values of
                                // this pass.
                                Module1.SLINV[Module1.Sc] = (Module1.INVU[Module1.Sc].EngValue - Module1.INVD[Module1.Sc].EngValue) / Module1.RLC[Module1.Sc].EngValue;
                                break;
                            }

                        case 5:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.PRISE[Module1.Sc].EngValue = 0;
                                }
                                else
                                {
                                    // Converted by hand rather than through Value: the entry is
                                    // divided by InchPerFt times LengthIn2MM.Factor, so the grid
                                    // text and EngValue differ by that product. Row 7 uses the
                                    // same conversion.
                                    Module1.PRISE[Module1.Sc].EngValue = Module1.HHVal(Grid.Text) / (Module1.InchPerFt * LengthIn2MM.Factor);
                                }

                                break;
                            }

                        case 6:
                            {
                                Module1.LType[Module1.Sc] = (ExpressEnums.EnumLType)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumLType), Grid.Text, true));
                                // A lookup result of 0 falls back to Circular, so the rows after
                                // this one never see LType 0.
                                if (Module1.LType[Module1.Sc] == 0)
                                {
                                    Module1.LType[Module1.Sc] = ExpressEnums.EnumLType.ExpressApp_Circular;
                                }

                                // Non-circular shapes need both a nonzero rise from row 5 and a
                                // nonzero INVU from row 4. This check holds only because rows 4
                                // and 5 are read before row 6.
                                if (Module1.LType[Module1.Sc] != ExpressEnums.EnumLType.ExpressApp_Circular & (Module1.PRISE[Module1.Sc].EngValue == 0 | Module1.INVU[Module1.Sc].EngValue == 0))
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Design_options_only_available_for_circular_sections_;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 7:
                            {
                                Module1.PSPAN[Module1.Sc].EngValue = Module1.HHVal(Grid.Text) / (Module1.InchPerFt * LengthIn2MM.Factor);
                                // A nonpositive span, or any circular shape, takes the span equal
                                // to the rise. Arch below overrides this with twice the rise
                                // whatever was entered; e.g. rise 3 gives span 6.
                                if (Module1.HHVal(Grid.Text) <= 0 | Module1.LType[Module1.Sc] == ExpressEnums.EnumLType.ExpressApp_Circular)
                                {
                                    Module1.PSPAN[Module1.Sc].EngValue = Module1.PRISE[Module1.Sc].EngValue;
                                }

                                if (Module1.LType[Module1.Sc] == ExpressEnums.EnumLType.ExpressApp_Arch)
                                {
                                    Module1.PSPAN[Module1.Sc].EngValue = 2 * Module1.PRISE[Module1.Sc].EngValue;
                                }

                                break;
                            }

                        case 8:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    // A nonpositive entry is replaced by 1 before rounding, since
                                    // NB divides the flow per barrel in the run loop below.
                                    Grid.Text = "1";
                                }

                                Module1.NB[Module1.Sc] = (short)Math.Round(Module1.HHVal(Grid.Text));
                                break;
                            }

                        case 9:
                            {
                                // n outside (0, 0.1] is replaced by 0.013 and written back, so the
                                // grid shows the value actually used.
                                if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) > 0.1d)
                                {
                                    Grid.Text = 0.013d.ToString();
                                }

                                Module1.NVC[Module1.Sc] = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 10:
                            {
                                Module1.CulvertType[Module1.Sc] = (ExpressEnums.EnumCulvertType)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumCulvertType), Grid.Text, true));
                                // CulvertType is adjusted to suit the shape from row 6 and written
                                // back as text, so the grid shows the adjusted choice. Row 11 in
                                // turn adjusts the entrance against this result.
                                Module1.CulvertType[Module1.Sc] = EnumFuncs.ModifyEnumCulvertType(Module1.LType[Module1.Sc], Module1.CulvertType[Module1.Sc]);
                                Grid.Text = (string)EnumFuncs.EnumToString(typeof(ExpressEnums.EnumCulvertType), Module1.CulvertType[Module1.Sc], true);
                                break;
                            }

                        case 11:
                            {
                                Module1.CulvertEntrance[Module1.Sc] = (ExpressEnums.EnumCulvertEntrance)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumCulvertEntrance), Grid.Text, true));
                                // The entrance is adjusted against the culvert type settled at row
                                // 10, then written back.
                                Module1.CulvertEntrance[Module1.Sc] = EnumFuncs.ModifyEnumCulvertEntrance(Module1.CulvertType[Module1.Sc], Module1.CulvertEntrance[Module1.Sc]);
                                Grid.Text = (string)EnumFuncs.EnumToString(typeof(ExpressEnums.EnumCulvertEntrance), Module1.CulvertEntrance[Module1.Sc], true);
                                break;
                            }

                        case 12:
                            {
                                // The crown check compares in Value terms, like the grid text, and
                                // runs only when both INVU and the rise are positive. Otherwise
                                // the run loop raises TOPELEV if it does not clear the crown.
                                if (Module1.HHVal(Grid.Text) <= Module1.INVU[Module1.Sc].Value + Module1.PRISE[Module1.Sc].Value & Module1.INVU[Module1.Sc].EngValue > 0 & Module1.PRISE[Module1.Sc].EngValue > 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Top_Elevation_must_be_greater_than_pipe_crown__ + (Module1.INVU[Module1.Sc].Value + Module1.PRISE[Module1.Sc].Value).ToString(Module1.UnitFormat) + ")";
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.TOPELEV[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 13:
                            {
                                // Top width must be strictly less than the length from row 2, also
                                // compared in Value terms.
                                if (Module1.HHVal(Grid.Text) >= Module1.RLC[Module1.Sc].Value)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Top_Width_must_be_less_than_pipe_length;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.TOPWIDTH[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 14:
                            {
                                // Negative entries become 0, and 0 itself is accepted here and at
                                // row 15. A zero crest width is refused only if overtopping occurs
                                // during the run.
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Module1.CRESTWIDTH[Module1.Sc].EngValue = 0;
                                }
                                else
                                {
                                    Module1.CRESTWIDTH[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                break;
                            }

                        case 15:
                            {
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Module1.QMIN[Module1.Sc].EngValue = 0;
                                }
                                else
                                {
                                    Module1.QMIN[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                break;
                            }

                        case 16:
                            {
                                // A QMax at or below QMIN collapses the range to the single flow
                                // QMIN. The grid then shows QMIN and QINCR becomes 1.
                                if (Module1.HHVal(Grid.Text) <= Module1.QMIN[Module1.Sc].Value)
                                {
                                    Module1.QMax[Module1.Sc].EngValue = Module1.QMIN[Module1.Sc].EngValue;
                                    Grid.Text = Module1.QMax[Module1.Sc].Value.ToString(Module1.UnitFormat);
                                    Module1.QINCR[Module1.Sc].EngValue = 1;
                                }
                                else
                                {
                                    Module1.QMax[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                // Checked after the collapse above, so a QMIN of 0 with no larger
                                // QMax is refused here.
                                if (Module1.QMax[Module1.Sc].EngValue <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Qmax_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 17:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    // A blank or nonpositive increment defaults to a tenth of the
                                    // range, which is 10 steps; e.g. 20 to 120 gives 10. For equal
                                    // flows this gives 0, which is reset after the row loop.
                                    Module1.QINCR[Module1.Sc].EngValue = (float)((Module1.QMax[Module1.Sc].EngValue - Module1.QMIN[Module1.Sc].EngValue) * 0.1d);
                                }
                                else
                                {
                                    Module1.QINCR[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                if (Module1.QMax[Module1.Sc].EngValue > Module1.QMIN[Module1.Sc].EngValue & Module1.QINCR[Module1.Sc].EngValue > 0)
                                {
                                    // Refuses more than 100 steps; e.g. 0 to 500 by 4 rounds to
                                    // 125 and is refused. The check is skipped when the range or
                                    // the increment is not positive.
                                    if ((short)Math.Round((Module1.QMax[Module1.Sc].EngValue - Module1.QMIN[Module1.Sc].EngValue) / Module1.QINCR[Module1.Sc].EngValue) > 100)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Range_of_Qs_cannot_exceed_100__Try_larger_increment_;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }
                                }

                                break;
                            }

                        case 18:
                            {
                                if (Grid.Text == "")
                                {
                                    // A blank tailwater falls back to the Normal resource text.
                                    // StartHG keeps that text, not a number.
                                    Module1.StartHG[Module1.Sc] = My.Resources.Resources.ExpressApp_Normal;
                                }
                                else
                                {
                                    Module1.StartHG[Module1.Sc] = Grid.Text;
                                }

                                // HHVal of the stored text is compared with TOPELEV's EngValue, so
                                // this check also runs on the Normal text.
                                if (Module1.HHVal(Module1.StartHG[Module1.Sc]) > Module1.TOPELEV[Module1.Sc].EngValue)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Tailwater_cannot_exceed_Top_Elevation_of_embankment_;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }
                    }

                    R = unchecked(R + 1);
                }

                // Row 16 sets QINCR to 1 when QMax falls to QMIN, but row 17 rewrites it from the
                // range, which is 0 for equal flows when row 17 is blank. Resetting it to 1 keeps
                // the division below off zero and lets the flow loop step past the single flow.
                if (Module1.QMax[Module1.Sc].EngValue == Module1.QMIN[Module1.Sc].EngValue)
                {
                    Module1.QINCR[Module1.Sc].EngValue = 1;
                }

                NPoints = (short)Math.Round((Module1.QMax[Module1.Sc].EngValue - Module1.QMIN[Module1.Sc].EngValue) / Module1.QINCR[Module1.Sc].EngValue);
                NPoints = unchecked((short)(NPoints + 1));
                Flow = 0;
                Module1.Q = new FlowCfs2Cms[NPoints + 1];
                Module1.QT = new FlowCfs2Cms[NPoints + 1];
                NoHGL = new bool[NPoints + 1];
                Module1.VelD = new VelFts2Ms[NPoints + 1];
                Module1.VelU = new VelFts2Ms[NPoints + 1];
                Module1.DD = new LengthFt2M[NPoints + 1];
                Module1.DU = new LengthFt2M[NPoints + 1];
                Module1.HGD = new LengthFt2M[NPoints + 1];
                Module1.HGU = new LengthFt2M[NPoints + 1];
                Module1.HGE = new LengthFt2M[NPoints + 1];
                Module1.HJ1 = new float[NPoints + 1];
                Module1.HJ2 = new float[NPoints + 1];
                Module1.ED = new float[NPoints + 1];
                Module1.EU = new float[NPoints + 1];
                Module1.EJ = new float[NPoints + 1];
                Module1.VHJ1 = new float[NPoints + 1];
                Module1.VHJ2 = new float[NPoints + 1];
                Module1.Jmp = new bool[NPoints + 1];
                Module1.InlCtl = new bool[NPoints + 1];
                Module1.InletCtl = new float[NPoints + 1];
                Module1.JmpL = new float[NPoints + 1];
                Module1.JmpTh = new float[NPoints + 1];
                ProgressBar.Minimum = 0;
                ProgressBar.Maximum = 1;
                if (Module1.QMIN[Module1.Sc].EngValue == Module1.QMax[Module1.Sc].EngValue)
                {
                    ProgressBar.Maximum = (int)Math.Round(Module1.QMax[Module1.Sc].EngValue);
                    ProgressBar.Minimum = 0;
                }
                else
                {
                    // The bar spans the rounded flow range. Since QMIN <= Flow <= QMax in the
                    // loop, round(Flow) stays within Minimum..Maximum, and ProgressBar.Value
                    // throws outside that range.
                    ProgressBar.Maximum = (int)Math.Round(Module1.QMax[Module1.Sc].EngValue);
                    ProgressBar.Minimum = (int)Math.Round(Module1.QMIN[Module1.Sc].EngValue);
                }

                // The HDS5 parameters are taken once from the entrance settled at row 11, before
                // the flow loop, and the same values serve every flow.
                Module1.GetHDS5ParametersKMcY(Module1.CulvertEntrance[Module1.Sc], ref Module1.EquationFrom, ref Module1.HDS5K, ref Module1.HDS5M, ref Module1.HDS5c, ref Module1.HDS5y, ref Module1.JLC, ref Module1.HDS5SCF);
                Module1.CurrentCalc[Module1.Sc] = false;
                short I = 0;
                Flow = Module1.QMIN[Module1.Sc].EngValue;
                var maxFlow = Module1.QMax[Module1.Sc].EngValue;
                var increment = Module1.QINCR[Module1.Sc].EngValue;
                // The direction test follows the sign of the increment, which the rows and the
                // reset above keep positive, so flows rise from QMIN. Flow is summed in float, so
                // the last flow run is the last sum not above QMax.
                while ((increment >= 0) ? Flow <= maxFlow : Flow >= maxFlow)
                {
                    ProgressBar.Value = (int)Math.Round(Flow);
                    if (Flow > 0)
                    {
                        // Flow is split evenly over the NB barrels, e.g. 300 over 3 gives 100
                        // each. ComputeCulv works on that per-barrel value.
                        Module1.QCH[Module1.Sc].EngValue = Flow / Module1.NB[Module1.Sc];
                        Module1.ComputeCulv();
                        // When TOPELEV does not clear the crown, for example after row 12 skipped
                        // its check, it is raised to INVU plus twice the rise; e.g. 100 + 2 x 4 =
                        // 108. The new value stays in TOPELEV for every later flow.
                        if (Module1.TOPELEV[Module1.Sc].EngValue <= Module1.INVU[Module1.Sc].EngValue + Module1.PRISE[Module1.Sc].EngValue)
                        {
                            Module1.TOPELEV[Module1.Sc].EngValue = Module1.INVU[Module1.Sc].EngValue + 2f * Module1.PRISE[Module1.Sc].EngValue;
                        }

                        // Cleared first, so a flow that does not overtop records 0 in QT.
                        Module1.QTop[Module1.Sc].EngValue = 0;
                        if (Module1.HGJ[Module1.Sc].EngValue > Module1.TOPELEV[Module1.Sc].EngValue)
                        {
                            // Overtopping needs a crest width. Without one the run stops here with
                            // CurrentCalc false and no report, and the grid focus moves to row 13.
                            if (Module1.CRESTWIDTH[Module1.Sc].EngValue <= 0)
                            {
                                Module1.Msg = My.Resources.Resources.MainMenu_Overtopping_ocurred__Crest_Width_must_be_greater_than_0_;
                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                Grid.Row = 13;
                                Grid.Focus();
                                Module1.CurrentCalc[Module1.Sc] = false;
                                return;
                            }

                            double hgJ1;
                            double tophleh = Module1.TOPELEV[Module1.Sc].EngValue;

                            double hgJ = Module1.HGJ[Module1.Sc].EngValue;
                            hgJ1 = Module1.HGJ[Module1.Sc].EngValue;
                            bool NFinal = false;
                            // Searches upward from the top elevation in steps of 0.001 for the
                            // level tophleh at which the HGJ from ComputeCulvByHo no longer
                            // exceeds it. hgJ1 keeps the HGJ from ComputeCulv and caps the search.
                            // E.g. TOPELEV 110.0 with HGJ 110.5 allows at most 500 calls for this
                            // flow.
                            while (!(tophleh >= hgJ))
                            {
                                tophleh += 0.001d;
                                // Reaching the HGJ found before the search ends it without a
                                // crossing. NFinal then skips the step-back below, so Module1
                                // keeps the state of the last call made.
                                if (tophleh >= hgJ1)
                                {
                                    NFinal = true;
                                    break;
                                }
                                else if (!ComputeCulvByHo(tophleh))
                                {
                                    // A failed ComputeCulvByHo sets hgJ one below the top
                                    // elevation. tophleh never drops below TOPELEV in this loop,
                                    // so the exit test fails and the search moves on to the next
                                    // 0.001 step.
                                    hgJ = Module1.TOPELEV[Module1.Sc].EngValue - 1f;
                                }
                                else
                                {
                                    hgJ = Module1.HGJ[Module1.Sc].EngValue;
                                    if (Module1.ErrorCalcStop)
                                    {
                                        // On a stop raised inside ComputeCulvByHo, tophleh is set
                                        // equal to hgJ so the exit test passes at once.
                                        // ErrorCalcStop then also skips the step-back and sends
                                        // this flow to the error branch below.
                                        tophleh = hgJ;
                                    }
                                }
                            }

                            if (!Module1.ErrorCalcStop & !NFinal)
                            {
                                // The loop leaves tophleh at the first level that met or passed
                                // the computed HGJ. Stepping back one increment and recomputing
                                // leaves Module1 holding the results of the last level below that
                                // crossing, and those are the values stored for this flow. This is
                                // skipped when the cap was hit or a stop was raised.
                                tophleh = tophleh - 0.001d;
                                if (ComputeCulvByHo(tophleh))
                                {
                                    hgJ = Module1.HGJ[Module1.Sc].EngValue;
                                    if (Module1.ErrorCalcStop)
                                    {
                                        tophleh = hgJ;
                                    }
                                }
                                else
                                {
                                    hgJ = Module1.TOPELEV[Module1.Sc].EngValue - 1f;
                                }
                            }
                        }

                        if (!Module1.ErrorCalcStop)
                        {
                            Module1.CurrentCalc[Module1.Sc] = true;
                            I = unchecked((short)(I + 1));
                            Module1.Q[I].EngValue = Flow;
                            Module1.QT[I].EngValue = Module1.QTop[Module1.Sc].EngValue;
                            Module1.VelD[I].EngValue = Module1.VDN[Module1.Sc].EngValue;
                            Module1.VelU[I].EngValue = Module1.VUP[Module1.Sc].EngValue;
                            Module1.DD[I].EngValue = Module1.DEPD[Module1.Sc];
                            Module1.DU[I].EngValue = Module1.DEPU[Module1.Sc];
                            Module1.HGD[I].EngValue = Module1.HGDN[Module1.Sc].EngValue;
                            Module1.HGU[I].EngValue = Module1.HGUP[Module1.Sc].EngValue;
                            Module1.HGE[I].EngValue = Module1.HGJ[Module1.Sc].EngValue;
                            Module1.HJ1[I] = Module1.HGJ1[Module1.Sc];
                            Module1.HJ2[I] = Module1.HGJ2[Module1.Sc];
                            Module1.ED[I] = Module1.EGD[Module1.Sc];
                            Module1.EU[I] = Module1.EGU[Module1.Sc];
                            Module1.EJ[I] = Module1.EGJ[Module1.Sc];
                            Module1.VHJ1[I] = Module1.HVJ1[Module1.Sc];
                            Module1.VHJ2[I] = Module1.HVJ2[Module1.Sc];
                            Module1.Jmp[I] = Module1.Jump[Module1.Sc];
                            Module1.InlCtl[I] = Module1.InlControl[Module1.Sc];
                            Module1.InletCtl[I] = Module1.InletControl[Module1.Sc];
                            Module1.JmpL[I] = Module1.JmpLoc[Module1.Sc];
                            Module1.JmpTh[I] = Module1.JmpLen[Module1.Sc];
                            NoHGL[I] = false;
                            ErrorHGL = false;
                        }
                        else
                        {
                            // A failed flow ends the sweep. ErrorCalcStop is cleared for the next
                            // run, one more slot is taken and marked in NoHGL, and CurrentCalc
                            // stays true so the report still shows the flows already done. Only
                            // NoHGL is written for that slot; the other arrays keep their default
                            // values there.
                            Module1.ErrorCalcStop = false;
                            I = unchecked((short)(I + 1));
                            NoHGL[I] = true;
                            Module1.CurrentCalc[Module1.Sc] = true;
                            NPoints = I;
                            ErrorHGL = true;
                            break;
                        }
                    }

                    Flow += increment;
                }

                // NPoints becomes the count actually stored, including a failed last slot, and the
                // report and grid read that count.
                NPoints = I;
                ProgressBar.Value = ProgressBar.Minimum;
                Activate_Renamed = true;
                CulvReport();
                CulvGridSet();
                // DiagBut was disabled on entry and is enabled again only when the calculation
                // counts as current.
                if (Module1.CurrentCalc[Module1.Sc])
                {
                    GridCR.Focus();
                    Application.DoEvents();
                    Tips.Text = "";
                    DiagBut.Enabled = true;
                }

                Activate_Renamed = false;
            }
            else if (Task == "2")
            {
                float E;
                short Z = 0;

                Module1.ChCurrentCalc[Module1.Sc] = false;
                Grid.Col = 2;
                short tempLoopVar_X = unchecked((short)(Grid.Rows - 1));
                // Row 1 is not read; rows start at 2. Row 9 depends on the method from row 8, and
                // the checks in rows 2 to 4 depend on ChType.
                int X = 2;
                while (X <= tempLoopVar_X)
                {
                    Activate_Renamed = true;
                    Grid.Row = X;
                    Activate_Renamed = false;
                    switch (X)
                    {
                        case 2:
                            {
                                Module1.BWidth[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                // The entry is stored first, then zeroed for shapes that have no
                                // bottom width, so those shapes ignore whatever row 2 holds.
                                if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Circular | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Triangular)
                                {
                                    Module1.BWidth[Module1.Sc].EngValue = 0;
                                }
                                else
                                {
                                    if (Module1.HHVal(Grid.Text) <= 0 & (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Rectangular | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Trapezoidal))
                                    {
                                        Module1.Msg = My.Resources.Resources.ExpressApp_Bottom_Width_must_be_gearer_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }

                                    // For Gutter, row 2 must also be positive and has its own
                                    // message; the value still goes into BWidth.
                                    if (Module1.HHVal(Grid.Text) <= 0 & Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Roadway_Cross_Slope__Sx_must_be_greater_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }
                                }

                                break;
                            }

                        case 3:
                            {
                                Module1.SideSlopeL[Module1.Sc] = Module1.HHVal(Grid.Text);
                                if (Module1.SideSlopeL[Module1.Sc] < 0)
                                {
                                    Module1.SideSlopeL[Module1.Sc] = 0;
                                }

                                if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Triangular | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Trapezoidal)
                                {
                                    Module1.SideSlopeR[Module1.Sc] = 0;
                                    short tempLoopVar_E = (short)Strings.Len(Grid.Text);
                                    short Pos = 1;
                                    while (Pos <= tempLoopVar_E)
                                    {
                                        // The right slope is the text after a ';' that is not the
                                        // last character. With several ';' the last one wins, e.g.
                                        // "2;3" gives 3, and without a ';' it stays 0. Strings.Mid
                                        // counts from 1.
                                        if (Strings.Mid(Grid.Text, Pos, 1) == ";" & Pos < Strings.Len(Grid.Text))
                                        {
                                            Module1.SideSlopeR[Module1.Sc] = Module1.HHVal(Strings.Mid(Grid.Text, Pos + 1, Strings.Len(Grid.Text) - Pos));
                                        }

                                        Pos = unchecked((short)(Pos + 1));
                                    }
                                }

                                // Circular, user-defined and rectangular sections take no side
                                // slopes, so both are forced to 0.
                                if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Circular | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Rectangular)
                                {
                                    Module1.SideSlopeL[Module1.Sc] = 0;
                                    Module1.SideSlopeR[Module1.Sc] = 0;
                                }
                                else
                                {
                                    // Triangular and trapezoidal need at least one positive slope.
                                    // One side may be 0, which gives a vertical wall on that side
                                    // in the geometry below.
                                    if (Module1.SideSlopeL[Module1.Sc] <= 0 & Module1.SideSlopeR[Module1.Sc] <= 0 & (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Triangular | Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Trapezoidal))
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_At_least_one_Side_Slope_must_be_greater_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }

                                    if (Module1.HHVal(Grid.Text) <= 0 & Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Gutter_Cross_Slope__Sw_must_be_greater_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }
                                }

                                break;
                            }

                        case 4:
                            {
                                Module1.DepthDia[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_User_defined)
                                {
                                    // The user-defined depth is worked out from station data after
                                    // the row loop, so the entry is discarded here.
                                    Module1.DepthDia[Module1.Sc].EngValue = 0;
                                }
                                else
                                {
                                    if (Module1.HHVal(Grid.Text) <= 0 & Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Circular)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Diameter_must_be_greater_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }

                                    if (Module1.HHVal(Grid.Text) <= 0 & Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Gutter_Width_must_be_greater_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }

                                    if (Module1.HHVal(Grid.Text) <= 0)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Depth_must_be_greater_than_0;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }
                                }

                                // For a gutter, row 4 times Sw may not exceed CurbHeight; e.g. 2 x
                                // 0.05 = 0.1 passes against 0.5. The message shows CurbHeight
                                // times LengthFt2M.Factor.
                                if (Module1.DepthDia[Module1.Sc].EngValue * Module1.Sw[Module1.Sc] > Module1.CurbHeight & Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
                                {
                                    Module1.Msg = string.Format(My.Resources.Resources.MainMenu_Gutter_Width_x_Sw_exceeds_Standard_Curb_Height_of__0_, Module1.CurbHeight * LengthFt2M.Factor);
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 5:
                            {
                                // ChInvEl keeps the entry even when it is refused below.
                                Module1.ChInvEl[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Invert_Elev_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 6:
                            {
                                Module1.ChSLINV[Module1.Sc] = Module1.HHVal(Grid.Text);
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.ExpressApp_Slope_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 7:
                            {
                                // n outside (0, 1) becomes 0.025 and is written back, so the grid
                                // shows the value used.
                                if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= 1d)
                                {
                                    Grid.Text = 0.025d.ToString();
                                }

                                Module1.ChNVC[Module1.Sc] = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 8:
                            {
                                Module1.ChMethod[Module1.Sc] = (ExpressEnums.EnumChMethod)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumChMethod), Grid.Text, true));
                                break;
                            }

                        case 9:
                            {
                                switch (Module1.ChMethod[Module1.Sc])
                                {
                                    case ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth:
                                        {
                                            // In Q vs depth mode row 9 is the number of depth
                                            // steps: below 1 gives 10 and above 50 gives 50.
                                            // ChNPoints is that count rounded.
                                            if (Module1.HHVal(Grid.Text) < 1)
                                            {
                                                Module1.ChQINCR[Module1.Sc] = 10;
                                            }
                                            else
                                            {
                                                Module1.ChQINCR[Module1.Sc] = Module1.HHVal(Grid.Text);
                                            }

                                            if (Module1.ChQINCR[Module1.Sc] > 50)
                                            {
                                                Module1.ChQINCR[Module1.Sc] = 50;
                                            }

                                            ChNPoints = (short)Math.Round(Module1.ChQINCR[Module1.Sc]);
                                            break;
                                        }

                                    case ExpressEnums.EnumChMethod.ExpressApp_Known_Q:
                                        {
                                            Module1.ChQMIN[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            // Known Q is a single point, so the minimum and
                                            // maximum flow are the same entry.
                                            Module1.ChQMax[Module1.Sc].Value = Module1.ChQMIN[Module1.Sc].Value;
                                            ChNPoints = 1;
                                            break;
                                        }

                                    case ExpressEnums.EnumChMethod.ExpressApp_Known_Depth:
                                        {
                                            ChNPoints = 1;
                                            Module1.ChKnownD[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            // For a gutter the known depth may not exceed
                                            // CurbHeight. The general depth check follows after
                                            // the geometry is built.
                                            if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter & Module1.ChKnownD[Module1.Sc].EngValue > Module1.CurbHeight)
                                            {
                                                Module1.Msg = string.Format(My.Resources.Resources.MainMenu_Known_depth_exceeds_standard_curb_height_of__0_, Module1.CurbHeight * LengthFt2M.Factor);
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            break;
                                        }
                                }

                                break;
                            }
                    }

                    X = unchecked(X + 1);
                }

                switch (Module1.ChType[Module1.Sc])
                {
                    case ExpressEnums.EnumChType.ExpressApp_User_defined:
                        {
                            short H;
                            float D;
                            D = 0;
                            // initialize depth and invert for user defined sections
                            Module1.DepthDia[Module1.Sc].EngValue = 0;
                            // 100000 starts the search for the lowest positive elevation, so any
                            // real station below it replaces it. Elevations of 0 are skipped, so
                            // such slots count as unused stations.
                            Module1.ChInvEl[Module1.Sc].EngValue = 100000;
                            H = 1;
                            do
                            {
                                // All 50 station slots are scanned. DepthDia first holds the
                                // highest elevation and ChInvEl the lowest positive one.
                                if (Module1.StaEl[H, 1, Module1.Sc].EngValue > Module1.DepthDia[Module1.Sc].EngValue)
                                {
                                    Module1.DepthDia[Module1.Sc].EngValue = Module1.StaEl[H, 1, Module1.Sc].EngValue;
                                }

                                if (Module1.StaEl[H, 1, Module1.Sc].EngValue < Module1.ChInvEl[Module1.Sc].EngValue & Module1.StaEl[H, 1, Module1.Sc].EngValue > 0)
                                {
                                    Module1.ChInvEl[Module1.Sc].EngValue = Module1.StaEl[H, 1, Module1.Sc].EngValue;
                                }

                                // From the second station on, a positive elevation needs an n
                                // strictly between 0 and 1; the first station's n is not checked.
                                // D serves here as a flag, with 1 meaning a missing n.
                                if (H > 1 & Module1.StaEl[H, 1, Module1.Sc].EngValue > 0 & (Module1.ChUNVC[H, Module1.Sc] <= 0 | Module1.ChUNVC[H, Module1.Sc] >= 1))
                                {
                                    D = 1;
                                }

                                H = unchecked((short)(H + 1));
                            }
                            while (H <= 50);
                            // Depth is the span from the lowest to the highest station; e.g.
                            // stations 105, 100 and 104 give invert 100 and depth 5. With no
                            // positive station this is 0 - 100000, below 0, and is refused next.
                            Module1.DepthDia[Module1.Sc].EngValue = Module1.DepthDia[Module1.Sc].EngValue - Module1.ChInvEl[Module1.Sc].EngValue;
                            if (Module1.DepthDia[Module1.Sc].EngValue <= 0)
                            {
                                ChNPoints = 0;
                                D = 0;
                                Module1.Msg = My.Resources.Resources.MainMenu_Invalid_User_defined_Channel_Data;
                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                Grid.Row = 4;
                                Grid.Focus();
                                return;
                            }

                            if (D == 1)
                            {
                                ChNPoints = 0;
                                D = 0;
                                Module1.Msg = My.Resources.Resources.MainMenu_Missing_User_defined_Channel_n_Value_s_;
                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                Grid.Row = 7;
                                Grid.Focus();
                                return;
                            }

                            break;
                        }

                    case ExpressEnums.EnumChType.ExpressApp_Gutter:
                        {
                            // A new array replaces StaEl for every index, not just Sc, before the
                            // gutter points are written. The circular and default shapes below do
                            // the same.
                            Module1.StaEl = new LengthFt2M[51, 2, Module1.Max + 1];
                            Module1.StaEl[1, 0, Module1.Sc].EngValue = 0;
                            // Four points from the curb outward: top of curb at station 0, invert
                            // at station 0, end of the gutter width raised by width x Sw, then Sx
                            // carried up to curb height.
                            Module1.StaEl[1, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue + Module1.CurbHeight;
                            Module1.StaEl[2, 0, Module1.Sc].EngValue = 0;
                            Module1.StaEl[2, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue;
                            Module1.StaEl[3, 0, Module1.Sc].EngValue = Module1.StaEl[2, 0, Module1.Sc].EngValue + Module1.GutterWidth[Module1.Sc].EngValue;
                            Module1.StaEl[3, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue + Module1.GutterWidth[Module1.Sc].EngValue * Module1.Sw[Module1.Sc];
                            float ae = Module1.StaEl[1, 1, Module1.Sc].EngValue - Module1.StaEl[3, 1, Module1.Sc].EngValue;
                            // ae is the rise left from the gutter edge up to curb height, run out
                            // at slope Sx. E.g. curb 0.5, width 2 and Sw 0.05 leave ae 0.4, and Sx
                            // 0.02 places point 4 at 2 + 20 = 22.
                            Module1.StaEl[4, 0, Module1.Sc].EngValue = Module1.StaEl[3, 0, Module1.Sc].EngValue + ae / Module1.Sx[Module1.Sc];
                            Module1.StaEl[4, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue + Module1.CurbHeight;
                            break;
                        }

                    case ExpressEnums.EnumChType.ExpressApp_Circular:
                        {
                            Module1.StaEl = new LengthFt2M[51, 2, Module1.Max + 1];
                            float AD;
                            // The circle is traced with AD as half of DepthDia and AD/12 as the
                            // vertical step: first from the crown down the left half, then from
                            // the invert up the right half. Elevations are W + AD above the
                            // invert, and stations are AD minus, then plus, sqrt(AD^2 - W^2), so
                            // crown and invert sit at station AD. For example, a diameter of 2
                            // gives about 25 points per half, which fits the 50 station slots.
                            AD = (float)(Module1.DepthDia[Module1.Sc].EngValue * 0.5d);
                            short AC = 0;
                            float AB = AD / 12;
                            float AA = AD;
                            var ZZ = -AD;
                            var Y = -AB;
                            bool tempLoopVar_W = Y >= 0;
                            float W = AA;
                            while ((tempLoopVar_W) ? W <= ZZ : W >= ZZ)
                            {
                                AC = unchecked((short)(AC + 1));
                                Module1.StaEl[AC, 1, Module1.Sc].EngValue = W + AD + Module1.ChInvEl[Module1.Sc].EngValue;
                                Module1.StaEl[AC, 0, Module1.Sc].EngValue = (float)((-Math.Pow(Math.Pow(AD, 2.0d) - Math.Pow(W, 2.0d), 0.5d)) + AD);
                                W = W + Y;
                            }

                            AB = AD / 12;
                            // AC is stepped back so the invert point, the last of the left half,
                            // is written again as the first of the right half instead of appearing
                            // twice.
                            AC = unchecked((short)(AC - 1));
                            float V = -AD;
                            var U = AD;
                            var T = AB;
                            bool tempLoopVar_S = T >= 0;
                            W = V;
                            while ((tempLoopVar_S) ? W <= U : W >= U)
                            {
                                AC = unchecked((short)(AC + 1));
                                Module1.StaEl[AC, 1, Module1.Sc].EngValue = W + AD + Module1.ChInvEl[Module1.Sc].EngValue;
                                Module1.StaEl[AC, 0, Module1.Sc].EngValue = (float)(Math.Pow(Math.Pow(AD, 2.0d) - Math.Pow(W, 2.0d), 0.5d) + AD);
                                W = W + T;
                            }

                            break;
                        }

                    default:
                        {
                            Module1.StaEl = new LengthFt2M[51, 2, Module1.Max + 1];
                            Module1.StaEl[1, 0, Module1.Sc].EngValue = 0;
                            Module1.StaEl[1, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue + Module1.DepthDia[Module1.Sc].EngValue;
                            // Other shapes use four points: top left, bottom left, bottom right,
                            // top right. E.g. depth 2, left slope 2, bottom 4 and right slope 3
                            // give stations 0, 4, 8 and 14. Zero slopes give vertical walls, and a
                            // zero bottom width makes the two bottom points meet.
                            Module1.StaEl[2, 0, Module1.Sc].EngValue = Module1.StaEl[1, 0, Module1.Sc].EngValue + Module1.DepthDia[Module1.Sc].EngValue * Module1.SideSlopeL[Module1.Sc];
                            Module1.StaEl[2, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue;
                            Module1.StaEl[3, 0, Module1.Sc].EngValue = Module1.StaEl[2, 0, Module1.Sc].EngValue + Module1.BWidth[Module1.Sc].EngValue;
                            Module1.StaEl[3, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue;
                            Module1.StaEl[4, 0, Module1.Sc].EngValue = Module1.StaEl[3, 0, Module1.Sc].EngValue + Module1.DepthDia[Module1.Sc].EngValue * Module1.SideSlopeR[Module1.Sc];
                            Module1.StaEl[4, 1, Module1.Sc].EngValue = Module1.ChInvEl[Module1.Sc].EngValue + Module1.DepthDia[Module1.Sc].EngValue;
                            break;
                        }
                }

                // Checked only here because the user-defined depth is known only after the station
                // scan above. The known depth must be positive and no greater than DepthDia.
                if (Module1.ChMethod[Module1.Sc] == ExpressEnums.EnumChMethod.ExpressApp_Known_Depth & (Module1.ChKnownD[Module1.Sc].EngValue > Module1.DepthDia[Module1.Sc].EngValue | Module1.ChKnownD[Module1.Sc].EngValue <= 0))
                {
                    Module1.Msg = My.Resources.Resources.MainMenu_Invalid_Known_Depth;
                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                    Grid.Focus();
                    return;
                }

                Module1.SaveVariables(Conversions.ToShort(Task), Module1.CHANNEL_RADIO);
                // Result arrays have ChNPoints + 1 slots. Slot 0 carries the input and latest
                // result of ComputeChannel, and slots 1..ChNPoints keep the points.
                Module1.ChQ = new FlowCfs2Cms[ChNPoints + 1];
                Module1.ChDepth = new LengthFt2M[ChNPoints + 1];
                Module1.ChArea = new AreaSqft2Sqm[ChNPoints + 1];
                Module1.ChVel = new VelFts2Ms[ChNPoints + 1];
                Module1.ChWp = new LengthFt2M[ChNPoints + 1];
                Module1.ChYc = new LengthFt2M[ChNPoints + 1];
                Module1.ChTopWid = new LengthFt2M[ChNPoints + 1];
                Module1.ChEGL = new LengthFt2M[ChNPoints + 1];
                ProgressBar.Minimum = 0;
                ProgressBar.Maximum = 1;
                if (Module1.ChMethod[Module1.Sc] == ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth)
                {
                    // The bar runs to the rounded depth plus 0.01, and is raised only above the
                    // placeholder Maximum of 1.
                    E = (float)(Module1.DepthDia[Module1.Sc].EngValue + 0.01d);
                    if (E > ProgressBar.Maximum)
                    {
                        ProgressBar.Maximum = (int)Math.Round(E);
                    }
                }

                Module1.ErrorCalcStop = false;
                Module1.ChCurrentCalc[Module1.Sc] = false;
                float Depth;
                switch (Module1.ChMethod[Module1.Sc])
                {
                    case ExpressEnums.EnumChMethod.ExpressApp_Q_vs_Depth:
                        {
                            Z = 0;
                            // A gutter sweeps depth up to CurbHeight rather than DepthDia.
                            if (Module1.ChType[Module1.Sc] == ExpressEnums.EnumChType.ExpressApp_Gutter)
                            {
                                E = Module1.CurbHeight;
                            }
                            else
                            {
                                E = Module1.DepthDia[Module1.Sc].EngValue;
                            }

                            // Depth steps are E over the step count, and the end gets 0.001 added
                            // so float sums still reach E. E.g. E 5 in 10 steps gives 0.5, 1.0,
                            // ... 5.0, which is 10 points, matching ChNPoints.
                            float Q = E / Module1.ChQINCR[Module1.Sc];
                            var tempLoopVar_T = Q;
                            float tempLoopVar_U = (float)(E + 0.001d);
                            var increment = Q;
                            bool tempLoopVar_V = increment >= 0;
                            Depth = tempLoopVar_T;
                            while ((tempLoopVar_V) ? Depth <= tempLoopVar_U : Depth >= tempLoopVar_U)
                            {
                                ProgressBar.Value = (int)Math.Round(Depth);
                                if (Depth > 0)
                                {
                                    // Depth is passed by ref, so the next step adds the increment
                                    // to whatever ComputeChannel leaves in it.
                                    Module2.ComputeChannel(ref Depth);
                                    if (!Module1.ErrorCalcStop)
                                    {
                                        Module1.ChCurrentCalc[Module1.Sc] = true;
                                        Z = unchecked((short)(Z + 1));
                                        // ComputeChannel's result sits in slot 0 and is stored at
                                        // Z, counting from 1.
                                        Module1.ChQ[Z] = Module1.ChQ[0];
                                        Module1.ChDepth[Z] = Module1.ChDepth[0];
                                        Module1.ChArea[Z] = Module1.ChArea[0];
                                        Module1.ChVel[Z] = Module1.ChVel[0];
                                        Module1.ChWp[Z] = Module1.ChWp[0];
                                        Module1.ChYc[Z] = Module1.ChYc[0];
                                        Module1.ChTopWid[Z] = Module1.ChTopWid[0];
                                        Module1.ChEGL[Z] = Module1.ChEGL[0];
                                    }
                                    else
                                    {
                                        // A failure ends the sweep with one extra slot counted
                                        // that gets no new result. ChCurrentCalc stays true so the
                                        // report shows the points done.
                                        Module1.ErrorCalcStop = false;
                                        Z = unchecked((short)(Z + 1));
                                        Module1.ChCurrentCalc[Module1.Sc] = true;
                                        ChNPoints = Z;
                                        break;
                                    }
                                }

                                Depth += increment;
                            }

                            break;
                        }

                    case ExpressEnums.EnumChMethod.ExpressApp_Known_Q:
                        {
                            // Known Q: slot 0 carries the flow in and Depth starts at 0. The
                            // result comes back through slot 0 and Depth.
                            Module1.ChQ[0].EngValue = Module1.ChQMax[Module1.Sc].EngValue;
                            Depth = 0;
                            Z = 1;
                            Module2.ComputeChannel(ref Depth);
                            if (!Module1.ErrorCalcStop)
                            {
                                Module1.ChCurrentCalc[Module1.Sc] = true;
                                Module1.ChQ[Z] = Module1.ChQ[0];
                                Module1.ChDepth[Z] = Module1.ChDepth[0];
                                Module1.ChArea[Z] = Module1.ChArea[0];
                                Module1.ChVel[Z] = Module1.ChVel[0];
                                Module1.ChWp[Z] = Module1.ChWp[0];
                                Module1.ChYc[Z] = Module1.ChYc[0];
                                Module1.ChTopWid[Z] = Module1.ChTopWid[0];
                                Module1.ChEGL[Z] = Module1.ChEGL[0];
                            }
                            else
                            {
                                Module1.ErrorCalcStop = false;
                                Module1.ChCurrentCalc[Module1.Sc] = false;
                            }

                            break;
                        }

                    case ExpressEnums.EnumChMethod.ExpressApp_Known_Depth:
                        {
                            // Known depth: the flow in slot 0 starts at 0 and the depth is the
                            // entry from row 9.
                            Module1.ChQ[0].EngValue = 0;
                            Depth = Module1.ChKnownD[Module1.Sc].EngValue;
                            Z = 1;
                            Module2.ComputeChannel(ref Depth);
                            if (!Module1.ErrorCalcStop)
                            {
                                Module1.ChCurrentCalc[Module1.Sc] = true;
                                Module1.ChQ[Z] = Module1.ChQ[0];
                                Module1.ChDepth[Z] = Module1.ChDepth[0];
                                Module1.ChArea[Z] = Module1.ChArea[0];
                                Module1.ChVel[Z] = Module1.ChVel[0];
                                Module1.ChWp[Z] = Module1.ChWp[0];
                                Module1.ChYc[Z] = Module1.ChYc[0];
                                Module1.ChTopWid[Z] = Module1.ChTopWid[0];
                                Module1.ChEGL[Z] = Module1.ChEGL[0];
                            }
                            else
                            {
                                Module1.ErrorCalcStop = false;
                                Module1.ChCurrentCalc[Module1.Sc] = false;
                            }

                            break;
                        }
                }

                // Known Q and known depth leave Z at 1 even when the calculation failed, so one
                // row is reported for them.
                ChNPoints = Z;
                ProgressBar.Value = ProgressBar.Minimum;
                Activate_Renamed = true;
                ChannelReport();
                ChannelGridSet();
                if (Module1.ChCurrentCalc[Module1.Sc])
                {
                    DiagBut.Enabled = true;
                    GridCR.Focus();
                    Application.DoEvents();
                    Tips.Text = "";
                }

                Activate_Renamed = false;
            }
            // Inlet Grid Check
            else if (Task == "3")
            {
                Module1.InCurrentCalc[Module1.Sc] = false;
                Grid.Col = 2;
                short tempLoopVar_Z = unchecked((short)(Grid.Rows - 1));
                // Rows start at 2. Row 11 has no case; row 12 writes the computed depression into
                // it.
                int R = 2;
                while (R <= tempLoopVar_Z)
                {
                    Activate_Renamed = true;
                    Grid.Row = R;
                    Activate_Renamed = false;
                    switch (R)
                    {
                        case 2:
                            {
                                Module1.INLSAG[Module1.Sc] = (ExpressEnums.EnumINLSAG)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumINLSAG), Grid.Text, true));
                                if (Module1.INLSAG[Module1.Sc] != ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                                {
                                    break;
                                }

                                Module1.INGS[Module1.Sc] = 0;
                                break;
                            }

                        case 3:
                            {
                                // Negative entries are replaced by 0 and written back, as in rows
                                // 5, 7 and 8; 0 is accepted.
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Grid.Text = 0.ToString();
                                }

                                Module1.INL[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 4:
                            {
                                // Throat height is required only for curb, combination and drop
                                // curb inlets.
                                if (Module1.HHVal(Grid.Text) <= 0 & (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Curb | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Combination | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb))
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Throat_Height_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.INTH[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 5:
                            {
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Grid.Text = 0.ToString();
                                }

                                Module1.GAREA[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 6:
                            {
                                // Grate width is required only for grate, combination, drop grate
                                // and slotted inlets.
                                if (Module1.HHVal(Grid.Text) <= 0 & (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Grate | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Combination | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted))
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Grate_Width_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.GTW[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 7:
                            {
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Grid.Text = 0.ToString();
                                }

                                // For a combination inlet the grate may not be longer than the
                                // length from row 3, compared in Value terms.
                                if (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Combination & Module1.HHVal(Grid.Text) > Module1.INL[Module1.Sc].Value)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Grate_Length_must_be_smaller_than_or_equal_to_Length;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.GTL[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 8:
                            {
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Grid.Text = 0.ToString();
                                }

                                Module1.DEPINL[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 9:
                            {
                                // Sw is required except for drop grate, drop curb and slotted
                                // inlets; for those, row 10 copies Sx into it.
                                if (Module1.HHVal(Grid.Text) <= 0 & (Module1.InlType[Module1.Sc] != ExpressEnums.EnumInlType.ExpressApp_Drop_Grate & (Module1.InlType[Module1.Sc] != ExpressEnums.EnumInlType.ExpressApp_Drop_Curb & Module1.InlType[Module1.Sc] != ExpressEnums.EnumInlType.ExpressApp_Slotted)))
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Gutter_x_Slope__Sw_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.INSW[Module1.Sc] = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 10:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Gutter_x_Slope__Sx_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.INSX[Module1.Sc] = Module1.HHVal(Grid.Text);
                                if (Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Drop_Curb | Module1.InlType[Module1.Sc] == ExpressEnums.EnumInlType.ExpressApp_Slotted)
                                {
                                    // These three types use one slope for both, so Sw takes the Sx
                                    // just read and row 9's entry is replaced.
                                    Module1.INSW[Module1.Sc] = Module1.INSX[Module1.Sc];
                                }

                                break;
                            }

                        case 12:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0 & Module1.InlType[Module1.Sc] != ExpressEnums.EnumInlType.ExpressApp_Drop_Curb & Module1.InlType[Module1.Sc] != ExpressEnums.EnumInlType.ExpressApp_Slotted)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Gutter_Width_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.INGW[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                // The depression needs Sw, Sx and gutter width, so it can be
                                // worked out only once rows 9, 10 and 12 are read. It is converted
                                // by InchPerFt times LengthIn2MM.Factor and written one row up
                                // into row 11. The current row is then restored so the loop keeps
                                // its place.
                                float QX = Module3.GetGutterDepression(Module1.INSW[Module1.Sc], Module1.INSX[Module1.Sc], Module1.INGW[Module1.Sc].EngValue) * Module1.InchPerFt * LengthIn2MM.Factor;
                                Grid.Row = Grid.Row - 1;
                                Grid.Text = QX.ToString(Module1.UnitFormat);
                                Grid.Row = Grid.Row + 1;
                                break;
                            }

                        case 13:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0 & Module1.INLSAG[Module1.Sc] != ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Longitudinal_gutter_slope_must_be_greater_than_0_for_inlets_on_grade;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                // Row 13 is entered as a percentage; e.g. 2 is stored as 0.02. Sag
                                // inlets may have 0.
                                Module1.INGS[Module1.Sc] = Module1.HHVal(Grid.Text) / 100.0f;
                                break;
                            }

                        case 14:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0 & Module1.INLSAG[Module1.Sc] != ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Gutter_n_value_must_be_greater_than_0_for_inlets_on_grade;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.GUTTERNV[Module1.Sc] = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 15:
                            {
                                Module1.InlMethod[Module1.Sc] = (ExpressEnums.EnumInlMethod)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumInlMethod), Grid.Text, true));
                                // A lookup result of 0 falls back to Q vs depth.
                                if (Module1.InlMethod[Module1.Sc] == 0)
                                {
                                    Module1.InlMethod[Module1.Sc] = ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth;
                                }

                                break;
                            }

                        case 16:
                            {
                                switch (Module1.InlMethod[Module1.Sc])
                                {
                                    case ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth:
                                        {
                                            // In Q vs depth mode row 16 is the maximum depth: a
                                            // nonpositive entry gives 6 and anything above 36 is
                                            // cut to 36. These limits apply to EngValue, which the
                                            // loop compares with InletDepth times InchPerFt.
                                            if (Module1.HHVal(Grid.Text) <= 0)
                                            {
                                                Module1.InlMaxD[Module1.Sc].EngValue = 6;
                                            }
                                            else
                                            {
                                                Module1.InlMaxD[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            }

                                            if (Module1.InlMaxD[Module1.Sc].EngValue > 36)
                                            {
                                                Module1.InlMaxD[Module1.Sc].EngValue = 36;
                                            }

                                            break;
                                        }

                                    case ExpressEnums.EnumInlMethod.ExpressApp_Known_Q:
                                        {
                                            // Known Q: a single flow serves as both minimum and
                                            // maximum.
                                            Module1.InlQMIN[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            Module1.InlQMax[Module1.Sc].EngValue = Module1.InlQMIN[Module1.Sc].EngValue;
                                            InlNPoints = 1;
                                            break;
                                        }
                                }

                                break;
                            }
                    }

                    R = unchecked(R + 1);
                }

                Module1.SaveVariables(Conversions.ToShort(Task), Module1.INLET_RADIO);
                Module1.InCurrentCalc[Module1.Sc] = false;
                if (Module1.InlMethod[Module1.Sc] == ExpressEnums.EnumInlMethod.ExpressApp_Q_vs_Depth)
                {
                    var Depth = 0.0f;
                    InlNPoints = 0;
                    var InFlow = 0.0f;
                    ProgressBar.Minimum = 0;
                    // The bar range is the rounded maximum depth. The loop clamps its value,
                    // because the last depth may pass the maximum and ProgressBar.Value rejects
                    // values outside the range.
                    ProgressBar.Maximum = unchecked((short)Math.Round(Module1.InlMaxD[Module1.Sc].EngValue));
                    ProgressBar.Value = ProgressBar.Minimum;

                    if (UnitConvertersManager.IsSI)
                    {
                        // The flow step is 0.25 x increm divided by FlowCfs2Cms.Factor, with
                        // increm 0.02 in SI and 1 otherwise.
                        Module1.increm = 0.02f;
                    }
                    else
                    {
                        Module1.increm = 1;
                    }

                    // Stops once the latest point's depth passes InlMaxD, or after 201 points. The
                    // test comes before the next step, so the point that first passes the maximum
                    // depth is still kept.
                    while (Depth <= Module1.InlMaxD[Module1.Sc].EngValue & InlNPoints <= 200)
                    {
                        // Flow rises from 0 by a fixed step, so the first flow is one step and
                        // never 0. INLETCALC takes InFlow by ref, and the value it leaves is both
                        // stored and the base of the next step.
                        InFlow = (float)(InFlow + 0.25 * Module1.increm / FlowCfs2Cms.Factor);
                        Module3.INLETCALC(ref InFlow);
                        Depth = Module1.InletDepth[Module1.Sc] * Module1.InchPerFt;
                        if (!Module1.ErrorCalcStop)
                        {
                            InlNPoints = unchecked((short)(InlNPoints + 1));
                            if ((short)Math.Round(Depth) > ProgressBar.Maximum)
                            {
                                ProgressBar.Value = ProgressBar.Maximum;
                            }
                            else
                            {
                                ProgressBar.Value = (short)Math.Round(Depth);
                            }

                            // Each accepted point grows every result array by one, and
                            // Utils.CopyArray keeps the earlier points.
                            Module1.InlQ = (FlowCfs2Cms[])Utils.CopyArray(Module1.InlQ, new FlowCfs2Cms[InlNPoints + 1]);
                            Module1.InlQC = (FlowCfs2Cms[])Utils.CopyArray(Module1.InlQC, new FlowCfs2Cms[InlNPoints + 1]);
                            Module1.InlQBY = (FlowCfs2Cms[])Utils.CopyArray(Module1.InlQBY, new FlowCfs2Cms[InlNPoints + 1]);
                            Module1.InlISpread = (float[])Utils.CopyArray(Module1.InlISpread, new float[InlNPoints + 1]);
                            Module1.InlIDepth = (LengthFt2M[])Utils.CopyArray(Module1.InlIDepth, new LengthFt2M[InlNPoints + 1]);
                            Module1.InlWeirControl = (bool[])Utils.CopyArray(Module1.InlWeirControl, new bool[InlNPoints + 1]);
                            Module1.InlGSpread = (LengthFt2M[])Utils.CopyArray(Module1.InlGSpread, new LengthFt2M[InlNPoints + 1]);
                            Module1.InlGDepth = (float[])Utils.CopyArray(Module1.InlGDepth, new float[InlNPoints + 1]);
                            Module1.InlGVel = (VelFts2Ms[])Utils.CopyArray(Module1.InlGVel, new VelFts2Ms[InlNPoints + 1]);
                            Module1.InlSplashOverVel = (VelFts2Ms[])Utils.CopyArray(Module1.InlSplashOverVel, new VelFts2Ms[InlNPoints + 1]);
                            Module1.InlEff = (float[])Utils.CopyArray(Module1.InlEff, new float[InlNPoints + 1]);
                            Module1.InlBypDepth = (LengthFt2M[])Utils.CopyArray(Module1.InlBypDepth, new LengthFt2M[InlNPoints + 1]);
                            Module1.InlBypSpread = (LengthFt2M[])Utils.CopyArray(Module1.InlBypSpread, new LengthFt2M[InlNPoints + 1]);
                            Module1.InlQ[InlNPoints].EngValue = InFlow;
                            Module1.InlQC[InlNPoints].EngValue = Module1.QC[Module1.Sc];
                            Module1.InlQBY[InlNPoints].EngValue = Module1.QBY[Module1.Sc];
                            // Spread comes from InletSpread for sag inlets and from GutterSpread
                            // otherwise. The gutter spread is also stored in InlGSpread either
                            // way.
                            if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                            {
                                Module1.InlISpread[InlNPoints] = Module1.InletSpread[Module1.Sc];
                            }
                            else
                            {
                                Module1.InlISpread[InlNPoints] = Module1.GutterSpread[Module1.Sc];
                            }

                            Module1.InlIDepth[InlNPoints].EngValue = Module1.InletDepth[Module1.Sc];
                            Module1.InlWeirControl[InlNPoints] = Module1.InletWeirControl[Module1.Sc];
                            Module1.InlGSpread[InlNPoints].EngValue = Module1.GutterSpread[Module1.Sc];
                            Module1.InlGDepth[InlNPoints] = Module1.GutterDepth[Module1.Sc];
                            Module1.InlBypDepth[InlNPoints].EngValue = Module1.GDepth;
                            Module1.InlBypSpread[InlNPoints].EngValue = Module1.GSpread;
                            Module1.InlGVel[InlNPoints].EngValue = Module1.GutterVel;
                            Module1.InlSplashOverVel[InlNPoints].EngValue = Module1.SplashOverVel;
                            // QC over the point's flow, in percent; e.g. QC 3 of 4 gives 75.
                            Module1.InlEff[InlNPoints] = Module1.QC[Module1.Sc] / Module1.InlQ[InlNPoints].EngValue * 100;
                            Module1.InCurrentCalc[Module1.Sc] = true;
                        }
                        else
                        {
                            // A failure ends the sweep with InCurrentCalc false even when earlier
                            // points were stored. The report still runs, but DiagBut stays
                            // disabled.
                            Module1.ErrorCalcStop = false;
                            Module1.InCurrentCalc[Module1.Sc] = false;
                            break;
                        }
                    }
                }
                else
                {
                    InlNPoints = 1;
                    Module1.InlQ = new FlowCfs2Cms[InlNPoints + 1];
                    Module1.InlQC = new FlowCfs2Cms[InlNPoints + 1];
                    Module1.InlQBY = new FlowCfs2Cms[InlNPoints + 1];
                    Module1.InlISpread = new float[InlNPoints + 1];
                    Module1.InlIDepth = new LengthFt2M[InlNPoints + 1];
                    Module1.InlWeirControl = new bool[InlNPoints + 1];
                    Module1.InlGSpread = new LengthFt2M[InlNPoints + 1];
                    Module1.InlGDepth = new float[InlNPoints + 1];
                    Module1.InlGVel = new VelFts2Ms[InlNPoints + 1];
                    Module1.InlSplashOverVel = new VelFts2Ms[InlNPoints + 1];
                    Module1.InlEff = new float[InlNPoints + 1];
                    Module1.InlBypDepth = new LengthFt2M[InlNPoints + 1];
                    Module1.InlBypSpread = new LengthFt2M[InlNPoints + 1];
                    ProgressBar.Minimum = 0;
                    ProgressBar.Maximum = 1;
                    ProgressBar.Value = 0;
                    Module1.InlQ[InlNPoints].EngValue = Module1.InlQMax[Module1.Sc].EngValue;
                    float InFlow = Module1.InlQ[InlNPoints].EngValue;
                    // INLETCALC may change InFlow, so the returned value replaces the entered flow
                    // in InlQ.
                    Module3.INLETCALC(ref InFlow);
                    Module1.InlQ[InlNPoints].EngValue = InFlow;
                    ProgressBar.Value = 1;
                    Module1.InlQC[InlNPoints].EngValue = Module1.QC[Module1.Sc];
                    Module1.InlQBY[InlNPoints].EngValue = Module1.QBY[Module1.Sc];
                    if (Module1.INLSAG[Module1.Sc] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
                    {
                        Module1.InlISpread[InlNPoints] = Module1.InletSpread[Module1.Sc];
                    }
                    else
                    {
                        Module1.InlISpread[InlNPoints] = Module1.GutterSpread[Module1.Sc];
                    }

                    Module1.InlIDepth[InlNPoints].EngValue = Module1.InletDepth[Module1.Sc];
                    Module1.InlWeirControl[InlNPoints] = Module1.InletWeirControl[Module1.Sc];
                    Module1.InlGSpread[InlNPoints].EngValue = Module1.GutterSpread[Module1.Sc];
                    Module1.InlGDepth[InlNPoints] = Module1.GutterDepth[Module1.Sc];
                    Module1.InlBypDepth[InlNPoints].EngValue = Module1.GDepth;
                    Module1.InlBypSpread[InlNPoints].EngValue = Module1.GSpread;
                    Module1.InlGVel[InlNPoints].EngValue = Module1.GutterVel;
                    Module1.InlSplashOverVel[InlNPoints].EngValue = Module1.SplashOverVel;
                    Module1.InlEff[InlNPoints] = Module1.QC[Module1.Sc] / Module1.InlQ[InlNPoints].EngValue * 100;
                    // The result fields are copied and efficiency computed before ErrorCalcStop is
                    // looked at. Only the flag decides whether the result counts as current.
                    if (!Module1.ErrorCalcStop)
                    {
                        Module1.InCurrentCalc[Module1.Sc] = true;
                    }
                    else
                    {
                        Module1.ErrorCalcStop = false;
                        Module1.InCurrentCalc[Module1.Sc] = false;
                    }
                }

                ProgressBar.Value = ProgressBar.Minimum;
                Activate_Renamed = true;
                InletReport();
                InletGridSet();
                if (Module1.InCurrentCalc[Module1.Sc])
                {
                    DiagBut.Enabled = true;
                    GridCR.Focus();
                    Application.DoEvents();
                    Tips.Text = "";
                }

                Activate_Renamed = false;
            }
            else if (Task == "4")
            {
                Module1.HydCurrentCalc[Module1.Sc] = false;
                // DUR is fixed at 1 for every run. The point count, storm duration and volumes
                // below all scale with it.
                Module1.DUR[Module1.Sc] = 1;
                Grid.Col = 2;
                short tempLoopVar_A = unchecked((short)(Grid.Rows - 1));
                int A = 2;
                while (A <= tempLoopVar_A)
                {
                    Activate_Renamed = true;
                    Grid.Row = A;
                    Activate_Renamed = false;
                    switch (A)
                    {
                        case 2:
                            {
                                if (Module1.HHVal(Grid.Text) <= 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Drainage_Area_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.AR[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 3:
                            {
                                if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
                                {
                                    // Row 3 holds a curve number for SCS, limited to (0, 99], and
                                    // a runoff coefficient for the other types, limited to (0,
                                    // 0.99]. Both go into CN.
                                    if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) > 99)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Curve_No_is_out_of_range;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }
                                }
                                else if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) > 0.99d)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Runoff_Coefficient_is_out_of_range;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.CN[Module1.Sc] = Module1.HHVal(Grid.Text);
                                break;
                            }

                        case 4:
                            {
                                Module1.TcMethod[Module1.Sc] = (ExpressEnums.EnumTcMethod)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumTcMethod), Grid.Text, true));
                                break;
                            }

                        case 5:
                            {
                                if (Module1.TcMethod[Module1.Sc] == ExpressEnums.EnumTcMethod.ExpressApp_Lag)
                                {
                                    // AE = 1000/CN - 10, AD = HYL^0.8 (AE + 1)^0.7 / (1900
                                    // sqrt(BS)), AC = 1.67 AD, and TC = AC x 60 rounded, written
                                    // back to the grid. E.g. CN 80, HYL 5000, BS 4 give AE 2.5, AD
                                    // about 910 x 2.40 / 3800 = 0.576, AC about 0.962 and TC 58.
                                    float AE = (float)((1000 / Module1.CN[Module1.Sc]) - 10);
                                    float AD = (float)(Math.Pow(Module1.HYL[Module1.Sc].EngValue, 0.8d) * Math.Pow(AE + 1, 0.7d) / (1900 * Math.Pow(Module1.BS[Module1.Sc], 0.5d)));
                                    float AC = (float)(1.67d * AD);
                                    Module1.TC[Module1.Sc] = (short)Math.Round(AC * 60);
                                    Grid.Text = Module1.TC[Module1.Sc].ToString("0");
                                }
                                else if (Module1.TcMethod[Module1.Sc] == ExpressEnums.EnumTcMethod.MainMenu_FAA)
                                {
                                    // The slope divides the result below, so it must be positive.
                                    if (Module1.SHALLOWSLOPE[Module1.Sc, 1] <= 0)
                                    {
                                        Module1.Msg = My.Resources.Resources.MainMenu_Invalid_basin_slope__Check_Tc_by_FAA_Method_data_;
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }

                                    // DD = 1.8 (1.1 - CN) sqrt(SHALLOWFL) / slope^0.333, floored
                                    // at 0 and rounded into TC. E.g. CN 0.5, SHALLOWFL 100 and
                                    // slope 1 give 1.8 x 0.6 x 10 = 10.8, so TC is 11.
                                    float DD = (float)(1.8d * (1.1d - Module1.CN[Module1.Sc]) * Math.Pow(Module1.SHALLOWFL[Module1.Sc, 1].EngValue, 0.5d));
                                    DD = (float)(DD / Math.Pow(Module1.SHALLOWSLOPE[Module1.Sc, 1], 0.333d));
                                    if (DD < 0)
                                    {
                                        DD = 0;
                                    }

                                    Module1.TC[Module1.Sc] = (short)Math.Round(DD);
                                }

                                // The range check reads the grid text, which only the Lag branch
                                // rewrites. The value must be positive and below half of PN, e.g.
                                // under 720 when PN is 1440.
                                if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= Module1.PN / 2d)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Time_of_Concentration_is_out_of_range;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 6:
                            {
                                // SCS needs a distribution; a blank row or the Unnecessary input
                                // text is refused.
                                if ((Grid.Text == "" | Grid.Text == My.Resources.Resources.ExpressApp_Unnecessay_Input) & Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Invalid_Design_Storm_Distribution;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.DIST[Module1.Sc] = (ExpressEnums.EnumDIST)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumDIST), Grid.Text, true));
                                break;
                            }

                        case 7:
                            {
                                if (Module1.HydType[Module1.Sc] != ExpressEnums.EnumHydType.ExpressApp_SCS)
                                {
                                    break;
                                }

                                // Storm duration is 6 for the 6-hour distribution, the entry in
                                // [0.25, 24] for Synthetic, and 24 for the others.
                                switch (Module1.DIST[Module1.Sc])
                                {
                                    case ExpressEnums.EnumDIST.ExpressApp_SCS_6_Hr:
                                        {
                                            Module1.STDUR[Module1.Sc] = 6;
                                            break;
                                        }

                                    case ExpressEnums.EnumDIST.ExpressApp_Synthetic:
                                        {
                                            if (Module1.HHVal(Grid.Text) < 0.25d | Module1.HHVal(Grid.Text) > 24)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Storm_Duration_must_be_greater_than_0_25_and_equal_or_less_than_24_Hrs;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            Module1.STDUR[Module1.Sc] = Module1.HHVal(Grid.Text);
                                            break;
                                        }

                                    default:
                                        {
                                            Module1.STDUR[Module1.Sc] = 24;
                                            break;
                                        }
                                }

                                break;
                            }

                        case 8:
                            {
                                // SCS falls back to 484 outside (0, 1000), and Rational to 1
                                // outside (0, 10). For any other type an entry outside (0, 20)
                                // gives 1 and raises FindMax, which asks for a search over SHF
                                // after the storage estimate.
                                FindMax = false;
                                if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
                                {
                                    if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= 1000)
                                    {
                                        Module1.SHF[Module1.Sc] = 484;
                                    }
                                    else
                                    {
                                        Module1.SHF[Module1.Sc] = Module1.HHVal(Grid.Text);
                                    }
                                }
                                else if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_Rational)
                                {
                                    if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= 10)
                                    {
                                        Module1.SHF[Module1.Sc] = 1;
                                    }
                                    else
                                    {
                                        Module1.SHF[Module1.Sc] = Module1.HHVal(Grid.Text);
                                    }
                                }
                                else if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= 20)
                                {
                                    Module1.SHF[Module1.Sc] = 1;
                                    FindMax = true;
                                }
                                else
                                {
                                    Module1.SHF[Module1.Sc] = Module1.HHVal(Grid.Text);
                                    FindMax = false;
                                }

                                break;
                            }

                        case 9:
                            {
                                Module1.FI[Module1.Sc] = (short)Math.Round(Module1.HHVal(Grid.Text));
                                if (Module1.HydType[Module1.Sc] != ExpressEnums.EnumHydType.ExpressApp_SCS)
                                {
                                    break;
                                }

                                // The return period from row 9 must have nonzero precipitation of
                                // the kind the distribution uses: SCS6 for the 6-hour
                                // distribution, SCSP for Types I, IA, II and III.
                                if (Module1.DIST[Module1.Sc] == ExpressEnums.EnumDIST.ExpressApp_SCS_6_Hr & Module1.SCS6[Module4.ReturnPeriodIndex(ref Module1.FI[Module1.Sc])].EngValue == 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_SCS_6_Hour_Precipitation_must_be_greater_than_0__Check_Precipitation_Manager_;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                if ((Module1.DIST[Module1.Sc] == ExpressEnums.EnumDIST.ExpressApp_Type_I | Module1.DIST[Module1.Sc] == ExpressEnums.EnumDIST.ExpressApp_Type_II | Module1.DIST[Module1.Sc] == ExpressEnums.EnumDIST.ExpressApp_Type_III | Module1.DIST[Module1.Sc] == ExpressEnums.EnumDIST.ExpressApp_Type_IA) & Module1.SCSP[Module4.ReturnPeriodIndex(ref Module1.FI[Module1.Sc])].EngValue == 0)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_SCS_24_Hour_Precipitation_must_be_greater_than_0__Check_Precipitation_Manager_;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 10:
                            {
                                if (Module1.HHVal(Grid.Text) < 0)
                                {
                                    Grid.Text = 0.ToString();
                                }

                                Module1.QTarget[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                break;
                            }
                    }

                    A = unchecked(A + 1);
                }

                // Values are saved only after every row passed.
                Module1.SaveVariables(Conversions.ToShort(Task), Module1.HYD_RADIO);
                switch (Module1.HydType[Module1.Sc])
                {
                    case ExpressEnums.EnumHydType.ExpressApp_SCS:
                        {
                            Module4.UnitHyd();
                            if (Module1.ErrorCalcStop)
                            {
                                Module1.HydCurrentCalc[Module1.Sc] = false;
                            }
                            else
                            {
                                Module4.SCSCALC();
                            }
                            break;
                        }

                    case ExpressEnums.EnumHydType.ExpressApp_Rational:
                    case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational:
                        {
                            Module4.RAT();
                            break;
                        }
                }

                // ErrorCalcStop is cleared here so it does not carry into later steps, and
                // HydCurrentCalc records the outcome.
                if (!Module1.ErrorCalcStop)
                {
                    Module1.HydCurrentCalc[Module1.Sc] = true;
                }
                else
                {
                    Module1.ErrorCalcStop = false;
                    Module1.HydCurrentCalc[Module1.Sc] = false;
                }

                short tempLoopVar_D = Module1.PN;
                short D = 1;
                while (D <= tempLoopVar_D)
                {
                    // The hydrograph ends at the first point past TPK whose ordinate is under
                    // 0.01. E.g. with DUR 1 and TPK 30, a fall below 0.01 at point 75 gives 75
                    // points. Without such a point D ends at PN + 1.
                    if (Module1.Hydro[D] < 0.01d & unchecked((short)(D * Module1.DUR[Module1.Sc])) > Module1.TPK[Module1.Sc])
                    {
                        break;
                    }

                    D = unchecked((short)(D + 1));
                }

                Module1.HydNPoints = D;
                // Capped at PN. If PN is 0 or less the loop never runs, the cap leaves the count
                // at PN, and 10 is used instead.
                if (Module1.HydNPoints > Module1.PN)
                {
                    Module1.HydNPoints = Module1.PN;
                }

                if (Module1.HydNPoints <= 0)
                {
                    Module1.HydNPoints = 10;
                }

                if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_Rational | Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_Mod_Rational)
                {
                    // For the rational types the storm duration follows from the points kept,
                    // count x DUR / 60; e.g. 90 points give 1.5.
                    Module1.STDUR[Module1.Sc] = (float)(Module1.HydNPoints * Module1.DUR[Module1.Sc] / 60.0d);
                }

                // Work arrays are rebuilt to the new point count, and index 0 of Hyd and VOLIn
                // stays 0.
                Module1.PStage = new float[Module1.StageMax + 1];
                Module1.ReqDia = new float[Module1.StageMax + 1];
                Module1.ReqVel = new float[Module1.StageMax + 1];
                Module1.Hyd = new float[Module1.HydNPoints + 1];
                Module1.VOLIn = new float[Module1.HydNPoints + 1];
                Module1.HOut = new float[Module1.HydNPoints + 1];
                Module1.VOLOut = new float[Module1.HydNPoints + 1];
                Module1.ReqStor = new float[Module1.HydNPoints + 1];
                short tempLoopVar_E = Module1.HydNPoints;
                short E = 1;
                while (E <= tempLoopVar_E)
                {
                    Module1.Hyd[E] = Module1.Hydro[E];
                    // Inflow volume by the trapezoid rule, each step DUR x 60 long; e.g. ordinates
                    // 0 and 10 with DUR 1 add 300.
                    Module1.VOLIn[E] = (float)(Module1.VOLIn[E - 1] + (Module1.Hydro[E - 1] + Module1.Hydro[E]) * 0.5d * Module1.DUR[Module1.Sc] * 60.0d);
                    E = unchecked((short)(E + 1));
                }

                // Storage is estimated only for a positive target and a run without a stop;
                // otherwise VOLOut stays all zero.
                if (Module1.QTarget[Module1.Sc].EngValue > 0 & !Module1.ErrorCalcStop)
                {
                    Module4.StorEstimate();
                    if (Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_Mod_Rational & FindMax)
                    {
                        float HTOT = 0;
                        float F = 0;
                        var tempRefParam = Module1.Sc;
                        // Search over SHF: from the fallback 1 it moves up by 0.01 to 20, about
                        // 1900 passes, each rerunning RAT and rebuilding the hydrograph as above.
                        // The SHF with the largest MSTOR wins, and ties keep the smaller one.
                        Module1.SHF[tempRefParam] = (float)(Module1.SHF[tempRefParam] + 0.01d);
                        while (Module1.SHF[Module1.Sc] <= 20)
                        {
                            Module4.RAT();
                            short tempLoopVar_F = Module1.PN;
                            E = 1;
                            while (E <= tempLoopVar_F)
                            {
                                if (Module1.Hydro[E] < 0.01d & unchecked((short)(E * Module1.DUR[Module1.Sc])) > Module1.TPK[Module1.Sc])
                                {
                                    break;
                                }

                                E = unchecked((short)(E + 1));
                            }

                            Module1.HydNPoints = E;
                            if (Module1.HydNPoints > Module1.PN)
                            {
                                Module1.HydNPoints = Module1.PN;
                            }

                            if (Module1.HydNPoints <= 0)
                            {
                                Module1.HydNPoints = 10;
                            }

                            Module1.STDUR[Module1.Sc] = (float)(Module1.HydNPoints * Module1.DUR[Module1.Sc] / 60.0d);
                            Module1.PStage = new float[Module1.StageMax + 1];
                            Module1.ReqDia = new float[Module1.StageMax + 1];
                            Module1.ReqVel = new float[Module1.StageMax + 1];
                            Module1.Hyd = new float[Module1.HydNPoints + 1];
                            Module1.VOLIn = new float[Module1.HydNPoints + 1];
                            Module1.HOut = new float[Module1.HydNPoints + 1];
                            Module1.VOLOut = new float[Module1.HydNPoints + 1];
                            Module1.ReqStor = new float[Module1.HydNPoints + 1];
                            short tempLoopVar_G = Module1.HydNPoints;
                            D = 1;
                            while (D <= tempLoopVar_G)
                            {
                                Module1.Hyd[D] = Module1.Hydro[D];
                                Module1.VOLIn[D] = (float)(Module1.VOLIn[D - 1] + (Module1.Hydro[D - 1] + Module1.Hydro[D]) * 0.5d * Module1.DUR[Module1.Sc] * 60.0d);
                                D = unchecked((short)(D + 1));
                            }

                            // The search stops at the first SHF where QTarget exceeds QPK;
                            // StorEstimate is not run for it.
                            if (Module1.QTarget[Module1.Sc].EngValue > Module1.QPK[Module1.Sc].EngValue)
                            {
                                break;
                            }

                            Module4.StorEstimate();
                            if (Module1.MSTOR[Module1.Sc].EngValue > HTOT)
                            {
                                HTOT = Module1.MSTOR[Module1.Sc].EngValue;
                                F = Module1.SHF[Module1.Sc];
                            }

                            var tempRefParam2 = Module1.Sc;
                            Module1.SHF[tempRefParam2] = Module1.SHF[tempRefParam2] + 0.01f;
                        }

                        // The best SHF is run once more so the hydrograph, arrays and storage
                        // estimate all match it. This replaces the estimate made before the
                        // search.
                        Module1.SHF[Module1.Sc] = F;
                        FindMax = false;
                        Module4.RAT();
                        short tempLoopVar_H = Module1.PN;
                        D = 1;
                        while (D <= tempLoopVar_H)
                        {
                            if (Module1.Hydro[D] < 0.01d & unchecked((short)(D * Module1.DUR[Module1.Sc])) > Module1.TPK[Module1.Sc])
                            {
                                break;
                            }

                            D = unchecked((short)(D + 1));
                        }

                        Module1.HydNPoints = D;
                        if (Module1.HydNPoints > Module1.PN)
                        {
                            Module1.HydNPoints = Module1.PN;
                        }

                        if (Module1.HydNPoints <= 0)
                        {
                            Module1.HydNPoints = 10;
                        }

                        Module1.STDUR[Module1.Sc] = (float)(Module1.HydNPoints * Module1.DUR[Module1.Sc] / 60.0d);
                        Module1.PStage = new float[Module1.StageMax + 1];
                        Module1.ReqDia = new float[Module1.StageMax + 1];
                        Module1.ReqVel = new float[Module1.StageMax + 1];
                        Module1.Hyd = new float[Module1.HydNPoints + 1];
                        Module1.VOLIn = new float[Module1.HydNPoints + 1];
                        Module1.HOut = new float[Module1.HydNPoints + 1];
                        Module1.VOLOut = new float[Module1.HydNPoints + 1];
                        Module1.ReqStor = new float[Module1.HydNPoints + 1];
                        short tempLoopVar_I = Module1.HydNPoints;
                        D = 1;
                        while (D <= tempLoopVar_I)
                        {
                            Module1.Hyd[D] = Module1.Hydro[D];
                            Module1.VOLIn[D] = (float)(Module1.VOLIn[D - 1] + (Module1.Hydro[D - 1] + Module1.Hydro[D]) * 0.5d * Module1.DUR[Module1.Sc] * 60.0d);
                            D = unchecked((short)(D + 1));
                        }

                        Module4.StorEstimate();
                    }

                    if (!Module1.ErrorCalcStop)
                    {
                        Module1.HydCurrentCalc[Module1.Sc] = true;
                        short tempLoopVar_J = Module1.HydNPoints;
                        D = 1;
                        while (D <= tempLoopVar_J)
                        {
                            // Outflow volume adds HOut per step times DUR x 60, without the
                            // averaging of neighbours that the inflow sum uses.
                            Module1.VOLOut[D] = Module1.VOLOut[D - 1] + Module1.HOut[D] * Module1.DUR[Module1.Sc] * 60;
                            D = unchecked((short)(D + 1));
                        }
                    }
                    else
                    {
                        Module1.ErrorCalcStop = false;
                        Module1.HydCurrentCalc[Module1.Sc] = false;
                        FindMax = false;
                    }
                }

                ProgressBar.Minimum = 0;
                // The bar range is set for HydReport and reset after it.
                ProgressBar.Maximum = (int)Module1.HydNPoints;
                Activate_Renamed = true;
                HydReport();
                ProgressBar.Value = ProgressBar.Minimum;
                HydGridSet();
                Cursor = Cursors.Default;
                if (Module1.HydCurrentCalc[Module1.Sc])
                {
                    DiagBut.Enabled = true;
                    Pic1.Focus();
                    Application.DoEvents();
                    Tips.Text = "";
                }

                Activate_Renamed = false;
            }
            else if (Task == "5")
            {
                Module1.WeirCurrentCalc[Module1.Sc] = false;
                Grid.Col = 2;
                short tempLoopVar_K = unchecked((short)(Grid.Rows - 1));
                // Rows start at 2. Rows 3 and 5 mean different things by WeirType, and row 9
                // depends on the method from row 8.
                int K = 2;
                while (K <= tempLoopVar_K)
                {
                    Activate_Renamed = true;
                    Grid.Row = K;
                    Activate_Renamed = false;
                    switch (K)
                    {
                        case 2:
                            {
                                Module1.WeirCrest[Module1.Sc] = (ExpressEnums.EnumWeirCrest)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumWeirCrest), Grid.Text, true));
                                break;
                            }

                        case 3:
                            {
                                switch (Module1.WeirType[Module1.Sc])
                                {
                                    case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                                        {
                                            if (Module1.HHVal(Grid.Text) <= 0)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Diameter_must_be_greater_than_0;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            break;
                                        }

                                    case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                                        {
                                            if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) > 120)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Angle_must_be_greater_than_0_and_equal_or_less_than_120_degrees;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            break;
                                        }

                                    default:
                                        {
                                            if (Module1.HHVal(Grid.Text) <= 0)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Bottom_Length_must_be_greater_than_0;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            break;
                                        }
                                }

                                if (Module1.WeirType[Module1.Sc] == ExpressEnums.EnumWeirType.ExpressApp_V_Notch)
                                {
                                    // For V-notch, row 3 is the angle checked in (0, 120] above,
                                    // and it goes straight into EngValue with no unit conversion.
                                    // Other types go through Value.
                                    Module1.WeirL[Module1.Sc].EngValue = Module1.HHVal(Grid.Text);
                                }
                                else
                                {
                                    Module1.WeirL[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                break;
                            }

                        case 4:
                            {
                                // Total depth is required except for circular weirs, whose depth
                                // must be half the diameter.
                                if (Module1.HHVal(Grid.Text) <= 0 & Module1.WeirType[Module1.Sc] != ExpressEnums.EnumWeirType.ExpressApp_Circular)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Total_Depth_must_be_greater_than_0;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Grid.Focus();
                                    return;
                                }

                                Module1.WeirD[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                // A circular depth must be exactly half the diameter. A mismatch
                                // is corrected in the model and the grid, and the run stops; a
                                // second run reads the corrected text.
                                if (Module1.WeirD[Module1.Sc].EngValue != Module1.WeirL[Module1.Sc].EngValue * 0.5d & Module1.WeirType[Module1.Sc] == ExpressEnums.EnumWeirType.ExpressApp_Circular)
                                {
                                    Module1.Msg = My.Resources.Resources.MainMenu_Total_Depth_must_be_1_2_diameter_;
                                    Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                    Module1.WeirD[Module1.Sc].EngValue = (float)(Module1.WeirL[Module1.Sc].EngValue * 0.5d);
                                    Grid.Text = Module1.WeirD[Module1.Sc].Value.ToString(Module1.UnitFormat);
                                    Grid.Focus();
                                    return;
                                }

                                break;
                            }

                        case 5:
                            {
                                switch (Module1.WeirType[Module1.Sc])
                                {
                                    case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                                        {
                                            // Compound: x must be positive and at most WeirL,
                                            // compared with its EngValue.
                                            if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) > Module1.WeirL[Module1.Sc].EngValue)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Length__x_must_be_greater_than_0_and_less_than + Module1.WeirL[Module1.Sc].Value.ToString(Module1.UnitFormat);
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            Module1.Weirx[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            break;
                                        }

                                    case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                                        {
                                            if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) > 4)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Side_Slope__z_must_be_greater_than_0_and_equal_or_less_than_4;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            Module1.Weirz[Module1.Sc] = Module1.HHVal(Grid.Text);
                                            break;
                                        }

                                    case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                                        {
                                            // Proportional: a must be positive and below the total
                                            // depth WeirD from row 4.
                                            if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= Module1.WeirD[Module1.Sc].EngValue)
                                            {
                                                Module1.Msg = My.Resources.Resources.ExpressApp_Depth__a_must_be_greater_than_0_and_less_ + Module1.WeirD[Module1.Sc].EngValue.ToString(Module1.UnitFormat);
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            Module1.Weira[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            break;
                                        }
                                }

                                break;
                            }

                        case 6:
                            {
                                if (Module1.WeirType[Module1.Sc] == ExpressEnums.EnumWeirType.ExpressApp_Compound)
                                {
                                    if (Module1.HHVal(Grid.Text) <= 0 | Module1.HHVal(Grid.Text) >= Module1.WeirD[Module1.Sc].EngValue)
                                    {
                                        Module1.Msg = My.Resources.Resources.ExpressApp_Depth__a_must_be_greater_than_0_and_less_ + Module1.WeirD[Module1.Sc].EngValue.ToString(Module1.UnitFormat);
                                        Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                        Grid.Focus();
                                        return;
                                    }

                                    Module1.Weira[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                }

                                break;
                            }

                        case 7:
                            {
                                Module1.WeirCoeff[Module1.Sc] = Module1.HHVal(Grid.Text);
                                if (Module1.WeirCoeff[Module1.Sc] <= 0)
                                {
                                    // A zero or negative coefficient is taken from
                                    // Module5.GetWeirCoeff; the grid is not rewritten.
                                    Module1.WeirCoeff[Module1.Sc] = Module5.GetWeirCoeff();
                                }

                                break;
                            }

                        case 8:
                            {
                                Module1.WeirMethod[Module1.Sc] = (ExpressEnums.EnumWeirMethod)Conversions.ToInteger(EnumFuncs.StringToEnum(typeof(ExpressEnums.EnumWeirMethod), Grid.Text, true));
                                break;
                            }

                        case 9:
                            {
                                switch (Module1.WeirMethod[Module1.Sc])
                                {
                                    case ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth:
                                        {
                                            // In Q vs depth mode row 9 is the step count, rounded:
                                            // below 1 gives 10, and the count is capped at 50.
                                            if (Module1.HHVal(Grid.Text) < 1)
                                            {
                                                Module1.WeirQINCR[Module1.Sc] = 10;
                                            }
                                            else
                                            {
                                                Module1.WeirQINCR[Module1.Sc] = (short)Math.Round(Module1.HHVal(Grid.Text));
                                            }

                                            if (Module1.WeirQINCR[Module1.Sc] > 50)
                                            {
                                                Module1.WeirQINCR[Module1.Sc] = 50;
                                            }

                                            WeirNPoints = Module1.WeirQINCR[Module1.Sc];
                                            break;
                                        }

                                    case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Q:
                                        {
                                            if (Module1.HHVal(Grid.Text) <= 0)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Invalid_Known_Q;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Grid.Focus();
                                                return;
                                            }

                                            Module1.WeirQMax[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            WeirNPoints = 1;
                                            break;
                                        }

                                    case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Depth:
                                        {
                                            WeirNPoints = 1;
                                            Module1.WeirKnownD[Module1.Sc].Value = Module1.HHVal(Grid.Text);
                                            // A known depth outside (0, WeirD] is reset to WeirD
                                            // in the model and the grid, and the run stops.
                                            if (Module1.WeirKnownD[Module1.Sc].EngValue > Module1.WeirD[Module1.Sc].EngValue | Module1.WeirKnownD[Module1.Sc].EngValue <= 0)
                                            {
                                                Module1.Msg = My.Resources.Resources.MainMenu_Invalid_Known_Depth;
                                                Interaction.MsgBox(Module1.Msg, MsgBoxStyle.Critical, My.Resources.Resources.ExpressApp_Data_Error);
                                                Module1.WeirKnownD[Module1.Sc].EngValue = Module1.WeirD[Module1.Sc].EngValue;
                                                Grid.Text = Module1.WeirKnownD[Module1.Sc].Value.ToString(Module1.UnitFormat);
                                                Grid.Focus();
                                                return;
                                            }

                                            break;
                                        }
                                }

                                break;
                            }
                    }

                    K = unchecked(K + 1);
                }

                Module1.SaveVariables(Conversions.ToShort(Task), Module1.WEIR_RADIO);
                Module1.WeirQ = new FlowCfs2Cms[WeirNPoints + 1];
                Module1.WeirDepth = new LengthFt2M[WeirNPoints + 1];
                Module1.WeirTopWid = new LengthFt2M[WeirNPoints + 1];
                Module1.WeirArea = new AreaSqft2Sqm[WeirNPoints + 1];
                Module1.WeirVel = new VelFts2Ms[WeirNPoints + 1];
                Module1.WeirEGL = new LengthFt2M[WeirNPoints + 1];
                Module1.ErrorCalcStop = false;
                Module1.WeirCurrentCalc[Module1.Sc] = false;
                float Depth;
                short Y;
                switch (Module1.WeirMethod[Module1.Sc])
                {
                    case ExpressEnums.EnumWeirMethod.ExpressApp_Q_vs_Depth:
                        {
                            ProgressBar.Minimum = 0;
                            // The bar range is the rounded total depth.
                            ProgressBar.Maximum = (int)Math.Round(Module1.WeirD[Module1.Sc].EngValue + 0.01);
                            // Depth steps are WeirD over the step count, and the end gets 0.001
                            // added so float sums still reach WeirD; e.g. WeirD 2 in 10 steps
                            // gives 0.2 to 2.0.
                            float Q = Module1.WeirD[Module1.Sc].EngValue / Module1.WeirQINCR[Module1.Sc];
                            Y = 0;
                            var tempLoopVar_M = Q;
                            float tempLoopVar_N = (float)(Module1.WeirD[Module1.Sc].EngValue + 0.001d);
                            var increment = Q;
                            bool tempLoopVar_O = increment >= 0;
                            Depth = tempLoopVar_M;
                            while ((tempLoopVar_O) ? Depth <= tempLoopVar_N : Depth >= tempLoopVar_N)
                            {
                                ProgressBar.Value = (int)Math.Round(Depth);
                                if (Depth > 0)
                                {
                                    // ComputeWeir takes Depth by ref. Its results arrive in slot 0
                                    // and are stored at Y, counting from 1.
                                    Module5.ComputeWeir(ref Depth);
                                    if (!Module1.ErrorCalcStop)
                                    {
                                        Module1.WeirCurrentCalc[Module1.Sc] = true;
                                        Y = (short)(Y + 1);
                                        Module1.WeirQ[Y].EngValue = Module1.WeirQ[0].EngValue;
                                        Module1.WeirDepth[Y].EngValue = Module1.WeirDepth[0].EngValue;
                                        Module1.WeirTopWid[Y].EngValue = Module1.WeirTopWid[0].EngValue;
                                        Module1.WeirArea[Y].EngValue = Module1.WeirArea[0].EngValue;
                                        Module1.WeirVel[Y].EngValue = Module1.WeirVel[0].EngValue;
                                        Module1.WeirEGL[Y].EngValue = Module1.WeirEGL[0].EngValue;
                                    }
                                    else
                                    {
                                        // A failure ends the sweep with an extra slot counted and
                                        // WeirCurrentCalc still true, as for channels.
                                        Module1.ErrorCalcStop = false;
                                        Y = unchecked((short)(Y + 1));
                                        Module1.WeirCurrentCalc[Module1.Sc] = true;
                                        WeirNPoints = Y;
                                        break;
                                    }
                                }

                                Depth += increment;
                            }

                            break;
                        }

                    case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Q:
                        {
                            ProgressBar.Minimum = 0;
                            ProgressBar.Maximum = WeirNPoints;
                            // Known Q: slot 0 carries the flow in and Depth starts at 0.
                            Module1.WeirQ[0].EngValue = Module1.WeirQMax[Module1.Sc].EngValue;
                            Depth = 0;
                            Y = 1;
                            Module5.ComputeWeir(ref Depth);
                            if (!Module1.ErrorCalcStop)
                            {
                                Module1.WeirCurrentCalc[Module1.Sc] = true;
                                Module1.WeirQ[Y].EngValue = Module1.WeirQ[0].EngValue;
                                Module1.WeirDepth[Y].EngValue = Module1.WeirDepth[0].EngValue;
                                Module1.WeirTopWid[Y].EngValue = Module1.WeirTopWid[0].EngValue;
                                Module1.WeirArea[Y].EngValue = Module1.WeirArea[0].EngValue;
                                Module1.WeirVel[Y].EngValue = Module1.WeirVel[0].EngValue;
                                Module1.WeirEGL[Y].EngValue = Module1.WeirEGL[0].EngValue;
                            }
                            else
                            {
                                Module1.ErrorCalcStop = false;
                                Module1.WeirCurrentCalc[Module1.Sc] = false;
                            }

                            break;
                        }

                    case ExpressEnums.EnumWeirMethod.ExpressApp_Known_Depth:
                        {
                            ProgressBar.Minimum = 0;
                            ProgressBar.Maximum = WeirNPoints;
                            Module1.WeirQ[0].EngValue = 0;
                            Depth = Module1.WeirKnownD[Module1.Sc].EngValue;
                            Y = 1;
                            Module5.ComputeWeir(ref Depth);
                            if (!Module1.ErrorCalcStop)
                            {
                                Module1.WeirCurrentCalc[Module1.Sc] = true;
                                Module1.WeirQ[Y].EngValue = Module1.WeirQ[0].EngValue;
                                Module1.WeirDepth[Y].EngValue = Module1.WeirDepth[0].EngValue;
                                Module1.WeirTopWid[Y].EngValue = Module1.WeirTopWid[0].EngValue;
                                Module1.WeirArea[Y].EngValue = Module1.WeirArea[0].EngValue;
                                Module1.WeirVel[Y].EngValue = Module1.WeirVel[0].EngValue;
                                Module1.WeirEGL[Y].EngValue = Module1.WeirEGL[0].EngValue;
                            }
                            else
                            {
                                Module1.ErrorCalcStop = false;
                                Module1.WeirCurrentCalc[Module1.Sc] = false;
                            }

                            break;
                        }
                }

                ProgressBar.Value = ProgressBar.Minimum;
                if (!Module1.ErrorCalcStop & Module1.WeirCurrentCalc[Module1.Sc])
                {
                    Module1.WeirCurrentCalc[Module1.Sc] = true;
                }
                else
                {
                    Module1.ErrorCalcStop = false;
                    Module1.WeirCurrentCalc[Module1.Sc] = false;
                }

                ProgressBar.Minimum = 0;
                // The bar range is reset to the point count for WeirReport.
                ProgressBar.Maximum = WeirNPoints;
                Activate_Renamed = true;
                WeirReport();
                ProgressBar.Value = ProgressBar.Minimum;
                WeirGridSet();
                Cursor = Cursors.Default;
                if (Module1.WeirCurrentCalc[Module1.Sc])
                {
                    DiagBut.Enabled = true;
                    GridCR.Focus();
                    Application.DoEvents();
                    Tips.Text = "";
                }

                Activate_Renamed = false;
            }

            // Reached only when no row was refused; every refusal above returns before this line.
            Module1.RunButClicked = true;
        } // RunBut_Click

        #endregion
    } //  MainMenu
}

/*
 * Builds a results table in the GridCR grid for the current scenario, choosing one of two layouts
 * from the PCBut check box. When it is checked, the table lists each stage step with the orifice
 * diameter, area and velocity and the drawdown time. Otherwise it lists the runoff and outflow
 * hydrograph per time step with the volumes and the required detention storage. Both layouts read
 * the per-stage or per-step arrays in Module1, index them by the scenario Sc and scale them with
 * the unit factor classes. Drawing is switched off while the cells are written and switched back
 * on at the end, after the click handler has run for cell (1, 1).
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using Express.My.Resources;

namespace Express
{
    public partial class MainMenu : UserControl
    {

        /// <summary>
        /// Every cell is written by moving GridCR.Row and GridCR.Col to it and then setting Text or
        /// CellFontBold, so each write goes to whichever cell was selected last.
        /// </summary>
        public void HydReport()
        {
            // Compute the alignment and column widths using the control widths.  Allow for 0.5 extra column.
            Cursor = Cursors.WaitCursor;
            // Redraw stays off until the last line, so the many single-cell writes below do not
            // each repaint the grid.
            GridCR.Redraw = RedrawSettings.False;
            GridCR.Clear();
            // Set the alignment and column widths
            short j1;
            // This loop runs before either branch sets Cols, so it uses the column count left over
            // from the last call; the hydrograph branch sets its widths again after it sets Cols
            // to 6.
            var loopTo = (short)(GridCR.Cols - 1);
            for (j1 = 0; j1 <= loopTo; j1++)
            {
                GridCR.set_ColAlignment(j1, AlignmentSettings.CenterCenter);
                GridCR.set_FixedAlignment(j1, AlignmentSettings.CenterCenter);   // Else would align to the left
                // The width shares the picture width among Cols plus half a column and then scales
                // it by 0.06; for example, if the converted width is 11000 and Cols is 5, each
                // column gets round(11000 / 5.5 * 0.06) = 120.
                GridCR.set_ColWidth(j1, (int)Math.Round(VB6Compatability.PixelsToTwipsX(Pic1.Width) / (GridCR.Cols + 0.5d) * 0.06f));
            }

            // Redefine the height of the grid because of a FlexCel *bug*
            GridCR.Height = (int)Math.Round((Bottom - Pic1.Bottom) * 0.8d);

            // Check to see if peak flow
            if (PCBut.Checked)
            {
                // Define and fill in the columns for all the data
                GridCR.Cols = 5;
                // Row 0 holds the titles and row 1 the units, so only those two rows are fixed;
                // data starts at row 2.
                GridCR.FixedCols = 0;
                GridCR.Rows = 12;
                GridCR.FixedRows = 2;
                GridCR.Row = 0;

                // Allow merges to occur
                GridCR.MergeCells = MergeSettings.Free;
                // With free merging on, adjacent cells in row 0 that hold the same text join into
                // one cell; column 0 is kept from merging vertically.
                GridCR.set_MergeRow(0, true);
                GridCR.set_MergeCol(0, false);

                // Size up the rows
                GridCR.set_RowHeight(0, (int)Math.Round(GridRowHt * HMDFfactor));

                // Titles for the columns
                GridCR.Row = 0;
                GridCR.Col = 0;
                GridCR.Text = Resources.MainMenu_Pond_Depth;
                GridCR.Col = 1;
                GridCR.Text = Resources.MainMenu_Orifice_Diameter;
                GridCR.Col = 2;
                GridCR.Text = Resources.MainMenu_Orifice_Area;
                GridCR.Col = 3;
                GridCR.Text = Resources.MainMenu_Orifice_Velocity;
                GridCR.Col = 4;
                GridCR.Text = Resources.MainMenu_Drawdown_Time;

                // Units tags for the columns
                GridCR.Row = 1;
                GridCR.set_RowHeight(1, (int)Math.Round(GridRowHt * HMDFfactor));
                GridCR.Col = 0;
                GridCR.Text = Module1.UnitFeet;
                GridCR.Col = 1;
                GridCR.Text = Module1.UnitIn;
                GridCR.Col = 2;
                GridCR.Text = Module1.UnitArea;
                GridCR.Col = 3;
                GridCR.Text = Module1.UnitVel;
                GridCR.Col = 4;
                GridCR.Text = Module1.UnitTime;

                // Fill in the values
                if (Module1.HydCurrentCalc[Module1.Sc] && !(Module1.QTarget[Module1.Sc].EngValue <= 0f))
                {
                    // The stage step is 0.3 in SI and 1 otherwise, so row j1 shows j1 times that
                    // step; for example j1 = 4 shows 1.20 in SI and 4.00 otherwise.
                    Module1.increm = UnitConvertersManager.IsSI ? 0.3f : 1f;
                    var loopTo1 = Module1.StageMax;
                    for (j1 = 1; j1 <= loopTo1; j1++)
                    {
                        // Stage j1 goes on grid row j1 + 1, so stage 1 lands on row 2, right below
                        // the units row.
                        GridCR.Row = (short)(j1 + 1);
                        GridCR.set_RowHeight(checked(j1 + 1), (int)Math.Round(GridRowHt * HMDFfactor));

                        // Stage
                        GridCR.Col = 0;
                        GridCR.Text = (j1 * Module1.increm).ToString("0.00");

                        // Orifice diameter
                        GridCR.Col = 1;
                        // Diameter, area and velocity all depend on ReqDia being positive; when it
                        // is zero or negative, the three cells show the n/a resource text instead
                        // of a number.
                        if (Module1.ReqDia[j1] > 0f)
                            GridCR.Text = (Module1.ReqDia[j1] * LengthIn2MM.Factor).ToString("0.0");
                        else
                            GridCR.Text = Resources.MainMenu_n_a;

                        // Orifice area
                        GridCR.Col = 2;
                        if (Module1.ReqDia[j1] > 0f)
                            GridCR.Text = (Module1.OrifArea[j1] * AreaSqft2Sqm.Factor).ToString("0.00");
                        else
                            GridCR.Text = Resources.MainMenu_n_a;

                        // Velocity
                        GridCR.Col = 3;
                        if (Module1.ReqDia[j1] > 0f)
                            GridCR.Text = (Module1.ReqVel[j1] * VelFts2Ms.Factor).ToString(Module1.UnitFormat);
                        else
                            GridCR.Text = Resources.MainMenu_n_a;

                        // Time
                        GridCR.Col = 4;
                        // The time cell has its own test on ReqTime, so a stage can show a time
                        // even when its orifice cells show n/a, and the reverse.
                        if (Module1.ReqTime[j1] > 0f)
                        {
                            // When the time unit is the hours resource string, the stored value is
                            // divided by 60; for example, 90 becomes 1.50, and any other unit
                            // shows the raw value with one decimal.
                            if (Operators.CompareString(Module1.UnitTime, Resources.ExpressApp__hrs_, false) == 0)
                                GridCR.Text = (Module1.ReqTime[j1] / 60f).ToString("0.00");
                            else
                                GridCR.Text = Module1.ReqTime[j1].ToString("0.0");
                        }
                        else
                            GridCR.Text = Resources.MainMenu_n_a;
                    }
                }
            }
            else
            {
                // Hydrograph results with storage
                GridCR.Cols = 6;
                // Rows 0 to 2 hold a title row, a quantity row and a unit row, so the hydrograph
                // needs three fixed rows.
                GridCR.FixedCols = 0;
                // Points 0 to HydNPoints fill rows 3 to HydNPoints + 3, which is why Rows is
                // HydNPoints + 4; below 5 points, Rows is held at 10.
                if (Module1.HydNPoints < 5)
                    GridCR.Rows = 10;
                else
                    GridCR.Rows = Module1.HydNPoints + 4;
                GridCR.FixedRows = 3;
                GridCR.Row = 0;

                // Set the alignment and column widths
                var loopTo2 = (short)(GridCR.Cols - 1);
                for (j1 = 0; j1 <= loopTo2; j1++)
                {
                    GridCR.set_ColAlignment(j1, AlignmentSettings.CenterCenter);
                    GridCR.set_ColWidth(j1, (int)Math.Round(VB6Compatability.PixelsToTwipsX(Pic1.Width) / (GridCR.Cols + 0.5d) * 0.06f));
                }

                // Allow merges to occur
                GridCR.MergeCells = MergeSettings.Free;
                GridCR.set_MergeRow(0, true);
                GridCR.set_MergeCol(0, false);

                // Size up the rows
                GridCR.set_RowHeight(0, (int)Math.Round(GridRowHt * HMDFfactor));

                // Titles for the columns
                GridCR.Row = 0;
                GridCR.Col = 0;
                // The three runoff columns and the two outflow columns repeat the same title so
                // that the row 0 merge joins each group under one heading.
                GridCR.Text = Resources.MainMenu_Runoff_Hydrograph;
                GridCR.Col = 1;
                GridCR.Text = Resources.MainMenu_Runoff_Hydrograph;
                GridCR.Col = 2;
                GridCR.Text = Resources.MainMenu_Runoff_Hydrograph;
                GridCR.Col = 3;
                GridCR.Text = Resources.MainMenu_Outflow_Hydrograph;
                GridCR.Col = 4;
                GridCR.Text = Resources.MainMenu_Outflow_Hydrograph;
                GridCR.Col = 5;
                GridCR.Text = Resources.MainMenu_Detention;

                // Units tags for the columns
                GridCR.Row = 1;
                GridCR.set_RowHeight(1, (int)Math.Round(GridRowHt * HMDFfactor));
                GridCR.Col = 0;
                GridCR.Text = Resources.MainMenu_Time;
                GridCR.Col = 1;
                GridCR.Text = Resources.MainMenu_Q;
                GridCR.Col = 2;
                GridCR.Text = Resources.MainMenu_Volume;
                GridCR.Col = 3;
                GridCR.Text = Resources.MainMenu_Q;
                GridCR.Col = 4;
                GridCR.Text = Resources.MainMenu_Volume;
                GridCR.Col = 5;
                GridCR.Text = Resources.MainMenu_Required_Storage;
                GridCR.Row = 2;
                GridCR.set_RowHeight(2, (int)Math.Round(GridRowHt * HMDFfactor));
                // Units tags for the columns
                GridCR.Col = 0;
                // SCS storm durations of 6 or more are labelled in hours, all others in minutes.
                // This matches the time conversion in the data loop.
                if (Module1.STDUR[Module1.Sc] >= 6f & Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
                    GridCR.Text = Resources.ExpressApp__hrs_;
                else
                    GridCR.Text = Resources.ExpressApp__min_;
                GridCR.Col = 1;
                GridCR.Text = Module1.UnitQ;
                GridCR.Col = 2;
                GridCR.Text = Module1.UnitVol;
                GridCR.Col = 3;
                GridCR.Text = Module1.UnitQ;
                GridCR.Col = 4;
                GridCR.Text = Module1.UnitVol;
                GridCR.Col = 5;
                GridCR.Text = Module1.UnitVol;

                // Fill in the values
                GridCR.Row = 2;
                // When there are no points or the scenario's result is not current, only the three
                // header rows are written.
                if (Module1.HydNPoints != 0 && Module1.HydCurrentCalc[Module1.Sc])
                {
                    var loopTo3 = Module1.HydNPoints;
                    for (short i1 = 0; i1 <= loopTo3; i1++)
                    {
                        // The progress bar follows the point index, and it is reset to its minimum
                        // after the loop ends.
                        ProgressBar.Value = i1;
                        GridCR.Row = (short)(i1 + 3);
                        GridCR.set_RowHeight(checked(i1 + 3), (int)Math.Round(GridRowHt * HMDFfactor));

                        // Time 
                        GridCR.Col = 0;
                        // A time step is bolded in the inflow columns when its inflow equals the
                        // scenario peak flow QPK exactly.
                        if (Module1.Hyd[i1] == Module1.QPK[Module1.Sc].EngValue)
                            GridCR.CellFontBold = true;
                        else
                            GridCR.CellFontBold = false;
                        // The time is the step index times DUR, cast to short in a checked
                        // context, so a product outside the short range throws. For example, DUR 6
                        // at step 25 gives 150, shown as 2.50 for SCS storms of 6 or more and as
                        // 150 otherwise.
                        if (Module1.STDUR[Module1.Sc] >= 6f & Module1.HydType[Module1.Sc] == ExpressEnums.EnumHydType.ExpressApp_SCS)
                            GridCR.Text = ((checked((short)unchecked(i1 * Module1.DUR[Module1.Sc])) / 60d)).ToString("0.00");
                        else
                            GridCR.Text = checked((short)unchecked(i1 * Module1.DUR[Module1.Sc])).ToString("0");

                        // Q In
                        GridCR.Col = 1;
                        if (Module1.Hyd[i1] == Module1.QPK[Module1.Sc].EngValue)
                            GridCR.CellFontBold = true;
                        else
                            GridCR.CellFontBold = false;
                        // Flows under 10 show three decimals and larger flows use UnitFormat; the
                        // test is made on the stored value before the unit factor is applied.
                        if (Module1.Hyd[i1] < 10d)
                            GridCR.Text = (Module1.Hyd[i1] * FlowCfs2Cms.Factor).ToString("0.000");
                        else
                            GridCR.Text = (Module1.Hyd[i1] * FlowCfs2Cms.Factor).ToString(Module1.UnitFormat);

                        // V In
                        GridCR.Col = 2;
                        if (Module1.Hyd[i1] == Module1.QPK[Module1.Sc].EngValue)
                            GridCR.CellFontBold = true;
                        else
                            GridCR.CellFontBold = false;
                        // Volumes under 1000 show two decimals and larger ones use a thousands
                        // separator with no decimals, again judged on the stored value.
                        if (Module1.VOLIn[i1] < 1000d)
                            GridCR.Text = (Module1.VOLIn[i1] * VolCuft2Cum.Factor).ToString("0.00");
                        else
                            GridCR.Text = (Module1.VOLIn[i1] * VolCuft2Cum.Factor).ToString("#,###");

                        // Q Out
                        GridCR.Col = 3;
                        // Outflow is bolded when it lies within 0.001 of the target flow and the
                        // target is positive.
                        if ((Math.Abs(Module1.HOut[i1] - Module1.QTarget[Module1.Sc].EngValue) <= 0.001d) & Module1.QTarget[Module1.Sc].EngValue > 0f)
                            GridCR.CellFontBold = true;
                        else
                            GridCR.CellFontBold = false;
                        if (Module1.HOut[i1] < 10d)
                            GridCR.Text = (Module1.HOut[i1] * FlowCfs2Cms.Factor).ToString("0.000");
                        else
                            GridCR.Text = (Module1.HOut[i1] * FlowCfs2Cms.Factor).ToString(Module1.UnitFormat);

                        // V Out
                        GridCR.Col = 4;
                        // Unlike the outflow column, the outflow volume and storage columns bold
                        // only when HOut equals the target exactly, so a near match may be bold in
                        // column 3 and not in columns 4 and 5.
                        if (Module1.HOut[i1] == Module1.QTarget[Module1.Sc].EngValue & Module1.QTarget[Module1.Sc].EngValue > 0f)
                            GridCR.CellFontBold = true;
                        else
                            GridCR.CellFontBold = false;
                        if (Module1.VOLOut[i1] < 1000d)
                            GridCR.Text = (Module1.VOLOut[i1] * VolCuft2Cum.Factor).ToString("0.00");
                        else
                            GridCR.Text = (Module1.VOLOut[i1] * VolCuft2Cum.Factor).ToString("#,###");

                        // Storage
                        GridCR.Col = 5;
                        if (Module1.HOut[i1] == Module1.QTarget[Module1.Sc].EngValue & Module1.QTarget[Module1.Sc].EngValue > 0f)
                            GridCR.CellFontBold = true;
                        else
                            GridCR.CellFontBold = false;
                        if (Module1.ReqStor[i1] < 1000d)
                            GridCR.Text = (Module1.ReqStor[i1] * VolCuft2Cum.Factor).ToString("0.00");
                        else
                            GridCR.Text = (Module1.ReqStor[i1] * VolCuft2Cum.Factor).ToString("#,###");
                    }
                }
            }

            // Selecting row 1, column 1 and then calling the click handler directly runs that
            // handler's logic on this cell as though the user had clicked it.
            GridCR.Col = 1; 
            GridCR.Row = 1;
            GridCR_ClickEvent(GridCR, new EventArgs());
            ProgressBar.Value = ProgressBar.Minimum;
            Cursor = Cursors.Default;
            // Drawing is turned back on only after all cells, the selection and the click handler
            // are done, so the grid shows the finished table at once.
            GridCR.Redraw = RedrawSettings.True;
        }
    }
}

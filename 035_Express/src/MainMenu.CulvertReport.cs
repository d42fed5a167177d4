/*
 * Fills the GridCR table with a culvert results report drawn from the per-point arrays in Module1,
 * and sets the SectionBut option controls to match the current section's stored types. CulvReport
 * turns off redraw, then resets and sizes the grid. It writes three fixed header rows for
 * category, sub-label and units, then writes one data row for each point whose flow is positive.
 * Afterwards it selects the first data cell, runs the grid's click handler and turns redraw back
 * on. Both methods read state shared through Module1, and the arrays that describe the section are
 * indexed by Module1.Sc.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Express;

public partial class MainMenu : UserControl
{
    public void CulvReport()
    {
        // Redraw stays off until the final step, so the clear, resize and every cell write below
        // are painted once rather than cell by cell.
        GridCR.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
        GridCR.Clear();
        GridCR.Cols = 11;
        GridCR.FixedCols = 0;
        // The grid holds three header rows plus one row per point, with a floor of ten rows in
        // total. With 3 points it gets 10 rows, which leaves 4 data rows blank. With 8 points it
        // gets 11 rows. The checked arithmetic throws OverflowException rather than wrapping.
        if (NPoints < 5)
            GridCR.Rows = 10;
        else
            GridCR.Rows = checked(NPoints + 3);

        GridCR.FixedRows = 3;
        // Height is 80% of the gap between this control's Bottom and the picture height, after
        // converting that height from twips to pixels. Interaction.IIf evaluates both of its
        // arguments before choosing one, so Pic1.Picture must be non-null even when AutoSize is
        // set.
        GridCR.Height = checked((int)Math.Round((Bottom - VB6Compatability.TwipsToPixelsY(Conversions.ToDouble(Interaction.IIf(Pic1.AutoSize, Pic1.Height, Pic1.Picture.Height)))) * 0.8));
        GridCR.Row = 0;
        short _column = checked((short)(GridCR.Cols - 1));
        short columnIndex = 0;
        while (columnIndex <= _column)
        {
            GridCR.set_ColAlignment(columnIndex, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
            GridCR.set_FixedAlignment(columnIndex, C1.Win.C1FlexGrid.Classic.AlignmentSettings.flexAlignCenterCenter);
            // Every column gets the same width: Pic1's width in twips, divided by Cols + 0.5
            // (11.5), times 0.06. For example, if the conversion yields 15000, each column is
            // 15000 / 11.5 × 0.06 ≈ 78.26, which rounds to 78.
            GridCR.set_ColWidth(columnIndex, checked((int)Math.Round(VB6Compatability.PixelsToTwipsX(Conversions.ToDouble(Interaction.IIf(Pic1.AutoSize, Pic1.Width, Pic1.Picture.Width))) / (GridCR.Cols + 0.5) * 0.06)));
            columnIndex = checked((short)unchecked(columnIndex + 1));
        }

        // With free merging enabled on row 0, neighbouring cells that hold the same text join into
        // one spanning header. Columns 0–2 merge under the Q text, 3–4 under Veloc, 5–6 under
        // Depth and 7–10 under HGL. This only works because the adjacent cells below are given
        // identical strings.
        GridCR.MergeCells = C1.Win.C1FlexGrid.Classic.MergeSettings.flexMergeFree;
        GridCR.set_MergeRow(0, true);
        GridCR.set_MergeCol(0, true);
        GridCR.set_RowHeight(0, checked((int)Math.Round(GridRowHt * HMDFfactor)));
        GridCR.Col = 0;
        GridCR.Text = My.Resources.Resources.MainMenu_Q;
        GridCR.Col = 1;
        GridCR.Text = My.Resources.Resources.MainMenu_Q;
        GridCR.Col = 2;
        GridCR.Text = My.Resources.Resources.MainMenu_Q;
        GridCR.Col = 3;
        GridCR.Text = My.Resources.Resources.MainMenu_Veloc;
        GridCR.Col = 4;
        GridCR.Text = My.Resources.Resources.MainMenu_Veloc;
        GridCR.Col = 5;
        GridCR.Text = My.Resources.Resources.MainMenu_Depth;
        GridCR.Col = 6;
        GridCR.Text = My.Resources.Resources.MainMenu_Depth;
        GridCR.Col = 7;
        GridCR.Text = My.Resources.Resources.MainMenu_HGL;
        GridCR.Col = 8;
        GridCR.Text = My.Resources.Resources.MainMenu_HGL;
        GridCR.Col = 9;
        GridCR.Text = My.Resources.Resources.MainMenu_HGL;
        GridCR.Col = 10;
        GridCR.Text = My.Resources.Resources.MainMenu_HGL;

        // These sub-labels pair with the data columns. Column 1 is filled with Q minus QT, and
        // column 2 is filled with QT itself.
        GridCR.Row = 1;
        GridCR.set_RowHeight(1, checked((int)Math.Round(GridRowHt * HMDFfactor)));
        GridCR.Col = 0;
        GridCR.Text = My.Resources.Resources.MainMenu_Total;
        GridCR.Col = 1;
        GridCR.Text = My.Resources.Resources.MainMenu_Pipe;
        GridCR.Col = 2;
        GridCR.Text = My.Resources.Resources.MainMenu_Over;
        GridCR.Col = 3;
        GridCR.Text = My.Resources.Resources.MainMenu_Dn;
        GridCR.Col = 4;
        GridCR.Text = My.Resources.Resources.MainMenu_Up;
        GridCR.Col = 5;
        GridCR.Text = My.Resources.Resources.MainMenu_Dn;
        GridCR.Col = 6;
        GridCR.Text = My.Resources.Resources.MainMenu_Up;
        GridCR.Col = 7;
        GridCR.Text = My.Resources.Resources.MainMenu_Dn;
        GridCR.Col = 8;
        GridCR.Text = My.Resources.Resources.MainMenu_Up;
        GridCR.Col = 9;
        GridCR.Text = My.Resources.Resources.MainMenu_Hw;
        GridCR.Col = 10;
        GridCR.Text = My.Resources.Resources.MainMenu_Hw_D;

        // The units row uses one unit string per column group. Column 10 gets no unit text,
        // because its value is a quotient computed at the end of the data loop.
        GridCR.Row = 2;
        GridCR.set_RowHeight(2, checked((int)Math.Round(GridRowHt * HMDFfactor)));
        GridCR.Col = 0;
        GridCR.Text = Module1.UnitQ;
        GridCR.Col = 1;
        GridCR.Text = Module1.UnitQ;
        GridCR.Col = 2;
        GridCR.Text = Module1.UnitQ;
        GridCR.Col = 3;
        GridCR.Text = Module1.UnitVel;
        GridCR.Col = 4;
        GridCR.Text = Module1.UnitVel;
        GridCR.Col = 5;
        GridCR.Text = Module1.UnitIn;
        GridCR.Col = 6;
        GridCR.Text = Module1.UnitIn;
        GridCR.Col = 7;
        GridCR.Text = Module1.UnitFeet;
        GridCR.Col = 8;
        GridCR.Text = Module1.UnitFeet;
        GridCR.Col = 9;
        GridCR.Text = Module1.UnitFeet;
        // Resetting the current row to 2 matters because each filled point first advances Row.
        // That makes the first data row 3, directly under the headers.
        GridCR.Row = 2;

        // The step is fixed at 1, so the loop runs xPoint from 1 up to NPoints. When NPoints is
        // zero or negative, no data rows are written.
        if (NPoints != 0)
        {
            short xPoint;
            short _first2 = 1;
            short _last3 = NPoints;
            short _step2 = 1;
            xPoint = _first2;
            while (_step2 >= 0 ? xPoint <= _last3 : xPoint >= _last3)
            {
                checked
                {
                    // A height is set for row xPoint + 1 on every pass, whether or not this point
                    // ends up filling a row.
                    GridCR.set_RowHeight((int)(xPoint + 1L), (int)Math.Round(GridRowHt * HMDFfactor));
                }

                // Points whose flow EngValue is zero or negative are skipped without leaving a
                // gap, so filled rows stay packed. For example, if only points 1 and 3 have flow,
                // they land on rows 3 and 4.
                if (Module1.Q[xPoint].EngValue > 0f)
                {
                    GridCR.Row = checked(GridCR.Row + 1);
                    GridCR.Col = 0;
                    GridCR.Text = Conversions.ToString(Module1.Q[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 1;
                    // The pipe share is derived here. For example, if Q is 50 and QT is 12, this
                    // column shows 38 and the next one shows 12.
                    GridCR.Text = (Module1.Q[xPoint].Value - Module1.QT[xPoint].Value).ToString(Module1.UnitFormat);
                    GridCR.Col = 2;
                    GridCR.Text = Conversions.ToString(Module1.QT[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 3;
                    GridCR.Text = Conversions.ToString(Module1.VelD[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 4;
                    GridCR.Text = Conversions.ToString(Module1.VelU[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 5;
                    // Depths are built from EngValue rather than Value: the value is multiplied by
                    // InchPerFt and then by LengthIn2MM.Factor. For example, if InchPerFt is 12
                    // and Factor is 1, an EngValue of 1.5 shows as 18.
                    GridCR.Text = Conversions.ToString((Module1.DD[xPoint].EngValue * Module1.InchPerFt * LengthIn2MM.Factor).ToString(Module1.UnitFormat));
                    GridCR.Col = 6;
                    GridCR.Text = Conversions.ToString((Module1.DU[xPoint].EngValue * Module1.InchPerFt * LengthIn2MM.Factor).ToString(Module1.UnitFormat));
                    GridCR.Col = 7;
                    GridCR.Text = Conversions.ToString(Module1.HGD[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 8;
                    GridCR.Text = Conversions.ToString(Module1.HGU[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 9;
                    GridCR.Text = Conversions.ToString(Module1.HGE[xPoint].Value.ToString(Module1.UnitFormat));
                    GridCR.Col = 10;
                    // The invert and rise are read at the current section index Sc, not at xPoint,
                    // so every row divides by the same rise. For example, HGE 105, INVU 100 and
                    // PRISE 4 give (105 − 100) / 4 = 1.25.
                    GridCR.Text = Conversions.ToString(((Module1.HGE[xPoint].Value - Module1.INVU[Module1.Sc].Value) / Module1.PRISE[Module1.Sc].Value).ToString(Module1.UnitFormat));
                }

                // The short counter is incremented unchecked, unlike the checked index arithmetic
                // above.
                xPoint = (short)unchecked(xPoint + _step2);
            }
        }

        // Selecting row 3, column 1 and calling the click handler directly makes the handler run
        // for the first data cell, just as a user click there would, before the grid is shown.
        GridCR.Col = 1;
        GridCR.Row = 3;
        GridCR_ClickEvent(GridCR, new EventArgs());
        // Redraw is restored only after the handler call, so everything it changes is painted
        // together with the report.
        GridCR.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDDirect;
    }

    /// <summary>
    /// this will initialize the Section DIalog Item
    /// </summary>
    /// <remarks></remarks>
    public void SetSectionBut()
    {
        // Each of the four switches reads a type stored at index Sc and checks at most one
        // SectionBut entry. A value that matches no case leaves the buttons untouched.
        switch (Module1.ChType[Module1.Sc])
        {
            case ExpressEnums.EnumChType.ExpressApp_Rectangular:
                {
                    // Set Chan as Rectangular
                    SectionBut[0].Checked = true;
                    break;
                }

            case ExpressEnums.EnumChType.ExpressApp_Triangular:
                {
                    // Set Chan as Triangular
                    SectionBut[1].Checked = true;
                    break;
                }

            case ExpressEnums.EnumChType.ExpressApp_Trapezoidal:
                {
                    // Set Chan as Trapezoidal
                    SectionBut[2].Checked = true;
                    break;
                }

            case ExpressEnums.EnumChType.ExpressApp_Gutter:
                {
                    // Set Chan as Gutter
                    SectionBut[3].Checked = true;
                    break;
                }

            case ExpressEnums.EnumChType.ExpressApp_Circular:
                {
                    // Set Chan as Circular
                    SectionBut[4].Checked = true;
                    break;
                }

            case ExpressEnums.EnumChType.ExpressApp_User_defined:
                {
                    // Set Chan as User
                    SectionBut[5].Checked = true;
                    break;
                }
        }

        // Inlet types map to buttons 6 through 11, which follow straight after the six channel
        // buttons.
        switch (Module1.InlType[Module1.Sc])
        {
            case ExpressEnums.EnumInlType.ExpressApp_Curb:
                {
                    // Set Inlet as Curb
                    SectionBut[6].Checked = true;
                    break;
                }
            case ExpressEnums.EnumInlType.ExpressApp_Grate:
                {
                    // Set Inlet as Grate
                    SectionBut[7].Checked = true;
                    break;
                }
            case ExpressEnums.EnumInlType.ExpressApp_Combination:
                {
                    // Set Inlet as Comb
                    SectionBut[8].Checked = true;
                    break;
                }
            case ExpressEnums.EnumInlType.ExpressApp_Drop_Curb:
                {
                    // Set Inlet as Drop Curb
                    SectionBut[9].Checked = true;
                    break;
                }
            case ExpressEnums.EnumInlType.ExpressApp_Drop_Grate:
                {
                    // Set Inlet as Drop Grate
                    SectionBut[10].Checked = true;
                    break;
                }
            case ExpressEnums.EnumInlType.ExpressApp_Slotted:
                {
                    // Set Inlet as Slotted
                    SectionBut[11].Checked = true;
                    break;
                }
        }

        // Hydrology does not use consecutive indices. Rational maps to 12 and SCS to 13, while
        // modified rational maps to 20, after the weir block.
        switch (Module1.HydType[Module1.Sc])
        {
            case ExpressEnums.EnumHydType.ExpressApp_Rational:
                {
                    // Set Hydrology as Rational;
                    SectionBut[12].Checked = true;
                    break;
                }

            // Index 20 is used because 14 through 19 are already taken by the weir types handled
            // below.
            case ExpressEnums.EnumHydType.ExpressApp_Mod_Rational:
                {
                    // Set Hydrology as Modified;
                    SectionBut[20].Checked = true;
                    break;
                }

            case ExpressEnums.EnumHydType.ExpressApp_SCS:
                {
                    // Set Hydrology as SCS
                    SectionBut[13].Checked = true;
                    break;
                }
        }

        // Weir types map to buttons 14 through 19, in the order the cases are listed here.
        switch (Module1.WeirType[Module1.Sc])
        {
            case ExpressEnums.EnumWeirType.ExpressApp_Rectangular:
                {
                    // Set Weir as Rectangular
                    SectionBut[14].Checked = true;
                    break;
                }

            case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                {
                    // Set Weir as Compound
                    SectionBut[15].Checked = true;
                    break;
                }

            case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                {
                    // Set Weir as Circular
                    SectionBut[16].Checked = true;
                    break;
                }

            case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                {
                    // Set Weir as V Notch
                    SectionBut[17].Checked = true;
                    break;
                }

            case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                {
                    // Set Weir as Trapezoidal
                    SectionBut[18].Checked = true;
                    break;
                }

            case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                {
                    // Set Weir as Proportional
                    SectionBut[19].Checked = true;
                    break;
                }
        }
    }
}

/*
 * Draws two time-of-concentration worksheets on the shared MainMenu.Printer for the hydrograph
 * selected by Module1.Sc. FAAPrint lays out one segment with flow length, slope, runoff
 * coefficient and the Tc value already stored in Module1.TC. TR55PRINT lays out three side-by-side
 * segment columns for sheet, shallow concentrated and channel flow, reading inputs from Module1
 * arrays indexed [Sc, 1..3] and computing each segment's velocity and travel time itself. Both
 * methods switch the printer to an 80 by 105 user grid before drawing, and neither starts a new
 * page or ends the document, so that is left to the caller.
 */
using Express.My.Resources;
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace Express
{
    internal static class PRINTTR55
    {
        /// <summary>
        /// Prints the worksheet from top to bottom by setting CurrentX/CurrentY before each write,
        /// so the order of the steps is the order of the lines on the sheet.
        /// </summary>
        public static void FAAPrint()
        {
            Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6.Printer pPrinter = MainMenu.Printer;

            // Package Printer
            pPrinter.FontName = "Arial";
            // After this call every CurrentX/CurrentY and Line coordinate is in these user units,
            // so x = 5 and x = 75 act as the left and right margins used throughout both methods.
            pPrinter.Scale(0, 0, 80, 105); // (left, top, width, height)
            pPrinter.DrawStyle = (short)0;
            pPrinter.DrawWidth = (short)6;
            pPrinter.FillStyle = (short)1;
            pPrinter.FontSize = 18;
            pPrinter.FontBold = true;

            // Draw a divider
            pPrinter.DrawStyle = (short)0;
            pPrinter.DrawWidth = (short)6;
            pPrinter.FillStyle = (short)1;
            // The rule runs margin to margin at y = 7, between the 18pt title at y = 3 and the 8pt
            // subtitle at y = 7.5.
            pPrinter.Line(5, 7, 75, 7);

            // Sheet outline legend
            pPrinter.DrawWidth = (short)3;
            pPrinter.CurrentX = 5f;
            pPrinter.CurrentY = 3f;
            pPrinter.Write(Resources.PRINTTR5_FAA_Formula_Tc_Worksheet);

            pPrinter.FontSize = 8;
            pPrinter.FontBold = false;
            pPrinter.CurrentX = 5f;
            pPrinter.CurrentY = 7.5f;
            pPrinter.Write(Resources.PRINTTR5_Tc___1_8_1_1___C__x_Flow_length_0_5___Watercourse_slope_0_333);

            string PRINTTR5_Hydraflow_Express_by_Peldevo = Resources.PRINTTR5_Hydraflow_Express_by_Peldevo;
            // Right-aligns the credit line so it ends at the x = 75 margin; TextWidth measures in
            // the current font, so the 8pt non-bold settings above must already be in effect.
            pPrinter.CurrentX = 75f - pPrinter.TextWidth(PRINTTR5_Hydraflow_Express_by_Peldevo);
            pPrinter.CurrentY = 7.5f;
            pPrinter.Write(PRINTTR5_Hydraflow_Express_by_Peldevo);

            // Draw Watershed Label
            pPrinter.FontBold = true;
            pPrinter.FontSize = 14;

            pPrinter.CurrentY = 10f;
            pPrinter.CurrentX = 5f;

            // HydType is indexed with an explicit int cast of Sc here, while TR55PRINT indexes it
            // with Sc directly.
            pPrinter.Write(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumHydType), Module1.HydType[(int)Module1.Sc], true)); // Hydrograph Label

            pPrinter.FontSize = 12;
            pPrinter.FontBold = false;
            pPrinter.CurrentY = 13f;
            pPrinter.CurrentX = 5f; 

            pPrinter.Write(Module1.HydName); // Hydrograph Name

            pPrinter.CurrentY = 15f;
            pPrinter.CurrentX = 5f;
            // Print with no argument ends the current line, so the next output starts on a fresh
            // line below the name.
            pPrinter.Print();

            pPrinter.FontBold = true;
            pPrinter.FontUnderline = true;
            pPrinter.CurrentX = 5f;
            // Rows below pair Write (stays on the line) for the label at x = 5 with Print (ends
            // the line) for the value at x = 28, giving a two-column label/value layout.
            pPrinter.Print(Resources.PRINTTR5_Description);
            pPrinter.FontUnderline = false;
            pPrinter.FontBold = false;
            pPrinter.Print("");

            pPrinter.CurrentX = 5f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Flow_length__0_, Module1.UnitFeet));
            pPrinter.CurrentX = 28f;
            // Only segment 1 of the shallow-flow arrays is shown; lengths print their Value member
            // while the TR55 calculations use EngValue.
            pPrinter.Print("=  " + Module1.SHALLOWFL[Module1.Sc, 1].Value.ToString("0.00"));

            pPrinter.CurrentX = 5f;
            pPrinter.Write(Resources.PRINTTR5_Watercourse_slope____);
            pPrinter.CurrentX = 28f;
            pPrinter.Print("=  " + Module1.SHALLOWSLOPE[Module1.Sc, 1].ToString("0.00"));

            pPrinter.CurrentX = 5f;
            pPrinter.Write(Resources.PRINTTR5_Runoff_coefficient__C_);
            pPrinter.CurrentX = 28f;
            // The value printed against the runoff coefficient label comes from the CN array.
            pPrinter.Print("=  " + Module1.CN[Module1.Sc].ToString("0.00"));
            pPrinter.Print("");

            pPrinter.FontBold = true;
            pPrinter.CurrentX = 5f;
            pPrinter.Write(Resources.PRINTTR5_Time_of_Conc___min_);
            pPrinter.CurrentX = 28f;
            // Tc is read from Module1.TC, not computed here, and is rounded to whole minutes.
            pPrinter.Print("=  " + Module1.TC[Module1.Sc].ToString("0"));
            pPrinter.FontBold = false;
        }

        /// <summary>
        /// Prints the three-segment worksheet; sheet, shallow and channel sections each print input
        /// rows, then a travel-time row of the form "a + b + c = total", and the final Tc line is
        /// read from Module1.TC rather than built from the section sums.
        /// </summary>
        public static void TR55PRINT()
        {
            // Sized 4 so segments can be indexed 1..3 directly; slot 0 is never used. SHALLOWTIME
            // holds shallow-flow travel times and SHALLOWSPEED holds channel-flow travel times in
            // minutes.
            float[] SHALLOWSPEED = new float[4];
            float[] SHALLOWTIME = new float[4];
            // Holds the channel hydraulic radius (area / wetted perimeter) as an object, so the
            // arithmetic on it below goes through the late-bound VisualBasic Operators helpers.
            object CHANNELSPEED;
            float TIME;
            float SPEED;
            float SUMTIME;
            short Sh;

            TIME = 0f;
            SUMTIME = 0f;
            SPEED = 0f;
            CHANNELSPEED = 0;

            // Package Printer
            var pPrinter = MainMenu.Printer;
            pPrinter.FontName = "Arial";
            pPrinter.Scale(0, 0, 80, 105); // (left, top, width, height)
            pPrinter.DrawStyle = (short)0;
            pPrinter.DrawWidth = (short)6;
            pPrinter.FillStyle = (short)1;
            pPrinter.FontSize = 18;
            pPrinter.FontBold = true;

            // Draw a divider
            pPrinter.DrawStyle = (short)0;
            pPrinter.DrawWidth = (short)6;
            pPrinter.FillStyle = (short)1;
            pPrinter.Line(5, 7, 75, 7);

            // Sheet outline legend
            pPrinter.DrawWidth = (short)3;
            pPrinter.CurrentX = 5f;
            pPrinter.CurrentY = 3f;
            pPrinter.Write(Resources.PRINTTR5_TR55_Tc_Worksheet);

            pPrinter.FontSize = 8;
            pPrinter.FontBold = false;

            string PRINTTR5_Hydraflow_Express_by_Peldevo = Resources.PRINTTR5_Hydraflow_Express_by_Peldevo;
            pPrinter.CurrentX = 75f - pPrinter.TextWidth(PRINTTR5_Hydraflow_Express_by_Peldevo);
            pPrinter.CurrentY = 7.5f;
            pPrinter.Write(PRINTTR5_Hydraflow_Express_by_Peldevo);

            // Draw Watershed Label
            pPrinter.FontBold = true;
            pPrinter.FontSize = 14;

            pPrinter.CurrentY = 10f;
            pPrinter.CurrentX = 5f;

            pPrinter.Write(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumHydType), Module1.HydType[Module1.Sc], true)); // Hydrograph Label

            pPrinter.FontSize = 12;
            pPrinter.FontBold = false;
            pPrinter.CurrentY = 13f;
            pPrinter.CurrentX = 5f;

            pPrinter.Write(Module1.HydName); // Hydrograph Name

            pPrinter.CurrentY = 15f;
            pPrinter.CurrentX = 5f;
            pPrinter.Print();

            pPrinter.FontBold = true;
            pPrinter.FontUnderline = true;
            pPrinter.CurrentX = 5f;
            // Column headers sit at x = 30, 40, 50 and 60; input rows put segment 1 at x = 28 with
            // an "=  " prefix so its number falls under the first header, then segments 2 and 3 at
            // 40 and 50.
            pPrinter.Write(Resources.PRINTTR5_Description);
            pPrinter.CurrentX = 30f;
            pPrinter.Write(Resources.ExpressApp_A);
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Resources.ExpressApp_B);
            pPrinter.CurrentX = 50f;
            pPrinter.Write(Resources.ExpressApp_C);
            pPrinter.CurrentX = 60f;
            pPrinter.Print(Resources.PRINTTR5_Totals);
            pPrinter.FontUnderline = false;
            pPrinter.Print("");

            pPrinter.FontBold = true;
            pPrinter.CurrentX = 5f;
            pPrinter.Print(Resources.PRINTTR5_Sheet_Flow);
            pPrinter.FontBold = false;

            pPrinter.CurrentX = 6f;
            pPrinter.Write(Resources.PRINTTR5_Manning_s_n_value);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.SHEETNV[Module1.Sc, 1].ToString("0.000"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.SHEETNV[Module1.Sc, 2].ToString("0.000"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.SHEETNV[Module1.Sc, 3].ToString("0.000"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Flow_length__0_, Module1.UnitFeet));
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.SHEETFL[Module1.Sc, 1].Value.ToString("0.0"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.SHEETFL[Module1.Sc, 2].Value.ToString("0.0"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.SHEETFL[Module1.Sc, 3].Value.ToString("0.0"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Two_year_24_hr_precip____0__, "(" + LengthIn2CM.Unit + ")"));
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.SHEETPRECIP[Module1.Sc, 1].Value.ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.SHEETPRECIP[Module1.Sc, 2].Value.ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.SHEETPRECIP[Module1.Sc, 3].Value.ToString("0.00"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(Resources.PRINTTR5_Land_slope____);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.SHEETSLOPE[Module1.Sc, 1].ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.SHEETSLOPE[Module1.Sc, 2].ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.SHEETSLOPE[Module1.Sc, 3].ToString("0.00"));
            pPrinter.Print("");

            pPrinter.CurrentX = 5f;
            pPrinter.FontBold = true;
            pPrinter.Write(Resources.PRINTTR5_Travel_Time__min_);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=");

            // Computes each segment's sheet-flow time as 0.007 (n L)^0.8 / (P^0.5 s^0.4) hours,
            // with the slope entered in percent and divided by 100, then times 60 for minutes.
            // Example: n = 0.24, L = 100, P = 3.5, slope 2% gives 0.007 × 12.71 / (1.871 × 0.209)
            // ≈ 0.228 h ≈ 13.66 min.
            for (Sh = 1; Sh <= (short)3; Sh = (short)unchecked(Sh + 1))
            {
                // Both precipitation and slope must be positive, so an unused segment with zero
                // inputs prints 0.00 and adds nothing instead of dividing by zero; the
                // non-short-circuit & evaluates both sides.
                if (Module1.SHEETPRECIP[Module1.Sc, Sh].EngValue > 0f & Module1.SHEETSLOPE[Module1.Sc, Sh] > 0f)
                {
                    TIME = (float)(0.007 * System.Math.Pow(Module1.SHEETNV[Module1.Sc, Sh] * Module1.SHEETFL[Module1.Sc, Sh].EngValue, 0.8));
                    TIME = (float)(TIME / (System.Math.Pow(Module1.SHEETPRECIP[Module1.Sc, Sh].EngValue, 0.5) * System.Math.Pow(Module1.SHEETSLOPE[Module1.Sc, Sh] / 100f, 0.4)));
                    TIME *= 60f;
                }
                else
                {
                    TIME = 0f;
                }

                SUMTIME += TIME;

                // Segment values land at x = 30, 40, 50 for Sh = 1, 2, 3.
                pPrinter.CurrentX = 20 + 10 * Sh;
                pPrinter.Write(TIME.ToString("0.00"));
                // Moves the cursor 5 units past the column start plus half the value's width
                // before writing the operator. For Sh = 1 with a value 3 units wide, the "+" goes
                // at 36.5, between two values.
                pPrinter.CurrentX = (float)(20 + 10 * Sh + 5 + 0.5 * pPrinter.TextWidth(TIME.ToString("0.00")));
                if (Sh == 3)
                {
                    pPrinter.Write("=");
                }
                else
                {
                    pPrinter.Write("+");
                }
            }

            pPrinter.CurrentX = 60f;
            // The section total goes in the Totals column at x = 60 and ends the row.
            pPrinter.Print(SUMTIME.ToString("0.00"));
            pPrinter.Print("");

            pPrinter.FontBold = true;
            pPrinter.CurrentX = 5f;
            pPrinter.Print(Resources.PRINTTR5_Shallow_Concentrated_Flow);
            pPrinter.FontBold = false;

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Flow_length__0_, Module1.UnitFeet));
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.SHALLOWFL[Module1.Sc, 1].Value.ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.SHALLOWFL[Module1.Sc, 2].Value.ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.SHALLOWFL[Module1.Sc, 3].Value.ToString("0.00"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(Resources.PRINTTR5_Watercourse_slope____);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.SHALLOWSLOPE[Module1.Sc, 1].ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.SHALLOWSLOPE[Module1.Sc, 2].ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.SHALLOWSLOPE[Module1.Sc, 3].ToString("0.00"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(Resources.PRINTTR5_Surface_description);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + EnumFuncs.EnumToString(typeof(ExpressEnums.EnumSHALLOWVEL), Module1.SHALLOWVEL[Module1.Sc, 1], true));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumSHALLOWVEL), Module1.SHALLOWVEL[Module1.Sc, 2], true));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(EnumFuncs.EnumToString(typeof(ExpressEnums.EnumSHALLOWVEL), Module1.SHALLOWVEL[Module1.Sc, 3], true));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Average_velocity__0_, Module1.UnitVel));

            // Velocity is computed and printed on this row, and each time is stored in SHALLOWTIME
            // because the travel-time row can only be printed after this row is finished.
            for (Sh = 1; Sh <= (short)3; Sh = (short)unchecked(Sh + 1))
            {
                ExpressEnums.EnumSHALLOWVEL SHALLOWVELSh_1 = Module1.SHALLOWVEL[Module1.Sc, Sh];
                if (SHALLOWVELSh_1 == ExpressEnums.EnumSHALLOWVEL.ExpressApp_Paved)
                {
                    // Shallow concentrated velocity is 20.3282 √s for the Paved choice and 16.1345
                    // √s for any other surface value, with s the percent slope / 100. Example:
                    // slope 1% gives 2.03 on paved and 1.61 otherwise.
                    SPEED = (float)(20.3282 * System.Math.Pow(Module1.SHALLOWSLOPE[Module1.Sc, Sh] / 100f, 0.5));
                }
                else
                {
                    SPEED = (float)(16.1345 * System.Math.Pow(Module1.SHALLOWSLOPE[Module1.Sc, Sh] / 100f, 0.5));
                }

                // A zero slope gives a zero speed, and the time is set to 0 rather than dividing
                // by it; a NaN speed also fails this test and gets time 0.
                if (SPEED > 0f)
                {
                    // Time in minutes is length / (60 × velocity); e.g. L = 500 at 1.61 gives 500
                    // / 96.6 ≈ 5.18 min.
                    TIME = Module1.SHALLOWFL[Module1.Sc, Sh].EngValue / (60f * SPEED);
                }
                else
                {
                    TIME = 0f;
                }

                SHALLOWTIME[Sh] = TIME;

                // The first column carries the "=  " prefix at x = 28 to match the alignment of
                // the input rows.
                if (Sh == 1)
                {
                    pPrinter.CurrentX = 28f;
                    pPrinter.Write("=  " + SPEED.ToString("0.00"));
                }
                else
                {
                    pPrinter.CurrentX = 20 + 10 * Sh;
                    pPrinter.Write(SPEED.ToString("0.00"));
                }
            }

            // The first Print ends the velocity row and the second leaves a blank line before the
            // travel-time row.
            pPrinter.Print("");
            pPrinter.Print("");
            pPrinter.CurrentX = 5f;
            pPrinter.FontBold = true;
            pPrinter.Write(Resources.PRINTTR5_Travel_Time__min_);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=");

            for (Sh = 1; Sh <= (short)3; Sh = (short)unchecked(Sh + 1))
            {
                pPrinter.CurrentX = 20 + 10 * Sh;
                pPrinter.Write(SHALLOWTIME[Sh].ToString("0.00"));
                pPrinter.CurrentX = (float)(20 + 10 * Sh + 5 + 0.5 * pPrinter.TextWidth(SHALLOWTIME[Sh].ToString("0.00")));
                if (Sh == 3)
                {
                    pPrinter.Write("=");
                }
                else
                {
                    pPrinter.Write("+");
                }
            }

            pPrinter.CurrentX = 60f;
            // Sums the three stored shallow times directly instead of keeping a running total as
            // the sheet-flow loop does.
            pPrinter.Print((SHALLOWTIME[1] + SHALLOWTIME[2] + SHALLOWTIME[3]).ToString("0.00"));

            pPrinter.Print("");

            pPrinter.FontBold = true;
            pPrinter.CurrentX = 5f;
            pPrinter.Print(Resources.PRINTTR5_Channel_Flow);
            pPrinter.FontBold = false;

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_X_sectional_flow_area___0__, Module1.UnitArea));
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.CHANNELAREA[Module1.Sc, 1].Value.ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.CHANNELAREA[Module1.Sc, 2].Value.ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.CHANNELAREA[Module1.Sc, 3].Value.ToString("0.00"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Wetted_perimeter___0__, Module1.UnitFeet));
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.CHANNELWP[Module1.Sc, 1].Value.ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.CHANNELWP[Module1.Sc, 2].Value.ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.CHANNELWP[Module1.Sc, 3].Value.ToString("0.00"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(Resources.PRINTTR5_Channel_slope____);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.CHANNELSLOPE[Module1.Sc, 1].ToString("0.00"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.CHANNELSLOPE[Module1.Sc, 2].ToString("0.00"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.CHANNELSLOPE[Module1.Sc, 3].ToString("0.00"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(Resources.PRINTTR5_Manning_s_n_value);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.CHANNELNV[Module1.Sc, 1].ToString("0.000"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.CHANNELNV[Module1.Sc, 2].ToString("0.000"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.CHANNELNV[Module1.Sc, 3].ToString("0.000"));

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.ExpressApp_Velocity__0_, Module1.UnitVel));

            // Works out channel velocity per segment and stores the matching travel time in
            // SHALLOWSPEED for the travel-time row printed after the flow-length row.
            for (Sh = 1; Sh <= (short)3; Sh = (short)unchecked(Sh + 1))
            {
                // A zero wetted perimeter leaves the hydraulic radius at 0 instead of dividing by
                // zero, which then fails the test below.
                if (Module1.CHANNELWP[Module1.Sc, Sh].EngValue > 0f)
                {
                    CHANNELSPEED = Module1.CHANNELAREA[Module1.Sc, Sh].EngValue / Module1.CHANNELWP[Module1.Sc, Sh].EngValue;
                }
                else
                {
                    CHANNELSPEED = 0;
                }

                // Velocity is computed only when both the hydraulic radius and Manning's n are
                // positive; otherwise speed and time print as 0.00.
                if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectGreater(CHANNELSPEED, 0, false), Module1.CHANNELNV[Module1.Sc, Sh] > 0f)))
                {
                    // Manning's velocity 1.49 R^0.67 √s / n. Example: area 10, wetted perimeter 10
                    // (R = 1), slope 0.5%, n = 0.015 gives 1.49 × 1 × 0.0707 / 0.015 ≈ 7.02; a
                    // 1000-long channel then takes 1000 / (60 × 7.02) ≈ 2.37 min.
                    SPEED = Conversions.ToSingle(Operators.MultiplyObject(Operators.MultiplyObject(1.49, Operators.ExponentObject(CHANNELSPEED, 0.67)), System.Math.Pow(Module1.CHANNELSLOPE[Module1.Sc, Sh] / 100f, 0.5)));
                    SPEED /= Module1.CHANNELNV[Module1.Sc, Sh];
                    // Channel travel time uses CHANNELFL, whose row is printed only after this
                    // velocity row.
                    SHALLOWSPEED[Sh] = Module1.CHANNELFL[Module1.Sc, Sh].EngValue / (60f * SPEED);
                }
                else
                {
                    SPEED = 0f;
                    SHALLOWSPEED[Sh] = 0f;
                }

                if (Sh == 1)
                {
                    pPrinter.CurrentX = 28f;
                    pPrinter.Write("=  " + SPEED.ToString("0.00"));
                }
                else
                {
                    pPrinter.CurrentX = 20 + 10 * Sh;
                    pPrinter.Write(SPEED.ToString("0.00"));
                }
            }

            // Ends the velocity row, so the channel flow-length row falls below it, unlike the
            // sheet and shallow sections, where the length comes first.
            pPrinter.Print("");

            pPrinter.CurrentX = 6f;
            pPrinter.Write(string.Format(Resources.PRINTTR5_Flow_length__0_, Module1.UnitFeet));
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=  " + Module1.CHANNELFL[Module1.Sc, 1].Value.ToString("0.0"));
            pPrinter.CurrentX = 40f;
            pPrinter.Write(Module1.CHANNELFL[Module1.Sc, 2].Value.ToString("0.0"));
            pPrinter.CurrentX = 50f;
            pPrinter.Print(Module1.CHANNELFL[Module1.Sc, 3].Value.ToString("0.0"));

            pPrinter.Print("");

            pPrinter.CurrentX = 5f;
            pPrinter.FontBold = true;
            pPrinter.Write(Resources.PRINTTR5_Travel_Time__min_);
            pPrinter.CurrentX = 28f;
            pPrinter.Write("=");

            for (Sh = 1; Sh <= (short)3; Sh = (short)unchecked(Sh + 1))
            {
                pPrinter.CurrentX = 20 + 10 * Sh;
                pPrinter.Write(SHALLOWSPEED[Sh].ToString("0.00"));
                pPrinter.CurrentX = (float)(20 + 10 * Sh + 5 + 0.5 * pPrinter.TextWidth(SHALLOWSPEED[Sh].ToString("0.00")));
                if (Sh == 3)
                {
                    pPrinter.Write("=");
                }
                else
                {
                    pPrinter.Write("+");
                }
            }

            pPrinter.CurrentX = 60f;
            // Sums the three channel travel times into the Totals column.
            pPrinter.Print((SHALLOWSPEED[1] + SHALLOWSPEED[2] + SHALLOWSPEED[3]).ToString("0.00"));
            pPrinter.Print("");

            pPrinter.CurrentX = 5f;
            pPrinter.Write(Resources.ExpressApp_Total_Travel_Time__Tc_);

            pPrinter.CurrentX = 60f;
            // The total shown comes from Module1.TC for this hydrograph, formatted to two
            // decimals, and is not derived from the three section totals printed above.
            pPrinter.Write(string.Format(Resources.PRINTTR5__0__min, Module1.TC[Module1.Sc].ToString("0.00")));

            // Resets bold after the last bold line so that the shared printer's font state does
            // not carry over to later output.
            pPrinter.FontBold = false;
        }
    }
}
